/*
 * Builds one DataTable.Select filter from a chosen column, operator and value, then closes and
 * passes the filter text to ReutrnModel subscribers; the column starts as mc and the operator as
 * LIKE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 高级查询: one condition on a column of the goods, handed to ReutrnModel as a DataTable.Select
    /// expression (mc LIKE '%苹果%', dj_ls &gt; 10).
    /// </summary>
    public class FrmFilter : FrmBase
    {
        public delegate void ValueHandle(string sql);

        public event ValueHandle ReutrnModel;

        /// <summary>
        /// Price columns, whose values go into the filter unquoted so that they compare as numbers.
        /// </summary>
        private static readonly List<string> Numbers = new List<string> { "dj_ls", "dj_tj", "dj_hy" };

        private readonly ComboBoxEx txtField = new ComboBoxEx
        {
            Title = "查询字段：",
            Items = new Dictionary<string, object> { { "商品名称", "mc" }, { "商品条码", "barcode" }, { "商品编码", "bm" }, { "助记码", "zjm" }, { "零售价", "dj_ls" }, { "现售价", "dj_tj" }, { "会员价", "dj_hy" } },
        };
        private readonly ComboBoxEx txtOperator = new ComboBoxEx
        {
            Title = "条件：",
            Items = new Dictionary<string, object> { { "包含", "LIKE" }, { "等于", "=" }, { "大于", ">" }, { "小于", "<" } },
        };
        private readonly TextBoxEx txtValue = new TextBoxEx { Title = "值：", Prompt = "请输入查询值" };

        public FrmFilter()
        {
            Text = "高级查询";
            ClientSize = new Size(460, 260);
            var y = 60;
            foreach (Control c in new Control[] { txtField, txtOperator, txtValue })
            {
                c.Location = new Point(30, y);
                c.Size = new Size(400, 34);
                Controls.Add(c);
                y += 50;
            }
            txtField.TitleWidth = txtOperator.TitleWidth = txtValue.TitleWidth = 100;
            txtField.Value = "mc";
            txtOperator.Value = "LIKE";
            AddButton("查询", 340, 210, BtnOk_Click);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Doubling single quotes keeps a quote inside the quoted literal, e.g. O'Neil becomes
            // 'O''Neil'.
            string field = $"{txtField.Value}", op = $"{txtOperator.Value}", value = (txtValue.Value ?? "").Replace("'", "''");
            // LIKE wraps the value in % on both sides; a price column with an empty value compares
            // with 0, so dj_ls with > and nothing typed gives dj_ls > 0; any other column compares
            // with the quoted text.
            string sql = op == "LIKE" ? $"{field} LIKE '%{value}%'"
                : Numbers.Contains(field) ? $"{field} {op} {(value == "" ? "0" : value)}"
                : $"{field} {op} '{value}'";
            Close();
            // The handler runs after Close; with no subscriber the filter is dropped.
            ReutrnModel?.Invoke(sql);
        }
    }
}
