/*
 * A borderless WinForms panel for picking an account, launching the game or logging out, with the
 * actual work handed to the IFormMain host given to the constructor. Picking an account copies
 * that account's FitWindow setting from Config.ACCOUNT_LIST into the checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace _solleTiaLauncher
{
    public class FormRunMabi : Form
    {
        private IFormMain _frmMain;
        private Label lblWarn;
        private Button btnLogout;
        private Label label8;
        private TextBox textBox2;
        internal ComboBox cboSelectId4Run;
        internal CheckBox chkRunFitWin;
        internal Button btnRun;
        private System.ComponentModel.IContainer components = null;

        public FormRunMabi(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        private void cboSelectId4Run_SelectedIndexChanged(object sender, EventArgs e)
        {
            Config.ID_TYPE id_type = Config.ID_TYPE.EmailID;
            // The account type comes from a label in the item text. With IndexOf > 0, a label at
            // position 0 is not matched, and text with no label keeps EmailID.
            if (((ComboboxItem)cboSelectId4Run.SelectedItem).Text.IndexOf("마비") > 0) id_type = Config.ID_TYPE.MabiID;
            else if (((ComboboxItem)cboSelectId4Run.SelectedItem).Text.IndexOf("넥슨") > 0) id_type = Config.ID_TYPE.EmailID;
            else if (((ComboboxItem)cboSelectId4Run.SelectedItem).Text.IndexOf("네이버") > 0) id_type = Config.ID_TYPE.NaverID;

            // Every entry with the same ID and type is applied, so the last match sets the
            // checkbox.
            foreach (var ele in Config.ACCOUNT_LIST)
            {
                if (ele.ID.Equals(((ComboboxItem)cboSelectId4Run.SelectedItem).Value.ToString())
                    && ele.IdType == id_type)
                {
                    chkRunFitWin.Checked = ele.FitWindow;
                }
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            _frmMain.RunMabi();
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            // Logs out the Naver and Mabi types but not EmailID, then re-enables btnRun.
            _frmMain.LogoutMabi(Config.ID_TYPE.NaverID);
            _frmMain.LogoutMabi(Config.ID_TYPE.MabiID);
            btnRun.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkRunFitWin = new CheckBox();
            this.lblWarn = new Label();
            this.btnLogout = new Button();
            this.label8 = new Label();
            this.cboSelectId4Run = new ComboBox();
            this.textBox2 = new TextBox();
            this.btnRun = new Button();
            this.SuspendLayout();
            // 
            // chkRunFitWin
            // 
            this.chkRunFitWin.AutoSize = true;
            this.chkRunFitWin.Location = new Point(115, 123);
            this.chkRunFitWin.Margin = new Padding(3, 4, 3, 4);
            this.chkRunFitWin.Name = "chkRunFitWin";
            this.chkRunFitWin.Size = new Size(126, 19);
            this.chkRunFitWin.TabIndex = 33;
            this.chkRunFitWin.Text = "테두리없는 창모드";
            this.chkRunFitWin.UseVisualStyleBackColor = true;
            // 
            // lblWarn
            // 
            this.lblWarn.ForeColor = SystemColors.ControlDarkDark;
            this.lblWarn.Location = new Point(16, 146);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new Size(361, 18);
            this.lblWarn.TabIndex = 30;
            this.lblWarn.Text = "실행버튼 클릭 후에는, 로그인이 완료되어 캐릭터 선택창이";
            // 
            // btnLogout
            // 
            this.btnLogout.BackColor = Color.AliceBlue;
            this.btnLogout.Location = new Point(256, 63);
            this.btnLogout.Margin = new Padding(3, 2, 3, 2);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new Size(67, 56);
            this.btnLogout.TabIndex = 32;
            this.btnLogout.Text = "로그아웃";
            this.btnLogout.UseVisualStyleBackColor = false;
            this.btnLogout.Click += new EventHandler(this.btnLogout_Click);
            // 
            // label8
            // 
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(16, 167);
            this.label8.Name = "label8";
            this.label8.Size = new Size(361, 18);
            this.label8.TabIndex = 31;
            this.label8.Text = "나타나기 전까지 다른 계정으로 실행을 삼가해 주십시오.";
            // 
            // cboSelectId4Run
            // 
            this.cboSelectId4Run.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSelectId4Run.FormattingEnabled = true;
            this.cboSelectId4Run.Location = new Point(115, 23);
            this.cboSelectId4Run.Margin = new Padding(3, 2, 3, 2);
            this.cboSelectId4Run.Name = "cboSelectId4Run";
            this.cboSelectId4Run.Size = new Size(191, 23);
            this.cboSelectId4Run.TabIndex = 28;
            this.cboSelectId4Run.SelectedIndexChanged += new EventHandler(this.cboSelectId4Run_SelectedIndexChanged);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.LightSteelBlue;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(19, 23);
            this.textBox2.Margin = new Padding(3, 2, 3, 2);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(90, 23);
            this.textBox2.TabIndex = 29;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "아이디 선택";
            this.textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // btnRun
            // 
            this.btnRun.BackColor = Color.Lavender;
            this.btnRun.Location = new Point(115, 63);
            this.btnRun.Margin = new Padding(3, 2, 3, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(135, 56);
            this.btnRun.TabIndex = 27;
            this.btnRun.Text = "게임 실행";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // FormRunMabi
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.chkRunFitWin);
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboSelectId4Run);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnRun);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FormRunMabi";
            this.Text = "FormHotkey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
 }
