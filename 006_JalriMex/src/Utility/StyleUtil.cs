/*
 * Holds one shared, static list of DataGridViewStyle entries, empty at start.
 */
using JalriMex.Model;
using System.Collections.Generic;

namespace JalriMex.Utility
{
    public class StyleUtil
    {
        public static List<DataGridViewStyle> _dgv_style_list = new List<DataGridViewStyle>();
    }
}
