using System;
using System.Drawing;
using System.Windows.Forms;

namespace _solleTiaLauncher
{
    /// <summary>
    /// Page for the Ctrl+Alt+H hotkey that hides or shows all game windows; the on/off choice is
    /// kept encrypted in the INI file.
    /// </summary>
    public class FormHotkey : Form
    {
        private const int WM_HOTKEY = 0x0312;
        private const int HOTKEY_ID = 1;
        private const int MOD_ALT = 0x1;
        private const int MOD_CONTROL = 0x2;
        /// <summary>
        /// The INI key (section H) that holds whether the hotkey is on.
        /// </summary>
        private const string HOTKEY_CONFIG_KEY = "HideAll";

        private IFormMain _frmMain;
        private ToolStripStatusLabel _tsslHotkeyState = null;
        private TextBox textBox21;
        private TextBox textBox1;
        private TextBox txtHotkey;
        private CheckBox chkHotkey;
        private Label lblInfo;
        private System.ComponentModel.IContainer components = null;

        public FormHotkey(IFormMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
            try
            {
                iniUtil hotkeyFile = new iniUtil(Config.INI_PATH);
                // Only a value that decrypts to exactly "1" turns the hotkey on; any other value,
                // or a read or decrypt that throws, leaves it off.
                chkHotkey.Checked = _frmMain.AESDecrypt256(hotkeyFile.GetIniValue("H", HOTKEY_CONFIG_KEY).Trim()).Equals("1");
            }
            catch
            {
                // No saved setting: the hotkey stays off.
            }
        }

        /// <summary>
        /// Keeps the status label that shows the hotkey's state.
        /// </summary>
        public void SetHotkeyStateControl(ToolStripStatusLabel tsslHotkeyState)
        {
            _tsslHotkeyState = tsslHotkeyState;
        }

        /// <summary>
        /// The hotkey belongs to this form's window, so it is registered once the window exists
        /// (when the form is shown inside the main window), as the saved setting says.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.SetHotkey(chkHotkey.Checked);
        }

        private void SetHotkey(bool bOn)
        {
            try
            {
                if (bOn)
                {
                    // RegisterHotKey fails when the combination is already registered elsewhere;
                    // the throw below turns that into a logged failure and an "off" label.
                    if (!ProcessControl.RegisterHotKey(this.Handle, HOTKEY_ID, MOD_CONTROL | MOD_ALT, (int)Keys.H))
                    {
                        throw new Exception("RegisterHotKey");
                    }
                }
                else
                {
                    // Unregistering when nothing is registered just returns false, which is
                    // ignored, so turning off always ends with an "off" label.
                    ProcessControl.UnregisterHotKey(this.Handle, HOTKEY_ID);
                }
                _frmMain.SetControlState(_tsslHotkeyState, bOn ? "핫키 등록됨" : "핫키 해제됨", bOn);
            }
            catch (Exception ex)
            {
                // Only a failed registration is logged, but the label is always reset to off, so
                // it never shows a hotkey that is not active.
                if (bOn) _frmMain.SetLog("핫키 등록 실패: " + ex.Message + "\r\n");
                _frmMain.SetControlState(_tsslHotkeyState, "핫키 해제됨", false);
            }
        }

        private void chkHotkey_Click(object sender, EventArgs e)
        {
            // The choice is saved before registering, so it is kept even when registration fails,
            // and the next start tries again.
            _frmMain.SaveHotkeyConfig(HOTKEY_CONFIG_KEY, chkHotkey.Checked);
            this.SetHotkey(chkHotkey.Checked);
        }

        protected override void WndProc(ref Message m)
        {
            // WParam carries the id given to RegisterHotKey; other messages and ids pass straight
            // through.
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == HOTKEY_ID)
            {
                try
                {
                    // Errors are caught here so a failed toggle is logged instead of escaping the
                    // message loop.
                    FormControlWindow.ToggleAllWindows(_frmMain);
                }
                catch (Exception ex)
                {
                    _frmMain.SetLog("마비창 숨기기/보이기 실패: " + ex.Message + "\r\n");
                }
            }
            // Always forwarded, the hotkey message too, so default window handling still runs.
            base.WndProc(ref m);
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
            this.txtHotkey = new TextBox();
            this.chkHotkey = new CheckBox();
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
            this.textBox21.Text = "마비창 숨기기/보이기";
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
            this.textBox1.Text = "핫키";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtHotkey
            // 
            this.txtHotkey.Location = new Point(100, 75);
            this.txtHotkey.Name = "txtHotkey";
            this.txtHotkey.ReadOnly = true;
            this.txtHotkey.Size = new Size(151, 27);
            this.txtHotkey.TabStop = false;
            this.txtHotkey.Text = "Ctrl + Alt + H";
            this.txtHotkey.TextAlign = HorizontalAlignment.Center;
            // 
            // chkHotkey
            // 
            this.chkHotkey.AutoSize = true;
            this.chkHotkey.Location = new Point(257, 79);
            this.chkHotkey.Name = "chkHotkey";
            this.chkHotkey.Size = new Size(50, 19);
            this.chkHotkey.TabIndex = 0;
            this.chkHotkey.Text = "사용";
            this.chkHotkey.UseVisualStyleBackColor = true;
            this.chkHotkey.Click += new EventHandler(this.chkHotkey_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = SystemColors.ControlDarkDark;
            this.lblInfo.Location = new Point(12, 115);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(321, 40);
            this.lblInfo.Text = "핫키를 누르면 모든 마비노기 창을 숨기고, 다시 누르면 숨긴 창을 보입니다.";
            // 
            // FormHotkey
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(345, 200);
            this.Controls.Add(this.textBox21);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtHotkey);
            this.Controls.Add(this.chkHotkey);
            this.Controls.Add(this.lblInfo);
            this.Font = new Font("맑은 고딕", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormHotkey";
            this.Text = "FormHotkey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
