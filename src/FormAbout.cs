/*
 * Builds a borderless white panel with the program name and the executing assembly's version. The
 * version is written into lblVersion only after InitializeComponent has created the label.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormAbout : Form
    {
        private IFormMain _frmMain;
        private Label lblName;
        private Label lblVersion;
        private System.ComponentModel.IContainer components = null;

        public FormAbout(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
            // The same version the start log line prints.
            lblVersion.Text = "ver." + Assembly.GetExecutingAssembly().GetName().Version.ToString();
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
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new Font("맑은 고딕", 16F, FontStyle.Bold);
            this.lblName.Location = new Point(12, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(321, 40);
            this.lblName.Text = "solletia II";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 100);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(321, 23);
            this.lblVersion.Text = "ver.";
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormAbout
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormAbout";
            this.Text = "FormAbout";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
