/*
 * Loads the device list from the IP config JSON into the grid, probes each device over UDP to mark
 * it online or offline, and runs the fishing request for the rows the user checked. The form's
 * Load handler calls BindData before CheckOnline, and that order matters: CheckOnline reads the
 * rows back from the grid's BindingList. Confirm_Click uses that same bound list, keeps only rows
 * that are both checked and online, and calls Tb_ShopspBLL.Async for each one in turn, showing
 * each result before moving on.
 */
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Linq;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 上捞商品
    /// </summary>
    public partial class FrmFishing : FrmBase
    {
        /// <summary>
        /// Confirm_Click calls this without a null check, so it must be set before the confirm
        /// button can be clicked.
        /// </summary>
        public JalriMex.CcTool.IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmFishing()
        {
            InitializeComponent();
            MoveControl(this.lblTitle);
            this.dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;//复制剪切板
            this.dgv1.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmItemSend_Load(object sender, System.EventArgs e)
        {
            BindData();

            // CheckOnline is async void, so loading finishes and the form shows while devices are
            // still being probed.
            CheckOnline();
        }

        private void BindData()
        {
            if (System.IO.File.Exists(DirUtil.IPConfig))
            {
                List<Ts_IpAddress_Fishing> list = JalriMex.CcTool.Utility.JsonConvert.DeserializeObject<List<Ts_IpAddress_Fishing>>(TextUtil.ReadToFile(DirUtil.IPConfig));
                this.dgv1.Fill(list);
            }
            else
            {
                // Without the config file the grid is filled with an empty list, so CheckOnline
                // has no rows to probe.
                this.dgv1.Fill(new List<Ts_IpAddress_Fishing>());
            }
        }


        private async void CheckOnline()
        {
            var dgv = this.dgv1.dgv;
            if (dgv.DataSource is not BindingList<Ts_IpAddress_Fishing> bind)
            {
                return;
            }

            // Devices are probed one after another on a pool thread, and each waits a fixed 1000
            // ms, so five devices take about five seconds.
            await Task.Run(() =>
            {
                foreach (var item in bind)
                {
                    // Every row starts offline and only becomes online if a reply sets connected
                    // during the wait.
                    item.state = "离线";
                    NetworkCommunicator networkCommunicator = new();
                    bool connected = false;
                    networkCommunicator.OnUdpDataReceived += (evData, remoteEndPoint) =>
                    {
                        var data = JsonConvert.DeserializeObject<BaseResult>(CodingUtil.BytesToString(evData));

                        // A reply that deserializes to null counts as a failed connection.
                        data ??= new BaseResult() { Success = false, Message = ["下传失败！"] };

                        connected = data.Success;

                        JalriMex.CcTool.Utility.Log.Info(remoteEndPoint.Address.ToString() + data.Message.FirstOrDefault());
                    };
                    networkCommunicator.OnErrorOccurred += (error) =>
                    {
                        Log.Info(error ?? "");
                    };
                    // Listens on port 5001 for this row's ip, then sends a probe object with id
                    // "1".
                    networkCommunicator.StartUdpListener(5001, item.ip);
                    networkCommunicator.SendUdpDataAsync(CodingUtil.StringToBytes(JsonConvert.SerializeObject(new Tb_Shopsp() { id = "1" })));

                    // connected is set from the receive callback, so only a reply that arrives
                    // within this second counts.
                    Thread.Sleep(1000);

                    if (connected)
                    {
                        item.state = "在线";
                    }
                }
            });

            this.dgv1.Fill(bind.ToList(), false);

            foreach (DataGridViewRow row in dgv.Rows)
            {
                var cell = row.Cells["state"];
                // Online rows show in blue and all other rows in dark grey, and the selection
                // colour is set the same so selecting a row keeps the state colour.
                cell.Style.SelectionForeColor = cell.Style.ForeColor = (cell.Value?.ToString() ?? "") != "在线"
                        ? Color.FromArgb(0x33, 0x33, 0x33)
                        : Color.Blue;
            }
        }

        private async void Confirm_Click(object sender, System.EventArgs e)
        {
            var dgv = this.dgv1.dgv;
            if (dgv.DataSource is not BindingList<Ts_IpAddress_Fishing> bind)
            {
                return;
            }

            // Commits any checkbox edit still in progress, so the check filter below sees the
            // latest tick.
            dgv.EndEdit();

            var data = bind.Where(t => t.check == true).ToList();
            if (data.Any() == false)
            {
                using Messages msg = new("请选择上捞项", true);
                msg.ShowDialog(this);
                return;
            }

            data = data.Where(t => t.state == "在线").ToList();
            if (data.Any() == false)
            {
                using Messages msg = new("无设备在线", true);
                msg.ShowDialog(this);
                return;
            }

            // Covers the form while the requests run and is disposed after the last result dialog
            // closes.
            var mask = new MaskPanel(this, 30);

            foreach (var item in data)
            {
                // Each device is awaited in turn, and the first message of its result is shown in
                // a dialog before the next device is contacted.
                using var msg = new Messages((await Task.Run(() =>
                {
                    return Tb_ShopspBLL.Async(item.ip);
                })).Message.FirstOrDefault(), true, false);
                msg.ShowDialog(this);
            }

            mask.Dispose();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
