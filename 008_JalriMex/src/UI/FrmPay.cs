/*
 * Buys one label template through a scanned QR payment. The load handler shows _label's name and
 * price and picks the remembered payment method, 1 by default. Tab asks PayServiceBLL.Create for
 * an order, stores its id_bill and draws code_url as a QR image. At the same time the load handler
 * polls PayServiceBLL.Query every 3 seconds on a worker thread. Polling stops on a "SUCCESS"
 * state, an exception, 40 counts or when the form is hidden. On success ValueChanged gets the new
 * template id and DialogResult becomes Yes.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
    /// <summary>
    /// 模板购买
    /// </summary>
    public class FrmPay : FrmBase
    {
        #region 属性
        /// <summary>
        /// Both must be set before the form loads; Tab uses Create, and the polling loop uses Query
        /// and GetList.
        /// </summary>
        public IPayServiceBLL PayServiceBLL { get; set; }
        public ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        #endregion

        #region 窗体变量
        /// <summary>
        /// 0 until load; 1 and 2 select the two payment methods that Tab handles.
        /// </summary>
        private int _method = 0;
        /// <summary>
        /// Empty until Create succeeds, which keeps the polling loop from querying. Each method
        /// switch replaces it, so polling follows the newest order.
        /// </summary>
        private string _id_bill = string.Empty;
        #endregion

        /// <summary>
        /// The caller must set this before showing the form; Load reads Name and Je_Buy, and Tab
        /// reads ID.
        /// </summary>
        public LabelBuild.Model.Ts_LabelFormat _label = null;

        #region FrmPay 构造器
        /// <summary>
        /// 模板购买
        /// </summary>
        public FrmPay()
        {
            InitializeComponent();
        }
        #endregion

        #region UI0302_Click 微信
        private void UI0302_Click(object sender, EventArgs e)
        {
            // Re-clicking the selected method returns early, so no second order is created.
            if (_method == 1) return;
            _method = 1;
            Tab(_method);
        }
        #endregion

        #region UI0303_Click 支付宝
        private void UI0303_Click(object sender, EventArgs e)
        {
            if (_method == 2) return;
            _method = 2;
            Tab(_method);
        }
        #endregion

        #region Tab 支付方式
        /// <summary>
        /// 支付方式
        /// </summary>
        /// <param name="tab"></param>
        private async void Tab(int tab)
        {
            // Any value other than 1 gets the second method's prompt and images.
            if (tab == 1)
            {
                UI0401.Text = "请打开手机微信，扫一扫完成支付";
                UI0401.BackColor = Color.FromArgb(0, 200, 0);
                UI0302.Image = Properties.Resources.payWx1;
                UI0303.Image = Properties.Resources.payZfb2;
            }
            else
            {
                UI0401.Text = "请打开手机支付宝，扫一扫完成支付";
                UI0401.BackColor = Color.FromArgb(33, 159, 219);
                UI0303.Image = Properties.Resources.payZfb1;
                UI0302.Image = Properties.Resources.payWx2;
            }
            // Saved so FrmPay_Load picks the same method next time.
            ini.SetValue(Global.Remember, "PAYTYPE", tab.ToString());

            System.Collections.Hashtable ht = new Hashtable();

            UI04.Image = null;
            UI04.Image = Properties.Resources.loadCircle;

            var br = await System.Threading.Tasks.Task.Run<LabelBuild.Model.BaseResult>(() =>
            {
                ht.Add("id_template_buy", _label.ID);
                ht.Add("method", tab.ToString());
                return PayServiceBLL.Create(ht);
            });
            // id_bill is stored before the QR is drawn; the 190×190 image matches UI04's size.
            if (br.Success && br.Data is LabelBuild.Model.PayOrderQrcode result)
            {
                _id_bill = result.id_bill;
                Bitmap img = BarcodeUtil.Builder(LabelBuild.Model.Enums.BTYPE.QR_CODE, result.code_url, 190, 190);
                UI04.Image = null;
                UI04.Image = img;
            }
            else
            {
                using (var m = new Messages("支付订单创建失败，请联系管理员！"))
                {
                    m.ShowDialog(this);
                }
                // Closing hides the form, so the polling loop's Visible check ends it.
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Raised with the new template id as sender and null args.
        /// </summary>
        public event EventHandler ValueChanged;
        #region FrmPay_Load 窗体加载
        private async void FrmPay_Load(object sender, EventArgs e)
        {
            UI0201.Text = _label.Name;
            UI0205.Text = _label.Je_Buy.Digit(2).ToString();


            // A missing or unparsable value leaves 0, and anything not above 0 becomes 1.
            int.TryParse(ini.GetValue(Global.Remember, "PAYTYPE"), out _method);
            if (_method <= 0)
            {
                _method = 1;
            }
            // Tab is not awaited, so polling starts at once and idles until Tab sets _id_bill.
            Tab(_method);


            #region 支付轮询
            var count = 0;
            // 40 counts at 3 seconds each gives roughly two minutes before timing out.
            var total = 40; //总计轮询次数
            var br = await System.Threading.Tasks.Task.Run<LabelBuild.Model.BaseResult>(() =>
            {
                System.Collections.Hashtable ht = new Hashtable();
                LabelBuild.Model.PayOrderQuery pq = null;
                LabelBuild.Model.BaseResult _br = new LabelBuild.Model.BaseResult();
                while (this.Visible)
                {
                    try
                    {
                        // The finally block still runs, so waiting for an order sleeps 3 seconds
                        // without counting.
                        if (string.IsNullOrEmpty(_id_bill)) continue;
                        count++;

                        if (count >= total)
                        {
                            _br.Success = false;
                            _br.Message.Clear();
                            _br.Message.Add("未查询到支付订单，请重试！");
                            break;
                        }
                        ht.Clear();
                        ht.Add("id_bill", _id_bill);
                        // Result blocks this worker thread until the query finishes.
                        _br = PayServiceBLL.Query(ht).Result;
                        if (_br.Success && (pq = _br.Data as LabelBuild.Model.PayOrderQuery) != null)
                        {
                            // Compared case-insensitively; any other state keeps polling.
                            if (pq.trade_state.ToUpper() == "SUCCESS")
                            {
                                Ts_LabelFormatBLL.GetList(true);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends polling; the loop then returns the last result it
                        // held.
                        LabelBuild.Utility.Log.Info("Exception=>" + ex.Message.ToString());
                        break;
                    }
                    finally
                    {
                        //轮询间隔时间
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                // After a timeout this holds the failure message; after "SUCCESS" it holds the
                // PayOrderQuery.
                return _br;
            });
            #endregion




            // The form was hidden during polling, for example by the failure path in Tab.
            if (!this.Visible)
            {
                this.Close();
            }
            else
            {
                if (br.Success)
                {
                    using (var m = new Messages("支付成功！"))
                    {
                        if (br.Data is LabelBuild.Model.PayOrderQuery pq)
                        {
                            this.ValueChanged?.Invoke(pq.id_template_new, null); //找到真是的业务处理模块，把事件依次往上传递    
                        }
                        m.ShowDialog(this);
                        // Setting DialogResult ends a modal display of the form once the message
                        // is dismissed.
                        this.DialogResult = DialogResult.Yes;
                    }
                }
                else
                {
                    using (var m = new Messages(br.Message.FirstOrDefault()))
                    {
                        m.ShowDialog(this);
                    }
                    // Only a timeout closes the form; other failures leave it open after the
                    // message.
                    if (count >= total)
                    {
                        this.Close();
                    }
                }
            }
        }
        #endregion

        #region Dispose
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Lays out the order panel, method selectors, QR label and prompt, and wires the two
        /// method clicks and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI02 = new System.Windows.Forms.PanelEx();
            this.UI0205 = new System.Windows.Forms.Label();
            this.UI0204 = new System.Windows.Forms.Label();
            this.UI0203 = new System.Windows.Forms.Label();
            this.UI0202 = new System.Windows.Forms.Label();
            this.UI0201 = new System.Windows.Forms.Label();
            this.UI0301 = new System.Windows.Forms.Label();
            this.UI0303 = new System.Windows.Forms.Label();
            this.UI0302 = new System.Windows.Forms.Label();
            this.UI04 = new System.Windows.Forms.Label();
            this.UI0401 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.titleEx1 = new System.Windows.Forms.TitleEx();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI02._Border = 0;
            this.UI02._BorderColor = System.Drawing.Color.White;
            this.UI02._Radius = 20;
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.UI0204);
            this.UI02.Controls.Add(this.UI0203);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Location = new System.Drawing.Point(20, 70);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(510, 90);
            this.UI02.TabIndex = 0;
            // 
            // UI0205
            // 
            this.UI0205.BackColor = System.Drawing.Color.Transparent;
            this.UI0205.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0205.ForeColor = System.Drawing.Color.Red;
            this.UI0205.Location = new System.Drawing.Point(390, 36);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(117, 48);
            this.UI0205.TabIndex = 0;
            this.UI0205.Text = "0.00";
            this.UI0205.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0204
            // 
            this.UI0204.BackColor = System.Drawing.Color.Transparent;
            this.UI0204.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0204.ForeColor = System.Drawing.Color.Red;
            this.UI0204.Location = new System.Drawing.Point(376, 55);
            this.UI0204.Name = "UI0204";
            this.UI0204.Size = new System.Drawing.Size(20, 20);
            this.UI0204.TabIndex = 0;
            this.UI0204.Text = "¥";
            this.UI0204.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0203
            // 
            this.UI0203.BackColor = System.Drawing.Color.Transparent;
            this.UI0203.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0203.Location = new System.Drawing.Point(335, 55);
            this.UI0203.Name = "UI0203";
            this.UI0203.Size = new System.Drawing.Size(55, 20);
            this.UI0203.TabIndex = 0;
            this.UI0203.Text = "应付：";
            this.UI0203.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0202
            // 
            this.UI0202.BackColor = System.Drawing.Color.Transparent;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.Location = new System.Drawing.Point(10, 55);
            this.UI0202.Name = "UI0202";
            this.UI0202.Size = new System.Drawing.Size(194, 20);
            this.UI0202.TabIndex = 0;
            this.UI0202.Text = "使用时长：永久";
            this.UI0202.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0201
            // 
            this.UI0201.AutoEllipsis = true;
            this.UI0201.BackColor = System.Drawing.Color.Transparent;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Location = new System.Drawing.Point(10, 15);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(490, 30);
            this.UI0201.TabIndex = 0;
            this.UI0201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0301
            // 
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.Location = new System.Drawing.Point(50, 190);
            this.UI0301.Name = "btnZoom";
            this.UI0301.Size = new System.Drawing.Size(130, 42);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "支付方式：";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0303
            // 
            this.UI0303.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0303.Image = global::JalriMex.UI.Properties.Resources.payZfb2;
            this.UI0303.Location = new System.Drawing.Point(285, 190);
            this.UI0303.Name = "UI0303";
            this.UI0303.Size = new System.Drawing.Size(130, 42);
            this.UI0303.TabIndex = 0;
            this.UI0303.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0303.Click += new System.EventHandler(this.UI0303_Click);
            // 
            // UI0302
            // 
            this.UI0302.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.UI0302.Image = global::JalriMex.UI.Properties.Resources.payWx1;
            this.UI0302.Location = new System.Drawing.Point(135, 190);
            this.UI0302.Name = "UI010302";
            this.UI0302.Size = new System.Drawing.Size(130, 42);
            this.UI0302.TabIndex = 0;
            this.UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0302.Click += new System.EventHandler(this.UI0302_Click);
            // 
            // UI04
            // 
            this.UI04.BackColor = System.Drawing.Color.White;
            this.UI04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.UI04.Image = global::JalriMex.UI.Properties.Resources.loadCircle;
            this.UI04.Location = new System.Drawing.Point(180, 242);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(190, 190);
            this.UI04.TabIndex = 0;
            this.UI04.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UI0401
            // 
            this.UI0401.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(159)))), ((int)(((byte)(219)))));
            this.UI0401.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0401.ForeColor = System.Drawing.Color.White;
            this.UI0401.Location = new System.Drawing.Point(157, 440);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new System.Drawing.Size(236, 25);
            this.UI0401.TabIndex = 0;
            this.UI0401.Text = "请打开手机支付宝，扫一扫完成支付";
            this.UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(64)))), ((int)(((byte)(54)))));
            this.label1.Location = new System.Drawing.Point(121, 491);
            this.label1.Name = "UI050304";
            this.label1.Size = new System.Drawing.Size(308, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "注：购买成功后，模板将复制到企业模板中，请注意查收";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleEx1
            // 
            this.titleEx1.BackColor = System.Drawing.Color.White;
            this.titleEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleEx1.Location = new System.Drawing.Point(0, 0);
            this.titleEx1.Name = "titleEx1";
            this.titleEx1.Size = new System.Drawing.Size(550, 45);
            this.titleEx1.TabIndex = 2;
            this.titleEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmPay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(550, 520);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.titleEx1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UI0401);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI0302);
            this.Controls.Add(this.UI0303);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI0301);
            this.DoubleBuffered = true;
            this.Name = "FrmPay";
            this.Text = "模板购买";
            this.Load += new System.EventHandler(this.FrmPay_Load);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// UI0201 and UI0205 show the name and price, UI0302 and UI0303 select methods 1 and 2,
        /// UI04 holds the QR image, and UI0401 holds the scan prompt.
        /// </summary>
        private System.Windows.Forms.PanelEx UI02;
        private System.Windows.Forms.Label UI0201;
        private System.Windows.Forms.Label UI0202;
        private System.Windows.Forms.Label UI0204;
        private System.Windows.Forms.Label UI0203;
        private System.Windows.Forms.Label UI0205;
        private System.Windows.Forms.Label UI0301;
        private System.Windows.Forms.Label UI0303;
        private System.Windows.Forms.Label UI0302;
        private System.Windows.Forms.Label UI04;
        private System.Windows.Forms.Label UI0401;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TitleEx titleEx1;
    }
}
