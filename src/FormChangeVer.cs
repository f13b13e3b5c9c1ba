/*
 * Lets the user type a client version number and hands it to the main form, which applies it and
 * marks the version state as set. Success and failure are both logged, and a failure is also shown
 * in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormChangeVer : Form
    {
        private IFormMain _frmMain;
        private TextBox textBox21;
        private TextBox textBox1;
        private TextBox txtVersion;
        private Button btnChangeVer;
        private System.ComponentModel.IContainer components = null;

        public FormChangeVer(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        private void btnChangeVer_Click(object sender, EventArgs e)
        {
            if (txtVersion.Text.Trim().Length < 1)
            {
                MessageBox.Show("변경할 버전을 입력해 주십시오.");
                txtVersion.Focus();
                return;
            }

            try
            {
                // The key filter lets only digits through, but a number past int's range, such as
                // 99999999999, makes Parse throw and lands in the catch below.
                int nVer = int.Parse(txtVersion.Text.Trim());
                _frmMain.SetLocalVersion(nVer);
                // This and the success log run only if SetLocalVersion returns without throwing.
                _frmMain.SetVerState(true);
                _frmMain.SetLog("클라이언트 버전 변경 완료: " + nVer.ToString() + "\r\n");
            }
            catch (Exception ex)
            {
                _frmMain.SetLog("클라이언트 버전 변경 실패.\r\n");
                MessageBox.Show("클라이언트 버전 변경에 실패 했습니다.\r\n마비노기 설치 경로와 서버 버전 확인이 필요 합니다.\r\n" + ex.Message);
            }
        }

        private void txtVersion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8))
            {
                // Marking the key handled stops it from reaching the text box.
                e.Handled = true;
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
            this.textBox21 = new TextBox();
            this.textBox1 = new TextBox();
            this.txtVersion = new TextBox();
            this.btnChangeVer = new Button();
            this.SuspendLayout();
            // 
            // textBox21
            // 
            this.textBox21.BackColor = Color.LightSteelBlue;
            this.textBox21.Enabled = false;
            this.textBox21.Location = new Point(12, 36);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new Size(156, 27);
            this.textBox21.TabStop = false;
            this.textBox21.Text = "클라이언트 버전 변경";
            this.textBox21.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.AliceBlue;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(12, 75);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(82, 27);
            this.textBox1.TabStop = false;
            this.textBox1.Text = "버전";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new Point(100, 75);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new Size(151, 27);
            this.txtVersion.TabIndex = 0;
            this.txtVersion.TextAlign = HorizontalAlignment.Center;
            this.txtVersion.KeyPress += new KeyPressEventHandler(this.txtVersion_KeyPress);
            // 
            // btnChangeVer
            // 
            this.btnChangeVer.BackColor = Color.AliceBlue;
            this.btnChangeVer.Location = new Point(255, 75);
            this.btnChangeVer.Name = "btnChangeVer";
            this.btnChangeVer.Size = new Size(70, 26);
            this.btnChangeVer.TabIndex = 1;
            this.btnChangeVer.Text = "변경";
            this.btnChangeVer.UseVisualStyleBackColor = false;
            this.btnChangeVer.Click += new EventHandler(this.btnChangeVer_Click);
            // 
            // FormChangeVer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox21);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.btnChangeVer);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormChangeVer";
            this.Text = "FormChangeVer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
