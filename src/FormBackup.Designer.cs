namespace _solleTiaLauncher
{
    partial class FormBackup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.txtNewBackupMemo = new System.Windows.Forms.TextBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.txtBackupTime = new System.Windows.Forms.TextBox();
            this.btnDeleteBackup = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.txtBackupMemo = new System.Windows.Forms.TextBox();
            this.btnRestoreBackup = new System.Windows.Forms.Button();
            this.cboSelectBackup = new System.Windows.Forms.ComboBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textBox22.Enabled = false;
            this.textBox22.Location = new System.Drawing.Point(6, 139);
            this.textBox22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.Size = new System.Drawing.Size(90, 27);
            this.textBox22.TabIndex = 59;
            this.textBox22.TabStop = false;
            this.textBox22.Text = "백업 메모";
            this.textBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNewBackupMemo
            // 
            this.txtNewBackupMemo.Location = new System.Drawing.Point(101, 139);
            this.txtNewBackupMemo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtNewBackupMemo.Name = "txtNewBackupMemo";
            this.txtNewBackupMemo.Size = new System.Drawing.Size(196, 27);
            this.txtNewBackupMemo.TabIndex = 58;
            this.txtNewBackupMemo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox20
            // 
            this.textBox20.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textBox20.Enabled = false;
            this.textBox20.Location = new System.Drawing.Point(6, 96);
            this.textBox20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(90, 27);
            this.textBox20.TabIndex = 57;
            this.textBox20.TabStop = false;
            this.textBox20.Text = "백업 시간";
            this.textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBackupTime
            // 
            this.txtBackupTime.Enabled = false;
            this.txtBackupTime.Location = new System.Drawing.Point(101, 96);
            this.txtBackupTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBackupTime.Name = "txtBackupTime";
            this.txtBackupTime.Size = new System.Drawing.Size(196, 27);
            this.txtBackupTime.TabIndex = 56;
            this.txtBackupTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDeleteBackup
            // 
            this.btnDeleteBackup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnDeleteBackup.Location = new System.Drawing.Point(301, 96);
            this.btnDeleteBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteBackup.Name = "btnDeleteBackup";
            this.btnDeleteBackup.Size = new System.Drawing.Size(70, 25);
            this.btnDeleteBackup.TabIndex = 55;
            this.btnDeleteBackup.Text = "삭제";
            this.btnDeleteBackup.UseVisualStyleBackColor = false;
            this.btnDeleteBackup.Click += new System.EventHandler(this.btnDeleteBackup_Click);
            // 
            // textBox12
            // 
            this.textBox12.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textBox12.Enabled = false;
            this.textBox12.Location = new System.Drawing.Point(6, 64);
            this.textBox12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(90, 27);
            this.textBox12.TabIndex = 54;
            this.textBox12.TabStop = false;
            this.textBox12.Text = "백업 메모";
            this.textBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBackupMemo
            // 
            this.txtBackupMemo.Enabled = false;
            this.txtBackupMemo.Location = new System.Drawing.Point(101, 64);
            this.txtBackupMemo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBackupMemo.Name = "txtBackupMemo";
            this.txtBackupMemo.Size = new System.Drawing.Size(196, 27);
            this.txtBackupMemo.TabIndex = 53;
            this.txtBackupMemo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRestoreBackup
            // 
            this.btnRestoreBackup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnRestoreBackup.Location = new System.Drawing.Point(301, 64);
            this.btnRestoreBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRestoreBackup.Name = "btnRestoreBackup";
            this.btnRestoreBackup.Size = new System.Drawing.Size(70, 25);
            this.btnRestoreBackup.TabIndex = 52;
            this.btnRestoreBackup.Text = "복구";
            this.btnRestoreBackup.UseVisualStyleBackColor = false;
            this.btnRestoreBackup.Click += new System.EventHandler(this.btnRestoreBackup_Click);
            // 
            // cboSelectBackup
            // 
            this.cboSelectBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectBackup.FormattingEnabled = true;
            this.cboSelectBackup.Location = new System.Drawing.Point(101, 34);
            this.cboSelectBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboSelectBackup.Name = "cboSelectBackup";
            this.cboSelectBackup.Size = new System.Drawing.Size(196, 28);
            this.cboSelectBackup.TabIndex = 50;
            this.cboSelectBackup.DropDown += new System.EventHandler(this.cboSelectBackup_DropDown);
            this.cboSelectBackup.SelectedIndexChanged += new System.EventHandler(this.cboSelectBackup_SelectedIndexChanged);
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(6, 33);
            this.textBox10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(90, 27);
            this.textBox10.TabIndex = 51;
            this.textBox10.TabStop = false;
            this.textBox10.Text = "백업 선택";
            this.textBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.Color.AliceBlue;
            this.btnBackup.Location = new System.Drawing.Point(301, 139);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(70, 25);
            this.btnBackup.TabIndex = 49;
            this.btnBackup.Text = "신규 백업";
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // FormBackup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(379, 200);
            this.Controls.Add(this.textBox22);
            this.Controls.Add(this.txtNewBackupMemo);
            this.Controls.Add(this.textBox20);
            this.Controls.Add(this.txtBackupTime);
            this.Controls.Add(this.btnDeleteBackup);
            this.Controls.Add(this.textBox12);
            this.Controls.Add(this.txtBackupMemo);
            this.Controls.Add(this.btnRestoreBackup);
            this.Controls.Add(this.cboSelectBackup);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.btnBackup);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormBackup";
            this.Text = "FormHotkey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox txtNewBackupMemo;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox txtBackupTime;
        private System.Windows.Forms.Button btnDeleteBackup;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox txtBackupMemo;
        private System.Windows.Forms.Button btnRestoreBackup;
        private System.Windows.Forms.ComboBox cboSelectBackup;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button btnBackup;
    }
}
