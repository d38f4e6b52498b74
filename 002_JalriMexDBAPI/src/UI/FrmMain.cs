/*
 * Configures which point-of-sale product and data source this tool connects to. It lists products
 * from ProductBLL as a paged grid of buttons and adapts the connection fields to the chosen
 * product's DBTYPE. Settings are kept through IniUtil: LoadConfig reads the ini into the controls
 * and sets _model, then BindData, Build and Fill draw the current page. Ctl_MouseDown changes
 * _model and calls CodeChange to rearrange the form. Save_Click checks the visible fields and
 * writes the ini, then on a worker thread creates an IDBAPIBLL named by DBTYPE and calls GetList
 * to test the connection.
 */
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Model.Enums;
using JalriMex.DBAPI.Properties;
using JalriMex.DBAPI.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Utility;

namespace JalriMex.DBAPI.UI
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// Source of the product catalogue: GetList feeds _list in LoadConfig, and Refresh runs on
        /// a worker thread from the parameterless Refresh_Click.
        /// </summary>
        public IBLL.IProductBLL ProductBLL = new BLL.ProductBLL();

        /// <summary>
        /// All products as last loaded by LoadConfig. BindData returns early while this is null,
        /// and its filtering renumbers XH on these same Product objects.
        /// </summary>
        private List<Product> _list;
        /// <summary>
        /// Set once the window has been maximized, so a later return to Normal state also rebinds;
        /// it is never cleared here.
        /// </summary>
        private bool _maxed = false;
        /// <summary>
        /// Height of UI0202 when Build last created its buttons. Build compares against it to
        /// decide whether the existing buttons can be kept.
        /// </summary>
        private int _containerHeight = 0;
        /// <summary>
        /// Currently selected product. LoadConfig sets it, falling back to an empty Product when
        /// the stored CODE matches nothing; Ctl_MouseDown replaces it. Fill uses its CODE to
        /// highlight a button and Save_Click reads its CODE, DBTYPE and paths.
        /// </summary>
        private Product _model;

        /// <summary>
        /// Paging state: zero-based current page, number of pages, number of filtered items, and
        /// buttons per page (the value returned by Build).
        /// </summary>
        private int _pageindex = 0, _pagecount = 0, _pagetotal = 0, _pagesize = 0;

        #region 窗体
        /// <summary>
        /// Only builds the designer controls; data loading waits for the Load and Shown events.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinding with init=true lets Build resize the button grid to the new panel height and
        /// returns the page to the one holding _model.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                _maxed = true;
                // Returning here skips the Normal-state check below, which would otherwise be
                // false anyway for a maximized window.
                BindData(true);
                return;
            }
            if (WindowState == FormWindowState.Normal && _maxed)
            {
                BindData(true);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Fills the controls from the ini before the form is first shown. Shown calls LoadConfig
        /// again after an optional refresh, so the product list seen at first bind reflects any
        /// refreshed data.
        /// </summary>
        private async void FrmMain_Load(object sender, EventArgs e)
        {
            LoadConfig();
            await Task.Run(() =>
            {

            });
        }

        /// <summary>
        /// Runs the remote product refresh at most once per calendar day by storing the date as
        /// yyyy-MM-dd under REFRESH.
        /// </summary>
        private async void FrmMain_Shown(object sender, EventArgs e)
        {
            string refresh = IniUtil.GetValue("REFRESH");
            var now = DateTime.Now.ToString("yyyy-MM-dd");
            if (refresh != now)
            {
                // The result is awaited only so the refresh finishes before the config reload
                // below; its message is not shown on this path.
                var result = await Refresh_Click();
                // The date is written even when the refresh failed, so a failed refresh is not
                // retried until the next day.
                IniUtil.SetValue("REFRESH", now);
            }
            // Reloads _list after the refresh, then turns any new .sql files into .rts files and
            // binds with init=true so the page holding the saved product is displayed.
            LoadConfig();
            EncryptedFile();
            BindData(true);
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        private void LoadConfig()
        {
            // Everything below reads keys from the ini through IniUtil; each missing key is
            // treated by its comparison below, not by a shared default.
            _list = ProductBLL.GetList();
            var CODE = IniUtil.GetValue("CODE");
            var DBTYPE = IniUtil.GetValue("DBTYPE");
            var SERVER = IniUtil.GetValue("SERVER");
            var DATABASE = IniUtil.GetValue("DATABASE");
            var USERNAME = IniUtil.GetValue("USERNAME");
            var PASSWORD = IniUtil.GetValue("PASSWORD");
            var SHOP = IniUtil.GetValue("SHOP");
            var GROUP = IniUtil.GetValue("GROUP");

            // PASSWORD is stored through EncryptUtil.MD5Encrypt by Save_Click, so it is decrypted
            // here; an empty value leaves the password box as it was.
            if (!string.IsNullOrEmpty(PASSWORD))
            {
                txtPASSWORD.Value = EncryptUtil.MD5Decrypt(PASSWORD);
            }
            // Without a stored CODE the name of DBTYPE.EMPTY is used, which selects the product
            // whose code matches that name.
            if (string.IsNullOrEmpty(CODE))
            {
                CODE = Model.Enums.DBTYPE.EMPTY.ToString();
            }
            // Codes are compared in upper case, so a stored "mssql" still matches a product coded
            // "MSSQL". A null _list also ends in the fallback below.
            var model = _list?.FirstOrDefault(t => t.CODE.ToUpper() == CODE.ToUpper());
            if (model == null)
            {
                model = new Product();
            }
            _model = model;
            // Keeps the selected-name label above its host text box so the text is not hidden
            // behind it.
            txtPRODUCT3.BringToFront();
            txtPRODUCT3.Text = model?.NAME;
            txtSERVER.Value = SERVER;
            txtDATABASE.Value = DATABASE;
            txtUSERNAME.Value = USERNAME;
            txtSHOP.Value = SHOP;
            txtGROUP.Value = GROUP;
            // FLAGLS, AUTOASYNC and UPDATE_SP_TJ count as checked only when the value is exactly
            // "1"; Save_Click writes null for unchecked, so the key reads as missing.
            lblFLAGLS.Checked = IniUtil.GetValue("FLAGLS") == "1";
            lblAUTOASYNC.Checked = IniUtil.GetValue("AUTOASYNC") == "1";
            // Any READTYPE other than "1", including a missing key, selects the first option, so
            // exactly one of the two is checked.
            lblREADTYPE0.Checked = IniUtil.GetValue("READTYPE") != "1";
            lblREADTYPE1.Checked = IniUtil.GetValue("READTYPE") == "1";
            // The shop code can be typed only when the chain flag is on; FLAGLS_CheckedChanged
            // keeps this in step afterwards.
            txtSHOP.Enabled = lblFLAGLS.Checked;

            // FLAGCZFS0 acts as the marker for all three weighing values: while it is empty, all
            // three boxes get their defaults even if FLAGCZFS1 or FLAGCZFS2 hold values. For
            // example, FLAGCZFS0 missing and FLAGCZFS1 = "5" still shows "1".
            var FLAGCZFS = IniUtil.GetValue("FLAGCZFS0");
            var FLAGCZFS1 = IniUtil.GetValue("FLAGCZFS1");
            var FLAGCZFS2 = IniUtil.GetValue("FLAGCZFS2");
            lblFLAGCZFS1.Value = string.IsNullOrEmpty(FLAGCZFS) ? "1" : FLAGCZFS1;
            lblFLAGCZFS2.Value = string.IsNullOrEmpty(FLAGCZFS) ? "2" : FLAGCZFS2;
            lblFLAGCZFS0.Value = string.IsNullOrEmpty(FLAGCZFS) ? "0" : FLAGCZFS;

            lblUPDATE_SP_TJ.Checked = IniUtil.GetValue("UPDATE_SP_TJ") == "1";
            // UPDATE_SP_DJ is the reverse case: it is checked unless the stored value is exactly
            // "0", so a missing key means checked.
            lblUPDATE_SP_DJ.Checked = IniUtil.GetValue("UPDATE_SP_DJ") != "0";
            // The two COPYDB radios are set from the same test, so exactly one of them ends up
            // checked.
            lblCOPY_DB1.Checked = IniUtil.GetValue("COPYDB") == "1";
            lblCOPY_DB0.Checked = IniUtil.GetValue("COPYDB") != "1";

            var AUTOSLEEP = IniUtil.GetValue("AUTOSLEEP");
            // A missing or non-numeric AUTOSLEEP leaves value at 0 after TryParse.
            int.TryParse(AUTOSLEEP, out var value);
            lblASYNCSLEEP.Value = value;

            // For the TEXT product, DBTYPE holds the code of a scale type rather than a DBTYPE
            // name (Save_Click writes it that way), so it is matched against the SCALETYPE enum
            // descriptions.
            if (CODE.ToUpper() == Model.Enums.DBTYPE.TEXT.ToString().ToUpper() && !string.IsNullOrEmpty(DBTYPE))
            {
                var weitghList = new List<Product>();
                var descriptions = ReflectUtil.GetEnumDescription<SCALETYPE>();
                foreach (var item in descriptions)
                {
                    // Each description entry becomes a Product with the enum value as CODE and the
                    // description key as NAME, which is the same shape FrmBrand returns.
                    weitghList.Add(new Product()
                    {
                        CODE = item.Value.ToString(),
                        NAME = item.Key
                    });
                }

                // The match is case-insensitive. With no match the Tag is null and the label is
                // empty, which makes Save_Click ask for the product again.
                var weitghModel = weitghList.FirstOrDefault(t => t.CODE.ToUpper() == DBTYPE.ToUpper());
                txtPRODUCT3.Tag = weitghModel;
                txtPRODUCT3.Text = weitghModel?.NAME;
            }

            // init=true makes CodeChange only adjust visibility and defaults, without replacing
            // the server, database, user or password values just loaded from the ini with the
            // product's own.
            CodeChange(model, true);
        }

        /// <summary>
        /// Redraws the product grid for the current page. init=true also jumps to the page holding
        /// _model.
        /// </summary>
        private void BindData(bool init = false)
        {
            if (_list == null)
            {
                return;
            }

            // Build may recreate the buttons; it always returns 35 (7 columns by 5 rows), which
            // becomes the page size.
            _pagesize = Build(UI0202);

            var keyword = txtKeyword.Value.Trim();
            // NAME is searched case-sensitively and CODE case-insensitively. An empty keyword
            // matches every product, since Contains("") is true.
            var list = _list?.Where(t => t.NAME.Contains(keyword) || t.CODE.ToUpper().Contains(keyword.ToUpper())).ToList();
            var index = 0;
            foreach (var item in list)
            {
                // XH is renumbered 1..n over the filtered list each time, and the numbers are
                // written onto the shared Product objects in _list.
                item.XH = ++index;
            }
            _pagetotal = list.Count();

            // Ceiling division: 36 items with a page size of 35 give (36 + 34) / 35 = 2 pages,
            // while exactly 35 items give 1.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // The non-short-circuit & evaluates both sides, which has no effect here since both
            // are plain reads.
            if (_model != null & init)
            {
                // When no item has the selected name, FirstOrDefault gives null and IndexOf
                // returns -1; -1 / 35 truncates to 0 in C#, so the first page is shown.
                var searchIndex = list.IndexOf(list.FirstOrDefault(t => t.NAME == _model.NAME));
                _pageindex = searchIndex / _pagesize;
            }

            // Page slice: on page index 1 with size 35 this takes items 36 to 70, and the last
            // page may be shorter.
            var listFilter = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

            lblTotal.Text = string.Format("总数：{0}  {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);

            // Fill hides the buttons that have no item on a short page.
            Fill(listFilter);
        }

        /// <summary>
        /// 动态生成按钮
        /// </summary>
        /// <param name="container"></param>
        public int Build(FlowLayoutPanel container)
        {
            // Lays out a fixed 7-by-5 grid of LabelEx buttons that exactly fill the panel and
            // returns the number of buttons. Buttons are rebuilt only when the panel height has
            // changed since the last build.
            var containerWidth = container.Width; //FlowLayoutPanel可用宽度
            var containerHeight = container.Height;

            int Total = 7;
            int Line = 5;
            int space = 5;
            int total = Total * Line;

            // A change in width alone does not rebuild, because only the height is cached in
            // _containerHeight.
            if (container.Controls.Count > 0 && container.Height != _containerHeight)
            {
                container.Controls.Clear();
            }
            else if (container.Controls.Count > 0 && container.Height == _containerHeight)
            {
                return total;
            }
            _containerHeight = container.Height;

            // Subtracts the gaps: with the designer panel of 1346 by 313, _width = 1346 - 8 * 5 =
            // 1306 and _height = 313 - 6 * 5 = 283.
            var _width = containerWidth - (Total + 1) * space;
            var _height = containerHeight - (Line + 1) * space;

            // 1306 / 7 = 186 per button with 4 left over; 283 / 5 = 56 per row with 3 left over.
            var buttonWidth = _width / Total; //按钮宽度
            var surplusWidth = _width % Total; //剩余宽度

            var buttonHeight = _height / Line; //按钮高度
            var surplusHeight = _height % Line; //剩余高度
                                                //给第n行最后一个按钮加上剩余宽度

            var line = total / Line;
            // line is 35 / 5 = 7 (buttons per row) and last_7_2 is 35 - 7 = 28, so buttons 29 to
            // 35 make up the bottom row.
            var last_7_2 = total - Total;

            for (int i = 1; i <= total; i++)
            {
                // Every button has a right margin of space, and each one except the last in a row
                // is given the top margin too.
                var ctl1 = new LabelEx() { Margin = new Padding(0, space, space, 0), Padding = new Padding(0), Height = buttonHeight, Width = buttonWidth, _BackColor = Color.FromArgb(240, 240, 240), _BorderColor = Color.Transparent, _Radius = 10, Name = "ctl1", AutoEllipsis = true, ForeColor = Color.FromArgb(51, 51, 51), TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel) };

                for (int j = 1; j < Line + 1; j++)
                {
                    // i equal to 7, 14, 21, 28 or 35 is the last button of a row. It takes the
                    // width remainder plus two gaps and drops its right margin, so in the example
                    // a row is 6 * (186 + 5) + (186 + 4 + 10) = 1346, exactly the panel width.
                    if (i == j * line)
                    {
                        ctl1.Width += surplusWidth + space * 2;
                        ctl1.Margin = new Padding(0, space, 0, 0);
                        break;
                    }
                }

                // The bottom row takes the height remainder, so the rows together reach the bottom
                // edge.
                if (i > last_7_2)
                {
                    ctl1.Height += surplusHeight;
                }

                container.Controls.Add(ctl1);
                // Removing before adding keeps a single MouseDown subscription on each button.
                ctl1.MouseDown -= new MouseEventHandler(Ctl_MouseDown);
                ctl1.MouseDown += new MouseEventHandler(Ctl_MouseDown);
            }
            return total;
        }
        /// <summary>
        /// Moves the highlight to the pressed button and makes its product the selection. The
        /// highlight is found by colour, so at most one button is left highlighted.
        /// </summary>
        private void Ctl_MouseDown(object sender, MouseEventArgs e)
        {
            var ctl = sender as LabelEx;
            var backCtl = UI0202.Controls.Find<LabelEx>(true).FirstOrDefault(t => t._BackColor == UIConfig.GetColor.BtnBackColor);
            if (backCtl != null)
            {
                backCtl._BackColor = Color.FromArgb(240, 240, 240);
                backCtl.ForeColor = Color.FromArgb(51, 51, 51);
            }
            ctl._BackColor = UIConfig.GetColor.BtnBackColor;
            ctl.ForeColor = Color.White;
            var model = ctl.Tag as Product;
            // Hidden or never-filled buttons carry no Product in Tag, so pressing them only
            // changes the colour.
            if (model != null)
            {
                _model = model;
                // Called without init, so the product's own DATABASE, USERNAME and PASSWORD
                // replace the field values where the product has them.
                CodeChange(_model);
            }
        }

        /// <summary>
        /// Maps the page items onto the grid buttons by position. Tag is set to the item so
        /// Ctl_MouseDown can recover it, and the highlight follows the CODE of _model.
        /// </summary>
        private void Fill(List<Product> listFilter)
        {
            for (int i = 0; i < UI0202.Controls.Count; i++)
            {
                Product model = null;
                if (listFilter.Count > i)
                {
                    model = listFilter[i];
                }
                var ctl = UI0202.Controls[i] as LabelEx;
                if (model == null)
                {
                    // Buttons beyond the end of a short page are hidden; their old Tag and text
                    // stay but are not visible.
                    ctl.Visible = false;
                    continue;
                }
                else
                {
                    ctl.Visible = true;
                    ctl.Tag = model;
                    ctl.Text = model.NAME ?? "";
                    if (model.CODE == _model?.CODE)
                    {
                        ctl._BackColor = UIConfig.GetColor.BtnBackColor;
                        ctl.ForeColor = Color.White;
                    }
                    else
                    {
                        ctl._BackColor = Color.FromArgb(240, 240, 240);
                        ctl.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                }
            }
        }

        /// <summary>
        /// For every .sql file in DirUtil.RtsDir, writes its contents through
        /// EncryptUtil.MD5Encrypt to a file of the same name with an .rts extension, then deletes
        /// the .sql file.
        /// </summary>
        private void EncryptedFile()
        {
            var fi = new DirectoryInfo(DirUtil.RtsDir);
            var fileInfos = fi.GetFiles("*.sql");
            foreach (var file in fileInfos)
            {
                // Removing everything after the last dot and adding "rts" turns "a.b.sql" into
                // "a.b.rts". The directory is joined by plain concatenation, so RtsDir must end
                // with a separator.
                var rtsName = DirUtil.RtsDir + file.Name.Remove(file.Name.LastIndexOf(".") + 1) + "rts";
                // Attributes are reset to Normal so read-only or hidden files can be read,
                // overwritten and deleted.
                File.SetAttributes(file.FullName, FileAttributes.Normal);
                if (File.Exists(rtsName))
                {
                    File.SetAttributes(rtsName, FileAttributes.Normal);
                }
                var text = TextUtil.ReadToFile(file.FullName);
                var encrypt = EncryptUtil.MD5Encrypt(text);
                TextUtil.WriteToFile(rtsName, encrypt);
                // The source is deleted only when the .rts file exists afterwards. A failed delete
                // is logged and the loop goes on, so the same .sql is encrypted again on the next
                // run.
                if (File.Exists(rtsName))
                {
                    try
                    {
                        File.SetAttributes(file.FullName, FileAttributes.Normal);
                        File.Delete(file.FullName);
                    }
                    catch (Exception ex)
                    {
                        Log.Info($"删除{file.Name}失败 {ex}");
                    }
                }
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// Stops at page 0, so no negative page index is produced.
        /// </summary>
        private void PageUp_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
            {
                return;
            }
            _pageindex--;
            BindData();
        }

        /// <summary>
        /// Stops at the last page; with no items _pagecount is 0, the condition 0 &gt;= -1 holds,
        /// and no move happens.
        /// </summary>
        private void PageDn_Click(object sender, EventArgs e)
        {
            if (_pageindex >= _pagecount - 1)
            {
                return;
            }
            _pageindex++;
            BindData();
        }

        /// <summary>
        /// A new search starts on the first page, because the old page index may be beyond the new
        /// result.
        /// </summary>
        private void Query_Click(object sender, EventArgs e)
        {
            _pageindex = 0;
            BindData();
        }

        /// <summary>
        /// Button handler: runs the shared refresh and shows its first message. Any exception while
        /// building or showing that dialog is caught and ignored.
        /// </summary>
        private async void Refresh_Click(object sender, EventArgs e)
        {
            var baseResult = await Refresh_Click();
            try
            {
                using (var messages = new Messages(baseResult.Message.FirstOrDefault()))
                {
                    messages.ShowDialog(this);
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Shared refresh used by the button and by FrmMain_Shown. The button is disabled while
        /// ProductBLL.Refresh runs on the thread pool, so a second click cannot start another
        /// refresh.
        /// </summary>
        private async Task<BaseResult> Refresh_Click()
        {
            btnRefresh.Enabled = false;
            btnRefresh.Text = "刷新中...";
            var baseResult = await Task.Run(() =>
            {
                return ProductBLL.Refresh();
            });
            // After the await, execution is back on the UI thread through the WinForms
            // synchronization context, so the controls can be touched here.
            btnRefresh.Enabled = true;
            btnRefresh.Text = "刷新";
            if (baseResult.Success)
            {
                // New .sql files delivered by the refresh are encrypted at once. BindData redraws
                // from _list as it is held, because _list is reloaded only by LoadConfig.
                EncryptedFile();
                BindData();
            }
            return baseResult;
        }

        /// <summary>
        /// 编码变更界面重新布局
        /// </summary>
        private void CodeChange(Product model, bool init = false)
        {
            // Rearranges the connection panel for a product. First every control is reset to a
            // common layout, then the product's DBTYPE picks which fields show, which get defaults
            // and which are cleared. With init=true the values already loaded from the ini are
            // kept.
            lblASYNCSLEEP.Enabled = lblAUTOASYNC.Checked;

            lblFLAGCZFS.Visible = lblFLAGCZFS1.Visible = lblFLAGCZFS2.Visible = lblFLAGCZFS0.Visible = false;


            txtDATABASE.Title = "数据库：";
            txtDATABASE.TitleWidth = 100;
            txtDB1.Text = "选择数据库";
            txtSHOP.Title = "门店编码：";
            txtSHOP.TitleWidth = 100;
            lblREADTYPE.Visible = lblREADTYPE0.Visible = lblREADTYPE1.Visible = true;

            txtPRODUCT.Visible = txtPRODUCT1.Visible = txtPRODUCT2.Visible = false;
            lblFLAGLS.Visible = lblUPDATE_SP_TJ.Visible = lblCOPY_DB.Visible = lblCOPY_DB0.Visible = lblCOPY_DB1.Visible = lblASYNCSLEEP.Visible = false;


            // Product values replace the fields only on a user choice (init false), and only when
            // the product defines them.
            if (!string.IsNullOrEmpty(model?.DATABASE) && !init)
            {
                txtDATABASE.Value = model.DATABASE;
            }

            if (!string.IsNullOrEmpty(model?.USERNAME) && !init)
            {
                txtUSERNAME.Value = model.USERNAME;
            }

            // On a user choice the password always follows the product: it is decrypted when the
            // product has one and cleared when it has none.
            if (!init)
            {
                txtPASSWORD.Value = EncryptUtil.MD5Decrypt(model?.PASSWORD);
            }

            if (string.IsNullOrEmpty(model?.PASSWORD) && !init)
            {
                txtPASSWORD.Value = string.Empty;
            }

            var code = string.IsNullOrEmpty(model.CODE) ? "" : model.CODE.Trim().ToUpper();
            if (!init)
            {
                txtPRODUCT3.Text = model?.NAME;
                // For TEXT the label is left empty until a scale type is chosen through
                // BtnBrand_Click.
                if (code == DBTYPE.TEXT.ToString())
                {
                    txtPRODUCT3.Text = "";
                }
            }
            txtDB1.Visible = false;
            lblAUTOASYNC.Visible = lblASYNCSLEEP.Visible = txtPRODUCT.Visible = true;
            // The unit-price option is offered for every product whose code is not the name of
            // DBTYPE.EMPTY.
            lblUPDATE_SP_DJ.Visible = code != null && code != DBTYPE.EMPTY.ToString();

            // Carriage returns are removed so a DBTYPE read from a text source with Windows line
            // ends still parses. An empty type keeps the baseline layout set above.
            var originCode = model?.DBTYPE.ToUpper().Trim().Replace("\r", "");
            if (string.IsNullOrEmpty(originCode))
            {
                return;
            }

            var dbtype = DBTYPE.EMPTY;
            try
            {
                // The text has been upper-cased and Enum.Parse is case-sensitive here, so it must
                // match the enum member names exactly; anything unparsable is treated as EMPTY.
                dbtype = (DBTYPE)Enum.Parse(typeof(DBTYPE), originCode);
            }
            catch (Exception)
            {
                dbtype = DBTYPE.EMPTY;
            }

            switch (dbtype)
            {
                // EMPTY hides every connection field and clears their values, so nothing left over
                // from another product is saved.
                case DBTYPE.EMPTY:
                    lblREADTYPE.Visible = lblREADTYPE0.Visible = lblREADTYPE1.Visible = lblAUTOASYNC.Visible = lblASYNCSLEEP.Visible = txtPRODUCT.Visible = lblUPDATE_SP_DJ.Visible = false;
                    txtSERVER.Visible = txtDATABASE.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = txtSHOP.Visible = txtGROUP.Visible = txtGROUP1.Visible = false;
                    txtSERVER.Value = txtDATABASE.Value = txtUSERNAME.Value = txtPASSWORD.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    break;
                case DBTYPE.DSN:
                    txtSERVER.Visible = txtDATABASE.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = txtSHOP.Visible = txtGROUP.Visible = txtGROUP1.Visible = false;
                    txtSERVER.Value = txtDATABASE.Value = txtUSERNAME.Value = txtPASSWORD.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    break;
                // EXCEL and TEXT both reuse the database box as a file picker. EXCEL adds the
                // weighing-mode codes and the template export button, and TEXT adds the scale-type
                // chooser.
                case DBTYPE.EXCEL:
                    lblFLAGCZFS.Visible = lblFLAGCZFS1.Visible = lblFLAGCZFS2.Visible = lblFLAGCZFS0.Visible = true;
                    lblREADTYPE.Visible = lblREADTYPE0.Visible = lblREADTYPE1.Visible = false;
                    txtDATABASE.Title = "导入文件：";
                    txtDATABASE.TitleWidth = 100;
                    txtDB1.Text = "选择文件";
                    txtPRODUCT2.Visible = true;
                    txtSERVER.Value = txtUSERNAME.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    txtPRODUCT1.Visible = txtSERVER.Visible = txtUSERNAME.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = txtPASSWORD.Visible = false;
                    txtDATABASE.Visible = txtDB1.Visible = true;
                    break;
                case DBTYPE.TEXT:
                    lblREADTYPE.Visible = lblREADTYPE0.Visible = lblREADTYPE1.Visible = false;
                    txtDATABASE.Title = "导入文件：";
                    txtDATABASE.TitleWidth = 100;
                    txtDB1.Text = "选择文件";
                    txtPRODUCT1.Visible = true;
                    txtSERVER.Value = txtUSERNAME.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    txtPRODUCT2.Visible = txtSERVER.Visible = txtUSERNAME.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = txtPASSWORD.Visible = false;
                    txtDATABASE.Visible = txtDB1.Visible = true;
                    break;
                // OTHER is saved as MSSQL by Save_Click and gets default credentials only where
                // the boxes are empty.
                case DBTYPE.OTHER:
                    txtSERVER.Visible = txtDATABASE.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = txtSHOP.Visible = txtGROUP.Visible = txtGROUP1.Visible = true;
                    if (string.IsNullOrEmpty(txtUSERNAME.Value))
                    {
                        txtUSERNAME.Value = "ai";
                    }
                    if (string.IsNullOrEmpty(txtPASSWORD.Value))
                    {
                        txtPASSWORD.Value = "<default-password>";
                    }
                    break;
                case DBTYPE.MSSQL:
                    lblFLAGLS.Visible = txtSERVER.Visible = txtDATABASE.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = true;
                    if (string.IsNullOrEmpty(txtUSERNAME.Value))
                    {
                        txtUSERNAME.Value = "ai";
                    }
                    // The default password is filled only when the user name is still the default
                    // one, so a custom account is not given it.
                    if (string.IsNullOrEmpty(txtPASSWORD.Value) && txtUSERNAME.Value == "ai")
                    {
                        txtPASSWORD.Value = "<default-password>";
                    }
                    // The group fields appear only for products whose ENABLEGROUP contains "1";
                    // this overrides the visibility set two lines above.
                    txtGROUP1.Visible = txtGROUP.Visible = model!= null && model.ENABLEGROUP.Contains("1");
                    lblUPDATE_SP_TJ.Visible = true;
                    break;
                case DBTYPE.SQLITE:
                    lblCOPY_DB.Visible = lblCOPY_DB0.Visible = lblCOPY_DB1.Visible = true;
                    txtSERVER.Value = txtUSERNAME.Value = string.Empty;
                    txtDB1.Visible = true;
                    txtSERVER.Visible = txtUSERNAME.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = false;
                    txtDATABASE.Visible = txtPASSWORD.Visible = true;
                    // For SQLITE and FIREBIRD the shop and group fields appear only when the
                    // product enables groups, and otherwise their values are cleared so they are
                    // not saved.
                    txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = model != null && model.ENABLEGROUP.Contains("1");
                    if (model == null || !model.ENABLEGROUP.Contains("1"))
                    {
                        txtGROUP.Value = txtSHOP.Value = string.Empty;
                    }
                    break;
                case DBTYPE.FIREBIRD:
                    txtSERVER.Value = txtUSERNAME.Value = string.Empty;
                    txtDB1.Visible = true;
                    txtSERVER.Visible = txtUSERNAME.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = false;
                    txtDATABASE.Visible = txtPASSWORD.Visible = true;
                    txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = model != null && model.ENABLEGROUP.Contains("1");
                    if (model == null || !model.ENABLEGROUP.Contains("1"))
                    {
                        txtGROUP.Value = txtSHOP.Value = string.Empty;
                    }
                    break;
                case DBTYPE.ODBC:
                    txtSERVER.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = false;
                    txtDATABASE.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = true;
                    txtSERVER.Value = txtGROUP.Value = txtSHOP.Value = string.Empty;
                    break;
                case DBTYPE.FILE:
                    txtSERVER.Value = txtUSERNAME.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    txtDB1.Visible = true;
                    txtSERVER.Visible = txtUSERNAME.Visible = txtSHOP.Visible = txtGROUP1.Visible = txtGROUP.Visible = txtPASSWORD.Visible = false;
                    txtDATABASE.Visible = true;
                    break;
                // CYAPI is a server-plus-account connection. An empty user name or password is
                // taken from the '|'-separated KEY ini value when it has at least two parts.
                case DBTYPE.CYAPI:
                    lblFLAGLS.Visible = txtSERVER.Visible = txtSHOP.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = true;
                    txtDATABASE.Visible = txtGROUP1.Visible = txtGROUP.Visible = false;
                    txtDATABASE.Value = txtGROUP.Value = string.Empty;

                    if (string.IsNullOrEmpty(txtUSERNAME.Value))
                    {
                        var v = IniUtil.GetValue("KEY");
                        // For example KEY "u|xyzABC" gives user name "u".
                        var arr = v.Split('|');
                        if (arr != null && arr.Length > 1)
                        {
                            txtUSERNAME.Value = arr[0];
                        }
                    }
                    if (string.IsNullOrEmpty(txtPASSWORD.Value))
                    {
                        // The default password stays only when KEY has fewer than two parts.
                        // Otherwise the fourth part is used if there are more than three, else the
                        // second, and its first three characters are dropped before decryption:
                        // "xyzABC" becomes "ABC".
                        txtPASSWORD.Value = "<default-password>";
                        var v = IniUtil.GetValue("KEY");
                        var arr = v.Split('|');
                        if (arr != null && arr.Length > 1)
                        {
                            var passwordStr = arr[1];
                            if (arr.Length > 3)
                            {
                                passwordStr = arr[3];
                            }
                            if (passwordStr.Length > 3)
                            {
                                passwordStr = passwordStr.Remove(0, 3);
                            }
                            txtPASSWORD.Value = EncryptUtil.MD5Decrypt(passwordStr);
                        }
                    }
                    if (string.IsNullOrEmpty(txtSERVER.Value))
                    {
                        txtSERVER.Value = "sync.example";
                    }
                    break;
                case DBTYPE.SHYJAPI:
                    lblFLAGLS.Visible = txtSERVER.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = true;
                    txtSHOP.Visible = true;
                    txtDATABASE.Visible = txtGROUP1.Visible = txtGROUP.Visible = false;
                    // The old database value is copied into the server box before the database box
                    // is cleared, so this order matters.
                    if (string.IsNullOrEmpty(txtSERVER.Value))
                    {
                        txtSERVER.Value = txtDATABASE.Value;
                    }
                    txtDATABASE.Value = txtGROUP.Value = string.Empty;
                    break;
                case DBTYPE.SXAPI:
                    lblFLAGLS.Visible = txtSERVER.Visible = txtUSERNAME.Visible = txtPASSWORD.Visible = true;
                    txtSHOP.Visible = true;
                    // For SXAPI the chain flag is hidden but forced on, so the shop field
                    // (relabelled as merchant number) stays enabled and required and Save_Click
                    // keeps its value.
                    txtDATABASE.Visible = txtGROUP1.Visible = txtGROUP.Visible = lblFLAGLS.Visible = false;
                    lblFLAGLS.Checked = true;
                    txtDATABASE.Value = txtGROUP.Value = string.Empty;

                    txtSHOP.Title = "商户号：";
                    txtSHOP.TitleWidth = 100;
                    txtSHOP.Enabled = true;

                    break;
                case DBTYPE.KMAPI:
                    lblFLAGLS.Visible = txtSERVER.Visible = txtPASSWORD.Visible = txtSHOP.Visible = true;
                    // KMAPI does the same as SXAPI without the user name field, leaving the
                    // server, password and shop code.
                    txtDATABASE.Visible = txtGROUP1.Visible = txtGROUP.Visible = txtUSERNAME.Visible = lblFLAGLS.Visible = false;
                    lblFLAGLS.Checked = true;
                    txtDATABASE.Value = txtGROUP.Value = string.Empty;

                    txtSHOP.Enabled = true;

                    break;
            }
        }

        /// <summary>
        /// Opens a file picker for the database box, with a filter chosen by the selected product's
        /// code.
        /// </summary>
        private void DATABASE_Click(object sender, EventArgs e)
        {
            var CODE = _model?.CODE.ToUpper();
            if (CODE == DBTYPE.EXCEL.ToString().ToUpper())
            {
                var title = "请选择电子秤导出的商品Excel";
                var filter = "Microsoft Excel files(*.xls)|*.xls;*.xlsx";
                var dialog = new OpenFileDialog
                {
                    Title = title,
                    Filter = filter
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDATABASE.Value = dialog.FileName;
                    if (CODE == DBTYPE.EXCEL.ToString().ToUpper())
                    {
                        // For EXCEL the path is written to the ini at once, before FrmExcel opens;
                        // when FrmExcel raises TransfEvent, Save_Click runs with the original
                        // non-null event args, so it takes the normal save path and not the
                        // preview.
                        IniUtil.SetValue("DATABASE", dialog.FileName);
                        using (var excel = new FrmExcel<Items>())
                        {
                            excel.TransfEvent += list =>
                            {
                                Save_Click(sender, e);
                            };
                            excel.ShowDialog(this);
                        }
                    }
                }
            }
            else if (CODE.ToUpper() == DBTYPE.TEXT.ToString())
            {
                var title = "请选择电子秤导出的文件txt|txp";
                var filter = "文件格式(*.tx*)|*.tx*";
                var dialog = new OpenFileDialog
                {
                    Title = title,
                    Filter = filter
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDATABASE.Value = dialog.FileName;
                }
            }
            else
            {
                var title = "请选择数据库文件";
                var filter = "文件格式(*.*)|*.*";
                var dialog = new OpenFileDialog
                {
                    Title = title,
                    Filter = filter
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtDATABASE.Value = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Lets the user pick a scale type for TEXT products. The result goes into txtPRODUCT3.Tag,
        /// which Save_Click needs and turns into the stored DBTYPE.
        /// </summary>
        private void BtnBrand_Click(object sender, EventArgs e)
        {
            using (var weight = new FrmBrand())
            {
                var weightModel = txtPRODUCT3.Tag as Product;
                if (weightModel != null)
                {
                    // Passes the current choice so the dialog can open with it selected.
                    weight._select_model = weightModel;
                }
                weight.TransfEvent += (model) =>
                {
                    txtPRODUCT3.Text = model.NAME;
                    txtPRODUCT3.Tag = model;
                };
                weight.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes the embedded items_template_zh resource to the path the user picks; a write error
        /// is shown as a message and not thrown.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "传秤工具导入模板.xlsx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var path = saveFileDialog.FileName;
                byte[] bytes = Resources.items_template_zh;
                try
                {
                    TextUtil.WriteByteToFile(bytes, path);
                }
                catch (Exception)
                {
                    using (var msg = new Messages("导出模板失败", false, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the two update-mode radios exclusive by hand: whichever control raised the event
        /// becomes checked and the other unchecked, whatever its new Checked value.
        /// </summary>
        private void READTYPE_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioEx)
            {
                if (sender.Equals(lblREADTYPE0))
                {
                    lblREADTYPE0.Checked = true;
                    lblREADTYPE1.Checked = false;
                }
                else
                {
                    lblREADTYPE1.Checked = true;
                    lblREADTYPE0.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same exclusion rule for the two connection-mode radios.
        /// </summary>
        private void COPYDB_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioEx)
            {
                if (sender.Equals(lblCOPY_DB0))
                {
                    lblCOPY_DB0.Checked = true;
                    lblCOPY_DB1.Checked = false;
                }
                else
                {
                    lblCOPY_DB1.Checked = true;
                    lblCOPY_DB0.Checked = false;
                }
            }
        }

        private void UPDATE_SP_DJ_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void UPDATE_SP_TJ_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The shop code can be edited only while the chain flag is on.
        /// </summary>
        private void FLAGLS_CheckedChanged(object sender, EventArgs e)
        {
            txtSHOP.Enabled = lblFLAGLS.Checked;
        }

        /// <summary>
        /// The interval box is active only while auto sync is on.
        /// </summary>
        private void AUTOASYNC_CheckedChanged(object sender, EventArgs e)
        {
            lblASYNCSLEEP.Enabled = lblAUTOASYNC.Checked;
        }

        /// <summary>
        /// A null EventArgs is the signal Save_Click uses to show the fetched items in FrmPreview
        /// instead of finishing the save.
        /// </summary>
        private void Prewiev_Click(object sender, EventArgs e)
        {
            Save_Click(sender, null);
        }
        /// <summary>
        /// Checks the visible fields, writes every setting to the ini, then tests the connection on
        /// a worker thread with the IDBAPIBLL named by DBTYPE. On success it closes with
        /// DialogResult.OK and puts the fetched data in Tag.
        /// </summary>
        private async void Save_Click(object sender, EventArgs e)
        {
            // The interval and the weighing codes are written before any check below, so they are
            // stored even when the save is later refused.
            if (lblAUTOASYNC.Checked)
            {
                IniUtil.SetValue("AUTOSLEEP", lblASYNCSLEEP.Value.ToString() ?? "");
            }

            if (lblFLAGCZFS0.Visible)
            {
                IniUtil.SetValue("FLAGCZFS0", lblFLAGCZFS0.Value);
                IniUtil.SetValue("FLAGCZFS1", lblFLAGCZFS1.Value);
                IniUtil.SetValue("FLAGCZFS2", lblFLAGCZFS2.Value);
            }

            var SERVER = txtSERVER.Value;
            var DATABASE = txtDATABASE.Value;
            var USERNAME = txtUSERNAME.Value;
            var PASSWORD = txtPASSWORD.Value;
            var SHOP = txtSHOP.Value;
            var GROUP = txtGROUP.Value;
            var title = string.Empty;
            var CODE = _model?.CODE?.ToUpper();
            // Only the first missing value is reported, in this order: server, database, user
            // name, shop code (only while enabled), then the TEXT scale type. Hidden fields are
            // never required.
            if (txtSERVER.Visible && string.IsNullOrEmpty(SERVER))
            {
                title = txtSERVER.Title;
            }
            else if (txtDATABASE.Visible && string.IsNullOrEmpty(DATABASE))
            {
                title = txtDATABASE.Title;
            }
            else if (txtUSERNAME.Visible && string.IsNullOrEmpty(USERNAME))
            {
                title = txtUSERNAME.Title;
            }
            else if (txtSHOP.Enabled && txtSHOP.Visible && string.IsNullOrEmpty(SHOP))
            {
                title = txtSHOP.Title;
            }
            else if (CODE == Model.Enums.DBTYPE.TEXT.ToString() && txtPRODUCT3.Tag == null)
            {
                title = txtPRODUCT.Title;
            }

            // For file-based types a path that was given must exist. An empty path skips this
            // check and is caught by the empty-field message below.
            var DBTYPE = _model?.DBTYPE.Trim().ToUpper() ?? string.Empty;
            if (!string.IsNullOrEmpty(DBTYPE))
            {
                Model.Enums.DBTYPE dbtype;
                if (!Enum.TryParse(DBTYPE, out dbtype))
                {
                    dbtype = Model.Enums.DBTYPE.EMPTY;
                }
                switch (dbtype)
                {
                    case Model.Enums.DBTYPE.SQLITE:
                    case Model.Enums.DBTYPE.FIREBIRD:
                        if (!string.IsNullOrEmpty(DATABASE) && !File.Exists(DATABASE))
                        {
                            using (var msg = new Messages("数据库不存在"))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                        break;
                    case Model.Enums.DBTYPE.FILE:
                    case Model.Enums.DBTYPE.EXCEL:
                    case Model.Enums.DBTYPE.TEXT:
                        if (!string.IsNullOrEmpty(DATABASE) && !File.Exists(DATABASE))
                        {
                            using (var msg = new Messages("文件不存在"))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }

            if (!string.IsNullOrEmpty(title))
            {
                // The full-width colon is removed from the field title to form the message, so
                // "服务器：" reports "服务器不可为空".
                using (var msg = new Messages($"{title.Replace("：", "")}不可为空"))
                {
                    msg.ShowDialog(this);
                }
            }
            else
            {
                IniUtil.SetValue("NAME", _model?.NAME);
                IniUtil.SetValue("CODE", CODE);
                IniUtil.SetValue("PATH", _model?.SQLPATH);
                IniUtil.SetValue("SERVER", SERVER);
                IniUtil.SetValue("DBTYPE", DBTYPE);
                IniUtil.SetValue("DBPATH", _model?.DBPATH);
                IniUtil.SetValue("DATABASE", DATABASE);
                IniUtil.SetValue("USERNAME", USERNAME);
                IniUtil.SetValue("SHOP", SHOP);
                IniUtil.SetValue("GROUP", GROUP);
                IniUtil.SetValue("CONDITION", _model?.CONDITION);
                IniUtil.SetValue("YUNPOS_DOMAIN", "");
                IniUtil.SetValue("YUNPOS_ID_MASTERUSER", "");
                IniUtil.SetValue("YUNPOS_ID_SHOP", "");

                var passwordValue = string.Empty;
                // An empty password is stored as an empty string rather than encrypted, which
                // LoadConfig then skips.
                if (!string.IsNullOrEmpty(PASSWORD))
                {
                    passwordValue = EncryptUtil.MD5Encrypt(PASSWORD);
                }
                IniUtil.SetValue("PASSWORD", passwordValue);

                var weightModel = txtPRODUCT3.Tag as Product;
                // TEXT stores the chosen scale code as DBTYPE and OTHER is stored as MSSQL. The
                // worker below uses this rewritten DBTYPE to choose the connection class.
                if (weightModel != null && DBTYPE == Model.Enums.DBTYPE.TEXT.ToString())
                {
                    DBTYPE = weightModel?.CODE?.ToUpper();
                    IniUtil.SetValue("DBTYPE", DBTYPE);
                }
                else if (CODE == Model.Enums.DBTYPE.OTHER.ToString())
                {
                    DBTYPE = Model.Enums.DBTYPE.MSSQL.ToString();
                    IniUtil.SetValue("DBTYPE", DBTYPE);
                }

                IniUtil.SetValue("READTYPE", lblREADTYPE1.Checked ? "1" : "0");
                IniUtil.SetValue("COPYDB", lblCOPY_DB1.Checked ? "1" : "0");
                IniUtil.SetValue("UPDATE_SP_DJ", lblUPDATE_SP_DJ.Checked ? "1" : "0");
                // Unchecked TJ, FLAGLS and AUTOASYNC are written as null, which LoadConfig reads
                // as not "1"; UPDATE_SP_DJ is always written as "0" or "1".
                IniUtil.SetValue("UPDATE_SP_TJ", lblUPDATE_SP_TJ.Checked ? "1" : null);
                var flagls = lblFLAGLS.Checked;
                IniUtil.SetValue("FLAGLS", flagls ? "1" : null);
                txtSHOP.Enabled = flagls;
                // Turning the chain flag off also clears the shop code on screen and in the ini,
                // overwriting the SHOP value written above.
                if (!flagls)
                {
                    txtSHOP.Value = string.Empty;
                    IniUtil.SetValue("SHOP", null);
                }

                var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                IniUtil.SetValue("AUTOASYNC", lblAUTOASYNC.Checked ? "1" : null);
                IniUtil.SetValue("MODIFYDATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Log.Info("修改参数=============" + now);
                // The logged values are read back from the ini, so they show what was actually
                // stored.
                Log.Info("修改参数=>更新方式:" + IniUtil.GetValue("READTYPE"));
                Log.Info("修改参数=>连接方式:" + IniUtil.GetValue("COPYDB"));
                Log.Info("修改参数=>称重方式:" + IniUtil.GetValue("FLAGCZFS0") + "|" + IniUtil.GetValue("FLAGCZFS1") + "|" + IniUtil.GetValue("FLAGCZFS2"));
                Log.Info("修改参数=>更新单价:" + IniUtil.GetValue("UPDATE_SP_DJ"));
                Log.Info("修改参数=>同步特价:" + IniUtil.GetValue("UPDATE_SP_TJ"));
                Log.Info("修改参数=>是否连锁:" + IniUtil.GetValue("FLAGLS"));
                Log.Info("修改参数=>自动同步:" + IniUtil.GetValue("AUTOASYNC"));
                Log.Info("修改参数=>同步间隔:" + IniUtil.GetValue("AUTOSLEEP"));
                Log.Info("修改参数=============" + now + "\r\n");

                // Covers the form during the connection test; it is disposed once the worker
                // finishes.
                var mask = new MaskPanel(this);
                var baseResult = new BaseResult() { Success = false, Message = new List<string>() { "连接失败" } };
                await Task.Run(() =>
                {
                    // EMPTY needs no connection and is reported as saved.
                    if (DBTYPE == Model.Enums.DBTYPE.EMPTY.ToString())
                    {
                        baseResult.Success = true;
                        baseResult.Message.Clear();
                        baseResult.Message.Add("保存成功");
                        return baseResult;
                    }

                    if (_model == null && string.IsNullOrEmpty(DBTYPE))
                    {
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add("请选择产品");
                        return baseResult;
                    }
                    // The connection class is created by name from DBTYPE; when no class can be
                    // created, the result stays "连接失败".
                    var dbapiBll = ReflectUtil.Create<IBLL.IDBAPIBLL>(DBTYPE);
                    if (dbapiBll == null)
                    {
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add("连接失败");
                        return baseResult;
                    }
                    try
                    {
                        // This reassigns the captured baseResult, so after the await the outer
                        // variable holds the result of GetList. A result without a first message
                        // is turned into a failure, and an exception becomes a failure carrying
                        // its message.
                        baseResult = dbapiBll.GetList();
                        if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault()))
                        {
                            baseResult.Success = false;
                            baseResult.Message.Clear();
                            baseResult.Message.Add("获取数据失败");
                            return baseResult;
                        }
                    }
                    catch (Exception ex)
                    {
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add(ex.Message);
                        return baseResult;
                    }
                    return baseResult;
                });

                mask.Dispose();
                // Preview path (e == null): when the data is a list of Items, it is shown and the
                // method returns without writing STATE or closing. Any other data falls through to
                // the normal result handling.
                if (e == null)
                {
                    var list = baseResult.Data as List<JalriMex.DBAPI.Model.Items>;
                    if (list != null)
                    {
                        using (var preview = new FrmPreview())
                        {
                            preview._list = list;
                            preview.TransfEvent += (items) =>
                            {
                            };
                            preview.ShowDialog(this);
                            return;
                        }
                    }
                }
                // STATE is cleared on success and set to "Fail" otherwise, so the stored settings
                // carry the result of the last connection test.
                IniUtil.SetValue("STATE", baseResult.Success ? null : "Fail");
                using (var msg = new Messages(baseResult.Message.FirstOrDefault(), true, false))
                {
                    msg.ShowDialog(this);
                }
                if (baseResult.Success)
                {
                    // Setting DialogResult on a modal WinForms form closes it; Tag passes the
                    // fetched data back to the caller.
                    DialogResult = DialogResult.OK;
                    Tag = baseResult.Data;
                }
            }
        }

        #endregion

    }
}
