using System;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    /// <summary>
    /// Bug report page: a reply address and a report body are both required before anything is
    /// sent.
    /// </summary>
    public class FormReport : Form
    {
        private IFormMain _frmMain;
        private TextBox textBox1;
        private TextBox txtSenderEmail;
        private TextBox txtReport;
        private Button btnSend;
        private System.ComponentModel.IContainer components = null;

        public FormReport(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty; the address is sent trimmed, the body as
            // typed.
            if (txtSenderEmail.Text.Trim().Length < 1)
            {
                MessageBox.Show("회신 받을 이메일 주소를 입력해 주십시오.");
                txtSenderEmail.Focus();
                return;
            }
            if (txtReport.Text.Trim().Length < 1)
            {
                MessageBox.Show("버그 내용을 입력해 주십시오.");
                txtReport.Focus();
                return;
            }

            // Only errors thrown while starting the send are caught here, so the log line means
            // the send started, not that it arrived.
            try
            {
                // The mail is sent asynchronously; SendReportCompletedCallback shows the result.
                _frmMain.SendReport(txtSenderEmail.Text.Trim(), txtReport.Text);
                _frmMain.SetLog("버그 리포트 전송..\r\n");
            }
            catch (Exception ex)
            {
                _frmMain.SetLog("버그 리포트 전송 실패.\r\n");
                MessageBox.Show("버그 리포트 전송에 실패 했습니다.\r\n" + ex.Message);
                txtSenderEmail.Focus();
            }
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
            this.textBox1 = new TextBox();
            this.txtSenderEmail = new TextBox();
            this.txtReport = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.LightSteelBlue;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(82, 23);
            this.textBox1.TabStop = false;
            this.textBox1.Text = "이메일";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtSenderEmail
            // 
            this.txtSenderEmail.Location = new Point(100, 12);
            this.txtSenderEmail.Name = "txtSenderEmail";
            this.txtSenderEmail.Size = new Size(233, 23);
            this.txtSenderEmail.TabIndex = 0;
            // 
            // txtReport
            // 
            this.txtReport.Location = new Point(12, 41);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ScrollBars = ScrollBars.Vertical;
            this.txtReport.Size = new Size(321, 113);
            this.txtReport.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = Color.AliceBlue;
            this.btnSend.Location = new Point(253, 160);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(80, 28);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "보내기";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // FormReport
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtSenderEmail);
            this.Controls.Add(this.txtReport);
            this.Controls.Add(this.btnSend);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormReport";
            this.Text = "FormReport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
