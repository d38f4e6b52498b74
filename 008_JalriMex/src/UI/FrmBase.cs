/*
 * Base form that the other windows build on. The constructor picks the window icon by product
 * type. Load applies the style and translates controls, and both Shown and FormClosing start the
 * background language-key collection. Digit counts and two price-visibility flags are loaded
 * lazily into static caches shared by every form, from SettingBLL, Ts_ParmBLL or the ini file, and
 * InitDigit and InitAuthority clear those caches so the next read reloads them. HideColumns turns
 * those flags and the edition and ini settings into a comma-delimited list of grid columns to
 * hide.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.BLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.LabelBuild.Model.Exceptions;
using Autofac;
using Cyotek.Windows.Forms;
using Dapper;
using System.Text;
using static Dapper.SqlMapper;
using System.Data;
using MiniExcelLibs;
using JalriMex.IDAL;
using JalriMex.UI.Pop;

namespace JalriMex.UI
{
    public class FrmBase : FrmFrame
    {
        protected static IniUtil ini { get { return BaseUtil.ini; } }

        /// <summary>
        /// Both BLL properties have public setters and must be assigned before an empty digit or
        /// authority cache is read, or the getters fail with a null reference.
        /// </summary>
        public ITs_ParmBLL Ts_ParmBLL { get; set; }
        public ISettingBLL SettingBLL { get; set; }

        protected NavbarController nav = new NavbarController();

        private System.ComponentModel.IContainer components = null;

        public FrmBase()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.icon;
            if(Product.Type == PCLASS.POP)
            {
                this.Icon = Properties.Resources.icon_pop;
            }
        }

        private void FrmBase_Load(object sender, EventArgs e)
        {
            StyleController.SetStyle(this);
            LangController.GetLang(this);
        }

        private void FrmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing reuses the Shown handler, so language-key collection runs again when the
            // form closes.
            FrmBase_Shown(sender, e);
        }

        private void FrmBase_Shown(object sender, EventArgs e) // 窗体加载完成事件
        {
            if (!this.DesignMode)
            {
                LangController.SetLang();
            }
        }

        /// <summary>
        /// Fallback used by the amount, quantity and discount getters when the "digit" setting is
        /// not 1; the unit-price getter uses its own fixed 2 instead.
        /// </summary>
        public int defaultdigit = 2;

        #region 金额位数控制

        /// <summary>
        /// These caches are static, so the first form to read one fills it for every form until
        /// InitDigit clears it.
        /// </summary>
        private static int? je_digit;
        private static int? dj_digit;
        private static int? sl_digit;
        private static int? zk_digit;

        /// <summary>
        /// Clears all four caches so each getter reloads its value on its next read, for example
        /// after the settings change.
        /// </summary>
        public void InitDigit()
        {
            je_digit = null;
            dj_digit = null;
            zk_digit = null;
            sl_digit = null;
        }

        protected int _je_digit
        {
            get {
                if (!je_digit.HasValue)
                {
                    // Only a "digit" setting of exactly 1 reads the per-parameter value from
                    // Ts_ParmBLL; any other value, 0 included, stores defaultdigit. defaultdigit
                    // is an instance field, so the form that first fills the cache decides that
                    // value for every form.
                    var digit = SettingBLL.GetVal<int>("digit");
                    if (digit != 1)
                    {
                        je_digit = defaultdigit;
                    }
                    else
                    {
                        je_digit = Ts_ParmBLL.GetDigitValue("je_digit");
                    }
                }
                return je_digit.Value;
            }
        }

        protected int _dj_digit
        {
            get
            {
                if (!dj_digit.HasValue)
                {
                    // The unit-price precision comes from the ini Remember section rather than
                    // SettingBLL. An empty value gives 2 and "3" gives 3; text that is neither
                    // numeric nor the marker makes Convert.ToInt32 throw.
                    var digit = ini.GetValue(Global.Remember, "dj_digit");
                    if (digit != "web_dj_digit") // 表明启动读取的配置文件数据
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
                    else // 表明后台已修改配置文件数据
                    {
                        dj_digit = Ts_ParmBLL.GetDigitValue("dj_digit");
                    }
                }
                return dj_digit.Value;
            }
        }

        protected int _sl_digit
        {
            get
            {
                if (!sl_digit.HasValue)
                {
                    var digit = SettingBLL.GetVal<int>("digit");
                    if (digit != 1)
                    {
                        sl_digit = defaultdigit;
                    }
                    else
                    {
                        sl_digit = Ts_ParmBLL.GetDigitValue("sl_digit");
                    }
                }
                return sl_digit.Value;
            }
        }

        protected int _zk_digit
        {
            get
            {
                if (!zk_digit.HasValue)
                {
                    var digit = SettingBLL.GetVal<int>("digit");
                    if(digit != 1)
                    {
                        zk_digit = defaultdigit;
                    }
                    else
                    {
                        zk_digit = Ts_ParmBLL.GetDigitValue("zk_digit");
                    }
                }
                return zk_digit.Value;
            }
        }

        #endregion

        #region 权限控制
        /// <summary>
        /// Cached the same way as the digits: static, filled on first read, and reset by
        /// InitAuthority.
        /// </summary>
        private static bool? authority_dj_jh;
        private static bool? authority_dj_xs;
        public void InitAuthority()
        {
            authority_dj_jh = null;
            authority_dj_xs = null;
        }
        protected bool _authority_dj_jh
        {
            get
            {
                if (!authority_dj_jh.HasValue)
                {
                    authority_dj_jh = Ts_ParmBLL.GetDataAuthen("authority_dj_jh");
                }
                return authority_dj_jh.Value;
            }
        }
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
        #endregion

        /// <summary>
        /// The result starts and ends with a comma, so each name is enclosed by commas. For
        /// example, industry 90 with both permissions granted, a non-Lite edition and a non-CHST
        /// type gives just ","; industry 5 without purchase-price permission gives
        /// ",color,size,dj_jh,". A name can appear twice when several conditions add it.
        /// </summary>
        protected string HideColumns
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append(",");
                if (LoginInfo.flag_industry != 90)
                {
                    sb.Append("color,size,");
                }
                // Reading these properties can trigger the lazy Ts_ParmBLL lookups.
                if (!_authority_dj_jh)
                {
                    sb.Append("dj_jh,");
                }
                if (!_authority_dj_xs)
                {
                    sb.Append("dj_ls,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,");
                }
                if(EditionConfig.Edition == Edition.Lite)
                {
                    sb.Append("brand,");
                }
                // The two CHST branches are mutually exclusive: BILLTYPE "1014" takes the second,
                // longer list and any other value takes this one.
                if(PUtil.TYPE == PTYPE.CHST && ini.GetValue(Global.Remember, "BILLTYPE") != "1014")
                {
                    sb.Append("count,cd,brand,dj_jh,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,cx_start,cx_end,bm_shop,name_shop,code,container_type,rq_create,dj_ls,mc_czfs,");
                }
                if (PUtil.TYPE == PTYPE.CHST && ini.GetValue(Global.Remember, "BILLTYPE") == "1014")
                {
                    sb.Append("count,cd,brand,dj_jh,dj_cx,dj_pf,dj_hy,dj_hy2,dj_hy3,cx_start,cx_end,bm_shop,name_shop,mc_czfs,mc_spfl,name_area,bzq,bz,barcode,bm,mc,dj_ls,dw,gg,name_customer,mc_store,totalqty,goodssortid,qty,totalxh,goodsxh,billxh,");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// When a keyboard form is already open, it is only shown again: the text box is not
        /// focused and no close handler is attached. Otherwise a new keyboard opens centred, the
        /// text box takes focus, and the keyboard closes when that text box loses focus.
        /// </summary>
        public void OpenKeyboard(TextBox text)
        {
            var openForms = Application.OpenForms;
            foreach (Form form in openForms)
            {
                if (form is FrmKeyboard) // 判断输入法是否弹出
                {
                    form.Show();
                    return;
                }
            }
            var frm = new FrmKeyboard()
            {
                StartPosition = FormStartPosition.CenterScreen,
            };
            frm.Show();
            text.Focus();
            text.LostFocus += (_o, _e) => {
                frm.Close();
            };
        }

        /// <summary>
        /// components is never assigned in this class, so in practice only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the three form-event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.FormClosing += new FormClosingEventHandler(this.FrmBase_FormClosing);
            this.Load += new EventHandler(this.FrmBase_Load);
            this.Shown += new EventHandler(this.FrmBase_Shown);
            this.ResumeLayout(false);
        }

    }
}
