/*
 * Starts and stops the Kanan loader, expected at Kanan\Loader.exe under Config.MAIN_PATH. The
 * shared Config.KananLoaderProc object is reused for every start. IsKananRunning reads its state
 * to block a second start and to decide whether stop has anything to kill. Each outcome is written
 * to the main form's log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormCherryByss : Form
    {
        private IFormMain _frmMain;
        private TextBox textBox21;
        private Button btnRunKanan;
        private Button btnStopKanan;
        private Label lblInfo;
        private System.ComponentModel.IContainer components = null;

        public FormCherryByss(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
        }

        private static bool IsKananRunning()
        {
            try
            {
                // HasExited turns true once a started loader ends, so a new start is allowed again
                // after an exit.
                return !Config.KananLoaderProc.HasExited;
            }
            catch
            {
                // Never started: no process is associated yet.
                return false;
            }
        }

        private void btnRunKanan_Click(object sender, EventArgs e)
        {
            string strLoaderPath = Config.MAIN_PATH + "\\Kanan\\Loader.exe";
            if (!File.Exists(strLoaderPath))
            {
                _frmMain.SetLog("Kanan 로더 없음: " + strLoaderPath + "\r\n");
                MessageBox.Show("Kanan 로더를 찾을 수 없습니다.\r\n" + strLoaderPath);
                return;
            }
            // The file check comes first, so a missing loader is reported even while an earlier
            // one is still running.
            if (IsKananRunning())
            {
                MessageBox.Show("Kanan이 이미 실행 중 입니다.");
                return;
            }

            try
            {
                // Elevated, as RunAndGetReturnProcess starts its program.
                Config.KananLoaderProc.StartInfo.UseShellExecute = true;
                Config.KananLoaderProc.StartInfo.FileName = strLoaderPath;
                Config.KananLoaderProc.StartInfo.WorkingDirectory = Path.GetDirectoryName(strLoaderPath);
                // The runas verb takes effect only with UseShellExecute set; a refused elevation
                // prompt throws and is caught below.
                Config.KananLoaderProc.StartInfo.Verb = "runas";
                Config.KananLoaderProc.Start();
                _frmMain.SetLog("Kanan 실행.\r\n");
            }
            catch (Exception ex)
            {
                _frmMain.SetLog("Kanan 실행 실패.\r\n");
                MessageBox.Show("Kanan 실행에 실패 했습니다.\r\n" + ex.Message);
            }
        }

        private void btnStopKanan_Click(object sender, EventArgs e)
        {
            if (IsKananRunning())
            {
                Config.KananLoaderProc.Kill();
                // Waiting after Kill makes HasExited true before the log line, so the next run
                // click sees the loader as stopped.
                Config.KananLoaderProc.WaitForExit();
                _frmMain.SetLog("Kanan 종료.\r\n");
            }
            else
            {
                _frmMain.SetLog("실행 중인 Kanan이 없습니다.\r\n");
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
            this.btnRunKanan = new Button();
            this.btnStopKanan = new Button();
            this.lblInfo = new Label();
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
            this.textBox21.Text = "Kanan 모드";
            this.textBox21.TextAlign = HorizontalAlignment.Center;
            // 
            // btnRunKanan
            // 
            this.btnRunKanan.BackColor = Color.Lavender;
            this.btnRunKanan.Location = new Point(12, 75);
            this.btnRunKanan.Name = "btnRunKanan";
            this.btnRunKanan.Size = new Size(150, 56);
            this.btnRunKanan.TabIndex = 0;
            this.btnRunKanan.Text = "Kanan 실행";
            this.btnRunKanan.UseVisualStyleBackColor = false;
            this.btnRunKanan.Click += new EventHandler(this.btnRunKanan_Click);
            // 
            // btnStopKanan
            // 
            this.btnStopKanan.BackColor = Color.AliceBlue;
            this.btnStopKanan.Location = new Point(175, 75);
            this.btnStopKanan.Name = "btnStopKanan";
            this.btnStopKanan.Size = new Size(150, 56);
            this.btnStopKanan.TabIndex = 1;
            this.btnStopKanan.Text = "Kanan 종료";
            this.btnStopKanan.UseVisualStyleBackColor = false;
            this.btnStopKanan.Click += new EventHandler(this.btnStopKanan_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = SystemColors.ControlDarkDark;
            this.lblInfo.Location = new Point(12, 140);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(321, 40);
            this.lblInfo.Text = "Kanan 로더는 이 프로그램 폴더의 Kanan 폴더에 두십시오.";
            // 
            // FormCherryByss
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox21);
            this.Controls.Add(this.btnRunKanan);
            this.Controls.Add(this.btnStopKanan);
            this.Controls.Add(this.lblInfo);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormCherryByss";
            this.Text = "FormCherryByss";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
