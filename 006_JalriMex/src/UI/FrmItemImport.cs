/*
 * Lets the user pick goods through one of four tabs and passes the chosen result on to whoever
 * opened it. The constructor may shrink the tab strip for two product types, the Load handler
 * restores the last tab used, and Tab_TabChanged embeds the matching child form in the container
 * panel. Every child's ValueChanged is re-raised through this form's own ValueChanged, after which
 * this form closes.
 */
using Autofac;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmItemImport : FrmBase
    {
        public event EventHandler ValueChanged;
        /// <summary>
        /// Applied to each embedded child's UI01.Visible on the second tab, and on the third tab
        /// for the two product types; it must be set before a tab is selected.
        /// </summary>
        public bool visible_menus = true;

        public FrmItemImport()
        {
            InitializeComponent();
            // For these two product types the first and fourth captions are blanked and the strip
            // is narrowed to 212 and moved to the left edge.
            if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
            {
                tab.Width = 212;
                tab.Left = 5;
                tab.Tab1 = tab.Tab4 = "";
            }
        }

        private void FrmItemImport_Load(object sender, EventArgs e)
        {
            // A missing or non-numeric stored value leaves idx at 0, so the second tab check falls
            // back to tab 1.
            int.TryParse(ini.GetValue(Global.Remember, "ITEMIMPORTTAB"), out int idx);
            // For example, a stored "3" reopens tab 3, while "0" or no entry opens tab 1.
            tab.Value = idx > 0 ? idx : 1;
            if (header.Visible)
            {
                Height = 600 + 16;
            }
        }

        /// <summary>
        /// The sender is the selected tab number (1 to 4), not a control; it is compared as a boxed
        /// int.
        /// </summary>
        private async void Tab_TabChanged(object sender, EventArgs e)
        {
            // Awaiting an empty task means the rest of the handler runs as a continuation after
            // this await.
            await System.Threading.Tasks.Task.Run(() =>
            {

            });
            // Stores the tab number so the next Load reopens the same tab.
            ini.SetValue(Global.Remember, "ITEMIMPORTTAB", sender?.ToString() ?? "");
            if (sender.Equals(1))
            {
                FrmItemSelect frm = AutoFac.Resolve<FrmItemSelect>();
                frm.ValueChanged += (_o, _e) =>
                {
                    ValueChanged?.Invoke(_o, _e);
                    Close();
                };
                this.ShowForm(container, frm, null, true);
            }
            else if (sender.Equals(2))
            {
                FrmItemBill frm = AutoFac.Resolve<FrmItemBill>();
                frm.UI01.Visible = visible_menus;
                frm.ValueChanged += (_o, _e) =>
                {
                    ValueChanged?.Invoke(_o, _e);
                    Close();
                };
                this.ShowForm(container, frm, null, true);
            }
            else if (sender.Equals(3))
            {
                // For the same two product types as the constructor, tab 3 embeds FrmItemData
                // instead of FrmItemNew.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    FrmItemData frm = AutoFac.Resolve<FrmItemData>();
                    frm.UI01.Visible = visible_menus;
                    frm.ValueChanged += (_o, _e) =>
                    {
                        ValueChanged?.Invoke(_o, _e);
                        Close();
                    };
                    this.ShowForm(container, frm, null, true);
                }
                else
                {
                    FrmItemNew frm = AutoFac.Resolve<FrmItemNew>();
                    frm.ValueChanged += (_o, _e) =>
                    {
                        ValueChanged?.Invoke(_o, _e);
                        Close();
                    };
                    this.ShowForm(container, frm, null, true);
                }
            }
            else
            {
                FrmItemExcel<Tb_Shopsp_Print> frm = new FrmItemExcel<Tb_Shopsp_Print>();
                frm.ValueChanged += (_o, _e) =>
                {
                    // Only a list result is forwarded; any other result closes the form without
                    // raising ValueChanged.
                    if (_o is List<Tb_Shopsp_Print> list)
                    {
                        foreach (var item in list)
                        {
                            // Items count as weighed when mc_czfs is "1" or contains the localized
                            // weighing word.
                            if (item.mc_czfs != null && (item.mc_czfs == "1" || item.mc_czfs.Contains("称重".ToLang())))
                            {
                                // The trimmed, lower-cased unit must be a substring of the
                                // lower-cased Global.WeightUnit. For example, dw "KG " becomes
                                // "kg" and matches only if "kg" appears in that setting.
                                if (item?.dw != null && Global.WeightUnit.ToLower().Contains(item?.dw?.ToLower()?.Trim()))
                                {
                                    item.flag_czfs = 1;
                                }
                            }
                        }
                        ValueChanged?.Invoke(list, _e);
                    }
                    Close();
                };
                this.ShowForm(container, frm, null, true);
            }
        }
    }
}
