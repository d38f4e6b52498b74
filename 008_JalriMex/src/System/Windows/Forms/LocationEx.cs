/*
 * An arrow pad of four transparent labels laid over a background image, docked top, bottom, left
 * and fill inside a panel. A click on one stores the matching Keys value (Up, Down, Left or Right)
 * in Tag and raises this control's own Click, so a Click handler reads Tag to learn the direction.
 */
using JalriMex.UI.Properties;
using System; 
using System.Windows.Forms;

namespace System.Windows.Forms
{
    using Resources = global::JalriMex.UI.Properties.Resources;

    public class LocationEx : UserControl
    {
        private Label btnUp;
        private Label btnDown;
        private Label btnLeft;
        private Label btnRight;
        private Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public LocationEx()
        {
            InitializeComponent();
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            // Tag is set before OnClick so handlers see the new direction. It keeps the last value
            // until another arrow is clicked.
            this.Tag = Keys.Up;
            this.OnClick(e);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            this.Tag = Keys.Down;
            this.OnClick(e);
        }

        private void BtnLeft_Click(object sender, EventArgs e)
        {
            this.Tag = Keys.Left;
            this.OnClick(e);
        }

        private void BtnRight_Click(object sender, EventArgs e)
        {
            this.Tag = Keys.Right;
            this.OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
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
            this.btnUp = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Label();
            this.btnLeft = new System.Windows.Forms.Label();
            this.btnRight = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnUp.Location = new System.Drawing.Point(0, 0);
            this.btnUp.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 28);
            this.btnUp.TabIndex = 13;
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDown.Location = new System.Drawing.Point(0, 54);
            this.btnDown.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 26);
            this.btnDown.TabIndex = 11;
            this.btnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeft.Location = new System.Drawing.Point(0, 28);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 26);
            this.btnLeft.TabIndex = 10;
            this.btnLeft.Click += new System.EventHandler(this.BtnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRight.Location = new System.Drawing.Point(38, 28);
            this.btnRight.Margin = new System.Windows.Forms.Padding(4, 10, 0, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(42, 26);
            this.btnRight.TabIndex = 12;
            this.btnRight.Click += new System.EventHandler(this.BtnRight_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.btnMove1;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(38, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(42, 26);
            this.panel1.TabIndex = 14;
            // 
            // LocationEx
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.panel1.Controls.Add(this.btnRight);
            this.panel1.Controls.Add(this.btnLeft);
            this.panel1.Controls.Add(this.btnDown);
            this.panel1.Controls.Add(this.btnUp);
            this.DoubleBuffered = true;
            this.Name = "LocationEx";
            this.Size = new System.Drawing.Size(80, 80);
            this.ResumeLayout(false);
        }
    }
}
