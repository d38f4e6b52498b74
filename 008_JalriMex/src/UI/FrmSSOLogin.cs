/*
 * Logs in without showing a login form. It sets the edition and print-type globals, runs the
 * database update, and logs in with the supplied account. It then returns the item manager form
 * from the navigation controller, or null on any failure. After a successful login, the label
 * format upload starts in the background. The BLL properties are filled by AutoFac property
 * injection, so an instance must come from AutoFac.Resolve.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class FrmSSOLogin : Form
    {
        /// <summary>
        /// 用户登录业务逻辑
        /// </summary>
        public JalriMex.IBLL.IAccountBLL AccountBLL { get; set; }
        public JalriMex.IBLL.ITs_LabelFormatBLL Ts_LabelFormatBLL { get; set; }
        public JalriMex.IBLL.IDbUpdateBLL DbUpdateBLL { get; set; }
        #region 导航控制器
        protected NavbarController nav = new NavbarController();
        #endregion

        private System.ComponentModel.IContainer components = null;

        public FrmSSOLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录
        /// </summary>
        public Form Login(Account model, int edition = 0, int ptype = 0)
        {
            // A ptype of 0 maps to PTYPE.LBL, and other values are cast directly. The edition
            // integer is cast without a range check.
            return SSOLogin(model, (Edition)edition, ptype == 0 ? PTYPE.LBL : (PTYPE)ptype);
        }

        private Form SSOLogin(Account model, Edition edition, PTYPE ptype)
        {
            try
            {
                PUtil.TYPE = ptype;
                EditionConfig.Edition = edition;

                if (edition == Edition.Lite)
                {
                    UIConfig.Theme = Theme.Green;
                }

                Hashtable ht = new Hashtable {
                    { "model",model }
                };
                // The database update runs on the calling thread before login. Any exception here
                // or later is logged, and the method returns null.
                DbUpdateBLL.Update();
                // .Result blocks the caller until login finishes. A failure inside the task
                // surfaces as an AggregateException and is caught below.
                var result = Task.Run(() => AccountBLL.Login(ht)).Result;
                if (!result.Success)
                {
                    return null;
                }
                var frm = nav.FrmItemManager;
                // If the form has no TitleEx, the exception from using null is caught below and
                // null is returned.
                frm.Controls.Find<TitleEx>().FirstOrDefault().Visible = true;
                Upload();
                return frm;
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            return null;
        }

        private void Upload()
        {
            // The upload is started and not awaited, so the returned form does not wait for it and
            // its exceptions are not observed here.
            Task.Run(() =>
            {
                Ts_LabelFormatBLL.Upload();
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmFac";
        }
    }
}
