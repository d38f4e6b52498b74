/*
 * A WinForms form class that supplies decimal-place counts for amount, unit price, quantity and
 * discount, two price-visibility flags, a list of grid columns to hide, and an on-screen keyboard
 * helper. The digit counts and flags live in static nullable fields, so the first read through any
 * instance queries SettingBLL, Ts_ParmBLL or the ini file, and every later form reuses that value
 * until InitDigit or InitAuthority sets it back to null. HideColumns reads both flags, so reading
 * it can trigger those lookups. On load each form gets the shared style and translation, and on
 * show and on close it hands itself to LangController to save language data.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.Utility;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmBase : FrmFrame
    {
        /// <summary>
        /// Exposes the shared BaseUtil ini reader; _dj_digit and HideColumns read the
        /// Global.Remember section through it.
        /// </summary>
        protected static JalriMex.LabelBuild.Utility.IniUtil ini { get { return BaseUtil.ini; } }

        /// <summary>
        /// Used by the digit getters when their source says so and by both permission getters; none
        /// of them checks it for null, so it must be set before they are first read.
        /// </summary>
        public ITs_ParmBLL Ts_ParmBLL { get; set; }
        /// <summary>
        /// Read by the amount, quantity and discount getters on each cache miss, before Ts_ParmBLL
        /// is consulted.
        /// </summary>
        public ISettingBLL SettingBLL { get; set; }

        protected NavbarController nav = new NavbarController();

        // 小数位数
        private static System.Nullable<int> je_digit = null;
        /// <summary>
        /// These caches are static, so one value serves every form; null means not yet loaded.
        /// </summary>
        private static System.Nullable<int> dj_digit = null;
        private static System.Nullable<int> sl_digit = null;
        private static System.Nullable<int> zk_digit = null;

        // 默认小数位数
        public int defaultdigit = 2;

        private System.ComponentModel.IContainer components = null;

        // 金额小数处理
        protected int _je_digit
        {
            get
            {
                // On first read, a web 'digit' setting of 1 takes the count from Ts_ParmBLL; any
                // other value takes defaultdigit of whichever instance reads first, e.g. a setting
                // of 0 with defaultdigit 2 caches 2.
                if (!je_digit.HasValue)
                {
                    // 获取web设置的小数位数
                    var digit = SettingBLL.GetVal<int>("digit");
                    if (digit != 1)
                    {
                        je_digit = defaultdigit;
                    }
                    else
                    {
                        // 获取小数位数
                        je_digit = Ts_ParmBLL.GetDigitValue("je_digit");
                    }
                }
                return je_digit.Value;
            }
        }
        // 单价小数处理
        protected int _dj_digit
        {
            get
            {
                if (!dj_digit.HasValue)
                {
                    // The ini value picks the source: 'web_dj_digit' defers to Ts_ParmBLL, null or
                    // empty gives 2, and anything else is parsed, so '3' gives 3 while a
                    // non-numeric string makes Convert.ToInt32 throw before anything is cached.
                    var digit = ini.GetValue(Global.Remember, "dj_digit");
                    if (digit != "web_dj_digit")
                    {
                        if (string.IsNullOrEmpty(digit))
                        {
                            dj_digit = 2;
                        }
                        else
                        {
                            dj_digit = Convert.ToInt32(digit);
                        }
                    }
                    else
                    {
                        // 获取小数位数
                        dj_digit = Ts_ParmBLL.GetDigitValue("dj_digit");
                    }
                }
                return dj_digit.Value;
            }
        }
        // 数量小数处理
        protected int _sl_digit
        {
            get
            {
                // Same rule as the amount count, under the sl_digit key.
                if (!sl_digit.HasValue)
                {
                    // 获取web设置的小数位数
                    var digit = SettingBLL.GetVal<int>("digit");
                    if (digit != 1)
                    {
                        sl_digit = defaultdigit;
                    }
                    else
                    {
                        // 获取小数位数
                        sl_digit = Ts_ParmBLL.GetDigitValue("sl_digit");
                    }
                }
                return sl_digit.Value;
            }
        }
        // 折扣小数处理
        protected int _zk_digit
        {
            get
            {
                // Same rule as the amount count, under the zk_digit key.
                if (!zk_digit.HasValue)
                {
                    // 获取web设置的小数位数
                    var digit = SettingBLL.GetVal<int>("digit");
                    if (digit != 1)
                    {
                        zk_digit = defaultdigit;
                    }
                    else
                    {
                        // 获取小数位数
                        zk_digit = Ts_ParmBLL.GetDigitValue("zk_digit");
                    }
                }
                return zk_digit.Value;
            }
        }

        // 进货价权限
        private static System.Nullable<bool> authority_dj_jh = null;
        // 销售价权限
        private static System.Nullable<bool> authority_dj_xs = null;
        
        public FrmBase()
        {
            InitializeComponent();

            Icon = Properties.Resources.icon;
            // The POP icon replaces the default one only when Product.Type is PCLASS.POP.
            if (Product.Type == PCLASS.POP) Icon = Properties.Resources.icon_pop;
        }

        private void FrmBase_Load(object sender, EventArgs e)
        {
            // Applies the shared style, then loads the language table once per process and
            // translates this form's controls.
            StyleController.SetStyle(this);
            LangController.Load(this);
            
            // The title is translated on its own; an empty title is left unchanged.
            if (!string.IsNullOrEmpty(this.Text))
            {
                this.Text = this.Text.ToLang();
            }
        }

        private void FrmBase_Shown(object sender, EventArgs e)
        {
            // Showing the form triggers the same language save as closing it, with null closing
            // arguments.
            FrmBase_FormClosing(sender, null);
        }

        private void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped in the designer so design-time hosting queues no language saves.
            if (!base.DesignMode)
            {
                LangController.FormClosing(sender, e);
            }
        }

        /// <summary>
        /// 刷新小数处理
        /// </summary>
        public void InitDigit()
        {
            // Clearing the shared caches makes the next read of each digit property query its
            // source again, for every form.
            je_digit = null;
            dj_digit = null;
            zk_digit = null;
            sl_digit = null;
        }

        /// <summary>
        /// 刷新权限
        /// </summary>
        public void InitAuthority()
        {
            // The next read of either permission property asks Ts_ParmBLL again.
            authority_dj_jh = null;
            authority_dj_xs = null;
        }

        /// <summary>
        /// 进货价权限
        /// </summary>
        protected bool _authority_dj_jh
        {
            get
            {
                if (!authority_dj_jh.HasValue)
                {
                    // Cached for all forms after the first lookup; a false result hides the dj_jh
                    // column in HideColumns.
                    authority_dj_jh = Ts_ParmBLL.GetDataAuthen("authority_dj_jh");
                }
                return authority_dj_jh.Value;
            }
        }

        /// <summary>
        /// 销售价权限
        /// </summary>
        protected bool _authority_dj_xs
        {
            get
            {
                if (!authority_dj_xs.HasValue)
                {
                    authority_dj_xs = Ts_ParmBLL.GetDataAuthen("authority_dj_xs");
                }
                return authority_dj_xs.Value;
            }
        }

        /// <summary>
        /// 隐藏列
        /// </summary>
        protected string HideColumns
        {
            get
            {
                // The list starts and ends with a comma, so every name sits between two commas;
                // names can repeat, e.g. dj_jh is added twice when the purchase-price flag is
                // false under CHST. With flag_industry 90, both flags true, a non-Lite edition and
                // neither CHST nor ESL, the result is ',currency_symbol,'.
                var str = new StringBuilder();
                str.Append(",");
                str.Append("currency_symbol,");
                if (LoginInfo.flag_industry != 90)
                {
                    str.Append("color,size,");
                }
                // 进货价
                if (!_authority_dj_jh)
                {
                    str.Append("dj_jh,");
                }
                // 销售价
                if (!_authority_dj_xs)
                {
                    str.Append("dj_ls,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,");
                }
                // 简装版
                if (EditionConfig.Edition.GetValueOrDefault() == Edition.Lite)
                {
                    str.Append("brand,");
                }
                // 仓库标签
                if (PUtil.TYPE == PTYPE.CHST && ini.GetValue(Global.Remember, "BILLTYPE") != "1014")
                {
                    str.Append("count,cd,brand,dj_jh,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,cx_start,cx_end,bm_shop,name_shop,code,container_type,rq_create,dj_ls,mc_czfs,");
                }
                // 仓库标签_单据明细
                if (PUtil.TYPE == PTYPE.CHST && ini.GetValue(Global.Remember, "BILLTYPE") == "1014")
                {
                    str.Append("count,cd,brand,dj_jh,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,cx_start,cx_end,bm_shop,name_shop,mc_czfs,mc_spfl,name_area,bzq,bz,barcode,bm,mc,dj_ls,dw,gg,name_customer,mc_store,totalqty,goodssortid,qty,totalxh,goodsxh,billxh,");
                }
                // 电子价签 && 墨水屏
                if (PUtil.TYPE == PTYPE.ESL && EditionConfig.STYPE == ESLTYPE.EPD)
                {
                    str.Append("qrcode,");
                }
                return str.ToString();
            }
        }

        /// <summary>
        /// 打开虚拟键盘
        /// </summary>
        /// <param name="text"></param>
        public void OpenKeyboard(TextBox text)
        {
            // An already open FrmKeyboard is shown and the method returns early, so the text box
            // is not focused and no close handler is attached.
            var fc = Application.OpenForms;
            foreach (Form fm in fc)
            {
                if(fm is FrmKeyboard)
                {
                    fm.Show();
                    return;
                }
            }

            var keyboard = new FrmKeyboard()
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            keyboard.Show();

            text.Focus();
            // The new keyboard closes as soon as the text box loses focus.
            text.LostFocus += (_o, _e) =>
            {
                keyboard.Close();
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires FormClosing, Load and Shown to the handlers above; AutoScaleMode.None keeps the
        /// form from rescaling for system font or DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBase_FormClosing);
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.Shown += new System.EventHandler(this.FrmBase_Shown);
            this.ResumeLayout(false);
        }
    }
}
