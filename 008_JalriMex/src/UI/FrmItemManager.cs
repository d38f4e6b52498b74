/*
 * Runs a WinForms screen where goods rows are collected into a grid, a label template is picked
 * from a side panel, and the checked rows are sent to a print dialog. Rows arrive from SetData, a
 * barcode search, the import dialog or the ItemData file, and every path ends in BindFill, which
 * normalises the rows, saves them to that file and refills the grid. Templates come from
 * Ts_LabelFormatBLL through LoadTemplate, which draws either plain name rows or preview cards and
 * keeps the chosen template in _lblModel and under the LABELID ini key. Many choices are
 * remembered in the ini file's Remember section and read back by later handlers or dialogs,
 * including LABELDISPLAY, BILLTYPE, ITEMIMPORTTAB and SEARCHKEY. PUtil.TYPE (CYVIBEX, LBL or CHST)
 * decides which controls show and how templates are filtered.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class FrmItemManager : FrmBase
    {
        /// <summary>
        /// Owner for every dialog this form opens; the constructor sets it.
        /// </summary>
        private Form _ParentForm = null;

        /// <summary>
        /// Loads the goods whose ids are given, marks each one checked and shows them. The server
        /// query runs on a pool thread and is waited on there with .Result. The return inside the
        /// lambda only leaves the lambda, so LoadData runs afterwards in every case. When the query
        /// returns no rows, or data that isn't a row list, LoadData shows whatever _list or the
        /// ItemData file already held.
        /// </summary>
        public async Task SetData(List<string> list)
        {
            await Task.Run(() =>
            {
                Hashtable ht = new Hashtable();
                StringBuilder ids = new StringBuilder();
                foreach (var id in list)
                {
                    ids.Append($",{id}");
                }
                if (ids.Length > 0) { ids = ids.Remove(0, 1); }
                // An empty id list sends "___" rather than an empty string.
                ht.Add("ids", ids.Length == 0 ? "___" : ids.ToString());
                ht.Add("page", "0");
                // Page 0 with a page size of 9999999 asks for every match in one page.
                ht.Add("pageSize", "9999999");
                var br = Tb_ShopspBLL.GetItemData(ht).Result;
                if (!(br.Data is List<Tb_Shopsp_Print> models)) return;
                if (models.Any())
                {
                    foreach (var model in models)
                    {
                        model.check = true;
                    }
                    // _list is replaced only when rows came back, so an empty result leaves the
                    // earlier rows in place.
                    _list = models;
                }
            });
            LoadData();
        }

        /// <summary>
        /// Template chosen for printing. LoadTemplate and the click handlers set it, and
        /// UI0206_Click refuses to print while it is null.
        /// </summary>
        public JalriMex.LabelBuild.Model.Ts_LabelFormat _lblModel = null;
        /// <summary>
        /// Rows last bound to the grid. UI0206_Click looks rows up here by xh, so the xh values
        /// must match the grid rows that BindFill numbered.
        /// </summary>
        private List<JalriMex.LabelBuild.Model.Tb_Shopsp_Print> _list = null;
        /// <summary>
        /// Every template from the last LoadTemplate call, before filtering. It is passed whole to
        /// the print dialog.
        /// </summary>
        List<JalriMex.LabelBuild.Model.Ts_LabelFormat> _labels = null;
        /// <summary>
        /// Token for the newest LoadTemplate request. Callers store a fresh upper-case GUID here
        /// before calling, and an older call that finishes its fetch later sees a different value
        /// and stops before drawing.
        /// </summary>
        public string _GUID = string.Empty;
        private System.ComponentModel.IContainer components = null;

        #region IOC
        /// <summary>
        /// These services are used throughout the form but are never assigned in this file, so they
        /// must be set from outside before the form is shown.
        /// </summary>
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public IDataSyncBLL DataSyncBLL { get; set; }
        #endregion

        /// <summary>
        /// Builds the controls, then adjusts them for the product type. Any exception here is
        /// logged and the form still opens.
        /// </summary>
        public FrmItemManager()
        {
            InitializeComponent();
            try
            {
                // _ParentForm is still null at this point, so it becomes this form.
                if (_ParentForm == null) { _ParentForm = this; } else { _ParentForm = this.ParentForm; }
                #region  设计界面
                // CYVIBEX shows the import and export buttons and hides three of the six buttons
                // in UI0102. The remaining three fit on one row of 5+88+5+88+5+88 = 279 pixels, so
                // the panel shrinks from 83 to 44.
                if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    UI0207.Visible = UI0208.Visible = true;
                    UI010203.Visible = UI010204.Visible = UI010205.Visible = false;
                    UI0102.Height = 44;
                }
                else if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CHST)
                {
                    // LBL and CHST replace the designer tab captions with the localized texts from
                    // ToLang.
                    UI010401.Tab1 = JalriMex.LabelBuild.Utility.StringExtensions.ToLang("标价签");//图形标签
                    UI010401.Tab2 = JalriMex.LabelBuild.Utility.StringExtensions.ToLang("条码签");//列表标签
                    if (PUtil.TYPE == PTYPE.CHST)
                    {
                        // CHST swaps the two-way tab UI010401 for the bill-type tab UI010402, and
                        // LoadTemplate then filters templates by bill code.
                        UI010401.Visible = false;
                        UI010402.Visible = true;
                        UI0207.Visible = UI0208.Visible = true;
                        UI010203.Visible = UI010204.Visible = UI010205.Visible = false;
                        UI0102.Height = 44;
                        UI0205.Visible = false;
                    }
                }
                // Enables the on-screen keyboard button on the search box, which opens
                // OpenKeyboard aimed at its inner text box.
                UI0201.Keyboard = true;
                UI0201.KeyboardClick += (_o, _e) => OpenKeyboard(UI0201.txtText);
                #endregion
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Wired to Shown rather than Load in InitializeComponent, so this runs once the form is
        /// first displayed. It prepares CHST controls, sizes the bottom bar and then calls Bind.
        /// </summary>
        private async void FrmItemManager_Load(object sender, EventArgs e)
        {
            try
            {
                Log.Info("打开【标签工具】");

                #region 初始加载
                // CHST shows the print-record button and hides the quantity spinner and the search
                // box, so Enter never starts a search there.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    UI0210.Visible = true;//标签工具，打印记录
                    UI0202.Visible = false;//标签工具，调整打印数量
                    UI0201.Visible = false;//标签工具，查询条件
                    var br1 = await Tb_ShopspBLL.GetBillTitle();
                    if (br1.Success && br1.Data != null)
                    {
                        // The bill titles arrive as JSON text and become mc→bm pairs for the
                        // bill-type tab. Two entries with the same mc make ToDictionary throw,
                        // which the catch logs, and Bind is then skipped.
                        List<KeyValue> btList = JsonConvert.DeserializeObject<List<KeyValue>>(br1.Data?.ToString() ?? "");
                        if (btList.Any())
                        {
                            Dictionary<string, object> btDic = btList.ToDictionary(kvp => kvp.mc, kvp => kvp.bm as object);
                            UI010402.Items = btDic;
                        }
                    }
                }
                #endregion
                #region 设计界面
                // Up to a width of 1024 pixels the bottom bar grows from 44 to 83 pixels so the
                // buttons have room.
                if (this.Width <= 1024)
                {
                    UI02.Height = 83;//1024下按钮过多
                }
                #endregion
                #region 后台数据
                //后台线程操作
                await Task.Run(() =>
                {
                });
                #endregion
                
                // Bind comes after the CHST tab items are set, because Bind assigns UI010402.Value
                // from the remembered BILLTYPE.
                Bind();
                UI0201.FocusEx();
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Starts the LBL template sync, fixes the remembered tab and bill-type values, loads the
        /// last rows and sets the tab that drives template loading. Bind itself never calls
        /// LoadTemplate: templates load through UI010401_TabChanged or UI010402_TabChanged when the
        /// assignments at the end raise ValueChanged.
        /// </summary>
        private void Bind()
        {
            try
            {
                // The sync runs fire-and-forget on a pool thread after a one-second sleep, so Bind
                // returns without waiting for it. Its result isn't observed here.
                _ = Task.Run(() =>
                {
                    if (PUtil.TYPE == PTYPE.LBL)
                    {
                        Thread.Sleep(1000);
                        Log.Info("首次打开异步调用获取标签模板数据");
                        DataSyncBLL.SyncLabelTemplates();
                    }
                });
                if (PUtil.TYPE == PTYPE.LBL)
                {
                    // LBL shows the request button only when the login is not for the master shop.
                    UI0209.Visible = !LoginInfo.flag_master_shop;
                }
                // SelectStores is async void, so Bind carries on while the store check runs.
                SelectStores();
                if (PUtil.TYPE == PTYPE.LBL)
                {
                    if (string.IsNullOrEmpty(ini.GetValue(Global.Remember, "LABELDISPLAY")))
                    {
                        ini.SetValue(Global.Remember, "LABELDISPLAY", "1");
                    }
                }
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    // CHST clears LABELDISPLAY and defaults BILLTYPE to "1014" before selecting
                    // that bill tab.
                    ini.SetValue(Global.Remember, "LABELDISPLAY", null);
                    if (string.IsNullOrEmpty(ini.GetValue(Global.Remember, "BILLTYPE")))
                    {
                        ini.SetValue(Global.Remember, "BILLTYPE", "1014");
                    }
                    UI010402.Value = ini.GetValue(Global.Remember, "BILLTYPE");
                }
                // Restores the rows from _list or the ItemData file before the templates load.
                LoadData();//加载上次数据
                // Only a remembered "4" picks the second tab; any other value, including empty,
                // picks 1.
                UI010401.Value = ini.GetValue(Global.Remember, "LABELDISPLAY") == "4" ? 4 : 1;
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// 查询门店
        /// </summary>
        public async void SelectStores()
        {
            // Opens the store picker only on CYVIBEX, only when more than one shop exists and only
            // when the NOTSHOW key isn't "1".
            try
            {
                if (ini.GetValue(Global.Remember, "NOTSHOW") == "1") return;

                if (PUtil.TYPE != PTYPE.CYVIBEX) return;
                bool res = await Task.Run(() =>
                {
                    // The shop list is read on a pool thread, and false means there is no choice
                    // to offer.
                    if (Tb_ShopBLL.GetList().Count <= 1) return false;
                    Thread.Sleep(100);
                    return true;
                });
                if (!res) return;

                var STORES = ini.GetValue(Global.Remember, "STORES");

                using (FrmStores m = AutoFac.Resolve<FrmStores>())
                {
                    // Tag is the main window, whose title FrmStores refreshes when the store changes.
                    m.Tag = ParentForm;
                    // The picker is modal, so SelectStores waits here until it closes.
                    m.ShowDialog(_ParentForm);
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Picks the row source in priority order: the in-memory _list when it has rows, then the
        /// ItemData JSON file, then an empty list. BindFill also writes the file, so the file
        /// mirrors the last bound grid.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                if (_list != null && _list.Any())
                {
                    await BindFill(_list);
                }
                else if (File.Exists(DirUtil.ItemData))
                {
                    var itemdataFileName = TextUtil.ReadToFile(DirUtil.ItemData);
                    // Deserialised rows become _list, which UI0206_Click relies on for its xh
                    // lookups.
                    _list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(itemdataFileName);
                    await BindFill(_list);
                }
                else
                {
                    await BindFill(new List<Tb_Shopsp_Print>());
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Fetches all templates, filters them for the current type and tab, and redraws UI0103. It
        /// either draws plain name rows (CYVIBEX on tab 4) or preview cards. guid is the _GUID
        /// value the caller just set. init is passed through to Ts_LabelFormatBLL.GetList, and only
        /// UI0203_Click passes true.
        /// </summary>
        private async void LoadTemplate(string guid, bool init = false)
        {
            try
            {
                // The mask covers the template panel only while the list is fetched, and it is
                // disposed before the staleness check.
                var mask = new MaskPanel(UI01, 30, true, StringExtension.ToLang("正在刷新"));
                _labels = await Task.Run(() =>
                {
                    return Ts_LabelFormatBLL.GetList(init);
                });
                mask?.Dispose();
                // A newer request has replaced _GUID, so this call leaves the panel to that newer
                // one. An empty guid always goes on to draw.
                if (!string.IsNullOrEmpty(guid) && guid != _GUID)
                {
                    return;
                }
                // Old rows or cards are removed and disposed before the new ones are added.
                ClearControls(UI0103);//清空




                // Keeps templates whose Type isn't DCL and whose Mode is neither ENABLE nor
                // TEMPLATE, sorted by name.
                var listLimit = _labels.Where(t => t.Type != PType.DCL && t.Mode != PMode.ENABLE && t.Mode != PMode.TEMPLATE)
                                       .OrderBy(t => t.Name).ToList();
                // Only the first 200 by name are kept, and the IdMasterUser filter runs after this
                // cut, so fewer than 200 may be shown.
                listLimit = listLimit.Skip(0 * 200).Take(200).ToList();
                listLimit = listLimit.Where(t => t.IdMasterUser != "0").ToList();
                if (PUtil.TYPE == PTYPE.LBL)
                {

                    // On LBL, tab 1 shows LabelType 4 only and the other tab shows every other
                    // LabelType.
                    if (UI010401.Value == 1)//图形标签
                        listLimit = listLimit.Where(t => t.LabelType == 4).ToList();
                    else//列表标签
                        listLimit = listLimit.Where(t => t.LabelType != 4).ToList();

                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    // On CHST, an empty bill code leaves the list unfiltered.
                    var billcode = UI010402.Value ?? "";
                    if (!string.IsNullOrEmpty(billcode))
                    {
                        listLimit = listLimit.Where(t => t.BillCode == billcode).ToList();//单据模板只能用单据进出打印
                    }
                }
                // The hint label shows only when no template passed the filters.
                UI0303.Visible = listLimit.Count <= 0;
                string _lblModelID = ini.GetValue(Global.Remember, "LABELID");
                // After a restart, _lblModel is rebuilt from the remembered LABELID. It stays null
                // when that id is not in the filtered list.
                if (_lblModel == null && !string.IsNullOrEmpty(_lblModelID))
                {
                    _lblModel = listLimit.FirstOrDefault(t => t.ID == _lblModelID);
                }
                // CYVIBEX on tab 4 draws one rounded name row per template. Selection is shown by
                // white text on the button colour, and MaskPanel_Click uses that white text to
                // find the previous pick.
                if (UI010401.Value == 4 && PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    UI0103.BackColor = Color.White;
                    foreach (var item in listLimit)
                    {
                        var labelName = new LabelEx { _Radius = 10, _BackColor = Color.FromArgb(242, 242, 242), _BorderColor = Color.Transparent, Width = 262, Height = 38, BackColor = Color.Transparent, Margin = new Padding(5, 5, 0, 0), Padding = new Padding(5, 0, 0, 0), ForeColor = Color.FromArgb(51, 51, 51), Text = item.Name, Tag = item, AutoSize = false, AutoEllipsis = true, Font = new Font(Global.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel), TextAlign = ContentAlignment.MiddleLeft };
                        UI0103.Controls.Add(labelName);
                        // The marked row is the one matching _lblModel, or the first row when
                        // nothing is chosen. That row becomes _lblModel, though this branch
                        // doesn't write LABELID.
                        if (item.ID == _lblModel?.ID || (_lblModel == null && item == listLimit.First()))
                        {
                            labelName.ForeColor = Color.White;
                            labelName._BackColor = UIConfig.GetColor.BtnBackColor;

                            _lblModel = item;
                            UI0103.ScrollControlIntoView(labelName);//使控制项可见
                        }
                        // Click selects a template and double-click opens it in the designer.
                        labelName.Click += MaskPanel_Click;
                        labelName.DoubleClick += MaskPanel_DoubleClick;
                    }
                }
                else
                {
                    // The other mode draws a 262×200 card per template: a bordered PanelEx, a fill
                    // panel for the preview image, a clear MaskPanel for clicks and a name label
                    // docked at the bottom.
                    foreach (var item in listLimit)
                    {
                        var labelList = item.DesignFile;



                        var labelBack = new PanelEx { Width = 262, Height = 200, BackColor = System.Drawing.Color.Transparent, _Border = 2, _BorderColor = System.Drawing.Color.Gainsboro, _Radius = 15, Margin = new Padding(5, 5, 0, 0), Padding = new Padding(7, 7, 7, 0) };
                        UI0103.Controls.Add(labelBack);

                        var labelPanel = new Panel { BackColor = System.Drawing.Color.Transparent, Dock = DockStyle.Fill, BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom };

                        labelBack.Controls.Add(labelPanel);



                        // The MaskPanel carries the template in Tag. The click handlers read it
                        // from there and find the name label through its parent card.
                        var maskPanel = new MaskPanel(labelBack, 0, false, null) { Tag = item };




                        var labelName = new Label { ForeColor = System.Drawing.Color.FromArgb(51, 51, 51), Text = item.Name, AutoSize = false, AutoEllipsis = true, Height = 35, Dock = DockStyle.Bottom, Font = new Font(Global.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
                        labelBack.Controls.Add(labelName);
                        // The chosen card gets a border and name in the button colour.
                        // MaskPanel_Click later finds the old pick by that name colour.
                        if (item.ID == _lblModel?.ID || (_lblModel == null && item == listLimit.First()))
                        {
                            labelBack._BorderColor = UIConfig.GetColor.BtnBackColor;
                            labelName.ForeColor = UIConfig.GetColor.BtnBackColor;
                            // LABELID is written only when no template was chosen yet, so a
                            // first-card default is remembered across restarts.
                            if (_lblModel == null)
                            {
                                ini.SetValue(Global.Remember, "LABELID", item.ID);
                            }
                            _lblModel = item;
                            UI0103.ScrollControlIntoView(labelBack);//使控制项可见

                            UI0201.FocusEx();
                        }
                        maskPanel.Click += MaskPanel_Click;
                        maskPanel.DoubleClick += MaskPanel_DoubleClick;
                        //异步加载
                        if (labelList == null) continue;
                        // Each preview is built on a pool thread and awaited in turn, so cards
                        // appear one by one and the UI stays responsive between them.
                        var bitmap = await Task.Run(() =>
                        {
                            // The preview uses the goods from Tb_ShopspBLL.GetList(1), with prices
                            // rounded to _dj_digit as the grid shows them.
                            var items = Tb_ShopspBLL.GetList(1);
                            foreach (var Shopsp_T in items)
                            {
                                Shopsp_T.dj_cx = Shopsp_T.dj_cx.Digit(_dj_digit);
                                Shopsp_T.dj_hy = Shopsp_T.dj_hy.Digit(_dj_digit);
                                Shopsp_T.dj_hy_cx = Shopsp_T.dj_hy_cx.Digit(_dj_digit);
                                Shopsp_T.dj_ls = Shopsp_T.dj_ls.Digit(_dj_digit);
                                Shopsp_T.dj_jh = Shopsp_T.dj_jh.Digit(_dj_digit);
                                Shopsp_T.dj_pf = Shopsp_T.dj_pf.Digit(_dj_digit);
                                Shopsp_T.dj_hy2 = Shopsp_T.dj_hy2.Digit(_dj_digit);
                                Shopsp_T.dj_hy3 = Shopsp_T.dj_hy3.Digit(_dj_digit);
                            }
                            // Renders that goods data through this single template into an image.
                            return BuildLabelControls.Build(items, new List<Ts_LabelFormat>() { item }, null, null, 0, 0, null, null, false, true, false, null, false, false, true);
                        });
                        labelPanel.BackgroundImage = bitmap;
                        if (bitmap != null)
                        {
                            // Previews no larger than the panel in both directions are centred at
                            // their own size. Anything wider or taller is zoomed to fit while
                            // keeping its aspect.
                            labelPanel.BackgroundImageLayout = bitmap.Height <= labelPanel.Height && bitmap.Width <= labelPanel.Width ? ImageLayout.Center : ImageLayout.Zoom;
                        }
                    }
                }
                // Resets the panel's scrolling after the children were replaced.
                UI0103.InitializePanelScroll();
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// 清空控件
        /// </summary>
        /// <param name="ctl"></param>
        public void ClearControls(Control ctl)
        {
            try
            {
                var Controls = ctl.Controls;
                var list = new List<Control>();
                foreach (Control crl in Controls)
                {
                    list.Add(crl);
                }
                foreach (Control crl in list)
                {
                    Controls.Remove(crl);
                    // Dispose frees the handles of the removed controls. Removal alone would leave
                    // that to the finalizer.
                    crl.Dispose();
                }
                list.Clear();
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the designer on the double-clicked template and reloads the panel only if the
        /// saved template file changed.
        /// </summary>
        private async void MaskPanel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Log.Info("打开【标签设计】");


                // With no template found in the sender's Tag, _LabelModel keeps whatever it
                // already held.
                var frm = nav.FrmLabelDesign;
                if (UI010401.Value == 4 && PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    if (sender is LabelEx lb && lb.Tag is Ts_LabelFormat model)
                    {
                        frm._LabelModel = model;
                    }
                }
                else
                {
                    if (sender is MaskPanel mp && mp.Tag is Ts_LabelFormat model)
                    {
                        frm._LabelModel = model;
                    }
                }



                // The template file's text before and after the modal designer is compared as
                // plain strings, and any change triggers a reload.
                var before = await GetLabelTemplate();
                frm.ShowDialog(_ParentForm);



                var after = await GetLabelTemplate();
                if (before != after)
                {
                    // A fresh token makes any older LoadTemplate still fetching give up drawing.
                    _GUID = Guid.NewGuid().ToString().ToUpper();
                    LoadTemplate(_GUID);//重新加载
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Moves the highlight to the clicked template, stores it in _lblModel and persists its ID
        /// under LABELID. The old highlight is found by colour rather than by a stored reference.
        /// </summary>
        private void MaskPanel_Click(object sender, EventArgs e)
        {
            try
            {
                if (UI010401.Value == 4 && PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    // The previous row is the LabelEx whose text is white, and it goes back to
                    // grey.
                    var lbOld = UI0103.Controls.Find<LabelEx>(true)?.FirstOrDefault(t => t.ForeColor == Color.White);
                    if (lbOld != null)
                    {
                        lbOld.ForeColor = Color.FromArgb(51, 51, 51);
                        lbOld._BackColor = Color.FromArgb(242, 242, 242);
                    }
                    var lb = sender as LabelEx;
                    if (lb != null && lb.Tag is Ts_LabelFormat model)
                    {
                        lb.ForeColor = Color.White;
                        lb._BackColor = UIConfig.GetColor.BtnBackColor;
                        _lblModel = model;
                    }
                }
                else
                {
                    // In card mode the previous pick is the Label whose text has the button
                    // colour. Its parent is taken to be the PanelEx card, whose border is reset.
                    var llOld = UI0103.Controls.Find<Label>(true)?.FirstOrDefault(t => t.ForeColor == UIConfig.GetColor.BtnBackColor);
                    if (llOld != null)
                    {
                        llOld.ForeColor = Color.FromArgb(51, 51, 51);
                        ((PanelEx)llOld.Parent)._BorderColor = Color.Gainsboro;
                    }
                    var mp = sender as MaskPanel;
                    Label ll;
                    // The name label is the first Label under the card that holds the clicked
                    // MaskPanel.
                    if (mp != null && (ll = mp.Parent.Controls.Find<Label>(true)?.FirstOrDefault()) != null && mp.Tag is Ts_LabelFormat model)
                    {
                        ((PanelEx)(mp.Parent))._BorderColor = UIConfig.GetColor.BtnBackColor;
                        ll.ForeColor = UIConfig.GetColor.BtnBackColor;
                        _lblModel = model;
                    }
                }
                //保存默认模板
                ini.SetValue(Global.Remember, "LABELID", _lblModel.ID);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the template manager and reloads the panel when the template file or the
        /// remembered LABELID changed while it was open. Ctrl+M calls this with null arguments.
        /// </summary>
        private async void UI010201_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("打开【标签管理】");
                var before = await GetLabelTemplate();
                // LABELID is snapshotted too, because the manager can change the chosen template
                // without touching the template file.
                string before2 = ini.GetValue(Global.Remember, "LABELID");
                var frm = AutoFac.Resolve<FrmLabelManager>();
                // The manager reports a chosen template through ReutrnModel while it is still
                // open.
                frm.ReutrnModel += (model) =>
                {
                    _lblModel = model;
                    if (PUtil.TYPE == PTYPE.LBL)
                    {
                        // On LBL the tab is switched to match the template: LabelType 4 belongs to
                        // tab 1 and every other LabelType to tab 4.
                        if (model?.LabelType == 4 && UI010401.Value != 1)
                        {
                            UI010401.Value = 1;
                        }
                        else if (model?.LabelType != 4 && UI010401.Value == 1)
                        {
                            UI010401.Value = 4;
                        }
                    }
                    else if (PUtil.TYPE == PTYPE.CHST)
                    {
                        // On CHST the bill tab is brought back in line with the remembered
                        // BILLTYPE and the panel is reloaded at once.
                        var BILLTYPE = ini.GetValue(Global.Remember, "BILLTYPE");
                        if (UI010402.Value != BILLTYPE)
                        {
                            UI010402.Value = BILLTYPE;
                        }
                        _GUID = Guid.NewGuid().ToString().ToUpper();
                        LoadTemplate(_GUID);
                    }
                };
                frm.ShowDialog(_ParentForm);



                var after = await GetLabelTemplate();
                var after2 = ini.GetValue(Global.Remember, "LABELID");
                // Either change forces a reload with a fresh token.
                if (before != after || before2 != after2)
                {
                    _GUID = Guid.NewGuid().ToString().ToUpper();
                    LoadTemplate(_GUID);//重新加载
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the designer for a new template, since _LabelModel is cleared, and reacts when it
        /// reports a saved template. Ctrl+S calls this with null arguments.
        /// </summary>
        private async void UI010202_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("打开【设计标签】");
                var before = await GetLabelTemplate();
                // nav.FrmLabelDesign is the same property that MaskPanel_DoubleClick uses.
                var frm = nav.FrmLabelDesign;
                frm._LabelModel = null;
                // Fires when the designer reports a saved template. A null or non-template
                // argument is ignored.
                frm.ReutrnModel += async (_o, _e) =>
                {
                    var model = _o as Ts_LabelFormat;
                    if (model == null) return;
                    if (PUtil.TYPE == PTYPE.LBL)
                    {
                        // On LBL a tab switch ends the handler at once, so the reload is left to
                        // the tab change and no file comparison is made.
                        if (model?.LabelType == 4 && UI010401.Value != 1)
                        {
                            UI010401.Value = 1;
                            return;
                        }
                        else if (model?.LabelType != 4 && UI010401.Value == 1)
                        {
                            UI010401.Value = 4;
                            return;
                        }
                    }
                    else if (PUtil.TYPE == PTYPE.CHST)
                    {
                        // On CHST the panel always reloads and the file comparison is skipped.
                        var BILLTYPE = ini.GetValue(Global.Remember, "BILLTYPE");
                        if (UI010402.Value != BILLTYPE)
                        {
                            UI010402.Value = BILLTYPE;
                        }
                        _GUID = Guid.NewGuid().ToString().ToUpper();
                        LoadTemplate(_GUID);
                        return;
                    }



                    // Otherwise the template file is compared with the snapshot taken before the
                    // designer opened.
                    var after = await GetLabelTemplate();
                    if (before != after)
                    {
                        _GUID = Guid.NewGuid().ToString().ToUpper();
                        LoadTemplate(_GUID);//重新加载
                    }
                };
                frm.ShowDialog(_ParentForm);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Copies the spinner value into count on every checked row and rebinds. Without a bound
        /// row list, or without a checked row, it shows a message and changes nothing.
        /// </summary>
        private async void UI020202_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //点击事件导致文本框值改变
                Log.Info($"点击【打印数量】");

                var dgv = UI0301.dgv;

                // The grid holds a BindingList only after BindFill has run.
                if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list))
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请引入商品数据")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
                if (list.FirstOrDefault(t => t.check) == null)
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请勾选修改项")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }



                var editNum = UI0202.Value;
                // Zero or less is reset to 1 and the method stops. That assignment raises
                // ValueChanged again with a valid value.
                if (editNum <= 0)
                {
                    UI0202.Value = 1;
                    return;
                }
                foreach (var model in list)
                {
                    if (model.check)
                    {
                        // The spinner's decimal is truncated to int; the spinner range is 1 to
                        // 1000.
                        model.count = (int)editNum;
                    }
                }



                // Rebinding renumbers xh, saves the file and refreshes the grid.
                await BindFill(list.ToList());
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// 获取模板Json
        /// </summary>
        /// <returns></returns>
        private async Task<string> GetLabelTemplate()
        {
            return await Task.Run(() =>
            {
                return TextUtil.ReadToFile(DirUtil.LabelTemplate);
            });
        }

        /// <summary>
        /// Reloads templates with init true, then refreshes from the server the rows that have no
        /// dh and keeps the rows that have one. Ctrl+R and UI010402_TabChanged call it with null
        /// arguments, which also silences the empty-list message.
        /// </summary>
        public async void UI0203_Click(object sender, EventArgs e)
        {
            Log.Info($"点击【刷新数据】");
            _GUID = Guid.NewGuid().ToString().ToUpper();
            // LoadTemplate is async void, so row refreshing starts without waiting for the
            // templates.
            LoadTemplate(_GUID, true);//刷新模板
            var dgv = UI0301.dgv;
            // Without a bound row list there is nothing to refresh and no message is shown.
            if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list)) return;
            if (list.Count <= 0)
            {
                // Only a real click, with non-null EventArgs, reports an empty list.
                if (e != null)
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请引入商品数据")))
                    {
                        m.ShowDialog(_ParentForm);
                    }
                }
                return;
            }
            //1.更新没有打印过的
            var newlist = list.Where(t => string.IsNullOrEmpty(t.dh)).ToList();
            //2.复制用门店商品与修改后的商品
            var extlist = list.Where(t => !string.IsNullOrEmpty(t.dh)).ToList();

            // The mask covers the whole form while the server is queried.
            MaskPanel mask = new MaskPanel(this, 30, true, null);
            await Task.Run(() =>
            {
                #region 查询价格是否有变化
                Hashtable ht = new Hashtable();
                StringBuilder ids = new StringBuilder();
                foreach (var model in newlist)
                {
                    // Only the part of each id before the first '_' is sent: "1001_2" is queried
                    // as "1001".
                    ids.Append($",{model.id.Split('_').First()}");
                }
                if (ids.Length > 0) { ids = ids.Remove(0, 1); }
                // With no rows lacking dh, "___" is sent in place of an empty id list.
                ht.Add("ids", ids.Length == 0 ? "___" : ids.ToString());
                ht.Add("page", "0");
                ht.Add("pageSize", "9999999");
                var br = Tb_ShopspBLL.GetItemData(ht).Result;
                // When the server returns nothing, the grid is rebound with the current rows
                // unchanged, and _list is left as it was.
                if (!(br.Data is List<Tb_Shopsp_Print> models) || models.Count == 0) { newlist = list.ToList(); return; }
                // The fresh rows come first and the rows with dh are appended after them, so
                // BindFill numbers them in that order.
                models.AddRange(extlist);
                if (models.Any())
                {
                    _list = models;
                    newlist = _list;
                    foreach (var item in newlist)
                    {
                        // Each refreshed row takes the check state of the old row with the same
                        // id, and rows with no match keep the check value the server gave.
                        var extModel = list.FirstOrDefault(t => t.id == item.id);
                        if (extModel != null)
                        {
                            item.check = extModel.check;
                        }
                    }
                }
                #endregion
            });
            mask.Dispose();
            // InitAuthority is called before rebinding.
            InitAuthority();
            // newlist was reassigned inside the awaited lambda, so it already holds the refreshed
            // rows here.
            await BindFill(newlist);
        }

        /// <summary>
        /// Removes every checked row after a confirmation. Ctrl+D calls it with null arguments.
        /// </summary>
        private async void UI0204_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【移除选中】");

                var dgv = UI0301.dgv;

                // Both the no-data case and the nothing-checked case show the same prompt.
                if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list))
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请选中移除数据")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
                if (list.FirstOrDefault(t => t.check) == null)
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请选中移除数据")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }

                // Anything other than OK leaves the rows untouched.
                using (Messages m = new Messages(StringExtension.ToLang("确定移除选中数据吗？"), false, false, "确定(Enter)", "取消(Esc)"))
                {
                    if (m.ShowDialog(_ParentForm) != DialogResult.OK)
                    {
                        return;
                    }
                }



                // The mask is put on the owner form.
                var mask = new MaskPanel(_ParentForm, 30, true, null);
                var listWhere = list.ToList();
                await Task.Run(() =>
                {
                    // Only unchecked rows are kept, written to the ItemData file and then rebound,
                    // and BindFill writes the file again.
                    listWhere = list.Where(t => !t.check).ToList();
                    TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(listWhere, "", false, false), true);
                });
                mask.Dispose();



                // _list is not assigned here; it keeps its earlier contents until another path
                // sets it.
                await BindFill(listWhere);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the import dialog on remembered tab "1" without its header. Ctrl+C calls it with
        /// null arguments.
        /// </summary>
        private void UI0205_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info("点击【引入商品】");
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                OpenItemImport(false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Shows FrmItemImport modally and merges the rows it reports into the grid. visible_header
        /// and visible_menus are passed straight to the dialog. The tab the dialog opens on is read
        /// from ITEMIMPORTTAB, which every caller sets first.
        /// </summary>
        private void OpenItemImport(bool visible_header = true, bool visible_menus = true)
        {
            using (FrmItemImport m = AutoFac.Resolve<FrmItemImport>())
            {
                m.header.Visible = visible_header;
                m.visible_menus = visible_menus;
                // The dialog reports chosen rows through ValueChanged while still open. A sender
                // that isn't a row list is ignored.
                m.ValueChanged += async (_o, _e) =>
                {
                    if (!(_o is List<Tb_Shopsp_Print> list_new)) return;
                    for (int i = 0; i < list_new.Count; i++)
                    {
                        list_new[i].xh = i + 1;
                        // xh is numbered from 1 and any count of zero or less becomes 1.
                        list_new[i].count = list_new[i].count <= 0 ? 1 : list_new[i].count;
                    }
                    foreach (var item in list_new)
                    {
                        // A row with no id takes its barcode as id, because merging below matches
                        // rows by id.
                        if (string.IsNullOrEmpty(item.id))
                        {
                            item.id = item.barcode;
                        }
                        // Rows with no shop code take the logged-in shop's code and name.
                        if (string.IsNullOrEmpty(item.bm_shop))
                        {
                            item.bm_shop = LoginInfo.bm_shop;
                            item.name_shop = LoginInfo.mc_shop;
                        }
                    }



                    var dgv = UI0301.dgv;
                    // EndEdit commits a cell being edited so its value is part of the merge.
                    dgv.EndEdit();
                    // When the grid has no BindingList yet, the handler stops and the new rows
                    // aren't bound by it.
                    if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list_old))
                    {
                        //首次引入商品
                        return;
                    }
                    _list = list_old.ToList();
                    // An empty grid takes the new rows without asking.
                    if (_list.Count <= 0)
                    {
                        _list = list_new;
                    }
                    else
                    {
                        //重复引入商品
                        using (Messages msg = new Messages(StringExtension.ToLang("列表已有商品，是否追加？"), false, false, StringExtension.ToLang("追加商品(Enter)"), StringExtension.ToLang("替换商品(Esc)")))
                        {
                            // The prompt offers append on OK and replace on Cancel; any other
                            // result leaves the grid unchanged.
                            var res = msg.ShowDialog(_ParentForm);
                            if (res == DialogResult.Cancel)//否则替换
                            {
                                _list = list_new;
                            }
                            else if (res == DialogResult.OK)//是
                            {
                                foreach (var model in list_new)
                                {
                                    // The zkm check runs over _list as it grows, so a zkm row
                                    // appended earlier in this loop also keeps later counts fixed.
                                    var ext_zkm = _list?.FirstOrDefault(t => !string.IsNullOrEmpty(t.zkm));
                                    var extModel = _list?.FirstOrDefault(t => t.id == model.id);
                                    if (extModel != null)
                                    {
                                        // A duplicate id adds one to the existing row's count, but
                                        // only while no row in the list has a zkm.
                                        if (ext_zkm == null)//zkm=='',不是单据数量不变
                                        {
                                            extModel.count++;
                                        }
                                    }
                                    else
                                    {
                                        // A new id is appended, and BindFill renumbers xh
                                        // afterwards.
                                        _list.Add(model);
                                    }
                                }
                            }
                            else return;
                        }
                    }
                    // After any import every row in the list is checked, old rows included.
                    foreach (var item in _list)
                    {
                        item.check = true;
                    }



                    await BindFill(_list);
                    using (Messages msg = new Messages(StringExtension.ToLang("引入商品成功")))
                    {
                        msg.ShowDialog(_ParentForm);
                    }
                };
                m.ShowDialog(_ParentForm);
            }
        }

        /// <summary>
        /// Normalises each row, saves the rows to the ItemData file and fills the grid. Every path
        /// that changes the rows ends here, so xh, rounded prices and the saved file stay in step
        /// with the grid. The zkm values decide whether the printed column shows and whether counts
        /// can be edited.
        /// </summary>
        private async Task BindFill(IEnumerable<Tb_Shopsp_Print> list)
        {
            try
            {
                int index = 0;
                foreach (var item in list)
                {
                    // xh runs from 1 in list order: three rows get 1, 2 and 3. UI0206_Click maps
                    // grid rows back to _list by this number.
                    index++;
                    item.xh = index;



                    // All ten price fields are rounded to _dj_digit places before display and
                    // saving.
                    item.dj_cx = item.dj_cx.Digit(_dj_digit);
                    item.dj_hy = item.dj_hy.Digit(_dj_digit);
                    item.dj_hy_cx = item.dj_hy_cx.Digit(_dj_digit);
                    item.dj_ls = item.dj_ls.Digit(_dj_digit);
                    item.dj_jh = item.dj_jh.Digit(_dj_digit);
                    item.dj_pf = item.dj_pf.Digit(_dj_digit);
                    item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                    item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
                    item.dj_pf2 = item.dj_pf2.Digit(_dj_digit);
                    item.dj_pf3 = item.dj_pf3.Digit(_dj_digit);
                    // now_date is stamped on every bind, although the grid hides that column.
                    item.now_date = DateTime.Now;



                    // A row with a name but no zjm gets the first pinyin letters of its mc.
                    if (string.IsNullOrEmpty(item.zjm) && !string.IsNullOrEmpty(item.mc))
                    {
                        item.zjm = WordsHelper.GetFirstPinyin(item.mc);
                    }



                    // flag_czfs 1 and 2 each get their own localized text, and any other value
                    // gets a third.
                    item.mc_czfs = item.flag_czfs == 1 ? StringExtension.ToLang("称重") : StringExtension.ToLang(item.flag_czfs == 2 ? "计件" : "普通");
                }



                //存储商品数据
                TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(list, "", false, false), true);



                await Task.Run(() =>
                {
                });
                // The listed columns are hidden on top of HideColumns; the leading and trailing
                // commas keep the names delimited.
                UI0301.Fill(list.ToList(), hideColumns: HideColumns + ",now_date,sl,je,totalqty,goodssortid,qty,totalxh,goodsxh,billxh,");
                UI0301.dgv.Columns["cx_start"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                UI0301.dgv.Columns["cx_end"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                UI0301.dgv.Columns["hy_cx_start"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                UI0301.dgv.Columns["hy_cx_end"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                // The printed column shows only when the list has rows and every row has a zkm.
                // With zkm values "A" and "", it is hidden.
                if (!list.Any() || list.FirstOrDefault(t => string.IsNullOrEmpty(t.zkm)) != null)
                {
                    UI0301.dgv.Columns["printed"].Visible = false;
                }
                else
                {
                    UI0301.dgv.Columns["printed"].Width = 60;
                    UI0301.dgv.Columns["printed"].Visible = true;
                }
                // One row with a zkm is enough to make count read-only and disable the quantity
                // spinner. With zkm values "A" and "", count is locked.
                if (list.FirstOrDefault(t => !string.IsNullOrEmpty(t.zkm)) != null)
                {
                    UI0301.dgv.Columns["count"].ReadOnly = true;
                    UI0202.Enabled = false;
                }
                else
                {
                    UI0301.dgv.Columns["count"].ReadOnly = false;
                    UI0202.Enabled = true;
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Expands the checked grid rows into one item per copy, clears prices the user may not
        /// see, and opens the print dialog with the chosen template. Ctrl+P calls it with null
        /// arguments.
        /// </summary>
        private async void UI0206_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【打印标签】");

                var dgv = UI0301.dgv;
                // EndEdit commits a pending count or check edit before the grid is read.
                dgv.EndEdit();

                var obj = dgv.DataSource;
                if (!(obj is BindingList<Tb_Shopsp_Print> lists))
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请引入商品数据")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
                if (_lblModel == null)
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请先选中打印标签")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
                // Saves the grid rows, then gathers the items to print on a pool thread.
                var list = await Task.Run(() =>
                {
                    //存储商品数据
                    TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(lists, "", false, false), true);

                    var items = new List<Tb_Shopsp_Print>();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // Check and count are read from the grid cells rather than from the bound
                        // objects.
                        bool check = Convert.ToBoolean(dgv.Rows[i].Cells["check"].Value);
                        if (check)
                        {
                            var xh = Convert.ToInt32(dgv.Rows[i].Cells["xh"].Value);
                            // The item is the _list row with the same xh.
                            var model = _list.FirstOrDefault(t => t.xh == xh);
                            // The same object is added count times: a checked row with count 2
                            // becomes two entries, and a count of 0 adds none.
                            for (int j = Convert.ToInt32(dgv.Rows[i].Cells["count"].Value), k = 0; k < j; k++)
                            {
                                items.Add(model);
                            }
                        }
                    }
                    return items;
                });
                if (!list.Any())
                {
                    using (Messages m = new Messages(StringExtension.ToLang("请选择打印的商品数据")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
                using (var m = AutoFac.Resolve<FrmLabelPrint>())
                {
                    // Maps the items to Tb_Shopsp_Print.
                    var _items = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Print>(list);
                    // Only the first item's id_bill is checked. When it is set, the whole print
                    // list is replaced by the rows the server returns for that bill.
                    var id_bill = _items.FirstOrDefault()?.id_bill;
                    if (id_bill != null)
                    {
                        var res = await Tb_ShopspBLL.GetChstJhdPrint(new Hashtable() { { "id_bill", id_bill } });
                        if (res != null && res.Data is List<Tb_Shopsp_Print> data)
                        {
                            _items = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Print>(data);
                        }
                    }
                    // Without cost-price rights dj_jh is zeroed, and without sales-price rights
                    // dj_ls, dj_pf and the three dj_hy fields are zeroed.
                    foreach (var item in _items)
                    {
                        if (!_authority_dj_jh) item.dj_jh = 0m;
                        if (!_authority_dj_xs) item.dj_ls = 0m;
                        if (!_authority_dj_xs) item.dj_pf = 0m;
                        if (!_authority_dj_xs)
                        {
                            item.dj_hy = 0m;
                            item.dj_hy2 = 0m;
                            item.dj_hy3 = 0m;
                        }
                    }
                    m._label = _lblModel;
                    m._print = true;
                    m._list = _items;
                    // The print dialog gets every template fetched, not only the filtered ones.
                    m._labels = _labels;
                    if (m.ShowDialog(_ParentForm) == DialogResult.OK)
                    {
                        // PRINTCLEANSP is read from the shared ini first and then from Setting.ini
                        // in the application folder. Only "1" empties the list after a print that
                        // returns OK.
                        var PRINTCLEANSP = ini.GetValue(Global.Remember, "PRINTCLEANSP");
                        if (string.IsNullOrEmpty(PRINTCLEANSP))
                        {
                            PRINTCLEANSP = new IniUtil($@"{AppDomain.CurrentDomain.BaseDirectory}Setting.ini").GetValue(Global.Remember, "PRINTCLEANSP");
                        }
                        if (PRINTCLEANSP == "1")
                        {
                            // Clearing _list and then saving and binding it leaves an empty grid
                            // and an empty ItemData file.
                            _list.Clear();
                            TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(_list, "", false, false), true);
                            await BindFill(_list);
                        }
                    }
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Handles form shortcuts before the focused control sees them. Enter starts a search only
        /// when the search box holds non-blank text; otherwise Enter goes through normal handling.
        /// Each Ctrl shortcut calls its handler with null arguments and returns true so the key
        /// goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && !string.IsNullOrEmpty(UI0201.Value.Trim()))
            {
                SearchBarcode();
                return true;
            }
            else if (keyData == (Keys.F12 | Keys.Control))
            {
                // Ctrl+F12 and Ctrl+F11 open the database and log windows modally. These windows
                // are not disposed here.
                AutoFac.Resolve<FrmDbMgr>().ShowDialog(_ParentForm);
                return true;
            }
            else if (keyData == (Keys.F11 | Keys.Control))
            {
                AutoFac.Resolve<FrmLogs>().ShowDialog(_ParentForm);
                return true;
            }
            else if (keyData == (Keys.M | Keys.Control))
            {
                UI010201_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                UI010202_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                UI010203_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.B | Keys.Control))
            {
                UI010204_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.F | Keys.Control))
            {
                UI010205_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Q | Keys.Control))
            {
                UI010206_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.A | Keys.Control))
            {
                UI0209_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                UI0205_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                UI0208_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                UI0207_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                UI0203_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                UI0204_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                UI0206_Click(null, null);
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Looks up the search text on the server and either adds one matching item to the grid,
        /// bumps the count of a row already there, or hands several matches to the import dialog.
        /// </summary>
        private async void SearchBarcode()
        {
            try
            {
                MaskPanel mask = new MaskPanel(this, 10, true, null);
                Hashtable ht = new Hashtable();
                // The text is trimmed and read on the UI thread before the background query
                // starts.
                var compoundquery = UI0201.Value.Trim();
                var br = await Task.Run(() =>
                {
                    ht.Add("compoundquery", compoundquery);
                    // CYVIBEX sends "-1" as the category filter and the other types send an empty
                    // value. At most 10 matches are fetched.
                    ht.Add("id_spfl", PUtil.TYPE == PTYPE.CYVIBEX ? "-1" : "");
                    ht.Add("page", 0);
                    ht.Add("id_gsjg", "");
                    ht.Add("pageSize", 10);
                    return Tb_ShopspBLL.GetItemData(ht);
                });
                mask.Dispose();
                // When the reply holds no row list, the search text stays in the box.
                if (!(br.Data is List<Tb_Shopsp_Print> models)) return;
                // The box is cleared and refocused so the next scan can go straight in.
                UI0201.Value = "";
                UI0201.Focus();


                if (models.Count > 0)
                {
                    var dgv = UI0301.dgv;
                    dgv.EndEdit();
                    // Matches are numbered from 1 and any count of zero or less becomes 1.
                    for (int i = 0; i < models.Count; i++)
                    {
                        models[i].xh = i + 1;
                        models[i].count = models[i].count <= 0 ? 1 : models[i].count;
                    }
                    foreach (var item in models)
                    {
                        item.check = true;
                    }
                    // Several matches are left to the import dialog, which opens on tab "1" with
                    // the query remembered under SEARCHKEY.
                    if (models.Count > 1)
                    {
                        ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "1");
                        ini.SetValue(Global.Remember, "SEARCHKEY", compoundquery);
                        OpenItemImport(false);
                        return;
                    }
                    var model = models.FirstOrDefault();
                    if (dgv.DataSource is BindingList<Tb_Shopsp_Print> lists)
                    {
                        _list = lists.ToList();
                        // A single match that is already listed gets checked again and its count
                        // raised by one; otherwise it is appended.
                        var extModel = _list.FirstOrDefault(t => t.id == model.id);
                        if (extModel != null)
                        {
                            extModel.check = true;
                            extModel.count = extModel.count + 1;
                        }
                        else
                        {
                            _list.Add(model);
                        }
                    }
                    else
                    {
                        // With no list bound yet, the single match becomes the whole list.
                        _list = models;
                    }
                    await BindFill(_list);
                    // After rebinding, the grid scrolls to the row for the matched id and puts the
                    // current cell on its check column.
                    var ext = _list.FirstOrDefault(t => t.id == model.id);
                    if (ext != null)
                    {
                        var index = _list.IndexOf(ext);
                        if (index >= 0 && dgv.Rows.Count > 0)
                        {
                            dgv.FirstDisplayedScrollingRowIndex = index;//定位到刷新的行号
                            dgv.CurrentCell = dgv.Rows[index].Cells["check"];
                        }
                    }
                }
                else if (models.Count <= 0)
                {
                    // No match shows a not-found message; the query has already been cleared from
                    // the box.
                    using (Messages m = new Messages(StringExtension.ToLang("未查询到商品")))
                    {
                        m.ShowDialog(_ParentForm);
                        return;
                    }
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Exports the grid rows to an xlsx file at a path the user picks. Ctrl+E calls it with
        /// null arguments.
        /// </summary>
        private void UI0207_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【导出数据】");
                //判断界面中是否有记录
                var dgv = UI0301.dgv;
                // An unbound or empty grid shows a message and writes no file.
                if (!(dgv.DataSource is BindingList<Tb_Shopsp_Print> list) || !(list.Count > 0))
                {
                    using (Messages msgs = new Messages(StringExtension.ToLang("暂无导出数据")))
                    {
                        msgs.ShowDialog(_ParentForm);
                    }
                    return;
                }
                //弹出另存为窗口
                SaveFileDialog sdf = new SaveFileDialog
                {
                    Filter = "Execl Files (*.xlsx)|*.xlsx",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = "导出商品数据_" + DateTime.Now.ToString("yyyyMMddHHmmss")
                };
                if (sdf.ShowDialog(_ParentForm) == DialogResult.OK)
                {
                    //至此，就可以将集合导出为Excel文件了
                    var data = ReflectUtil.GetData<Tb_Shopsp_Print>(list.ToList());
                    // Writes the rows to sheet "Sheet1" through MiniExcel, with headers and
                    // overwriting an existing file. The default file name ends in a yyyyMMddHHmmss
                    // stamp.
                    MiniExcelLibs.MiniExcel.SaveAs(sdf.FileName, data, true, "Sheet1", MiniExcelLibs.ExcelType.UNKNOWN, null, true);
                    //导出成功提示语
                    using (Messages msg = new Messages(StringExtension.ToLang("导出成功")))
                    {
                        msg.ShowDialog(_ParentForm);
                    }
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Remembers the chosen tab under LABELDISPLAY and reloads the templates. sender's ToString
        /// gives the tab value that is stored. Switching to a different tab clears the chosen
        /// template and LABELID, because templates on the two tabs never overlap.
        /// </summary>
        private void UI010401_TabChanged(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【切换选项】");
                // CHST hides this tab, so any change raised there is ignored.
                if (!UI010401.Visible) return;
                var LABELDISPLAY = ini.GetValue(Global.Remember, "LABELDISPLAY");
                // An empty remembered value is treated as a first choice and keeps the current
                // template.
                if (!string.IsNullOrEmpty(LABELDISPLAY) && LABELDISPLAY != (sender?.ToString() ?? ""))
                {
                    _lblModel = null;
                    ini.SetValue(Global.Remember, "LABELID", null);
                }
                ini.SetValue(Global.Remember, "LABELDISPLAY", sender?.ToString() ?? "");

                _GUID = Guid.NewGuid().ToString().ToUpper();
                LoadTemplate(_GUID);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Remembers the chosen bill type under BILLTYPE and refreshes both templates and rows. A
        /// change of bill type drops the chosen template, because LoadTemplate shows only templates
        /// with the matching BillCode.
        /// </summary>
        private void UI010402_TabChanged(object sender, EventArgs e)
        {
            try
            {
                // A hidden bill tab, as on every type except CHST, ignores changes.
                if (!UI010402.Visible) return;
                var BILLTYPE = ini.GetValue(Global.Remember, "BILLTYPE");
                if (!string.IsNullOrEmpty(BILLTYPE) && BILLTYPE != (sender?.ToString() ?? ""))
                {
                    _lblModel = null;
                    ini.SetValue(Global.Remember, "LABELID", null);
                }
                ini.SetValue(Global.Remember, "BILLTYPE", sender?.ToString() ?? "");
                // The null arguments make UI0203_Click skip its empty-list message.
                UI0203_Click(null, null);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the import dialog on remembered tab "4" without its header. Ctrl+X calls it with
        /// null arguments.
        /// </summary>
        private void UI0208_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【导入数据】");
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "4");
                OpenItemImport(false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the request dialog only when its button is visible, so Ctrl+A does nothing while
        /// the button is hidden.
        /// </summary>
        private void UI0209_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【标签申请】");
                if (UI0209.Visible)
                {
                    using (var m = AutoFac.Resolve<FrmItemRequest>())
                    {
                        m.ShowDialog(_ParentForm);
                    }
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the import dialog on remembered tab "3" without its header. Ctrl+G calls it with
        /// null arguments.
        /// </summary>
        private void UI010203_Click(object sender, EventArgs e)
        {
            try
            {
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "3");
                OpenItemImport(false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the import dialog on tab "2" with BILLTYPE set to "BTNTJD", hiding both header and
        /// menus. Ctrl+B calls it with null arguments. This overwrites the remembered BILLTYPE that
        /// CHST also uses for its bill tab.
        /// </summary>
        private void UI010204_Click(object sender, EventArgs e)
        {
            try
            {
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "2");
                ini.SetValue(Global.Remember, "BILLTYPE", "BTNTJD");
                OpenItemImport(false, false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Same as UI010204_Click but with BILLTYPE "BTNBQSQD". Ctrl+F calls it with null
        /// arguments.
        /// </summary>
        private void UI010205_Click(object sender, EventArgs e)
        {
            try
            {
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "2");
                ini.SetValue(Global.Remember, "BILLTYPE", "BTNBQSQD");
                OpenItemImport(false, false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the import dialog on tab "2", or on a remembered tab "3" for CYVIBEX. Ctrl+Q calls
        /// it with null arguments.
        /// </summary>
        private void UI010206_Click(object sender, EventArgs e)
        {
            try
            {
                if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    // CYVIBEX keeps a remembered tab of 2 or 3 and otherwise uses 2. Only this path
                    // opens the dialog with its header and menus shown.
                    if (ini.GetValue(Global.Remember, "ITEMIMPORTTAB") != "2" && ini.GetValue(Global.Remember, "ITEMIMPORTTAB") != "3")
                    {
                        ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "2");
                    }
                    OpenItemImport();
                    return;
                }
                // Every type except CYVIBEX always uses tab 2 and hides the header.
                ini.SetValue(Global.Remember, "ITEMIMPORTTAB", "2");
                OpenItemImport(false);
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Opens the print-record dialog only when its button is visible, which the load handler
        /// arranges for CHST.
        /// </summary>
        private void UI0210_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Info($"点击【打印记录】");
                if (UI0210.Visible)
                {
                    using (var m = AutoFac.Resolve<FrmPrintReport>())
                    {
                        m.ShowDialog(_ParentForm);
                    }
                }
            }
            catch (Exception ex) { Log.Info($"Exception=>{ex}"); }
        }

        /// <summary>
        /// Disposes the form as soon as it closes, which also releases the dynamic template
        /// controls it owns.
        /// </summary>
        private void FrmItemManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            //销毁资源
            this.Dispose();
        }

        /// <summary>
        /// Disposes the designer's component container, if any, then lets the base class release
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计界面
        private Panel UI01;
        private Panel UI02;
        private Panel UI03;
        /// <summary>
        /// Row grid; its dgv child is bound to a BindingList of Tb_Shopsp_Print after BindFill.
        /// </summary>
        private DataGridViewEx UI0301;
        private FlowLayoutPanel UI0102;
        private LabelEx UI010201;
        private LabelEx UI010202;
        private LabelEx UI0206;
        private LabelEx UI0205;
        private LabelEx UI0204;
        private LabelEx UI0203;
        /// <summary>
        /// Scrolling panel that LoadTemplate clears and fills with template rows or cards.
        /// </summary>
        private FlowLayoutPanel UI0103;
        /// <summary>
        /// Quantity spinner limited to 1 through 1000. Its ValueChanged handler copies the value
        /// into checked rows.
        /// </summary>
        private NumericUpDownEx UI0202;
        private LabelEx UI0207;
        private Panel UI0104;
        /// <summary>
        /// Two-way template tab whose Value is 1 or 4. The value is remembered under LABELDISPLAY
        /// and read by LoadTemplate and the click handlers.
        /// </summary>
        private System.Windows.Forms.TabEx UI010401;
        /// <summary>
        /// Search box read by ProcessCmdKey on Enter.
        /// </summary>
        private TextBoxEx UI0201;
        private LabelEx UI0208;
        private LabelEx UI0209;
        private LabelEx UI010203;
        private LabelEx UI010204;
        private LabelEx UI010205;
        private LabelEx UI010206;
        private System.Windows.Forms.Label UI0303;
        /// <summary>
        /// Bill-type tab used only on CHST. Its items come from the bill titles fetched in the load
        /// handler, and its Value is a bill code.
        /// </summary>
        private TabMuiltEx UI010402;
        private LabelEx UI0210;
        private TitleEx titleEx1;

        /// <summary>
        /// Builds the fixed layout: a 284-pixel template column on the left, a button bar at the
        /// bottom and the row grid filling the rest. Each control's event is wired through a lambda
        /// to its handler. Shown, not Load, is tied to FrmItemManager_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI0303 = new System.Windows.Forms.Label();
            this.UI0103 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0104 = new System.Windows.Forms.Panel();
            this.UI010402 = new TabMuiltEx();
            this.UI010401 = new System.Windows.Forms.TabEx();
            this.UI0102 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI010201 = new System.Windows.Forms.LabelEx();
            this.UI010202 = new System.Windows.Forms.LabelEx();
            this.UI010203 = new System.Windows.Forms.LabelEx();
            this.UI010204 = new System.Windows.Forms.LabelEx();
            this.UI010205 = new System.Windows.Forms.LabelEx();
            this.UI010206 = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0209 = new System.Windows.Forms.LabelEx();
            this.UI0208 = new System.Windows.Forms.LabelEx();
            this.UI0207 = new System.Windows.Forms.LabelEx();
            this.UI0206 = new System.Windows.Forms.LabelEx();
            this.UI0205 = new System.Windows.Forms.LabelEx();
            this.UI0204 = new System.Windows.Forms.LabelEx();
            this.UI0203 = new System.Windows.Forms.LabelEx();
            this.UI0201 = new System.Windows.Forms.TextBoxEx();
            this.UI0202 = new System.Windows.Forms.NumericUpDownEx();
            this.UI0210 = new System.Windows.Forms.LabelEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0301 = new System.Windows.Forms.DataGridViewEx();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI01.SuspendLayout();
            this.UI0104.SuspendLayout();
            this.UI0102.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.Controls.Add(this.UI0303);
            this.UI01.Controls.Add(this.UI0103);
            this.UI01.Controls.Add(this.UI0104);
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI01.Location = new System.Drawing.Point(0, 40);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(284, 674);
            this.UI01.TabIndex = 1;
            // 
            // UI0303
            // 
            this.UI0303.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0303.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.UI0303.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0303.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.UI0303.Location = new System.Drawing.Point(0, 280);
            this.UI0303.Name = "UI0303";
            this.UI0303.Size = new System.Drawing.Size(284, 120);
            this.UI0303.TabIndex = 1;
            this.UI0303.Text = "请设计标签模板~";
            this.UI0303.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI0103
            // 
            this.UI0103.AutoScroll = true;
            this.UI0103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.UI0103.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0103.Location = new System.Drawing.Point(0, 40);
            this.UI0103.Name = "UI0103";
            this.UI0103.Size = new System.Drawing.Size(284, 551);
            this.UI0103.TabIndex = 2;
            // 
            // UI0104
            // 
            this.UI0104.BackColor = System.Drawing.Color.White;
            this.UI0104.Controls.Add(UI010402);
            this.UI0104.Controls.Add(this.UI010401);
            this.UI0104.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI0104.Location = new System.Drawing.Point(0, 0);
            this.UI0104.Name = "UI0104";
            this.UI0104.Size = new System.Drawing.Size(284, 40);
            this.UI0104.TabIndex = 1;
            // 
            // UI010402
            // 
            this.UI010402.BackColor = System.Drawing.Color.White;
            this.UI010402.Location = new System.Drawing.Point(0, 0);
            this.UI010402.Name = "UI010402";
            this.UI010402.Size = new System.Drawing.Size(284, 40);
            this.UI010402.TabIndex = 2;
            this.UI010402.Value = "";
            this.UI010402.ValueChanged += (a, b) => UI010402_TabChanged(a, b);
            this.UI010402.Visible = false;
            // 
            // UI010401
            // 
            this.UI010401.BackColor = System.Drawing.Color.White;
            this.UI010401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010401.Location = new System.Drawing.Point(0, 0);
            this.UI010401.Name = "UI010401";
            this.UI010401.Size = new System.Drawing.Size(284, 40);
            this.UI010401.Tab1 = "图形标签";
            this.UI010401.Tab2 = "列表标签";
            this.UI010401.TabIndex = 1;
            this.UI010401.Value = 1;
            this.UI010401.ValueChanged += (a, b) => UI010401_TabChanged(a, b);
            // 
            // UI0102
            // 
            this.UI0102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.UI0102.Controls.Add(this.UI010201);
            this.UI0102.Controls.Add(this.UI010202);
            this.UI0102.Controls.Add(this.UI010203);
            this.UI0102.Controls.Add(this.UI010204);
            this.UI0102.Controls.Add(this.UI010205);
            this.UI0102.Controls.Add(this.UI010206);
            this.UI0102.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI0102.Location = new System.Drawing.Point(0, 591);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new System.Drawing.Size(284, 83);
            this.UI0102.TabIndex = 1;
            // 
            // UI010201
            // 
            this.UI010201._BackColor = System.Drawing.Color.White;
            this.UI010201._Border = 1;
            this.UI010201._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010201._Radius = 10;
            this.UI010201.BackColor = System.Drawing.Color.Transparent;
            this.UI010201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010201.Location = new System.Drawing.Point(5, 5);
            this.UI010201.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010201.Name = "UI010201";
            this.UI010201.Size = new System.Drawing.Size(88, 34);
            this.UI010201.TabIndex = 1;
            this.UI010201.Text = "标签管理(M)";
            this.UI010201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010201.Click += (a, b) => UI010201_Click(a, b);
            // 
            // UI010202
            // 
            this.UI010202._BackColor = System.Drawing.Color.White;
            this.UI010202._Border = 1;
            this.UI010202._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010202._Radius = 10;
            this.UI010202.BackColor = System.Drawing.Color.Transparent;
            this.UI010202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010202.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010202.Location = new System.Drawing.Point(98, 5);
            this.UI010202.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010202.Name = "UI010202";
            this.UI010202.Size = new System.Drawing.Size(88, 34);
            this.UI010202.TabIndex = 1;
            this.UI010202.Text = "标签设计(S)";
            this.UI010202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010202.Click += (a, b) => UI010202_Click(a, b);
            // 
            // UI010203
            // 
            this.UI010203._BackColor = System.Drawing.Color.White;
            this.UI010203._Border = 1;
            this.UI010203._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010203._Radius = 10;
            this.UI010203.BackColor = System.Drawing.Color.Transparent;
            this.UI010203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010203.Location = new System.Drawing.Point(191, 5);
            this.UI010203.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010203.Name = "UI010203";
            this.UI010203.Size = new System.Drawing.Size(88, 34);
            this.UI010203.TabIndex = 2;
            this.UI010203.Text = "引入商品(G)";
            this.UI010203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010203.Click += (a, b) => UI010203_Click(a, b);
            // 
            // UI010204
            // 
            this.UI010204._BackColor = System.Drawing.Color.White;
            this.UI010204._Border = 1;
            this.UI010204._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010204._Radius = 10;
            this.UI010204.BackColor = System.Drawing.Color.Transparent;
            this.UI010204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010204.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010204.Location = new System.Drawing.Point(5, 44);
            this.UI010204.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010204.Name = "UI010204";
            this.UI010204.Size = new System.Drawing.Size(88, 34);
            this.UI010204.TabIndex = 3;
            this.UI010204.Text = "引调价单(B)";
            this.UI010204.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010204.Click += (a, b) => UI010204_Click(a, b);
            // 
            // UI010205
            // 
            this.UI010205._BackColor = System.Drawing.Color.White;
            this.UI010205._Border = 1;
            this.UI010205._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010205._Radius = 10;
            this.UI010205.BackColor = System.Drawing.Color.Transparent;
            this.UI010205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010205.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010205.Location = new System.Drawing.Point(98, 44);
            this.UI010205.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010205.Name = "UI010205";
            this.UI010205.Size = new System.Drawing.Size(88, 34);
            this.UI010205.TabIndex = 4;
            this.UI010205.Text = "引标签申请(F)";
            this.UI010205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010205.Click += (a, b) => UI010205_Click(a, b);
            // 
            // UI010206
            // 
            this.UI010206._BackColor = System.Drawing.Color.White;
            this.UI010206._Border = 1;
            this.UI010206._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010206._Radius = 10;
            this.UI010206.BackColor = System.Drawing.Color.Transparent;
            this.UI010206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI010206.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI010206.Location = new System.Drawing.Point(191, 44);
            this.UI010206.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.UI010206.Name = "UI010206";
            this.UI010206.Size = new System.Drawing.Size(88, 34);
            this.UI010206.TabIndex = 5;
            this.UI010206.Text = "引单(Q)";
            this.UI010206.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI010206.Click += (a, b) => UI010206_Click(a, b);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0209);
            this.UI02.Controls.Add(this.UI0208);
            this.UI02.Controls.Add(this.UI0207);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0210);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI02.Location = new System.Drawing.Point(284, 670);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(1082, 44);
            this.UI02.TabIndex = 1;
            // 
            // UI0209
            // 
            this.UI0209._BackColor = System.Drawing.Color.Transparent;
            this.UI0209._Border = 1;
            this.UI0209._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0209._Radius = 10;
            this.UI0209.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0209.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0209.Location = new System.Drawing.Point(431, 5);
            this.UI0209.Name = "UI0209";
            this.UI0209.Size = new System.Drawing.Size(88, 34);
            this.UI0209.TabIndex = 8;
            this.UI0209.Tag = "1";
            this.UI0209.Text = "标签申请(A)";
            this.UI0209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0209.Click += (a, b) => UI0209_Click(a, b);
            this.UI0209.Visible = false;
            // 
            // UI0208
            // 
            this.UI0208._BackColor = System.Drawing.Color.Transparent;
            this.UI0208._Border = 1;
            this.UI0208._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0208._Radius = 10;
            this.UI0208.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0208.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0208.Location = new System.Drawing.Point(617, 5);
            this.UI0208.Name = "UI0208";
            this.UI0208.Size = new System.Drawing.Size(88, 34);
            this.UI0208.TabIndex = 7;
            this.UI0208.Tag = "1";
            this.UI0208.Text = "导入(X)";
            this.UI0208.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0208.Click += (a, b) => UI0208_Click(a, b);
            // 
            // UI0207
            // 
            this.UI0207._BackColor = System.Drawing.Color.Transparent;
            this.UI0207._Border = 1;
            this.UI0207._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0207._Radius = 10;
            this.UI0207.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0207.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0207.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0207.Location = new System.Drawing.Point(710, 5);
            this.UI0207.Name = "UI0207";
            this.UI0207.Size = new System.Drawing.Size(88, 34);
            this.UI0207.TabIndex = 2;
            this.UI0207.Tag = "1";
            this.UI0207.Text = "导出(E)";
            this.UI0207.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0207.Click += (a, b) => UI0207_Click(a, b);
            // 
            // UI0206
            // 
            this.UI0206._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0206._Border = 0;
            this.UI0206._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0206._Radius = 10;
            this.UI0206.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0206.BackColor = System.Drawing.Color.Transparent;
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.ForeColor = System.Drawing.Color.White;
            this.UI0206.Location = new System.Drawing.Point(989, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Size = new System.Drawing.Size(88, 34);
            this.UI0206.TabIndex = 6;
            this.UI0206.Text = "打印(P)";
            this.UI0206.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0206.Click += (a, b) => UI0206_Click(a, b);
            // 
            // UI0205
            // 
            this.UI0205._BackColor = System.Drawing.Color.Transparent;
            this.UI0205._Border = 1;
            this.UI0205._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0205._Radius = 10;
            this.UI0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0205.BackColor = System.Drawing.Color.Transparent;
            this.UI0205.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0205.Location = new System.Drawing.Point(524, 5);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(88, 34);
            this.UI0205.TabIndex = 5;
            this.UI0205.Text = "选择商品(C)";
            this.UI0205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0205.Click += (a, b) => UI0205_Click(a, b);
            // 
            // UI0204
            // 
            this.UI0204._BackColor = System.Drawing.Color.Transparent;
            this.UI0204._Border = 1;
            this.UI0204._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0204._Radius = 10;
            this.UI0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0204.Location = new System.Drawing.Point(896, 5);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new System.Drawing.Size(88, 34);
            this.UI0204.TabIndex = 4;
            this.UI0204.Text = "移除选中(D)";
            this.UI0204.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0204.Click += (a, b) => UI0204_Click(a, b);
            // 
            // UI0203
            // 
            this.UI0203._BackColor = System.Drawing.Color.Transparent;
            this.UI0203._Border = 1;
            this.UI0203._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0203._Radius = 10;
            this.UI0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0203.Location = new System.Drawing.Point(803, 5);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(88, 34);
            this.UI0203.TabIndex = 3;
            this.UI0203.Tag = "1";
            this.UI0203.Text = "刷新数据(R)";
            this.UI0203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0203.Click += (a, b) => UI0203_Click(a, b);
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Button = false;
            this.UI0201.Empty = false;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Keyboard = false;
            this.UI0201.Location = new System.Drawing.Point(0, 5);
            this.UI0201.Name = "UI0201";
            this.UI0201.PasswordChar = '\0';
            this.UI0201.Prompt = "编码/条码/PLU码/助记码";
            this.UI0201.ReadOnly = false;
            this.UI0201.Required = false;
            this.UI0201.Size = new System.Drawing.Size(210, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "";
            this.UI0201.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0201.TitleWidth = 0;
            this.UI0201.Value = "";
            // 
            // UI0202
            // 
            this.UI0202.BackColor = System.Drawing.Color.White;
            this.UI0202.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI0202.Location = new System.Drawing.Point(212, 5);
            this.UI0202.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.UI0202.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(205, 34);
            this.UI0202.TabIndex = 1;
            this.UI0202.Title = "商品打印数量";
            this.UI0202.TitleWidth = 95;
            this.UI0202.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UI0202.ValueChanged += (a, b) => UI020202_ValueChanged(a, b);
            // 
            // UI0210
            // 
            this.UI0210._BackColor = System.Drawing.Color.Transparent;
            this.UI0210._Border = 1;
            this.UI0210._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0210._Radius = 10;
            this.UI0210.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0210.BackColor = System.Drawing.Color.Transparent;
            this.UI0210.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0210.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0210.Location = new System.Drawing.Point(524, 5);
            this.UI0210.Name = "UI0210";
            this.UI0210.Size = new System.Drawing.Size(88, 34);
            this.UI0210.TabIndex = 9;
            this.UI0210.Text = "打印记录(T)";
            this.UI0210.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0210.Click += (a, b) => UI0210_Click(a, b);
            this.UI0210.Visible = false;
            // 
            // UI03
            // 
            this.UI03.AutoScroll = true;
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.Location = new System.Drawing.Point(284, 40);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(1082, 630);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.Location = new System.Drawing.Point(0, 0);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new System.Drawing.Size(1082, 630);
            this.UI0301.TabIndex = 1;
            this.UI0301.Title = "请引入需要打印标签的商品~";
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.titleEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.titleEx1.Image = null;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(1366, 40);
            this.titleEx1.TabIndex = 2;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleEx1.Visible = false;
            // 
            // FrmItemManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1366, 714);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.titleEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemManager";
            this.Text = "标签管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmItemManager_FormClosed);
            this.Shown += new System.EventHandler(this.FrmItemManager_Load);
            this.UI01.ResumeLayout(false);
            this.UI0104.ResumeLayout(false);
            this.UI0102.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
