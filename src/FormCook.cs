/*
 * Takes up to three ingredient percentages and checks that they are whole numbers of at least 1
 * adding up to 100. It then opens a ruler window marking the boundaries between them. A new click
 * closes the previous ruler before showing the next one, and the marks are logged to the main
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormCook : Form
    {
        private IFormMain _frmMain;
        /// <summary>
        /// Kept so the next click can close the ruler it showed before opening a new one.
        /// </summary>
        internal Form _frmRuler = null;
        private TextBox textBox21;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox txtRate1;
        private TextBox txtRate2;
        private TextBox txtRate3;
        private Button btnRuler;
        private Label lblInfo;
        private System.ComponentModel.IContainer components = null;

        public FormCook(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        private void btnRuler_Click(object sender, EventArgs e)
        {
            // A mark at each running total: 50, 30, 20 gives 50 and 80. The last total, 100, is
            // the ruler's right edge. Empty boxes are left out.
            List<int> arrMark = new List<int>();
            int nTotal = 0;
            foreach (TextBox txtRate in new TextBox[] { txtRate1, txtRate2, txtRate3 })
            {
                if (txtRate.Text.Trim().Length < 1) continue;

                int nRate;
                // A box holding text that is not a number, or a value of 0 or less, stops the
                // whole check.
                if (!int.TryParse(txtRate.Text.Trim(), out nRate) || nRate < 1)
                {
                    MessageBox.Show("재료 비율은 숫자로 입력해 주십시오.");
                    txtRate.Focus();
                    return;
                }
                // With no mark while the total is 0, the left edge gets none, and a single box of
                // 100 draws no marks at all.
                if (nTotal > 0) arrMark.Add(nTotal);
                nTotal += nRate;
            }
            // A sum of 0 also ends here, so three empty boxes are rejected.
            if (nTotal != 100)
            {
                MessageBox.Show("재료 비율의 합이 100이 되도록 입력해 주십시오.");
                txtRate1.Focus();
                return;
            }

            if (_frmRuler != null) _frmRuler.Close();
            _frmRuler = this.ShowRuler(arrMark);
            _frmMain.SetLog("요리 눈금자: " + string.Join(", ", arrMark) + "%\r\n");
        }

        /// <summary>
        /// A half-transparent window, always on top, to lay over the game's cooking gauge and
        /// stretch to its width.
        /// </summary>
        private Form ShowRuler(List<int> arrMark)
        {
            Form form = new Form();
            form.Text = "요리 눈금자";
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(400, 30);
            form.BackColor = Color.White;
            form.TopMost = true;
            form.Opacity = 0.5;
            form.Paint += (s, pe) =>
            {
                foreach (int nMark in arrMark)
                {
                    // Integer math: at width 400, a mark of 50 falls at x = 200 and 80 at 320;
                    // each bar starts at x - 1 and is two pixels wide.
                    int x = form.ClientSize.Width * nMark / 100;
                    pe.Graphics.FillRectangle(Brushes.Red, x - 1, 0, 2, form.ClientSize.Height);
                }
            };
            // Invalidate forces a repaint so the marks follow the new width.
            form.Resize += (s, re) => form.Invalidate();
            form.Show();
            return form;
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
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.txtRate1 = new TextBox();
            this.txtRate2 = new TextBox();
            this.txtRate3 = new TextBox();
            this.btnRuler = new Button();
            this.lblInfo = new Label();
            this.SuspendLayout();
            // 
            // textBox21
            // 
            this.textBox21.BackColor = Color.LightSteelBlue;
            this.textBox21.Enabled = false;
            this.textBox21.Location = new Point(12, 12);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new Size(156, 27);
            this.textBox21.TabStop = false;
            this.textBox21.Text = "요리 재료 비율(%)";
            this.textBox21.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.AliceBlue;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(12, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(82, 27);
            this.textBox1.TabStop = false;
            this.textBox1.Text = "재료1";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.AliceBlue;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(12, 81);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(82, 27);
            this.textBox2.TabStop = false;
            this.textBox2.Text = "재료2";
            this.textBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = Color.AliceBlue;
            this.textBox3.Enabled = false;
            this.textBox3.Location = new Point(12, 112);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(82, 27);
            this.textBox3.TabStop = false;
            this.textBox3.Text = "재료3";
            this.textBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // txtRate1
            // 
            this.txtRate1.Location = new Point(100, 50);
            this.txtRate1.Name = "txtRate1";
            this.txtRate1.Size = new Size(100, 27);
            this.txtRate1.TabIndex = 0;
            this.txtRate1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtRate2
            // 
            this.txtRate2.Location = new Point(100, 81);
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Size = new Size(100, 27);
            this.txtRate2.TabIndex = 1;
            this.txtRate2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtRate3
            // 
            this.txtRate3.Location = new Point(100, 112);
            this.txtRate3.Name = "txtRate3";
            this.txtRate3.Size = new Size(100, 27);
            this.txtRate3.TabIndex = 2;
            this.txtRate3.TextAlign = HorizontalAlignment.Center;
            // 
            // btnRuler
            // 
            this.btnRuler.BackColor = Color.AliceBlue;
            this.btnRuler.Location = new Point(210, 50);
            this.btnRuler.Name = "btnRuler";
            this.btnRuler.Size = new Size(115, 89);
            this.btnRuler.TabIndex = 3;
            this.btnRuler.Text = "눈금자";
            this.btnRuler.UseVisualStyleBackColor = false;
            this.btnRuler.Click += new EventHandler(this.btnRuler_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = SystemColors.ControlDarkDark;
            this.lblInfo.Location = new Point(12, 148);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(321, 40);
            this.lblInfo.Text = "눈금자를 게임의 요리 게이지 위에 놓고 게이지 폭에 맞게 늘려 주십시오.";
            // 
            // FormCook
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox21);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.txtRate1);
            this.Controls.Add(this.txtRate2);
            this.Controls.Add(this.txtRate3);
            this.Controls.Add(this.btnRuler);
            this.Controls.Add(this.lblInfo);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormCook";
            this.Text = "FormCook";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
