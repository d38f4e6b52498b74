using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Utility;

namespace System.Windows.Forms
{
    /// <summary>
    /// 多语言
    /// </summary>
    public static class LangUtils
    {
        /// <summary>
        /// 翻译窗体
        /// Translates the window's caption and the captions of its labels, buttons, check boxes,
        /// group boxes and tab pages, and the column headers of its grids, into lang. Text the user
        /// types or picks (text boxes, lists) stays, and so does the design canvas (ScalePanel),
        /// whose labels are template content.
        /// </summary>
        public static void GetLang(Form form, string lang)
        {
            form.Text = LangTranslator.Translator(form.Text, false, lang);
            Translate(form.Controls, lang);
        }

        private static void Translate(Control.ControlCollection controls, string lang)
        {
            foreach (Control control in controls)
            {
                if (control is ScalePanel || control is TextBoxBase || control is ListControl || control is UpDownBase)
                    continue;
                if (control is Label || control is ButtonBase || control is GroupBox || control is TabPage)
                    control.Text = LangTranslator.Translator(control.Text, false, lang);
                if (control is DataGridView grid)
                    foreach (DataGridViewColumn column in grid.Columns)
                        column.HeaderText = LangTranslator.Translator(column.HeaderText, false, lang);
                Translate(control.Controls, lang);
            }
        }

        /// <summary>
        /// 保存译文
        /// The rows of the language spreadsheet of lang (columns key and value, sorted by key) when
        /// texts were added since the last call; null when there is nothing new to write or no
        /// language is given.
        /// </summary>
        public static Task<List<Dictionary<string, object>>> SetLang(string lang)
        {
            if (string.IsNullOrEmpty(lang) || !ConcurrentUtil.LangsChanged)
                return Task.FromResult<List<Dictionary<string, object>>>(null);
            ConcurrentUtil.LangsChanged = false;
            var rows = ConcurrentUtil.LangsExist.ToArray()
                .Where(kv => kv.Key != "key")
                .OrderBy(kv => kv.Key)
                .Select(kv => new Dictionary<string, object> { { "key", kv.Key }, { "value", kv.Value } })
                .ToList();
            return Task.FromResult(rows.Count > 0 ? rows : null);
        }
    }
}
