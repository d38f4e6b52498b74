/*
 * Lists in a grid the CyESLModel rows handed in through _list, each with its msg, beside a button
 * that closes the form.
 */
using JalriMex.CcTool.Model;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// The goods that could not go to the label cloud, with why.
    /// </summary>
    public class FrmEslError : FrmBase
    {
        public List<CyESLModel> _list;

        private readonly DataGridViewEx dgv1 = new DataGridViewEx { Location = new Point(10, 50), Size = new Size(780, 390) };

        public FrmEslError()
        {
            Text = "未同步的商品";
            ClientSize = new Size(800, 500);
            Controls.Add(dgv1);
            AddButton("关闭", 700, 455, (_o, _e) => Close());
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            // Filled at Load rather than in the constructor, so a _list set after construction is
            // used; a null list shows an empty grid.
            Load += (_o, _e) => dgv1.Fill(_list ?? new List<CyESLModel>());
        }
    }
}
