/*
 * Lets the user open an Excel workbook, preview its rows, map each attributed property of T to one
 * of the sheet's column headers, and turn the rows into a List<T> that is raised through
 * ValueChanged. dgv1 is the mapping grid, listing T's properties with a combo box of headers, and
 * dgv2 shows the raw sheet as a DataTable. Opening a file tries MiniExcel first and falls back to
 * NPOIUtil. The mapping is then restored from the saved ItemConfig JSON when it exists, or guessed
 * by matching names. Importing writes the current mapping to that config, copies mapped cells into
 * a string table and converts it to T. The last opened path is kept in the ini under
 * Global.Remember/EXCEL and reopened on Load.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// The mapping rows come from ReflectUtil.GetModelAttribute&lt;T&gt;, so T's attributed
    /// properties decide which fields can be imported.
    /// </summary>
    public class FrmItemExcel<T> : FrmBase where T : class, new()
    {
        /// <summary>
        /// Mapping grid: one row per visible property (序号, 列名, 字段) plus the 导入列名 combo column
        /// chosen from the sheet's headers.
        /// </summary>
        private DataGridViewEx dgv1;
        /// <summary>
        /// Preview grid: holds an empty List&lt;T&gt; until a workbook is read, then the workbook's
        /// DataTable.
        /// </summary>
        private DataGridViewEx dgv2;
        private LabelEx btnImport;
        private LabelEx btnExcel;
        private LabelEx btnClean;
        private Panel LineY;

        /// <summary>
        /// Raised after a successful import with the List&lt;T&gt; as sender and null event args.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Comma-delimited field names hidden from both grids; BindDgv1 sets it and BindDgv2 reads
        /// it, so BindDgv1 must run first.
        /// </summary>
        private string hidestr = "";

        private IContainer components = null;

        public FrmItemExcel()
        {
            InitializeComponent();

            // Copying the normal colors into the selection colors makes selected cells look the
            // same as unselected ones.
            dgv1.dgv.CellFormatting += (o, e) =>
            {
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            };

            dgv2.dgv.CellFormatting += (o, e) =>
            {
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            };
        }

        private async void FrmItemExcel_Load(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
            });

            // The grids are bound empty first, so a missing or deleted remembered file still
            // leaves a usable form.
            BindDgv1();

            BindDgv2();

            string fileName = ini.GetValue(Global.Remember, "EXCEL");
            if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
            {
                Excel(fileName);
            }
        }

        /// <summary>
        /// Without cbs the combo offers only the blank entry, which leaves every property unmapped.
        /// </summary>
        private void BindDgv1(List<Ts_ExcelDropList> cbs = null)
        {
            List<KeyValuePair<System.Reflection.PropertyInfo, PropertyAttribute>> model_list = ReflectUtil.GetModelAttribute<T>();

            List<Ts_ExcelColumn> ls = new List<Ts_ExcelColumn>();

            int index = 0;
            foreach (var entry in model_list)
            {
                index++;
                ls.Add(new Ts_ExcelColumn()
                {
                    序号 = index,
                    列名 = entry.Value.Name.ToLang(),
                    字段 = entry.Key.Name
                });
            }

            // The blank entry stays first and is also the cell NullValue, so an empty cell shows
            // blank and means "not imported".
            var list = new List<Ts_ExcelDropList>() { new Ts_ExcelDropList() { 导入列名 = "", 导入字段 = "" } };
            if (cbs != null)
            {
                list = list.Union(cbs).ToList();
            }

            List<DataGridViewComboBoxColumn> lsColumnComboBox = new List<DataGridViewComboBoxColumn>()
            {new DataGridViewComboBoxColumn()
            {
                DataSource = list,
                DataPropertyName="导入字段",
                ValueMember ="导入字段",
                DisplayMember="导入列名",
                Name="导入列名",
                HeaderText="导入列名".ToLang(),
                FlatStyle=FlatStyle.Flat,
                DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                DefaultCellStyle=new DataGridViewCellStyle()
            {
                Padding = new Padding(0,2,0,0),
                NullValue =list.First().导入字段,
            },
                Width=110,
                DisplayIndex=4
            }};

            // Names are matched as ",name," below, so only whole field names are hidden; "sl"
            // hides the field sl but not sl2.
            hidestr = HideColumns + "xh,check,count,printed,txt_barcode,now_date,sl,je,mc_state,name_shop,bm_shop,";

            ls = ls.Where(t => !hidestr.Contains("," + t.字段 + ",")).ToList();
            // Renumbers from 1 so 序号 has no gaps after hidden fields are removed.
            int i = 1;
            foreach (var item in ls)
            {
                item.序号 = i++;
            }

            dgv1.Fill(ls as List<Ts_ExcelColumn>, true, lsColumnComboBox, null, null, "");
        }

        /// <summary>
        /// Shows T's columns, minus hidestr, as an empty preview until a workbook is loaded.
        /// </summary>
        private void BindDgv2()
        {
            List<T> model_list = new List<T>();

            dgv2.Fill(model_list as List<T>, true, null, null, null, hidestr);
        }

        /// <summary>
        /// Resets both grids and forgets the remembered file; the saved mapping config is left in
        /// place.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            BindDgv1();

            BindDgv2();

            ini.SetValue(Global.Remember, "EXCEL", null);

            using (Messages frm = new Messages("列表已清空".ToLang(), true, true))
            {
                frm.ShowDialog(this);
            }
        }

        private void Excel_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Microsoft Excel files(*.xlsx;*.xls)|*.xls;*.xlsx";
            openFileDialog.FilterIndex = 0;          //设置默认文件类型显示顺序 
            openFileDialog.Title = "打开".ToLang();         //弹出的窗体的标题
            openFileDialog.CheckFileExists = true;  //设置文件必须存在
            openFileDialog.CheckPathExists = true; //设置路径必须存在 


            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // Choosing a new file deletes the saved mapping, so Excel guesses the mapping by name
            // instead of reapplying one made for another workbook.
            if (System.IO.File.Exists(DirUtil.ItemConfig))
            {
                System.IO.File.Delete(DirUtil.ItemConfig);
            }

            string fileName = openFileDialog.FileName;

            ini.SetValue(Global.Remember, "EXCEL", fileName);

            Excel(fileName);

        }

        /// <summary>
        /// Reads the workbook off the UI thread under a mask, then fills the preview and sets the
        /// mapping either from config or by name matching.
        /// </summary>
        private async void Excel(string fileName)
        {
            BaseResult br_sel = new BaseResult();
            br_sel.Success = true;
            MaskPanel mask = new MaskPanel(this, 10, true);
            var dt_excel = await Task.Run(() =>
            {
                try
                {
                    var stream = JalriMex.DBAPI.Utility.ConvertUtil.FileToStream(fileName);
                    // useHeaderRow makes the first sheet row the DataTable column names, which
                    // become the combo choices below.
                    return stream.QueryAsDataTable(useHeaderRow: true);
                }
                catch (Exception ex)
                {
                    br_sel.Message.Add(ex.Message);
                    return null;
                }
            });
            // Falls back to NPOIUtil when MiniExcel threw (its catch returns null) or returned no
            // rows.
            if (dt_excel == null || dt_excel.Rows.Count <= 0)
            {
                dt_excel = await Task.Run(() =>
                {
                    try
                    {
                        return JalriMex.DBAPI.Utility.NPOIUtil.ExcelToTable(fileName);
                    }
                    catch (Exception ex)
                    {
                        br_sel.Message.Add(ex.Message);
                        return null;
                    }
                });
            }
            mask.Dispose();

            // If neither reader produced rows, the previous preview and mapping are left
            // unchanged.
            if (dt_excel == null || dt_excel.Rows.Count <= 0)
            {
                using (Messages m = new Messages("未读取到数据，请检查Excel".ToLang(), true, false))
                {
                    m.ShowDialog(this);
                }

                return;
            }

            // Binds the DataTable directly; Import_Click later casts DataSource back to DataTable.
            dgv2.dgv.DataSource = dt_excel;

            List<Ts_ExcelDropList> cbs = new List<Ts_ExcelDropList>();
            for (int i = 0; i < dt_excel.Columns.Count; i++)
            {
                // Each header serves as both display text and value, so the mapping stores the
                // header text.
                cbs.Add(new Ts_ExcelDropList() { 导入列名 = dt_excel.Columns[i].ToString(), 导入字段 = dt_excel.Columns[i].ToString() });
            }

            BindDgv1(cbs);

            if (System.IO.File.Exists(DirUtil.ItemConfig))
            {
                // The config is the mapping table saved by Import_Click, applied by row position,
                // so it assumes dgv1 lists the same properties in the same order; config rows
                // beyond dgv1's row count are skipped.
                DataTable config_dt = JsonConvert.DeserializeObject<DataTable>(TextUtil.ReadToFile(DirUtil.ItemConfig));

                for (int i = 0; i < config_dt.Rows.Count; i++)
                {
                    if (!(dgv1.dgv.Rows.Count > i))
                    {
                        continue;
                    }
                    DataGridViewCell cb = dgv1.dgv.Rows[i].Cells["导入列名"];
                    if (cb is DataGridViewComboBoxCell cbCell)
                    {
                        try
                        {
                            cbCell.Value = config_dt.Rows[i]["导入字段"];

                            dgv1.dgv.Rows[i].Cells["导入字段"].Value = config_dt.Rows[i]["导入字段"];
                        }
                        catch (Exception ex)
                        {
                            // A failed assignment is logged and that row keeps its previous value.
                            Log.Error(ex.Message ?? "");
                        }
                    }
                }
            }
            else
            {
                // Indexes of combo items already assigned, so one header is not auto-mapped to two
                // properties.
                List<string> exs = new List<string>();
                for (int i = 0; i < dgv1.dgv.Rows.Count; i++)
                {
                    var item_name = Convert.ToString(dgv1.dgv.Rows[i].Cells["列名"].Value);

                    DataGridViewCell cb = dgv1.dgv.Rows[i].Cells["导入列名"];
                    if (cb is DataGridViewComboBoxCell cbCell)
                    {
                        for (int j = 0; j < cbCell.Items.Count; j++)
                        {
                            var col_name = (cbCell.Items[j] as Ts_ExcelDropList).导入列名.ToString();
                            // Skips the blank first entry.
                            if (string.IsNullOrEmpty(col_name))
                            {
                                continue;
                            }
                            // Every branch requires the item to be unused. A match is an exact
                            // trimmed match, or containment either way, so a property "价格" takes a
                            // header "零售价格". An empty 列名 is contained in any header, so it takes
                            // the first unused one.
                            if ((item_name.Trim() == col_name.Trim() ||
                                (item_name.Contains(col_name) && !exs.Contains(j.ToString()) || col_name.Contains(item_name)) && !exs.Contains(j.ToString())))
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());

                                break;
                            }
                            else if (item_name == "商品名称" && (col_name == "品名" || col_name == "产品名称"))
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());
                                break;
                            }
                            else if (item_name == "称重方式" && (col_name == "计重方式" || col_name == "计量方式"))
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());
                                break;
                            }
                            else if (item_name == "商品条码" && col_name == "产品条码")
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());
                                break;
                            }
                            else if (item_name == "商品编码" && col_name == "产品编码")
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());
                                break;
                            }
                            else if (item_name == "促销价" && col_name == "特价")
                            {
                                cbCell.Value = col_name;

                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = col_name;

                                exs.Add(j.ToString());
                                break;
                            }
                            else
                            {
                                // A non-matching item clears 导入字段. A later match overwrites that,
                                // so it stays empty only when no header matches.
                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = string.Empty;
                            }
                        }
                    }
                }
            }

        }

        private async void Import_Click(object sender, EventArgs e)
        {
            // Import needs preview rows; an empty grid means no workbook was read.
            if (dgv2.dgv.RowCount <= 0)
            {
                using (Messages frm = new Messages("请先选择Excel".ToLang(), true, true))
                {
                    frm.ShowDialog(this);
                }

                return;
            }

            // EndEdit commits a combo choice still being edited, so the mapping read below
            // includes it.
            dgv1.dgv.EndEdit();
            dgv2.dgv.EndEdit();

            BaseResult br = new BaseResult();
            br.Success = true;
            MaskPanel mask = new MaskPanel(this, 10, true);
            var ret = await Task.Run(() =>
            {
                // The mapping list becomes a DataTable with 字段 and 导入字段 columns, which GetList and
                // the saved config both use.
                var table = (dgv1.dgv.DataSource as BindingList<Ts_ExcelColumn>).ToList().ToDataTable();

                var source_dt = (DataTable)dgv2.dgv.DataSource;
                if (source_dt == null || source_dt.Rows.Count == 0 || table == null)
                {
                    br.Success = false;

                    br.Message.Add("没有数据导入");

                    return br;
                }

                // The mapping is saved before converting, so the next Excel call restores it even
                // if the conversion fails.
                TextUtil.WriteToFile(DirUtil.ItemConfig, table.SerializeObject(), true);

                br.Data = GetList(table, source_dt);

                return br;
            });
            br = ret;
            mask.Dispose();
            if (!br.Success)
            {
                // Only the first message is shown.
                using (Messages frm = new Messages(br.Message.FirstOrDefault().ToLang(), true, br.Success))
                {
                    frm.ShowDialog(this);
                }

                return;
            }
            if (br.Data is List<T> list)
            {
                ValueChanged?.Invoke(list, null);
            }
        }

        /// <summary>
        /// Builds a string-typed table with one column per 字段 and fills it row by row from the
        /// Excel column named in 导入字段. For example, 字段=bm and 导入字段="编码" gives each row bm =
        /// row["编码"]. Unmapped fields stay DBNull. A header missing from the sheet throws for that
        /// cell only; the error is logged and the other cells are still copied.
        /// </summary>
        private List<T> GetList(DataTable dt_config, DataTable dt_excel)
        {
            List<T> list = new List<T>();
            if (dt_config == null)
            {
                return list;
            }
            if (dt_excel == null)
            {
                return list;
            }

            DataTable _Table = new DataTable();

            foreach (DataRow item in dt_config.Rows)
            {
                _Table.Columns.Add(new DataColumn(item["字段"].ToString(), typeof(string)));
            }

            foreach (DataRow row in dt_excel.Rows)
            {
                DataRow _Row = _Table.NewRow();
                foreach (DataRow item in dt_config.Rows)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(item["导入字段"]?.ToString()?.Trim()))
                        {
                            _Row[item["字段"].ToString()] = row[item["导入字段"].ToString()];
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message ?? "");
                    }
                }

                _Table.Rows.Add(_Row);
            }

            if (_Table == null)
            {
                return list;
            }

            // The string table is converted to T objects by ConvertUtil.ToList.
            return JalriMex.DBAPI.Utility.ConvertUtil.ToList<T>(_Table);
        }

        /// <summary>
        /// Escape closes the hosting FrmItemImport when this form is inside one. Ctrl+A clears,
        /// Ctrl+O opens a file and Enter imports. Returning true stops the key from reaching the
        /// focused control, so Enter imports even while a grid cell is being edited.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (this.ParentForm is FrmItemImport frm)
                {
                    frm.Close();
                }
                return true;
            }
            else if (keyData == (Keys.Control | Keys.A))//"清空数据(Ctrl+A)";
            {
                Clean_Click(null, null);

                return true;
            }
            else if (keyData == (Keys.Control | Keys.O))//"打开Excel(Ctrl+O)";
            {
                Excel_Click(null, null);

                return true;
            }
            else if (keyData == Keys.Enter)//"导入数据(Enter)";
            {
                Import_Click(null, null);

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: mapping grid on the left (280 px wide), preview grid filling the rest, buttons
        /// along the bottom. Only dgv2 and btnImport anchor right, so they are the ones that widen
        /// or move on resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewEx();
            this.dgv2 = new DataGridViewEx();
            this.btnImport = new LabelEx();
            this.btnExcel = new LabelEx();
            this.LineY = new Panel();
            this.btnClean = new LabelEx();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgv1.BackColor = Color.White;
            this.dgv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgv1.Location = new Point(5, 5);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(280, 449);
            this.dgv1.TabIndex = 1;
            this.dgv1.Title = "";
            // 
            // dgv2
            // 
            this.dgv2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv2.BackColor = Color.White;
            this.dgv2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgv2.Location = new Point(290, 5);
            this.dgv2.Name = "dgv2";
            this.dgv2.Size = new Size(605, 449);
            this.dgv2.TabIndex = 0;
            this.dgv2.Title = "请打开Excel导入数据";
            // 
            // btnImport
            // 
            this.btnImport._BackColor = Color.FromArgb(101, 133, 243);
            this.btnImport._Border = 0;
            this.btnImport._BorderColor = Color.Transparent;
            this.btnImport._Radius = 10;
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnImport.ForeColor = Color.White;
            this.btnImport.Location = new Point(795, 459);
            this.btnImport.Margin = new Padding(10, 10, 0, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(100, 34);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "导入数据(Enter)";
            this.btnImport.TextAlign = ContentAlignment.MiddleCenter;
            this.btnImport.Click += new EventHandler(this.Import_Click);
            // 
            // btnExcel
            // 
            this.btnExcel._BackColor = Color.White;
            this.btnExcel._Border = 1;
            this.btnExcel._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnExcel._Radius = 10;
            this.btnExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExcel.BackColor = Color.Transparent;
            this.btnExcel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExcel.ForeColor = Color.FromArgb(101, 133, 243);
            this.btnExcel.Location = new Point(185, 459);
            this.btnExcel.Margin = new Padding(10, 10, 0, 10);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(100, 34);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "打开Excel(O)";
            this.btnExcel.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExcel.Click += new EventHandler(this.Excel_Click);
            // 
            // LineY
            // 
            this.LineY.Dock = DockStyle.Left;
            this.LineY.Location = new Point(0, 0);
            this.LineY.Name = "LineY";
            this.LineY.Size = new Size(2, 500);
            this.LineY.TabIndex = 9;
            // 
            // btnClean
            // 
            this.btnClean._BackColor = Color.White;
            this.btnClean._Border = 1;
            this.btnClean._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnClean._Radius = 10;
            this.btnClean.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClean.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnClean.ForeColor = Color.FromArgb(101, 133, 243);
            this.btnClean.Location = new Point(5, 459);
            this.btnClean.Margin = new Padding(10, 10, 0, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new Size(100, 34);
            this.btnClean.TabIndex = 3;
            this.btnClean.Text = "清空数据(A)";
            this.btnClean.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClean.Click += new EventHandler(this.Clean_Click);
            // 
            // FrmItemExcel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 500);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.LineY);
            this.Controls.Add(this.btnClean);
            this.Name = "FrmItemExcel";
            this.Text = "导入数据";
            this.Load += new EventHandler(this.FrmItemExcel_Load);
            this.ResumeLayout(false);
        }
    }
}
