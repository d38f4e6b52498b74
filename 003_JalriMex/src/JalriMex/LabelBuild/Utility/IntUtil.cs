/*
 * Small numeric helpers that return 0 instead of throwing.
 */
using System;

namespace JalriMex.LabelBuild.Utility
{
    public class IntUtil
    {
        public static int Parse(string s)
        {
            // TryParse sets result to 0 on failure, so null or invalid text gives 0.
            int.TryParse(s, out var result);
            return result;
        }
        public static int GetPlaces(decimal? number)
        {
            int places = 0;
            try
            {
                // Counts the digits after the '.' in the value's text. 12.50m gives 2 because
                // decimal keeps its scale. A whole number has no second part, so items[1] throws
                // and the catch returns 0, and the same happens when the culture prints a comma.
                if (number != null && Convert.IsDBNull(number) != true && !string.IsNullOrEmpty(number.ToString()))
                {
                    string[] items = number.ToString().Split(new char[1] { '.' });
                    if (items != null && items.Length > 0)
                    {
                        places = items[1].Length;
                        return places;
                    }
                }
                return places;
            }
            catch (Exception)
            {
                return places;
            }
        }
    }
}
