/*
 * Lets the user pick the Excel file of goods and keeps its path in ini under PRODUCT DATABASE.
 * Load shows the stored path, the select button replaces it in the read-only box, and OK saves it
 * only when the file exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// The Excel file the goods are read from (PRODUCT DATABASE), chosen again before a refresh.
    /// </summary>
    public class FrmFile : FrmBase
    {
        private readonly TextBoxEx txtFile = new TextBoxEx { Title = "Excel文件：", TitleWidth = 100, Prompt = "请选择Excel文件", ReadOnly = true, Location = new Point(20, 60), Size = new Size(440, 34) };

        public FrmFile()
        {
            Text = "读取Excel";
            ClientSize = new Size(580, 170);
            Controls.Add(txtFile);
            AddButton("选择", 470, 60, BtnSelect_Click);
            AddButton("确定", 470, 120, BtnOk_Click);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            Load += (_o, _e) => txtFile.Value = ini.GetValue("PRODUCT", "DATABASE");
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            using OpenFileDialog ofd = new() { Filter = "Excel Files (*.xlsx;*.xls)|*.xlsx;*.xls" };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Value = ofd.FileName;
            }
        }

        /// <summary>The chosen file counts as new, so the refresh reads it whatever its time.</summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Value))
            {
                using Messages msg = new(txtFile.Prompt, true);
                msg.ShowDialog(this);
                return;
            }
            ini.SetValue("PRODUCT", "DATABASE", txtFile.Value);
            // IniUtil.SetValue with a null value deletes the LASTWRITETIME key instead of writing
            // an empty one.
            ini.SetValue("PRODUCT", "LASTWRITETIME", null);
            // Setting DialogResult closes the modal form and tells the caller to go on.
            DialogResult = DialogResult.OK;
        }
    }
}
