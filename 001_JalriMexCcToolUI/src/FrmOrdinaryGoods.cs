using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 普通商品: the goods sold by the piece without weighing (flag_czfs 0) that the local list
    /// keeps, one barcode a line. The data source is asked for them by these barcodes (BMS) on the
    /// next reload, which fills in their names and prices.
    /// </summary>
    public class FrmOrdinaryGoods : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        private readonly TextBox txtBarcodes = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(20, 60), Size = new Size(460, 330) };

        public FrmOrdinaryGoods()
        {
            Text = "普通商品（每行一个条码）";
            ClientSize = new Size(500, 450);
            Controls.Add(txtBarcodes);
            AddButton("保存", 390, 400, BtnSave_Click);
            Controls.Add(new TitleEx { BackColor = Color.FromArgb(230, 238, 253) });
            Load += (_o, _e) => txtBarcodes.Lines = Tb_ShopspBLL.GetList(null).Where(t => t.flag_czfs == 0).Select(t => t.barcode).ToArray();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            var barcodes = txtBarcodes.Lines.Select(t => t.Trim()).Where(t => t != "").Distinct().ToList();
            var old = Tb_ShopspBLL.GetList(null);
            Tb_ShopspBLL.BatchDelete(old.Where(t => t.flag_czfs == 0 && !barcodes.Contains(t.barcode)).ToList());
            Tb_ShopspBLL.AddRang(barcodes.Where(t => !old.Any(o => o.barcode == t)).Select(t => new Tb_Shopsp { barcode = t, bm = t, mc = t, flag_czfs = 0 }).ToList(), false, false);
            DialogResult = DialogResult.OK;
        }
    }
}
