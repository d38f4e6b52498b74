/*
 * Caches the grid column layouts read from the JSON file at DirUtil.DgvConfig, loading them on the
 * first read of _dgv_style_list. A null result becomes an empty list, and the setter replaces the
 * cache without writing the file.
 */
using JalriMex.LabelBuild.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Utility
{
    public class StyleUtil
    {
        public static List<DataGridViewStyle> dgv_style_list;
        public static List<DataGridViewStyle> _dgv_style_list
        {
            get
            {
                if (dgv_style_list == null)
                {
                    dgv_style_list = JsonConvert.DeserializeObject<List<DataGridViewStyle>>(TextUtil.ReadToFile(DirUtil.DgvConfig)) ?? new List<DataGridViewStyle>();
                }
                return dgv_style_list;
            }
            set
            {
                dgv_style_list = value;
            }
        }
    }
}
