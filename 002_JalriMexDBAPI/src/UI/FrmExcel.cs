/*
 * Reads a spreadsheet, lets the user map its columns onto the properties of T, and hands the built
 * objects back to the caller. Opening a file, through the button, Ctrl+O or the path stored under
 * the "DATABASE" ini key on load, puts the sheet as a DataTable into dgv2. It then rebuilds dgv1
 * with one row per model property, a drop-down of sheet headers, and a best-guess mapping. Import
 * reads both grids, copies each mapped cell into a string table, converts that table to List<T>,
 * raises TransfEvent and closes the form. Clearing resets both grids and forgets the stored path.
 */
using Newtonsoft.Json;
using JalriMex.DBAPI.Model;
using JalriMex.DBAPI.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Utility;

namespace JalriMex.DBAPI.UI
{
    public partial class FrmExcel<T> : FrmBase where T : class, new()
    {
        /// <summary>
        /// Subscribers receive the converted rows once, just before the form closes; nothing is
        /// raised when the import fails or when no file is loaded.
        /// </summary>
        public delegate void TransfDelegate(List<T> list);
        public event TransfDelegate TransfEvent;
        public FrmExcel()
        {
            InitializeComponent();
            dgv1.dgv.RowTemplate.Height = dgv2.dgv.RowTemplate.Height = 32;
        }
        /// <summary>
        /// The empty awaited task lets Load return first, so the grids are bound and any stored
        /// file is reopened in a continuation on the UI thread.
        /// </summary>
        private async void FrmItemExcel_Load(object sender, EventArgs e)
        {
            await Task.Run(() => { });
            BindDgv1();
            BindDgv2();
            string path = IniUtil.GetValue("DATABASE");
            // A stored path whose file has since been moved or deleted is ignored, and the grids
            // stay empty.
            if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
            {
                Excel(path);
            }
        }

        /// <summary>
        /// Builds the mapping grid: one row per property of T except color, size, check, xh and
        /// count, numbered from 1. cbs holds the sheet headers; without it the drop-down offers
        /// only the blank entry.
        /// </summary>
        private void BindDgv1(List<Ts_ExcelDropList> cbs = null)
        {
            List<KeyValuePair<PropertyInfo, System.Windows.Forms.Model.PropertyAttribute>> dics = ReflectUtil.GetModelAttribute<T>();
            dics = dics.Where(t => t.Key.Name != "color" && t.Key.Name != "size").ToList();
            dics = dics.Where(t => t.Key.Name != "check" && t.Key.Name != "xh" && t.Key.Name != "count").ToList();
            List<Ts_ExcelColumn> lsts = new List<Ts_ExcelColumn>();
            int num = 0;
            foreach (KeyValuePair<PropertyInfo, System.Windows.Forms.Model.PropertyAttribute> item in dics)
            {
                num++;
                lsts.Add(new Ts_ExcelColumn()
                {
                    序号 = num,
                    列名 = item.Value.Name,
                    字段 = item.Key.Name
                });
            }
            // The blank entry always comes first, so its empty 导入字段 is the NullValue shown for an
            // unmapped row.
            List<Ts_ExcelDropList> list = new List<Ts_ExcelDropList>() { new Ts_ExcelDropList() { 导入列名 = "", 导入字段 = "" } };
            if (cbs != null)
            {
                list = list.Union(cbs).ToList();
            }
            List<DataGridViewComboBoxColumn> cboCols = new List<DataGridViewComboBoxColumn>()
            {
                new DataGridViewComboBoxColumn()
                {
                    DataSource = list,
                    DataPropertyName = "导入字段",
                    ValueMember = "导入字段",
                    DisplayMember = "导入列名",
                    Name = "导入列名",
                    HeaderText="导入列名",
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle
                    {
                        Padding=new Padding(0,2,0,0),
                        NullValue = list.First().导入字段
                    },
                    Width=120,
                    DisplayIndex=4
                }
            };
            dgv1.Fill(lsts, true, cboCols);
            dgv1.dgv.Columns[0].Width = 50;
        }

        /// <summary>
        /// Binding an empty List&lt;T&gt; only creates the model's columns as a placeholder; Excel
        /// later replaces the data source with the sheet's DataTable.
        /// </summary>
        private void BindDgv2()
        {
            List<T> lsts = new List<T>();
            dgv2.Fill(lsts);
            DataGridViewColumnCollection col = dgv2.dgv.Columns;
            if (col.Contains("xh"))
            {
                col["xh"].Visible = false;
            }
            if (col.Contains("check"))
            {
                col["check"].Visible = false;
            }
            if (col.Contains("count"))
            {
                col["count"].Visible = false;
            }
        }

        /// <summary>
        /// Rebinding without headers drops every mapping, and clearing the ini key stops the form
        /// reopening the same file next time it loads.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            BindDgv1();
            BindDgv2();
            IniUtil.SetValue("DATABASE", null);
            using (Messages msg = new Messages("列表已清空", true))
            {
                msg.ShowDialog(this);
            }
        }
        private void Excel_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog()
            {
                Filter = "Microsoft Excel files(*.xlsx)|*.xls;*.xlsx",
                FilterIndex = 0,
                Title = "打开",
                CheckFileExists = true,
                CheckPathExists = true,
            };
            if (file.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string path = file.FileName;
            // The path is saved before the read, so it is remembered even if the file then fails
            // to parse.
            IniUtil.SetValue("DATABASE", path);
            Excel(path);
        }
        /// <summary>
        /// Tries MiniExcel with the first row as headers, then falls back to NPOI when MiniExcel
        /// throws or returns no rows. Each reader's exceptions are swallowed as null, so any
        /// failure ends in the same "no data" message.
        /// </summary>
        private async void Excel(string fileName)
        {
            MaskPanel mask = new MaskPanel(this);
            DataTable dt = null;
            dt = await Task.Run(() =>
            {
                try
                {
                    var table = MiniExcel.QueryAsDataTable(ConvertUtil.FileToStream(fileName), true);
                    return table;
                }
                catch (Exception)
                {
                    return null;
                }
            });
            if (dt == null || dt.Rows.Count <= 0)
            {
                dt = await Task.Run(() =>
                {
                    try
                    {
                        DataTable table = NPOIUtil.ExcelToTable(fileName);
                        return table;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                });
            }
            mask.Dispose();
            if (dt == null || dt.Rows.Count <= 0)
            {
                using (Messages msg = new Messages("未读取到数据，请检查Excel", true, false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            dgv2.dgv.DataSource = dt;
            // Each sheet header is both the display text and the value of its drop-down entry, so
            // later matching can compare names directly.
            List<Ts_ExcelDropList> cbs = new List<Ts_ExcelDropList>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                cbs.Add(new Ts_ExcelDropList { 导入列名 = dt.Columns[i].ToString(), 导入字段 = dt.Columns[i].ToString() });
            }
            BindDgv1(cbs);
            // Holds the drop-down indices already claimed by a partial or synonym match, so one
            // sheet column is not given to two properties. An exact match claims an index too, but
            // the check does not stop an exact match from taking an index again.
            List<string> select = new List<string>();
            for (int i = 0; i < dgv1.dgv.Rows.Count; i++)
            {
                string col = Convert.ToString(dgv1.dgv.Rows[i].Cells["列名"].Value);
                if (dgv1.dgv.Rows[i].Cells["导入列名"] is DataGridViewComboBoxCell item)
                {
                    for (int j = 0; j < item.Items.Count; j++)
                    {
                        string icol = ((Ts_ExcelDropList)item.Items[j]).导入列名.ToString();
                        // Matching order for each property: an exact trimmed name first, then
                        // either name containing the other. For example, 列名 "商品编码" takes header
                        // "编码" if that index is unclaimed. Last come two synonym groups: 商品名称
                        // takes 品名 or 产品名称, and 计量方式 or 称重方式 takes any of the three weighing
                        // names. The first candidate that qualifies wins.
                        if (col.Trim() == icol.Trim())
                        {
                            item.Value = icol;
                            dgv1.dgv.Rows[i].Cells["导入字段"].Value = icol;
                            select.Add(j.ToString());
                            break;
                        }
                        else if ((!string.IsNullOrEmpty(icol) && col.Contains(icol) && !select.Contains(j.ToString()))
                            || (!string.IsNullOrEmpty(icol) && icol.Contains(col) && !select.Contains(j.ToString())))
                        {
                            item.Value = icol;
                            dgv1.dgv.Rows[i].Cells["导入字段"].Value = icol;
                            select.Add(j.ToString());
                            break;
                        }
                        else if (icol == "品名" || icol == "产品名称")
                        {
                            if (col == "商品名称")
                            {
                                item.Value = icol;
                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = icol;
                                select.Add(j.ToString());
                                break;
                            }
                        }
                        else if (icol == "计量方式" || icol == "计重方式" || icol == "称重方式")
                        {
                            if (col == "计量方式" || col == "称重方式")
                            {
                                item.Value = icol;
                                dgv1.dgv.Rows[i].Cells["导入字段"].Value = icol;
                                select.Add(j.ToString());
                                break;
                            }
                        }
                        // Runs only for candidates that did not match, so a row with no match ends
                        // with an empty 导入字段.
                        dgv1.dgv.Rows[i].Cells["导入字段"].Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing more than warn until a sheet is loaded. EndEdit commits any drop-down still
        /// being edited, so the last change is included in the mapping.
        /// </summary>
        private async void Import_Click(object sender, EventArgs e)
        {
            if (dgv2.dgv.RowCount <= 0)
            {
                using (Messages msg = new Messages("请先选择Excel", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            dgv1.dgv.EndEdit();
            dgv2.dgv.EndEdit();
            BaseResult result = new BaseResult { Success = true };
            MaskPanel mask = new MaskPanel(this);
            result = await Task.Run(() =>
            {
                // The mapping grid's data source is cast to BindingList<Ts_ExcelColumn>; this
                // relies on dgv1.Fill having bound one.
                DataTable dtconfig = ConvertUtil.ConvertToDataTable(((BindingList<Ts_ExcelColumn>)dgv1.dgv.DataSource).ToList());
                var dt_excel = (DataTable)dgv2.dgv.DataSource;
                if (dt_excel == null || dt_excel.Rows.Count == 0 || dtconfig == null)
                {
                    result.Success = false;
                    result.Message.Add("没有数据导入");
                    return result;
                }
                result.Data = GetList(dtconfig, dt_excel);
                return result;
            });
            mask.Dispose();
            if (!result.Success)
            {
                using (Messages msg = new Messages(result.Message.FirstOrDefault(), true, result.Success))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // Data stays null on the failure path, so the event fires and the form closes only
            // after a successful conversion.
            if (result.Data is List<T> list)
            {
                TransfEvent?.Invoke(list);
                Close();
            }
        }

        /// <summary>
        /// Builds a table of string columns named after each property in 字段. For every sheet row it
        /// copies the cell named by that property's 导入字段. Unmapped properties stay DBNull, and a
        /// missing sheet column is logged per cell without stopping the row. ConvertUtil.ToList
        /// then turns the string table into List&lt;T&gt;.
        /// </summary>
        private List<T> GetList(DataTable dt_config, DataTable dt_excel)
        {
            List<T> lst = new List<T>();
            if (dt_config == null)
            {
                return lst;
            }
            if (dt_excel == null)
            {
                return lst;
            }
            DataTable dt = new DataTable();
            foreach (DataRow Row in dt_config.Rows)
            {
                dt.Columns.Add(new DataColumn(Row["字段"].ToString(), typeof(string)));
            }
            // The mapping is serialized to JSON and written to Global.ItemConfig on every import,
            // before any rows are copied.
            TextUtil.WriteToFile(Global.ItemConfig, JsonConvert.SerializeObject(dt_config), true);
            foreach (DataRow Row in dt_excel.Rows)
            {
                DataRow tRow = dt.NewRow();
                foreach (DataRow config in dt_config.Rows)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(config["导入字段"]?.ToString()?.Trim()))
                        {
                            tRow[config["字段"].ToString()] = Row[config["导入字段"].ToString()];
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
                dt.Rows.Add(tRow);
            }
            if (dt == null)
            {
                return lst;
            }
            return ConvertUtil.ToList<T>(dt);
        }
        /// <summary>
        /// Escape closes the form, and Ctrl+A, Ctrl+O and Enter run the clear, open and import
        /// handlers with null arguments. Enter is taken here for the whole form, so pressing it
        /// while a grid has focus starts an import.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.A))
            {
                Clean_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Control | Keys.O))
            {
                Excel_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Enter))
            {
                Import_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
