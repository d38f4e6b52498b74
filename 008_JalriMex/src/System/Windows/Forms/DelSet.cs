/*
 * A vertical strip of three image labels: delete, set and copy. A click on one raises ClickChanged
 * with the string "Del", "Set" or "Copy" as the sender, not the control. The designer locations
 * place Del at the top, Set below it and Copy at the bottom, each 44 pixels high.
 */
using JalriMex.UI.Properties;
using System; 
using System.Windows.Forms;

namespace System.Windows.Forms
{
    using Resources = global::JalriMex.UI.Properties.Resources;

    public class DelSet : UserControl
    {
        private Label btnDel;
        private Label btnSet;
        private Label btnCopy;
        private System.ComponentModel.IContainer components = null;

        public DelSet()
        {
            InitializeComponent();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Del", e);
        }

        private void BtnSet_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Set", e);
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            this.ClickChanged?.Invoke("Copy", e);
        }

        /// <summary>
        /// Handlers must read the sender as a string. Nothing is raised when no handler is
        /// attached.
        /// </summary>
        public event EventHandler ClickChanged;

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
            this.btnCopy = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCopy.Image = Resources.btnCopy;
            this.btnCopy.Location = new System.Drawing.Point(0, 88);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(33, 44);
            this.btnCopy.TabIndex = 14;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSet.Image = Resources.btnSet;
            this.btnSet.Location = new System.Drawing.Point(0, 44);
            this.btnSet.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(33, 44);
            this.btnSet.TabIndex = 11;
            this.btnSet.Click += new System.EventHandler(this.BtnSet_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDel.Image = Resources.btnDel;
            this.btnDel.Location = new System.Drawing.Point(0, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(33, 44);
            this.btnDel.TabIndex = 13;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // DelSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 100);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnDel);
            this.DoubleBuffered = true;
            this.Name = "DelSet";
            this.Size = new System.Drawing.Size(33, 132);
            this.ResumeLayout(false);
        }
    }
}
