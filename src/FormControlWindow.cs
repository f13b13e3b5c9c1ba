/*
 * Lists, hides and shows game client windows, each named by a "title:handle" string.
 * GetMabiWindows merges live client windows with the static hidden list. SetWindowVisible calls
 * ShowWindow and keeps that list and its saved copy in step, and ToggleAllWindows flips them all
 * at once. The static members work without a form instance, so every caller in the process shares
 * the hidden list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    public class FormControlWindow : Form
    {
        /// <summary>
        /// The game windows hidden now, as "title:handle". FormHotkey hides and shows through the
        /// same list.
        /// </summary>
        private static List<string> _arrHideWindow = new List<string>();

        private IFormMain _frmMain;
        private ListBox lstWindow;
        private Button btnRefresh;
        private Button btnHide;
        private Button btnShow;
        private System.ComponentModel.IContainer components = null;

        public FormControlWindow(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
            this.BindWindowList();
        }

        /// <summary>
        /// The running game clients with a window, then the hidden ones (a hidden window is not a
        /// process's main window any more).
        /// </summary>
        internal static List<string> GetMabiWindows()
        {
            List<string> arrWindow = new List<string>();
            // GetProcessesByName takes the process name without the .exe extension; a client whose
            // main window handle is still zero is left out.
            foreach (Process proc in Process.GetProcessesByName("Client"))
            {
                if (proc.MainWindowHandle != IntPtr.Zero)
                {
                    arrWindow.Add(proc.MainWindowTitle + ":" + proc.MainWindowHandle.ToInt32().ToString());
                }
            }
            foreach (string strWindow in _arrHideWindow)
            {
                // Contains stops a window from appearing twice when its live entry matches a
                // hidden entry exactly.
                if (!arrWindow.Contains(strWindow)) arrWindow.Add(strWindow);
            }
            return arrWindow;
        }

        /// <summary>
        /// Hides or shows one "title:handle" window and saves the hidden ones, so that the next
        /// start shows them again. Throws where user32 is missing.
        /// </summary>
        internal static void SetWindowVisible(IFormMain frmMain, string strWindow, bool bShow)
        {
            // LastIndexOf keeps titles with colons intact: "A:B:1234" parses to handle 1234. The
            // command is 1 to show and 0 to hide.
            ProcessControl.ShowWindow(int.Parse(strWindow.Substring(strWindow.LastIndexOf(':') + 1)), bShow ? 1 : 0);
            // Removing before adding keeps at most one copy of each window, whether it is shown or
            // hidden again.
            _arrHideWindow.Remove(strWindow);
            if (!bShow) _arrHideWindow.Add(strWindow);
            // An empty list is passed as null.
            frmMain.SaveHideWindowHendle(_arrHideWindow.Count > 0 ? _arrHideWindow : null);
            frmMain.SetLog((bShow ? "마비창 보이기: (" : "마비창 숨기기: (") + strWindow + ")\r\n");
        }

        /// <summary>
        /// Shows all hidden windows when any is hidden, otherwise hides all game windows.
        /// </summary>
        internal static void ToggleAllWindows(IFormMain frmMain)
        {
            bool bShow = _arrHideWindow.Count > 0;
            // Showing walks a copy, because SetWindowVisible removes each entry from
            // _arrHideWindow, and changing a list while enumerating it throws.
            foreach (string strWindow in (bShow ? new List<string>(_arrHideWindow) : GetMabiWindows()))
            {
                SetWindowVisible(frmMain, strWindow, bShow);
            }
        }

        private void BindWindowList()
        {
            lstWindow.Items.Clear();
            foreach (string strWindow in GetMabiWindows())
            {
                lstWindow.Items.Add(strWindow);
            }
        }

        private void ShowSelectedWindow(bool bShow)
        {
            if (lstWindow.SelectedIndex < 0)
            {
                MessageBox.Show("마비노기 창을 선택해 주십시오.");
                return;
            }
            // A failure, such as a handle that does not parse, is logged rather than shown. The
            // list is not rebound either way, so Refresh is needed to see the change.
            try
            {
                SetWindowVisible(_frmMain, lstWindow.SelectedItem.ToString(), bShow);
            }
            catch (Exception ex)
            {
                _frmMain.SetLog("마비창 " + (bShow ? "보이기" : "숨기기") + " 실패: " + ex.Message + "\r\n");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.BindWindowList();
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            this.ShowSelectedWindow(false);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            this.ShowSelectedWindow(true);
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
            this.lstWindow = new ListBox();
            this.btnRefresh = new Button();
            this.btnHide = new Button();
            this.btnShow = new Button();
            this.SuspendLayout();
            // 
            // lstWindow
            // 
            this.lstWindow.FormattingEnabled = true;
            this.lstWindow.ItemHeight = 15;
            this.lstWindow.Location = new Point(12, 12);
            this.lstWindow.Name = "lstWindow";
            this.lstWindow.Size = new Size(235, 169);
            this.lstWindow.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.AliceBlue;
            this.btnRefresh.Location = new Point(255, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(78, 40);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "새로고침";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnHide
            // 
            this.btnHide.BackColor = Color.Lavender;
            this.btnHide.Location = new Point(255, 70);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new Size(78, 40);
            this.btnHide.TabIndex = 2;
            this.btnHide.Text = "숨기기";
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new EventHandler(this.btnHide_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = Color.Lavender;
            this.btnShow.Location = new Point(255, 116);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(78, 40);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "보이기";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // FormControlWindow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.lstWindow);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnShow);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormControlWindow";
            this.Text = "FormControlWindow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
