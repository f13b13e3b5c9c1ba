namespace _solleTiaLauncher
{
    partial class FormFishing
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

        private void InitializeComponent()
        {
            this.btnFishAdd = new System.Windows.Forms.Button();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.txtInputFishName = new System.Windows.Forms.TextBox();
            this.rtxtFishName = new System.Windows.Forms.RichTextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnFindFishingSpot = new System.Windows.Forms.Button();
            this.rtxtFishingSpot = new System.Windows.Forms.RichTextBox();
            this.btnViewAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnFishAdd
            // 
            this.btnFishAdd.BackColor = System.Drawing.Color.AliceBlue;
            this.btnFishAdd.Location = new System.Drawing.Point(222, 20);
            this.btnFishAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFishAdd.Name = "btnFishAdd";
            this.btnFishAdd.Size = new System.Drawing.Size(62, 25);
            this.btnFishAdd.TabIndex = 36;
            this.btnFishAdd.Text = "추가";
            this.btnFishAdd.UseVisualStyleBackColor = false;
            this.btnFishAdd.Click += new System.EventHandler(this.btnFishAdd_Click);
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(13, 20);
            this.textBox7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(59, 23);
            this.textBox7.TabIndex = 35;
            this.textBox7.TabStop = false;
            this.textBox7.Text = "물고기";
            this.textBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtInputFishName
            // 
            this.txtInputFishName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtInputFishName.Location = new System.Drawing.Point(77, 20);
            this.txtInputFishName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtInputFishName.Name = "txtInputFishName";
            this.txtInputFishName.Size = new System.Drawing.Size(140, 23);
            this.txtInputFishName.TabIndex = 34;
            this.txtInputFishName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInputFishName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInputFishName_KeyUp);
            // 
            // rtxtFishName
            // 
            this.rtxtFishName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtFishName.Location = new System.Drawing.Point(13, 49);
            this.rtxtFishName.Name = "rtxtFishName";
            this.rtxtFishName.ReadOnly = true;
            this.rtxtFishName.Size = new System.Drawing.Size(339, 41);
            this.rtxtFishName.TabIndex = 37;
            this.rtxtFishName.Text = "";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClear.Location = new System.Drawing.Point(290, 20);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 25);
            this.btnClear.TabIndex = 38;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnFindFishingSpot
            // 
            this.btnFindFishingSpot.BackColor = System.Drawing.Color.AliceBlue;
            this.btnFindFishingSpot.Location = new System.Drawing.Point(13, 95);
            this.btnFindFishingSpot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFindFishingSpot.Name = "btnFindFishingSpot";
            this.btnFindFishingSpot.Size = new System.Drawing.Size(123, 25);
            this.btnFindFishingSpot.TabIndex = 39;
            this.btnFindFishingSpot.Text = "추천 낚시터 검색";
            this.btnFindFishingSpot.UseVisualStyleBackColor = false;
            this.btnFindFishingSpot.Click += new System.EventHandler(this.btnFindFishingSpot_Click);
            // 
            // rtxtFishingSpot
            // 
            this.rtxtFishingSpot.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtFishingSpot.Location = new System.Drawing.Point(13, 125);
            this.rtxtFishingSpot.Name = "rtxtFishingSpot";
            this.rtxtFishingSpot.ReadOnly = true;
            this.rtxtFishingSpot.Size = new System.Drawing.Size(339, 73);
            this.rtxtFishingSpot.TabIndex = 40;
            this.rtxtFishingSpot.Text = "";
            // 
            // btnViewAll
            // 
            this.btnViewAll.BackColor = System.Drawing.Color.AliceBlue;
            this.btnViewAll.Location = new System.Drawing.Point(189, 95);
            this.btnViewAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewAll.Name = "btnViewAll";
            this.btnViewAll.Size = new System.Drawing.Size(163, 25);
            this.btnViewAll.TabIndex = 41;
            this.btnViewAll.Text = "낚시터별 전체 데이터 보기";
            this.btnViewAll.UseVisualStyleBackColor = false;
            this.btnViewAll.Click += new System.EventHandler(this.btnViewAll_Click);
            // 
            // FormFishing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(359, 200);
            this.Controls.Add(this.btnViewAll);
            this.Controls.Add(this.rtxtFishingSpot);
            this.Controls.Add(this.btnFindFishingSpot);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.rtxtFishName);
            this.Controls.Add(this.btnFishAdd);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.txtInputFishName);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormFishing";
            this.Text = "FormHotkey";
            this.Load += new System.EventHandler(this.FormFishing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnFishAdd;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox txtInputFishName;
        private System.Windows.Forms.RichTextBox rtxtFishName;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnFindFishingSpot;
        private System.Windows.Forms.RichTextBox rtxtFishingSpot;
        private System.Windows.Forms.Button btnViewAll;
    }
}
