/*
 * Edits the saved game accounts held in Config.ACCOUNT_LIST. Picking an entry in cboSelectId loads
 * the matching account into the fields. Save replaces or adds an entry keyed by id and type, and
 * Delete removes the entries with the selected id and type. After each change the main form is
 * asked to save the list and then rebind its account list, in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormAccount : Form
    {
        private IFormMain _frmMain;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        /// <summary>
        /// Internal so the main form can fill it; each item is a ComboboxItem whose Value is the id
        /// and whose Text carries the type marker.
        /// </summary>
        internal ComboBox cboSelectId;
        private ComboBox cboIdType;
        private TextBox txtId;
        private TextBox txtPw;
        private TextBox txtWindowName;
        private CheckBox chkFitWindow;
        private Button btnSave;
        private Button btnDelete;
        private System.ComponentModel.IContainer components = null;

        public FormAccount(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
            // The items follow Config.ID_TYPE: index + 1 is the type.
            cboIdType.SelectedIndex = 0;
        }

        /// <summary>
        /// The type comes from the marker in the item's text, as the game-run list reads it.
        /// </summary>
        private Config.ID_TYPE GetSelectedIdType()
        {
            string strText = ((ComboboxItem)cboSelectId.SelectedItem).Text;
            // IndexOf must be above zero, so a marker at the very start of the text is not
            // counted; text with neither marker gives EmailID.
            if (strText.IndexOf("마비") > 0) return Config.ID_TYPE.MabiID;
            else if (strText.IndexOf("네이버") > 0) return Config.ID_TYPE.NaverID;
            return Config.ID_TYPE.EmailID;
        }

        private void cboSelectId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list has been cleared or has nothing chosen, leaving no
            // item to read.
            if (cboSelectId.SelectedIndex < 0) return;

            Config.ID_TYPE id_type = GetSelectedIdType();
            foreach (var ele in Config.ACCOUNT_LIST)
            {
                // The loop does not stop at a match, so with several matches the last one fills
                // the fields; with none, the fields keep what they held.
                if (ele.ID.Equals(((ComboboxItem)cboSelectId.SelectedItem).Value.ToString()) && ele.IdType == id_type)
                {
                    // Turns the type back into a list position, so a type of 3 selects index 2.
                    cboIdType.SelectedIndex = (int)ele.IdType - 1;
                    txtId.Text = ele.ID;
                    txtPw.Text = ele.PW;
                    txtWindowName.Text = ele.WindowName;
                    chkFitWindow.Checked = ele.FitWindow;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The id is trimmed but the password is not, so a password of only spaces passes this
            // check.
            if (txtId.Text.Trim().Length < 1)
            {
                MessageBox.Show("아이디를 입력해 주십시오.");
                txtId.Focus();
                return;
            }
            if (txtPw.Text.Length < 1)
            {
                MessageBox.Show("비밀번호를 입력해 주십시오.");
                txtPw.Focus();
                return;
            }

            Config.ST_ACCOUNT stAccount = new Config.ST_ACCOUNT();
            stAccount.ID = txtId.Text.Trim();
            stAccount.IdType = (Config.ID_TYPE)(cboIdType.SelectedIndex + 1);
            // An account with the same id and type is replaced, any other is added.
            int idx = Config.ACCOUNT_LIST.FindIndex(x => x.ID.Equals(stAccount.ID) && x.IdType == stAccount.IdType);
            // Starting from the stored entry keeps any of its fields that this form does not set.
            if (idx >= 0) stAccount = Config.ACCOUNT_LIST[idx];
            stAccount.PW = txtPw.Text;
            stAccount.WindowName = txtWindowName.Text.Trim();
            stAccount.FitWindow = chkFitWindow.Checked;
            if (idx >= 0) Config.ACCOUNT_LIST[idx] = stAccount;
            else Config.ACCOUNT_LIST.Add(stAccount);

            // The list is saved before it is rebound, so the rebuilt combo shows what was written.
            _frmMain.SaveAccountData();
            _frmMain.BindAccountList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cboSelectId.SelectedIndex < 0)
            {
                MessageBox.Show("삭제할 아이디를 선택해 주십시오.");
                return;
            }

            Config.ID_TYPE id_type = GetSelectedIdType();
            string strId = ((ComboboxItem)cboSelectId.SelectedItem).Value.ToString();
            // RemoveAll drops every entry with that id and type, and removes nothing when none
            // match.
            Config.ACCOUNT_LIST.RemoveAll(x => x.ID.Equals(strId) && x.IdType == id_type);

            _frmMain.SaveAccountData();
            _frmMain.BindAccountList();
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
            this.textBox1 = new TextBox();
            this.cboSelectId = new ComboBox();
            this.textBox2 = new TextBox();
            this.cboIdType = new ComboBox();
            this.textBox3 = new TextBox();
            this.txtId = new TextBox();
            this.textBox4 = new TextBox();
            this.txtPw = new TextBox();
            this.textBox5 = new TextBox();
            this.txtWindowName = new TextBox();
            this.chkFitWindow = new CheckBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.LightSteelBlue;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(19, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(90, 23);
            this.textBox1.TabStop = false;
            this.textBox1.Text = "아이디 선택";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // cboSelectId
            // 
            this.cboSelectId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSelectId.FormattingEnabled = true;
            this.cboSelectId.Location = new Point(115, 15);
            this.cboSelectId.Name = "cboSelectId";
            this.cboSelectId.Size = new Size(216, 23);
            this.cboSelectId.TabIndex = 0;
            this.cboSelectId.SelectedIndexChanged += new EventHandler(this.cboSelectId_SelectedIndexChanged);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.AliceBlue;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(19, 48);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(90, 23);
            this.textBox2.TabStop = false;
            this.textBox2.Text = "아이디 종류";
            this.textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // cboIdType
            // 
            this.cboIdType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIdType.FormattingEnabled = true;
            this.cboIdType.Items.AddRange(new object[] { "마비", "넥슨", "네이버" });
            this.cboIdType.Location = new Point(115, 48);
            this.cboIdType.Name = "cboIdType";
            this.cboIdType.Size = new Size(150, 23);
            this.cboIdType.TabIndex = 1;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = Color.AliceBlue;
            this.textBox3.Enabled = false;
            this.textBox3.Location = new Point(19, 77);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(90, 23);
            this.textBox3.TabStop = false;
            this.textBox3.Text = "아이디";
            this.textBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // txtId
            // 
            this.txtId.Location = new Point(115, 77);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(150, 23);
            this.txtId.TabIndex = 2;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = Color.AliceBlue;
            this.textBox4.Enabled = false;
            this.textBox4.Location = new Point(19, 106);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new Size(90, 23);
            this.textBox4.TabStop = false;
            this.textBox4.Text = "비밀번호";
            this.textBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // txtPw
            // 
            this.txtPw.Location = new Point(115, 106);
            this.txtPw.Name = "txtPw";
            this.txtPw.PasswordChar = '*';
            this.txtPw.Size = new Size(150, 23);
            this.txtPw.TabIndex = 3;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = Color.AliceBlue;
            this.textBox5.Enabled = false;
            this.textBox5.Location = new Point(19, 135);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new Size(90, 23);
            this.textBox5.TabStop = false;
            this.textBox5.Text = "창 이름";
            this.textBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // txtWindowName
            // 
            this.txtWindowName.Location = new Point(115, 135);
            this.txtWindowName.Name = "txtWindowName";
            this.txtWindowName.Size = new Size(150, 23);
            this.txtWindowName.TabIndex = 4;
            // 
            // chkFitWindow
            // 
            this.chkFitWindow.AutoSize = true;
            this.chkFitWindow.Location = new Point(115, 166);
            this.chkFitWindow.Name = "chkFitWindow";
            this.chkFitWindow.Size = new Size(126, 19);
            this.chkFitWindow.TabIndex = 5;
            this.chkFitWindow.Text = "테두리없는 창모드";
            this.chkFitWindow.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Lavender;
            this.btnSave.Location = new Point(271, 77);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(60, 52);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.AliceBlue;
            this.btnDelete.Location = new Point(271, 135);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(60, 50);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // FormAccount
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cboSelectId);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.cboIdType);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.txtPw);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.txtWindowName);
            this.Controls.Add(this.chkFitWindow);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormAccount";
            this.Text = "FormAccount";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
