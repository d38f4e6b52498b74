/*
 * A picker field: a left title label, a text label showing a display name, and a "···" button. A
 * click on the text or the button raises SelectClick. Setting Value stores the raw value in the
 * background panel's Text and shows the matching key from Items. A change to that panel Text
 * raises TextBoxChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq; 
using System.Windows.Forms;

namespace System.Windows.Forms
{

    public class ResourceEx : UserControl
    {
        private Label btnSelect;
        private Label txtText;
        private Label lblTitle;
        private Panel txtBack;
        private System.ComponentModel.IContainer components = null;

        public ResourceEx()
        {
            InitializeComponent();
        }

        public System.Collections.Generic.Dictionary<string, object> Items { get; set; }

        [Browsable(true)]
        public string Value
        {
            set
            {
                if (Items != null)
                {
                    // A reverse lookup: it shows the key of the first entry whose value equals the
                    // given string. For example, Items {"Red": "1"} with Value "1" shows "Red".
                    // With no match the key is null, and an entry whose value is null makes the
                    // lookup throw.
                    var selec = Items.FirstOrDefault(p => p.Value.Equals(value)).Key;
                    txtText.Text = selec;
                }
                this.txtBack.Text = value;
            }
            get
            {
                return this.txtBack.Text;
            }
        }
        [Browsable(true)]
        public string Title
        {
            set
            {
                // An empty title collapses the label to width 0 so the field fills the row.
                // Otherwise the width is the measured text width, and a later TitleWidth overrides
                // it.
                if (string.IsNullOrEmpty(value))
                {
                    this.lblTitle.Width = 0;
                }
                else
                {
                    var size = TextRenderer.MeasureText(value, this.lblTitle.Font);
                    this.lblTitle.Width = size.Width;
                }
                this.lblTitle.Text = value;
            }
            get
            {
                return this.lblTitle.Text;
            }

        }

        [Browsable(true)]
        public int TitleWidth
        {
            set
            {
                this.lblTitle.Width = value;
            }
            get
            {
                return lblTitle.Width;
            }
        }

        #region 事件

        private void TxtText_TextChanged(object sender, EventArgs e)
        {
            this.TextBoxChanged?.Invoke(this, e);
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // The sender passed on is the clicked inner label, not this control.
            this.SelectClick?.Invoke(sender, e);
        }

        public event EventHandler TextBoxChanged;
        public event EventHandler SelectClick;
        #endregion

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
            this.btnSelect = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtBack = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnSelect.Location = new System.Drawing.Point(143, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(36, 32);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "···";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // txtText
            // 
            this.txtText.AutoEllipsis = true;
            this.txtText.BackColor = System.Drawing.Color.White;
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Location = new System.Drawing.Point(1, 1);
            this.txtText.Name = "txtText";
            this.txtText.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.txtText.Size = new System.Drawing.Size(142, 32);
            this.txtText.TabIndex = 0;
            this.txtText.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 3, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtBack.Controls.Add(this.txtText);
            this.txtBack.Controls.Add(this.btnSelect);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(0, 0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Padding = new System.Windows.Forms.Padding(1);
            this.txtBack.Size = new System.Drawing.Size(180, 34);
            this.txtBack.TabIndex = 0;
            this.txtBack.TextChanged += new System.EventHandler(this.TxtText_TextChanged);
            // 
            // ResourceEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtBack);
            this.Controls.Add(this.lblTitle);
            this.Name = "ResourceEx";
            this.Size = new System.Drawing.Size(180, 34);
            this.ResumeLayout(false);
        }
    }
}
