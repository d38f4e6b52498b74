/*
 * Extension methods that round a decimal by formatting it with a custom pattern and parsing the
 * text back. With flag false, they cut off the extra places instead of rounding.
 */
using System;

namespace JalriMex.LabelBuild.Utility
{
    public static class DecimalExtension
    {
        public static decimal Digit(this decimal value, int lenght = 0)
        {
            // Length 0 means up to two places with trailing zeros dropped: 3.456 gives 3.46, and
            // 3.400 gives 3.4.
            if (lenght == 0)
            {
                return Convert.ToDecimal(value.ToString("0.##"));
            }

            // The length is clamped to 0..28, the largest decimal scale. A length of 2 builds the
            // pattern "0.00", so 2.3456 gives 2.35. A negative length gets past the zero check
            // above and ends with an empty pattern, which formats the value unrounded.
            lenght = lenght < 0 ? 0 : lenght;
            lenght = lenght > 28 ? 28 : lenght;
            string pattern = string.Empty;
            if (lenght > 0)
            {
                pattern = "0." + "0".PadRight(lenght, '0');
            }

            return Convert.ToDecimal(value.ToString(pattern));
        }

        public static decimal? Digit(this decimal? value, int lenght = 0)
        {
            // Uses the same rounding as the non-nullable overload, and null stays null.
            if (value.HasValue)
            {
                lenght = lenght < 0 ? 0 : lenght;
                lenght = lenght > 28 ? 28 : lenght;
                string pattern = string.Empty;
                if (lenght > 0)
                {
                    pattern = "0." + "0".PadRight(lenght, '0');
                }

                if (lenght == 0)
                {
                    return Convert.ToDecimal(value.HasValue ? value.Value.ToString("0.##") : null);
                }
                return Convert.ToDecimal(value.Value.ToString(pattern));
            }

            return null;
        }


        public static decimal Digit(this decimal value, int lenght, bool flag)
        {
            if (flag)
            {
                return Digit(value, lenght);
            }
            string pattern = "1";
            if (lenght > 0)
            {
                pattern = "1" + "0".PadRight(lenght, '0');
            }
            // Truncates by scaling by 10^lenght, casting to int and scaling back: 2.3456 with 2
            // gives 234 / 100 = 2.34. A value whose scaled form leaves the int range throws
            // OverflowException.
            return Convert.ToDecimal((int)(value * Convert.ToDecimal(pattern)) / Convert.ToDecimal(pattern));
        }
    }
}
