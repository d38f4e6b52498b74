/*
 * Backs data-bound grids with a list that sorts itself in place. ApplySortCore stores the chosen
 * property and direction and re-sorts, and RemoveSortCore clears them and re-sorts by
 * DefaultSortItem alone. Assigning a new DefaultSortItem also re-sorts. Each comparison uses the
 * sort property first, breaks ties with the DefaultSortItem property found by name, and negates
 * the result for descending order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace JalriMex.Utility
{
    public class SortableBindingList<T> : BindingList<T>
    {
        public SortableBindingList()
        {
        }
        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        /// <summary>
        /// Starts true, so a new list reports itself sorted with no sort property, and the first
        /// RemoveSortCore call does clear and re-sort.
        /// </summary>
        private bool isSortedCore = true;
        protected override bool IsSortedCore
        {
            get { return isSortedCore; }
        }

        private ListSortDirection sortDirectionCore;
        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirectionCore; }
        }

        private PropertyDescriptor sortPropertyCore;
        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortPropertyCore; }
        }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; ++i)
            {
                // object.Equals compares boxed values by value and matches a null key to a null
                // property value; the first matching index wins, or -1 if none matches.
                if (object.Equals(prop.GetValue(this[i]), key))
                    return i;
            }
            return -1;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            isSortedCore = true;
            sortPropertyCore = prop;
            sortDirectionCore = direction;

            Sort();
        }

        protected override void RemoveSortCore()
        {
            if (isSortedCore)
            {
                // With the property cleared, CompareCore falls back to DefaultSortItem only. If
                // that is also null, every pair compares equal, and List.Sort, which is not
                // stable, may still reorder items.
                isSortedCore = false;
                sortPropertyCore = null;
                sortDirectionCore = ListSortDirection.Ascending;

                Sort();
            }
        }

        private string defaultSortItem;
        public string DefaultSortItem
        {
            get { return defaultSortItem; }
            set
            {
                // Re-sorts only when the name actually changes.
                if (defaultSortItem != value)
                {
                    defaultSortItem = value;
                    Sort();
                }
            }
        }

        private void Sort()
        {
            (this.Items as List<T>).Sort(CompareCore);
            // Raises a reset ListChanged event so bound controls reread the whole list after the
            // in-place sort.
            ResetBindings();
        }

        private int CompareCore(T o1, T o2)
        {
            int value = 0;
            if (SortPropertyCore != null)
            {
                value = CompareValue(
                    SortPropertyCore.GetValue(o1),
                    SortPropertyCore.GetValue(o2),
                    SortPropertyCore.PropertyType);
            }

            // 关键字相等时，比较默认关键字
            if (value == 0 && DefaultSortItem != null)
            {
                // A case-insensitive public instance property with no index parameters, looked up
                // on every comparison; an unknown name leaves the tie at 0.
                PropertyInfo pi = typeof(T).GetProperty(DefaultSortItem,
                BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty,
                null, null, new Type[0], null);
                if (pi != null)
                {
                    value = CompareValue(
                        pi.GetValue(o1, null),
                        pi.GetValue(o2, null),
                        pi.PropertyType);
                }
            }

            // The negation also covers the DefaultSortItem tie-break, so both keys reverse
            // together.
            if (SortDirectionCore == ListSortDirection.Descending)
            {
                value = -value;
            }
            return value;
        }

        private static int CompareValue(object o1, object o2, Type type)
        {
            // Nulls sort before non-null values, and two nulls are equal.
            if (o1 == null)
            {
                if (o2 != null)
                    return -1;
                return 0;
            }

            if (o2 == null)
            {
                return 1;
            }

            if (type == typeof(char))
            {
                return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
            }

            // Enums and primitives such as int, long or double are compared as doubles, e.g. enum
            // values 2 and 10 compare as 2.0 < 10.0.
            if (type.IsEnum || type.IsPrimitive)
            {
                return Convert.ToDouble(o1).CompareTo(Convert.ToDouble(o2));
            }

            // A DateTime? property's non-null value is boxed as DateTime, so both cases convert
            // and compare through CompareTo(object).
            if (type == typeof(DateTime) || type == typeof(DateTime?))
            {
                return Convert.ToDateTime(o1).CompareTo(o2);
            }

            if (type == typeof(decimal))
            {
                return Convert.ToDecimal(o1).CompareTo(o2);
            }

            if (type == typeof(int))
            {
                return Convert.ToInt32(o1).CompareTo(o2);
            }

            if (type == typeof(long))
            {
                return Convert.ToInt64(o1).CompareTo(o2);
            }

            // The pattern also matches "" and ".", so an empty string counts as numeric and
            // becomes 0; a value that does not parse as decimal falls back to string order.
            if (IsNumeric(o1.ToString()) && IsNumeric(o2.ToString()))
            {
                if (string.IsNullOrEmpty(o2.ToString()))
                    o2 = 0;
                if (string.IsNullOrEmpty(o1.ToString()))
                    o1 = 0;
                decimal d1, d2;
                // Example: text 10 and 9 both parse as decimals, so 9 sorts first, where string
                // order would put 10 first. A lone . matches the pattern but fails TryParse and
                // falls through to the string comparison.
                if (decimal.TryParse(o1.ToString(), out d1) && decimal.TryParse(o2.ToString(), out d2))
                    return d1.CompareTo(d2);
            }

            // Compares the trimmed text using the current culture.
            return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
        }

        /// <summary>
        /// 是否数字字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsNumeric(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }

    }

}
