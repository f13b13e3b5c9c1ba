/*
 * Lets the user set a launch password. When both password boxes match, the first box's text is
 * encrypted by the main form's AESEncrypt256 and written to the settings file under section "C",
 * key "U". Otherwise a mismatch message is shown and focus returns to the confirmation box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormChangePw : Form
    {
        private IFormMain _frmMain;
        private TextBox textBox16;
        private TextBox txtChangePw2;
        private TextBox txtChangePw;
        private Button btnChangePw;
        private TextBox textBox21;
        private TextBox textBox1;
        private IContainer components = null;

        public FormChangePw(IFormMain frmMain)
        {
            _frmMain = frmMain;
            this.InitializeComponent();
        }

        private void btnChangePw_Click(object sender, EventArgs e)
        {
            // The comparison is ordinal and case-sensitive, and two empty boxes match, so an empty
            // password is also saved.
            if (this.txtChangePw.Text.Equals(this.txtChangePw2.Text))
            {
                iniUtil iniUtil = new iniUtil(Config.INI_PATH);
                iniUtil.SetIniValue("C", "U", _frmMain.AESEncrypt256(this.txtChangePw.Text));
                MessageBox.Show("실행 비밀번호가 변경 되었습니다.");
            }
            else
            {
                MessageBox.Show("비밀번호 확인이 일치하지 않습니다.");
                this.txtChangePw2.Focus();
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
            this.textBox16 = new TextBox();
            this.txtChangePw2 = new TextBox();
            this.txtChangePw = new TextBox();
            this.btnChangePw = new Button();
            this.textBox21 = new TextBox();
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox16
            // 
            this.textBox16.BackColor = Color.AliceBlue;
            this.textBox16.Enabled = false;
            this.textBox16.Location = new Point(12, 106);
            this.textBox16.Margin = new Padding(3, 2, 3, 2);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new Size(82, 27);
            this.textBox16.TabIndex = 55;
            this.textBox16.TabStop = false;
            this.textBox16.Text = "비밀번호확인";
            this.textBox16.TextAlign = HorizontalAlignment.Center;
            // 
            // txtChangePw2
            // 
            this.txtChangePw2.Location = new Point(100, 106);
            this.txtChangePw2.Margin = new Padding(3, 2, 3, 2);
            this.txtChangePw2.Name = "txtChangePw2";
            this.txtChangePw2.PasswordChar = '*';
            this.txtChangePw2.Size = new Size(151, 27);
            this.txtChangePw2.TabIndex = 54;
            this.txtChangePw2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtChangePw
            // 
            this.txtChangePw.Location = new Point(100, 75);
            this.txtChangePw.Margin = new Padding(3, 2, 3, 2);
            this.txtChangePw.Name = "txtChangePw";
            this.txtChangePw.PasswordChar = '*';
            this.txtChangePw.Size = new Size(151, 27);
            this.txtChangePw.TabIndex = 53;
            this.txtChangePw.TextAlign = HorizontalAlignment.Center;
            // 
            // btnChangePw
            // 
            this.btnChangePw.BackColor = Color.AliceBlue;
            this.btnChangePw.Location = new Point(255, 75);
            this.btnChangePw.Margin = new Padding(3, 2, 3, 2);
            this.btnChangePw.Name = "btnChangePw";
            this.btnChangePw.Size = new Size(70, 26);
            this.btnChangePw.TabIndex = 52;
            this.btnChangePw.Text = "변경";
            this.btnChangePw.UseVisualStyleBackColor = false;
            this.btnChangePw.Click += new EventHandler(this.btnChangePw_Click);
            // 
            // textBox21
            // 
            this.textBox21.BackColor = Color.LightSteelBlue;
            this.textBox21.Enabled = false;
            this.textBox21.Location = new Point(12, 36);
            this.textBox21.Margin = new Padding(3, 2, 3, 2);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new Size(156, 27);
            this.textBox21.TabIndex = 51;
            this.textBox21.TabStop = false;
            this.textBox21.Text = "82노기 실행비밀번호 설정";
            this.textBox21.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.AliceBlue;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(12, 75);
            this.textBox1.Margin = new Padding(3, 2, 3, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(82, 27);
            this.textBox1.TabIndex = 56;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "비밀번호";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // FormChangePw
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox16);
            this.Controls.Add(this.txtChangePw2);
            this.Controls.Add(this.txtChangePw);
            this.Controls.Add(this.btnChangePw);
            this.Controls.Add(this.textBox21);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FormChangePw";
            this.Text = "FormHotkey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
