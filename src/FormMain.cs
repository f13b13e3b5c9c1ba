/*
 * Runs a launcher window that logs a stored account into the game's web homepage inside a hidden
 * WebBrowser, clicks the game-start link, and then adjusts the game client window once it opens.
 * RunMabi starts a login. Each later page load goes to wbMain_DocumentCompleted, which acts on
 * _LoginState: it fills forms, skips event pages, and shows the CAPTCHA or OTP panels whenever the
 * page asks for user input. After a successful login, a snapshot of the running "Client" processes
 * lets tmrRunMabi_Tick pick out the newly started client, rename its window and resize it.
 * Accounts, the startup password and the hidden-window list live in an ini file next to the
 * executable, and every value passes through AESEncrypt256 and AESDecrypt256. FormMain_Load must
 * run first, because it creates the child forms that are hosted in pnlMain and that most other
 * methods touch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using mshtml;

namespace _solleTiaLauncher
{
    public partial class FormMain : Form, IFormMain
    {
        #region Variables
        #region Child Windows
        /// <summary>
        /// Most of these child forms are built once in FormMain_Load and hosted inside pnlMain,
        /// where the menu handlers switch between them through ShowChildForm.
        /// </summary>
        internal FormAbout _frmAbout = null;
        internal FormAccount _frmAccount = null;
        internal FormBackup _frmBackup = null;
        internal FormChangePw _frmChangePw = null;
        internal FormChangeVer _frmChangeVer = null;
        internal FormControlWindow _frmControlWindow = null;
        internal FormCook _frmCook = null;
        /// <summary>
        /// _frmEventHalloween, _frmEventRoulette and _frmQuizOX are free-standing top-level windows
        /// instead. Their menu handlers create them on first use and create them again if showing
        /// the old instance throws.
        /// </summary>
        internal FormEventHalloSub _frmEventHalloween = null;
        internal FormEventRoulette _frmEventRoulette = null;
        internal FormFishing _frmFishing = null;
        internal FormHotkey _frmHotkey = null;
        internal FormQuizOX _frmQuizOX = null;
        internal FormReport _frmReport = null;
        /// <summary>
        /// RunMabi, BindAccountList and nearly every login failure path read this form's combo box
        /// or re-enable its btnRun, so it must exist before any login begins.
        /// </summary>
        internal FormRunMabi _frmRunMabi = null;
        #endregion

        #region WinAPi
        /// <summary>
        /// InternetSetOption receives this option in RunMabi with a zero handle and no buffer. That
        /// ends the current WinINet browser session, so session cookies from an earlier login are
        /// not carried into the new one.
        /// </summary>
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern int GetPrivateProfileSection(string lpAppName, byte[] lpszReturnBuffer, int nSize, string lpFileName);

        /// <summary>
        /// Used only in RunMabi, with IntPtr.Zero as the handle so the option applies to the whole
        /// process.
        /// </summary>
        [DllImport("wininet.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
		static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr IpBuffer, int IpdwBufferLength);
        #endregion

        /// <summary>
        /// Holds server and local version data and is replaced on each successful SetVerState.
        /// SetLocalVersion reads its MabinogiDir, so that method needs at least one successful
        /// SetVerState first.
        /// </summary>
        MabiEnvironment _MabiConfig = null;
        /// <summary>
        /// A snapshot of the "Client" processes taken right after the game-start click.
        /// tmrRunMabi_Tick compares process Ids against it, and any Id missing from the snapshot
        /// counts as the newly launched client.
        /// </summary>
        List<Process> _arrProcBeforeRun = new List<Process>();

        bool _bAppRun = true;
        /// <summary>
        /// These are the steps of the login state machine in wbMain_DocumentCompleted, which
        /// switches on the current value for every completed page. The usual path runs _2 to _3 to
        /// _4 and back to _1. _3_SelectIdType serves the homepage's own ID tabs, and _3_NaverLogin
        /// serves the NaverID form.
        /// </summary>
        public enum LOGIN_STATE { _1_IDLE, _2_LoginFormWait, _3_SelectIdType, _3_NaverLogin, _4_LoginTry, _5_LogoutTry }
        LOGIN_STATE _LoginState = LOGIN_STATE._1_IDLE;
        int _nTitleAnyState = -1; //-1: idel, 0 + announcement, 1 + indun
        /// <summary>
        /// Starts with only the ID and IdType parsed from the combo box. RunMabi then swaps in the
        /// matching ACCOUNT_LIST entry, so the form-filling and window-renaming steps can read PW
        /// and WindowName.
        /// </summary>
        Config.ST_ACCOUNT _stAccount = new Config.ST_ACCOUNT();
        string _strArgs4Login = string.Empty;
        #endregion

        #region Constructor
        public FormMain(string[] args)
        {
            InitializeComponent();
            //
            for (int i = 0; i < args.Length; i++)
            {
                // Each argument gets a trailing space, so the arguments {"a", "b"} become "a b ".
                _strArgs4Login += args[i] + " ";
            }
        }
        #endregion
        
        #region Methods
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            // A passwdchar of '\0' means the text box shows plain text.
            return InputBox(title, promptText, ref value, '\0');
        }
        /// <summary>
        /// Builds a throwaway modal dialog. value supplies the starting text and also receives the
        /// final text, and it is written back even when the user cancels, so callers must check the
        /// returned DialogResult before trusting it.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value, char passwdchar)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "확인";
            buttonCancel.Text = "취소";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            // PasswordChar is only set for a nonzero character, which keeps the plain-text
            // overload unmasked.
            if (passwdchar != '\0') textBox.PasswordChar = passwdchar;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The label's Right is read after it is added with AutoSize, so the width fits the
            // actual prompt: at least 300 pixels, or the label's right edge plus 10. A short
            // prompt gives 300; a label ending at 420 gives 430.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // With AcceptButton and CancelButton set, Enter closes the dialog with OK and Esc
            // closes it with Cancel, because each button carries a DialogResult.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is copied out before Dispose, since the controls are gone after the form is
            // disposed.
            value = textBox.Text;
            form.Dispose();

            return dialogResult;
        }
        /// <summary>
        /// Reverses AESEncrypt256: it decodes base64, derives the same key and IV from the fixed
        /// passphrase, decrypts with Rijndael and reads the bytes as UTF-16. Input that is not
        /// base64 throws FormatException. Callers such as FormMain_Load and GetHideWindowHendle
        /// catch that to treat the value as missing.
        /// </summary>
        public string AESDecrypt256(string InputText)
        {
            string key = "<ENCRYPTION_KEY>";
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            byte[] EncryptedData = Convert.FromBase64String(InputText);
            // The salt is the ASCII text of the passphrase's character count, so it changes only
            // if the passphrase length changes, and both methods must derive it the same way.
            byte[] Salt = Encoding.ASCII.GetBytes(key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(key, Salt);
            // The 32 key bytes and then the 16 IV bytes come in sequence from one
            // PasswordDeriveBytes stream. Swapping the order or the counts here without doing the
            // same in AESEncrypt256 would make every stored value unreadable.
            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream(EncryptedData);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
            // Padded plaintext is never longer than the ciphertext, so a buffer the size of the
            // ciphertext is large enough. DecryptedCount then limits the string to the bytes
            // actually produced.
            byte[] PlainText = new byte[EncryptedData.Length];
            int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

            memoryStream.Close();
            cryptoStream.Close();
            // Encoding.Unicode (UTF-16LE) matches the encoding used by AESEncrypt256. Each
            // character took two bytes on the way in.
            string DecryptedData = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);

            return DecryptedData;
        }
        /// <summary>
        /// Encryption here is deterministic: the key and IV come from the same passphrase and salt
        /// on every call, so equal inputs always give equal base64 output. The ini lookups and the
        /// developer-command switch depend on this. For example, "0" is 2 bytes of UTF-16, padded
        /// to one 16-byte block, and encodes to 24 base64 characters.
        /// </summary>
        public string AESEncrypt256(string InputText)
        {
            string key = "<ENCRYPTION_KEY>";
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
            byte[] Salt = Encoding.ASCII.GetBytes(key.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(key, Salt);
            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(PlainText, 0, PlainText.Length);
            // FlushFinalBlock writes the last padded block into memoryStream. Without it, ToArray
            // would miss the tail and decryption would fail.
            cryptoStream.FlushFinalBlock();
            byte[] CipherBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            string EncryptedData = Convert.ToBase64String(CipherBytes);

            return EncryptedData;
        }

        /// <summary>
        /// Refills both account combo boxes from Config.ACCOUNT_LIST, sharing the same ComboboxItem
        /// objects. Text is a type tag plus the ID, and Value is the bare ID. RunMabi later reads
        /// the type back from these tag words, so the tags and its IndexOf checks must stay in
        /// step. _frmRunMabi and _frmAccount must already exist.
        /// </summary>
        public void BindAccountList()
        {
            _frmRunMabi.cboSelectId4Run.Items.Clear();
            _frmAccount.cboSelectId.Items.Clear();
            foreach (var account in Config.ACCOUNT_LIST)
            {
                string strIdType = string.Empty;
                switch (account.IdType)
                {
                    case Config.ID_TYPE.EmailID:
                        strIdType = "[넥슨]  ";
                        break;
                    case Config.ID_TYPE.MabiID:
                        strIdType = "[마비]  ";
                        break;
                    case Config.ID_TYPE.NaverID:
                        strIdType = "[네이버]  ";
                        break;
                }
                // A MabiID account "abc" becomes Text "[마비]  abc" with Value "abc". An IdType
                // outside the three cases gets no tag at all.
                ComboboxItem cbi = new ComboboxItem();
                cbi.Text = strIdType + account.ID;
                cbi.Value = account.ID;

                _frmRunMabi.cboSelectId4Run.Items.Add(cbi);
                _frmAccount.cboSelectId.Items.Add(cbi);
            }
            // Clearing the selection makes the user pick again. RunMabi refuses to start while
            // SelectedIndex is -1.
            _frmRunMabi.cboSelectId4Run.SelectedIndex = -1;
            _frmAccount.cboSelectId.SelectedIndex = -1;
        }
        /// <summary>
        /// Reads the H/H ini value and decrypts it. The result is split on '|' into entries, and
        /// the text after each entry's first ':' is parsed as a window handle: "a:123|b:456" gives
        /// [123, 456]. A bad entry, such as one with no colon or a non-number, is skipped alone. If
        /// the whole read or decrypt throws, the list comes back empty.
        /// </summary>
        public List<int> GetHideWindowHendle()
        {
            List<int> arrWindowHendle = new List<int>();

            try
            {
                iniUtil iniFile = new iniUtil(Config.INI_PATH);
                try
                {
                    // This is the same section and key that SaveHideWindowHendle writes, as an
                    // encrypted '|' list or as an empty string after a clear.
                    string strEnc = iniFile.GetIniValue("H", "H").Trim();
                    string[] arrRet = AESDecrypt256(strEnc).Split('|');
                    foreach (var item in arrRet)
                    {
                        try
                        {
                            string[] strWindow = item.Split(':');
                            arrWindowHendle.Add(int.Parse(strWindow[1]));
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
                // The read, decrypt and parse all sit inside the inner try, so only a failure
                // while building iniUtil reaches the outer catch and its log line.
                return arrWindowHendle;
            }
            catch
            {
                SetLog("마비 숨김창 상태 로딩 실패.\r\n");
                return arrWindowHendle;
            }
        }
        /// <summary>
        /// Sets _LoginState to _5_LogoutTry before navigating, so the resulting page loads go to
        /// the logout branch of wbMain_DocumentCompleted. That branch returns to idle once the
        /// homepage index loads. The logout page is chosen by account type.
        /// </summary>
        public void LogoutMabi(Config.ID_TYPE nType)
        {
            try
            {
                _LoginState = LOGIN_STATE._5_LogoutTry;
                if (Config.ID_TYPE.NaverID == nType)
                {
                    wbMain.Navigate("http://mabinogi.nexon.game.naver.com/page/member/logout.asp");
                }
                else
                {
                    wbMain.Navigate("http://mabinogi.nexon.com/page/member/logout.asp");
                }
                SetLog("로그아웃.\r\n");
            }
            catch (Exception ex)
            {
                SetLog("로그아웃 실패.\r\n");
                MessageBox.Show("로그아웃에 실패 했습니다.\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Starts the program through the shell with the "runas" verb, which asks for elevation,
        /// and blocks the calling (UI) thread until it exits. It returns the exit code, or -1 if
        /// starting fails, for example when the elevation prompt is declined and Process.Start
        /// throws.
        /// </summary>
        public int RunAndGetReturnProcess(string strPath, string strArgs)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.UseShellExecute = true;
            psi.FileName = strPath;
            psi.Verb = "runas";
            psi.Arguments = strArgs;
            int nRet = -1;

            SetLog(">");
            try
            {
                Process proc = System.Diagnostics.Process.Start(psi);
                proc.WaitForExit();
                nRet = proc.ExitCode;
            }
            catch
            {
                SetLog(strPath + "실행실패.");
            }
            return nRet;
        }
        /// <summary>
        /// Starts a login. It updates the browser-emulation registry entry, checks that an account
        /// is selected, enters _2_LoginFormWait, disables btnRun, resolves the full account record,
        /// drops old session cookies and navigates to the homepage index. Everything after that
        /// happens in wbMain_DocumentCompleted, and each success, failure or cancel path there
        /// turns btnRun back on.
        /// </summary>
        public void RunMabi()
        {
            try
            {
                string appName = Process.GetCurrentProcess().ProcessName + ".exe";
                // The emulation value is keyed by this executable's file name. It is written
                // before navigation, and a failure only shows a message while the login still goes
                // ahead.
                this.SetIE8KeyforWebBrowserControl(appName);
            }
            catch
            {
                MessageBox.Show("내부 웹브라우저 초기화 실패.");
            }

            if (_frmRunMabi.cboSelectId4Run.SelectedIndex < 0)
            {
                MessageBox.Show("접속할 아이디를 선택해 주십시오.");
                return;
            }

            _LoginState = LOGIN_STATE._2_LoginFormWait;
            _frmRunMabi.btnRun.Enabled = false;
            _stAccount.ClearData();
            _stAccount.ID = ((ComboboxItem)_frmRunMabi.cboSelectId4Run.SelectedItem).Value.ToString();
            // The type is read back from the tag that BindAccountList added. The test is IndexOf >
            // 0 because the tag starts with '[' at index 0, which puts the word at index 1. For
            // "[네이버]  x", IndexOf("네이버") is 1, so the account gets NaverID. The checks run in this
            // order, and the first hit wins.
            if (((ComboboxItem)_frmRunMabi.cboSelectId4Run.SelectedItem).Text.IndexOf("마비") > 0) _stAccount.IdType = Config.ID_TYPE.MabiID;
            else if (((ComboboxItem)_frmRunMabi.cboSelectId4Run.SelectedItem).Text.IndexOf("넥슨") > 0) _stAccount.IdType = Config.ID_TYPE.EmailID;
            else if (((ComboboxItem)_frmRunMabi.cboSelectId4Run.SelectedItem).Text.IndexOf("네이버") > 0) _stAccount.IdType = Config.ID_TYPE.NaverID;
            // Both ID and IdType must match, so the same ID saved under two types stays distinct.
            // If no entry matches, _stAccount keeps only the ID and IdType set above.
            foreach (var item in Config.ACCOUNT_LIST)
            {
                if (item.ID.Equals(_stAccount.ID) && item.IdType == _stAccount.IdType)
                {
                    _stAccount = item;
                    break;
                }
            }
            // The session is cleared before the first navigation, so the homepage sees a fresh
            // visitor instead of a leftover login.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
            if (Config.ID_TYPE.NaverID == _stAccount.IdType)
            {
                SetLog("로그인 시도(네이버)..");
                wbMain.Refresh();
                wbMain.Navigate("http://mabinogi.nexon.game.naver.com/page/main/index.asp");
            }
            else
            {
                SetLog("로그인 시도..");
                wbMain.Refresh();
                wbMain.Navigate("http://mabinogi.nexon.com/page/main/index.asp");
            }
        }
        /// <summary>
        /// Writes the account count to C/T, then writes each account to a section named by its
        /// index, with keys "1" to "5" for ID, PW, window name, IdType as its integer, and
        /// FitWindow as "1" or "0", all encrypted. Two accounts become sections "0" and "1". Only
        /// the first Count sections are rewritten and later read back, so sections left over from a
        /// longer list are ignored rather than removed.
        /// </summary>
        public void SaveAccountData()
        {
            try
            {
                // The path is the executable's folder plus its file name with ".ini", so
                // Launcher.exe writes Launcher.ini beside itself.
                string strLoginFilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";

                if (Config.ACCOUNT_LIST.Count > 0)
                {
                    iniUtil loginFile = new iniUtil(strLoginFilePath);
                    loginFile.SetIniValue("C", "T", AESEncrypt256(Config.ACCOUNT_LIST.Count.ToString()));
                    for (int i = 0; i < Config.ACCOUNT_LIST.Count; i++)
                    {
                        loginFile.SetIniValue(i.ToString(), "1", AESEncrypt256(Config.ACCOUNT_LIST[i].ID));
                        loginFile.SetIniValue(i.ToString(), "2", AESEncrypt256(Config.ACCOUNT_LIST[i].PW));
                        loginFile.SetIniValue(i.ToString(), "3", AESEncrypt256(Config.ACCOUNT_LIST[i].WindowName));
                        loginFile.SetIniValue(i.ToString(), "4", AESEncrypt256(((int)Config.ACCOUNT_LIST[i].IdType).ToString()));
                        loginFile.SetIniValue(i.ToString(), "5", Config.ACCOUNT_LIST[i].FitWindow ? AESEncrypt256("1") : AESEncrypt256("0"));
                    }
                }
                else
                {
                    // An empty list still writes an encrypted "0", so FormMain_Load's loop reads
                    // zero accounts instead of a stale count.
                    new iniUtil(strLoginFilePath).SetIniValue("C", "T", AESEncrypt256("0"));
                }
                SetLog("아이디 정보 저장 완료.\r\n");
            }
            catch
            {
                SetLog("아이디 정보 저장 실패.\r\n");
            }
        }
        /// <summary>
        /// A null list writes an empty unencrypted value. GetHideWindowHendle then fails to decrypt
        /// it and returns an empty list, which is how FormMain_Load clears the list after
        /// restoring. Any other list is joined with '|' and encrypted. Entries are expected in
        /// "name:handle" form so GetHideWindowHendle can parse them.
        /// </summary>
        public void SaveHideWindowHendle(List<string> arrHendle)
        {
            try
            {
                string strFilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
                iniUtil hotkeyFile = new iniUtil(strFilePath);
                if (arrHendle == null)
                {
                    hotkeyFile.SetIniValue("H", "H", string.Empty);
                }
                else
                {
                    string strWriteValue = string.Empty;
                    foreach (var strHendle in arrHendle)
                    {
                        // The separator is added only between items, so ["a:1", "b:2"] becomes
                        // "a:1|b:2", and an empty list encrypts an empty string.
                        if (!string.IsNullOrEmpty(strWriteValue)) strWriteValue += "|";
                        strWriteValue += strHendle;
                    }
                    hotkeyFile.SetIniValue("H", "H", AESEncrypt256(strWriteValue));
                }
            }
            catch
            {
                SetLog("마비 숨김창 상태 저장 실패.\r\n");
                return;
            }
        }
        /// <summary>
        /// Stores a flag as encrypted "1" or "0" in section H under the given key. The same section
        /// holds the hidden-window list under key "H", so a strKey of "H" would overwrite that
        /// list.
        /// </summary>
        public void SaveHotkeyConfig(string strKey, bool bFlag)
        {
            try
            {
                string strFilePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
                iniUtil hotkeyFile = new iniUtil(strFilePath);
                hotkeyFile.SetIniValue("H", strKey, AESEncrypt256(bFlag ? "1" : "0"));
            }
            catch
            {
                SetLog("핫키 설정 저장 실패.\r\n");
                return;
            }
        }
        /// <summary>
        /// Builds and sends a bug report. It renders the current wbMain page to a temporary JPEG,
        /// saves the body HTML to a temporary .htm file, appends the launcher log, and sends
        /// everything asynchronously over SMTP using settings from the application config. Each
        /// attachment step catches its own failure and adds the reason to the body, and only files
        /// that exist are attached.
        /// </summary>
        public void SendReport(string strSenderEmail, string strBody)
        {
            List<string> arrAttachFile = new List<string>();

            #region Make & Attach Image file
            // wbMain is briefly resized to the full document so the whole page renders. Both the
            // success path and the catch restore this saved size.
            System.Drawing.Size oSizeBak = wbMain.Size;
            try
            {
                // size is always null here, so Roi equals bounds and the whole page is captured.
                // Setting it would crop from the top-left corner.
                System.Drawing.Size? size = null;

                HTMLDocument htmlDoc = wbMain.Document.DomDocument as HTMLDocument;
                IHTMLDocument3 docElement = htmlDoc as IHTMLDocument3;
                IHTMLElement2 body = htmlDoc.body as IHTMLElement2, html = docElement.documentElement as IHTMLElement2;
                // Depending on the rendering mode, either the body or the documentElement reports
                // the page's scroll extent, so the larger of the two is used for each axis.
                int docWidth = Math.Max(body.scrollWidth, html.scrollWidth);
                int docHeight = Math.Max(html.scrollHeight, body.scrollHeight);

                Rectangle bounds = new Rectangle(0, 0, docWidth, docHeight); // the real size of page
                wbMain.Width = bounds.Width;
                wbMain.Height = bounds.Height;
                Rectangle Roi = size == null ? bounds : new Rectangle { Location = new Point(0, 0), Size = size.Value };
                Bitmap bmp = new Bitmap(Roi.Width, Roi.Height);
                IViewObject ivo = wbMain.Document.DomDocument as IViewObject;
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    IntPtr hdc = gfx.GetHdc();
                    // The call draws the content aspect (1) of the whole object (lindex -1) into
                    // the bitmap's device context. The HDC must be released before the Graphics is
                    // disposed and the bitmap is saved.
                    ivo.Draw(1, -1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, hdc, ref Roi, ref bounds, IntPtr.Zero, 0);
                    gfx.ReleaseHdc(hdc);
                }

                bmp.Save(Config.GetTempPath("Report.jpg"), ImageFormat.Jpeg);
                bmp.Dispose();

                wbMain.Size = oSizeBak;
                arrAttachFile.Add(Config.GetTempPath("Report.jpg"));
            }
            catch (Exception ex)
            {
                wbMain.Size = oSizeBak;
                strBody += "\r\n\r\n" + "이미지 첨부 실패: " + ex.Message;
            }
            #endregion

            #region Make HTML text file
            try
            {
                // append is false, so a Report.htm left over from an earlier report is
                // overwritten.
                using (StreamWriter sw = new StreamWriter(Config.GetTempPath("Report.htm"), false))
                {
                    sw.Write(wbMain.Document.Body.OuterHtml);
                    arrAttachFile.Add(Config.GetTempPath("Report.htm"));
                }
            }
            catch (Exception ex)
            {
                strBody += "\r\n\r\n" + "소스 첨부 실패: " + ex.Message;
            }
            #endregion

            strBody += "\r\n\r\n" + "- 82노기 로그: " + txtLog.Text;

            // Host, port and SSL flag come from the application config. A missing or non-numeric
            // SmtpPort or SmtpEnableSsl makes Parse throw here, outside any try, so the exception
            // goes to the caller.
            SmtpClient sc = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["SmtpHost"], int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]));
            sc.UseDefaultCredentials = false;
            sc.EnableSsl = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpEnableSsl"]);
            sc.DeliveryMethod = SmtpDeliveryMethod.Network;
            sc.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>");

            #region instantiate a new instance of MailMessage
            MailAddress mFrom = new MailAddress(strSenderEmail, "solletia", System.Text.Encoding.UTF8);
            MailAddress mTo = new MailAddress("report@mail.example");
            MailMessage mm = new MailMessage(mFrom, mTo);
            // Disposing the MailMessage also disposes its attachments and releases their file
            // handles. That has to happen before the callback deletes the temporary folder holding
            // those files.
            sc.SendCompleted += (s, e) => { mm.Dispose(); SendReportCompletedCallback(s, e); };

            //set the content 
            mm.Body = "82노기 버그리포팅:";
            mm.Body += Environment.NewLine + strBody;
            mm.BodyEncoding = Encoding.UTF8;
            mm.Subject = "[82노기 버그리포트] " + DateTime.Now.ToString("yyyyMMdd HH:mm:sss") + strSenderEmail;
            mm.SubjectEncoding = Encoding.UTF8;
            //attach file binary
            foreach (var strFileName in arrAttachFile)
            {
                FileInfo fileInfo = new FileInfo(strFileName);
                if (fileInfo.Exists)
                {
                    mm.Attachments.Add(new Attachment(strFileName));
                }
            }

            //send the message 
            try
            {
                string userState = "버그 리포팅";
                // SendAsync returns at once, and userState comes back as e.UserState for the
                // callback's messages. Only errors raised while starting the send land in this
                // catch; delivery errors arrive in SendReportCompletedCallback.
                sc.SendAsync(mm, userState);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            #endregion
        }
        /// <summary>
        /// Runs when the async send finishes. It shows a message built from the user-state token,
        /// then deletes the temporary folder regardless of the outcome.
        /// </summary>
        public static void SendReportCompletedCallback(Object sender, AsyncCompletedEventArgs e)
        {
            //유저 토큰 메모를 겟팅함
            String token = (String)e.UserState;
            //취소되었을시 메세지
            if (e.Cancelled)
            {
                MessageBox.Show(String.Format("[{0}] 전송을 취소 했습니다.", token));
            }
            //에러 났을시 메세지
            if (e.Error != null)
            {
                MessageBox.Show(String.Format("[{0}] 전송에러: {1}", token, e.Error.ToString()));
            }
            else
            {
                MessageBox.Show(String.Format("{0} 전송을 완료 했습니다.", token));
            }

            Config.DeleteTempPath();
        }
        /// <summary>
        /// Turns a Form into a child control of pnlMain. TopLevel must be false before Parent is
        /// set, because WinForms rejects adding a top-level form to a control. Clearing Text and
        /// ControlBox removes the caption buttons, so the form looks like a panel.
        /// </summary>
        public void SetChildForm(Form frmChild)
        {
            frmChild.TopLevel = false;
            frmChild.Parent = pnlMain;
            frmChild.Text = string.Empty;
            frmChild.ControlBox = false;
            frmChild.AutoScaleMode = AutoScaleMode.None;
            frmChild.Show();
        }
        /// <summary>
        /// ToolStripStatusLabel is not a Control, so it needs its own cast. The type is compared by
        /// exact FullName, so a subclass of ToolStripStatusLabel would fall into the Control
        /// branch. A true state paints the background Lime and false paints it Salmon.
        /// </summary>
        public void SetControlState(object cControl, string strText, bool bStateOK)
        {
            if (cControl.GetType().FullName == "System.Windows.Forms.ToolStripStatusLabel")
            {
                ((ToolStripStatusLabel)cControl).Text = strText;
                ((ToolStripStatusLabel)cControl).BackColor = bStateOK ? Color.Lime : Color.Salmon;
            }
            else
            {
                ((Control)cControl).Text = strText;
                ((Control)cControl).BackColor = bStateOK ? Color.Lime : Color.Salmon;
            }
        }
        public void SetControlState(object cControl, string strText, System.Drawing.Color cBackColor)
        {

        }
        public void SetDebugMode()
        {
            this.개발자명령어실행ToolStripMenuItem.Visible = true;
        }
        /// <summary>
        /// Writes nVer to version.dat in the game folder as a 4-byte little-endian integer,
        /// creating or truncating the file, so 123 becomes 7B 00 00 00. _MabiConfig must be set by
        /// an earlier successful SetVerState. Disposing the BinaryWriter also closes fs.
        /// </summary>
        public void SetLocalVersion(int nVer)
        {
            FileStream fs = File.Open(_MabiConfig.MabinogiDir + "\\version.dat", FileMode.Create);
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                bw.Write(nVer);
            }
        }
        /// <summary>
        /// Safe to call from any thread: off the UI thread it re-enters itself through a blocking
        /// Invoke. The text is appended as given, so callers add their own "\r\n".
        /// </summary>
        public void SetLog(string strLog)
        {
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke((MethodInvoker)(() => SetLog(strLog)));
            }
            else
            {
                txtLog.AppendText(strLog);
            }
        }
        /// <summary>
        /// Rebuilds _MabiConfig from the PatchTextUrl setting and paints the status labels: the
        /// server version is always green, and the local version is green only when it equals the
        /// server version. If the constructor throws, _MabiConfig keeps its previous value. With
        /// bShowLog false, as in tmrRunMabi_Tick, a failure leaves the labels as they were.
        /// </summary>
        public void SetVerState(bool bShowLog)
        {
            if (bShowLog) SetLog("버전 정보 확인..");
            try
            {
                _MabiConfig = new MabiEnvironment(System.Configuration.ConfigurationManager.AppSettings["PatchTextUrl"]);
                if (bShowLog) SetLog("OK");
                SetControlState(tsslServerVer, _MabiConfig.Version.ToString(), true);
                tsslLocalVer.Text = _MabiConfig.LocalVersion.ToString();
                if (_MabiConfig.Version == _MabiConfig.LocalVersion)
                {
                    tsslLocalVer.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    tsslLocalVer.BackColor = System.Drawing.Color.Salmon;
                }
            }
            catch (Exception)
            {
                if(bShowLog)
                {
                    SetLog("NG");
                    SetControlState(tsslServerVer, "확인실패", false);
                    SetControlState(tsslLocalVer, "확인실패", false);
                }
            }
            if (bShowLog) SetLog("\r\n");
        }
        /// <summary>
        /// Hides every hosted form whose direct base type is Form, then shows the requested one, so
        /// only one child is visible in pnlMain at a time. A form that derives from another Form
        /// subclass is not matched by this check and stays as it is.
        /// </summary>
        public void ShowChildForm(Form frmChild)
        {
            foreach (var child in pnlMain.Controls)
            {
                if (child.GetType().BaseType.FullName == "System.Windows.Forms.Form")
                {
                    ((Form)child).Hide();
                }
            }
            frmChild.Show();
        }
        /// <summary>
        /// Encrypts the entered command with AESEncrypt256 and compares the result with stored
        /// ciphertexts. This works because the encryption is deterministic. One match makes the
        /// package-manager menu item visible. Each of the others stores the ciphertext in
        /// Config.DebugString and adds a new mode item to the settings menu, wired to either
        /// CherrybyssMenuItem_Click or KananKoorimioMenuItem_Click. Input matching no case does
        /// nothing.
        /// </summary>
        public void 개발자명령어실행ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strCommand = "";
            if (InputBox("개발자 명령어 실행", "명령어를 입력하세요:", ref strCommand) == DialogResult.OK)
            {
                strCommand = AESEncrypt256(strCommand);
                ToolStripMenuItem menuItem;
                switch (strCommand)
                {
                    case "nZeZFfo33a+k21R3827j9A==":
                        패키지관리자ToolStripMenuItem.Visible = true;
                        break;
                    case "kCxqvdwLESKeAnvJMt9ph+f2AvlOuMHwtAdvrwVuer0=":
                    case "4mTbwOK+lzUpCHfKpS5Yncp+9I4VJI6/T48qJjATTUE=":
                    case "ag75nB7YelM4367yv59R6mqKo3zmQC+7wIoA51Y/MRs=":
                    case "FaE7ojFbje1MJ3NL+caSXIDz9Hi102Xv9ZCqrgSaBQY=":
                    case "rmXU04WCNm+bK/xqwb2IK0Om60TeE0N/PcOsqahhJzA=":
                        Config.DebugString = strCommand;
                        menuItem = new ToolStripMenuItem();
                        menuItem.Name = "CherrybyssMenuItem";
                        menuItem.Size = new Size(218, 22);
                        menuItem.Text = "Kanan 모드";
                        menuItem.Visible = true;
                        menuItem.Click += new EventHandler(CherrybyssMenuItem_Click);
                        // A new menu item is added on every successful command, so entering the
                        // same command twice gives two identical entries.
                        환경설정ToolStripMenuItem.DropDownItems.Add(menuItem);
                        break;
                    case "UhcFAv2bW3/FXANdRfIK3aA0BQzYe5HOiWdibR4lz9g=":
                        Config.DebugString = strCommand;
                        menuItem = new ToolStripMenuItem();
                        menuItem.Name = "CherrybyssMenuItem";
                        menuItem.Size = new Size(218, 22);
                        menuItem.Text = "Kanan 모드";
                        menuItem.Visible = true;
                        menuItem.Click += new EventHandler(KananKoorimioMenuItem_Click);
                        환경설정ToolStripMenuItem.DropDownItems.Add(menuItem);
                        break;
                }
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// This cancel handler, like the other two, only logs, re-enables btnRun and hides its
        /// panel. _LoginState is left as it was, and the next RunMabi resets it to
        /// _2_LoginFormWait.
        /// </summary>
        private void btnCancelNaverCaptcha_Click(object sender, EventArgs e)
        {
            SetLog("네이버 캡챠 입력 취소\r\n");
            _frmRunMabi.btnRun.Enabled = true;
            this.HideNaverCaptchaInput(true);
        }
        private void btnCaptchaCancel_Click(object sender, EventArgs e)
        {
            SetLog("캡챠 입력 취소\r\n");
            _frmRunMabi.btnRun.Enabled = true;
            this.HideCaptchaInput(true);
        }
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtLog.Text = "";
        }
        /// <summary>
        /// The CAPTCHA page's form is filled with ID and password again along with the trimmed,
        /// upper-cased CAPTCHA text, and then its validate button is clicked. _LoginState stays
        /// _4_LoginTry, so the page this produces is checked again for success or another
        /// challenge. There is no try here, so a missing element throws out of the click handler or
        /// the Enter-key handler.
        /// </summary>
        private void btnInputCaptcha_Click(object sender, EventArgs e)
        {
            wbMain.Document.GetElementById("txtNexonID").SetAttribute("value", this._stAccount.ID);
            wbMain.Document.GetElementById("txtPWD").SetAttribute("value", this._stAccount.PW);
            wbMain.Document.GetElementById("tbCaptcha").SetAttribute("value", txtInputCaptcha.Text.Trim().ToUpper());
            wbMain.Document.GetElementById("ValidateCaptchaButton").InvokeMember("click");

            SetLog("캡챠입력>");
            this.HideCaptchaInput(true);
        }
        /// <summary>
        /// _LoginState is set to _4_LoginTry first, so the page produced by the submit is checked
        /// for success. After filling the id, pw and "chptcha" fields, it clicks every INPUT inside
        /// frmNIDLogin whose markup contains class="btn_global. The panel is hidden whether or not
        /// filling succeeded.
        /// </summary>
        private void btnInputNaverCaptcha_Click(object sender, EventArgs e)
        {
            try
            {
                _LoginState = LOGIN_STATE._4_LoginTry;
                wbMain.Document.Body.All["id"].SetAttribute("value", this._stAccount.ID);
                wbMain.Document.Body.All["pw"].SetAttribute("value", this._stAccount.PW);
                wbMain.Document.Body.All["chptcha"].SetAttribute("value", txtInputNaverCaptcha.Text.Trim());
                if (!(wbMain.Document.Body.All["frmNIDLogin"].OuterHtml.IndexOf("frmNIDLogin") < 0))
                {
                    foreach (HtmlElement childElm in (wbMain.Document.Body.All["frmNIDLogin"].All))
                    {
                        if (!(childElm.OuterHtml.IndexOf("class=\"btn_global") < 0))
                        {
                            if (childElm.TagName.Equals("INPUT"))
                            {
                                childElm.InvokeMember("click");
                            }
                        }
                    }
                }
            }
            catch
            {
                SetLog("로그인 정보 입력 실패.\r\n");
                _frmRunMabi.btnRun.Enabled = true;
            }
            SetLog("네이버 캡챠 입력>");
            this.HideNaverCaptchaInput(true);
        }
        /// <summary>
        /// Asks the page to reload its CAPTCHA image, then calls HideNaverCaptchaInput(false) to
        /// show the panel again. That clears the typed text and scrolls the new image into view.
        /// </summary>
        private void btnRefreshNaverCaptcha_Click(object sender, EventArgs e)
        {
            try
            {
                wbMain.Document.Body.All["view_image"].InvokeMember("click");
            }
            catch
            {
                SetLog("네이버 캡챠 새로고침 실패.\r\n");
                _frmRunMabi.btnRun.Enabled = true;
            }
            SetLog("네이버 캡챠 새로고침>");
            this.HideNaverCaptchaInput(false);
        }
        /// <summary>
        /// Puts the code into the page's OTP_PW field and calls the page's checkLoginInfo script.
        /// _LoginState stays _4_LoginTry, so the next page is checked for a completed login.
        /// </summary>
        private void btnInputOtp_Click(object sender, EventArgs e)
        {
            wbMain.Document.GetElementById("OTP_PW").SetAttribute("value", txtInputOtp.Text.Trim());
            wbMain.Document.InvokeScript("checkLoginInfo");
            SetLog("OTP입력>");
            this.HideOtpInput(true);
        }
        private void btnOtpCancel_Click(object sender, EventArgs e)
        {
            SetLog("OTP 입력 취소\r\n");
            _frmRunMabi.btnRun.Enabled = true;
            this.HideOtpInput(true);
        }
        /// <summary>
        /// A hidden debug button moves wbMain out of its panel onto the form and enlarges it, so
        /// the live page can be seen in full.
        /// </summary>
        private void btnWbMax_Click(object sender, EventArgs e)
        {
            wbMain.Parent = this;
            wbMain.Top = 0;
            wbMain.Left = 500;
            wbMain.Size = new Size(1200, this.Height - 100);
            wbMain.BringToFront();
        }
        private void btnWbTest_Click(object sender, EventArgs e)
        {
            wbMain.Refresh();
        }
        /// <summary>
        /// Each click builds a new form and parents it into pnlMain. ShowChildForm hides the
        /// earlier instances, but they stay in pnlMain's controls.
        /// </summary>
        private void CherrybyssMenuItem_Click(object sender, EventArgs e)
        {
            FormCherryByss form = new FormCherryByss(this);
            gbMain.Text = "";
            this.SetChildForm(form);
            this.ShowChildForm(form);
        }
        private void KananKoorimioMenuItem_Click(object sender, EventArgs e)
        {
            FormKananKooromio form = new FormKananKooromio(this);
            gbMain.Text = "";
            this.SetChildForm(form);
            this.ShowChildForm(form);
        }
        /// <summary>
        /// Climbs six parents up from the "mid" input to reach the login box. It then looks for the
        /// element holding the login_type div and clicks the first A tag in that element's first
        /// child whose class starts with "mabi" (when bIsMabiId) or "nexon". Any change in the
        /// page's nesting throws here, and the caller in wbMain_DocumentCompleted catches it and
        /// re-enables btnRun.
        /// </summary>
        private void ClickIdType(bool bIsMabiId)
        {
            foreach (HtmlElement topElm in (wbMain.Document.Body.All["mid"].Parent.Parent.Parent.Parent.Parent.Parent.All))
            {
                if(bIsMabiId)
                {
                    if (!(topElm.OuterHtml.IndexOf("<div class=\"login_type\">") < 0))
                    {
                        foreach (HtmlElement childElm in (topElm.All[0].All))
                        {
                            if (!(childElm.OuterHtml.IndexOf("class=\"mabi") < 0))
                            {
                                if (childElm.TagName.Equals("A"))
                                {
                                    childElm.InvokeMember("click");
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!(topElm.OuterHtml.IndexOf("<div class=\"login_type\">") < 0))
                    {
                        foreach (HtmlElement childElm in (topElm.All[0].All))
                        {
                            if (!(childElm.OuterHtml.IndexOf("class=\"nexon") < 0))
                            {
                                if (childElm.TagName.Equals("A"))
                                {
                                    childElm.InvokeMember("click");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Startup runs in this order. It reads the game install path from the registry and exits
        /// if it is missing, shrinks the window, hides the input panels, and reports admin rights
        /// and versions. It then creates and hosts the child forms, asks for or sets the startup
        /// password, loads the accounts, starts the ad-window timer, and restores any game windows
        /// left hidden.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The install path is the default value of the game's key under the current user.
                // If the key is missing, OpenSubKey returns null and GetValue throws, which leads
                // to the message and the exit.
                RegistryKey MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Nexon\Mabinogi");
                Object obj = MyReg.GetValue("");
                Config.MABI_PATH = obj.ToString();
                MyReg.Close();
            }
            catch
            {
                MessageBox.Show("마비노기 설치 경로를 확인하지 못했습니다.\r\n설치되지 않았다면 설치후 다시 실행해 주시기 바랍니다.\r\n프로그램을 종료 합니다.");
                System.Environment.Exit(-1);
            }

            // The designer canvas is 1145 wide so the CAPTCHA, OTP and portal-CAPTCHA panels can
            // be laid out at x of 441 or more. At 435 wide those panels sit outside the visible
            // area until a Hide*Input(false) call moves them over pnlMain.
            this.Width = 435;
            this.Height = 385;
            wbMain.Width = 438;
            wbMain.Height = 85;
            // pnlNaverCaptcha is not hidden here. It stays out of view only because its designer
            // position of x=749 is beyond the new 435-pixel width.
            this.HideCaptchaInput(true);
            this.HideOtpInput(true);

            this.SetLog(string.Format("프로그램 시작: ver.{0}\r\n",  Assembly.GetExecutingAssembly().GetName().Version.ToString()));

            #region Check admin
            if (Program.IsAdministrator())
            {
                this.tsslAdmin.Text = "관리자권한";
                this.tsslAdmin.BackColor = System.Drawing.Color.Lime;
                this.SetLog("실행권한 확인: 관리자\r\n");
            }
            else
            {
                this.tsslAdmin.Text = "관리자권한없음";
                this.tsslAdmin.BackColor = System.Drawing.Color.Salmon;
                this.SetLog("실행권한 확인: 비관리자\r\n");
            }
            #endregion

            #region Version
            SetVerState(true);
            #endregion

            #region Create Child Form
            // Every form must be built before any SetChildForm. If one constructor throws, the
            // empty catch leaves that field and every later one null, and BindAccountList then
            // throws inside the account-loading try, which logs "NG".
            try
            {
                _frmHotkey = new FormHotkey(this);
                _frmAbout = new FormAbout(this);
                _frmChangeVer = new FormChangeVer(this);
                _frmChangePw = new FormChangePw(this);
                _frmRunMabi = new FormRunMabi(this);
                _frmAccount = new FormAccount(this);
                _frmBackup = new FormBackup(this);
                _frmFishing = new FormFishing(this);
                _frmControlWindow = new FormControlWindow(this);
                _frmCook = new FormCook(this);
                _frmReport = new FormReport(this);
                //
                _frmHotkey.SetHotkeyStateControl(tsslHotkey);
                this.SetChildForm(_frmHotkey);
                this.SetChildForm(_frmAbout);
                this.SetChildForm(_frmChangeVer);
                this.SetChildForm(_frmChangePw);
                this.SetChildForm(_frmRunMabi);
                this.SetChildForm(_frmAccount);
                this.SetChildForm(_frmBackup);
                this.SetChildForm(_frmFishing);
                this.SetChildForm(_frmControlWindow);
                this.SetChildForm(_frmCook);
                this.SetChildForm(_frmReport);
                this.ShowChildForm(_frmRunMabi);
            }
            catch
            {

            }
            #endregion

            #region Load Account List
            SetLog("아이디 정보 확인..");
            try
            {
                iniUtil iniFile = new iniUtil(Config.INI_PATH);
                #region Cteate new accout ini file
                // A missing ini file or an empty C/U value counts as a first run. The user enters
                // a password twice, the trimmed entries must match, and the untrimmed first entry
                // is stored encrypted. A mismatch exits at once, and cancelling either dialog
                // leaves bInputPass false, which exits below. No accounts are loaded on this path.
                if (!System.IO.File.Exists(Config.INI_PATH) || iniFile.GetIniValue("C", "U").Length == 0)
                {
                    bool bInputPass = false;
                    string strInput1 = "";
                    string strInput2 = "";
                    if (InputBox("비밀번호 설정", "프로그램 최초 실행! 앞으로 프로그램 실행시 사용할 패스워드를 입력하세요:", ref strInput1, '*') == DialogResult.OK)
                    {
                        if (InputBox("비밀번호 확인", "프로그램 실행시 사용할 패스워드를 다시 한 번 입력해 주십시오:", ref strInput2, '*') == DialogResult.OK)
                        {
                            if (strInput1.Trim().Equals(strInput2.Trim()))
                            {
                                bInputPass = true;
                                iniFile.SetIniValue("C", "U", AESEncrypt256(strInput1));
                            }
                            else
                            {
                                MessageBox.Show("입력하신 비밀번호가 일치하지 않습니다.\r\n처음부터 다시 시도해 주십시오.");
                                System.Environment.Exit(-1);
                            }
                        }
                    }
                    if (!bInputPass)
                    {
                        MessageBox.Show("비밀번호 설정이 실패 했습니다. 프로그램을 종료 합니다.");
                        System.Environment.Exit(-1);
                    }
                }
                else
                {
                    // Later runs decrypt the stored password. If it decrypts to an empty string,
                    // the password prompt is skipped entirely.
                    string strEncPwSaved = AESDecrypt256(iniFile.GetIniValue("C", "U").Trim());
                    if (strEncPwSaved.Length > 0)
                    {
                        string strEncPwInput = "";
                        if (InputBox("사용자 확인", "패스워드를 입력하세요:", ref strEncPwInput, '*') == DialogResult.OK)
                        {
                            // The comparison is exact and case-sensitive with no trimming, and
                            // cancelling the prompt also exits.
                            if (!strEncPwSaved.Equals(strEncPwInput))
                            {
                                MessageBox.Show("사용자 확인에 실패 했습니다.");
                                System.Environment.Exit(-1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("사용자 확인에 실패 했습니다.");
                            System.Environment.Exit(-1);
                        }
                    }
                    string strEncCnt = "";
                    // A missing or unreadable count is treated as "0", which loads no accounts and
                    // only logs the absence.
                    try
                    {
                        strEncCnt = AESDecrypt256(iniFile.GetIniValue("C", "T").Trim());
                    }
                    catch
                    {
                        strEncCnt = "0";
                        SetLog("(아이디정보 없음)..");
                    }
                    int nLoginCnt;
                    // TryParse leaves nLoginCnt at 0 on bad text, so the loop is skipped instead
                    // of throwing.
                    int.TryParse(strEncCnt, out nLoginCnt);
                    for (int i = 0; i < nLoginCnt; i++)
                    {
                        Config.ST_ACCOUNT stAccount = new Config.ST_ACCOUNT();
                        stAccount.ID = AESDecrypt256(iniFile.GetIniValue(i.ToString(), "1").Trim());
                        stAccount.PW = AESDecrypt256(iniFile.GetIniValue(i.ToString(), "2").Trim());
                        stAccount.WindowName = AESDecrypt256(iniFile.GetIniValue(i.ToString(), "3").Trim());
                        // SaveAccountData stores IdType as its integer. This switch maps "1", "2"
                        // and "3" back, so a round trip requires MabiID, EmailID and NaverID to
                        // keep those integer values. Any other text leaves the default IdType of a
                        // new ST_ACCOUNT.
                        switch (AESDecrypt256(iniFile.GetIniValue(i.ToString(), "4").Trim()))
                        {
                            case "1":
                                stAccount.IdType = Config.ID_TYPE.MabiID;
                                break;
                            case "2":
                                stAccount.IdType = Config.ID_TYPE.EmailID;
                                break;
                            case "3":
                                stAccount.IdType = Config.ID_TYPE.NaverID;
                                break;
                        }
                        string strFitWindow = AESDecrypt256(iniFile.GetIniValue(i.ToString(), "5").Trim());
                        stAccount.FitWindow = strFitWindow.Equals("1");
                        // Entries are appended without clearing ACCOUNT_LIST first, which is
                        // correct only because this load runs once per start.
                        Config.ACCOUNT_LIST.Add(stAccount);
                    }
                }
                #endregion
                // Runs on both the first-run and the normal path, so both combo boxes end up
                // synchronised with ACCOUNT_LIST, even when it is empty.
                BindAccountList();
                this.SetLog("OK => " + Config.ACCOUNT_LIST.Count.ToString() + "개의 아이디 정보 로딩됨.");
                this.SetLog("\r\n");
            }
            catch
            {
                this.SetLog("NG");
                this.SetLog("\r\n");
            }
            #endregion

            // From here on, tmrMain scans every 600 ms for the browser pop-up windows handled in
            // tmrMain_Tick.
            tmrMain.Start();

            this.ShowChildForm(_frmRunMabi);

            //마지막으로 숨김처리된 마비창이 있다면 복구함
            try
            {
                // Windows listed as hidden in the ini file are shown again with command 1
                // (SW_SHOWNORMAL). The list is then cleared, so the next start does not restore
                // them a second time.
                var bakHendle = GetHideWindowHendle();
                foreach (var bak in bakHendle)
                {
                    ProcessControl.ShowWindow(bak, 1);
                    SetLog("마비창 복구: (" + bak.ToString() + ")\r\n");
                }
                this.SaveHideWindowHendle(null);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Searches the elements under the parent of "gnb" for the login_box div, inside it for the
        /// login_ne div, and there for an A tag whose markup calls MabinogiGameStart(). It clicks
        /// the first match and returns. If nothing matches, nothing is clicked or logged, and
        /// tmrRunMabi still starts and waits.
        /// </summary>
        void GameStart()
        {
            foreach (HtmlElement topElm in (wbMain.Document.Body.All["gnb"].Parent.All))
            {
                if (!(topElm.OuterHtml.IndexOf("<div class=\"login_box\">") < 0))
                {
                    foreach (HtmlElement childElm in (topElm.All))
                    {
                        if (!(childElm.OuterHtml.IndexOf("<div class=\"login_ne\">") < 0))
                        {
                            foreach (HtmlElement childElm2 in (childElm.All))
                            {
                                if ((childElm2.TagName.ToUpper().Equals("A")) && (!(childElm2.OuterHtml.IndexOf("javascript:MabinogiGameStart();") < 0)))
                                {
                                    childElm2.InvokeMember("click");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Showing clears the text box and moves the panel to 50,40 past pnlMain's origin, over the
        /// child-form area. wbMain is a child of pnlCaptcha, so the page, which the caller has
        /// scrolled to its CAPTCHA image, shows inside the panel. Hiding moves the panel back
        /// beyond the visible width.
        /// </summary>
        void HideCaptchaInput(bool bHide)
        {
            if (bHide)
            {
                pnlCaptcha.Visible = false;
                pnlCaptcha.Location = new Point(504, 52);
            }
            else
            {
                txtInputCaptcha.Text = string.Empty;
                int nLeft = pnlMain.Location.X + 50;
                int nTop = pnlMain.Location.Y + 40;
                pnlCaptcha.Location = new Point(nLeft, nTop);
                pnlCaptcha.Visible = true;
                txtInputCaptcha.Focus();
            }
        }
        /// <summary>
        /// Like HideCaptchaInput, but showing also moves wbMain into pnlNaverCaptchaImg at its
        /// origin and scrolls the image_captcha element into view. If that element is missing, the
        /// error is ignored, so the panel still appears. Hiding does not return wbMain to its
        /// earlier parent.
        /// </summary>
        void HideNaverCaptchaInput(bool bHide)
        {
            if (bHide)
            {
                pnlNaverCaptcha.Visible = false;
                pnlNaverCaptcha.Location = new Point(749, 237);
            }
            else
            {
                txtInputNaverCaptcha.Text = string.Empty;
                int nLeft = pnlMain.Location.X + 50;
                int nTop = pnlMain.Location.Y + 40;
                pnlNaverCaptcha.Location = new Point(nLeft, nTop);
                pnlNaverCaptcha.Visible = true;
                txtInputNaverCaptcha.Focus();

                //웹브라우저 캡챠 이미지 보이기
                try
                {
                    wbMain.Parent = pnlNaverCaptchaImg;
                    wbMain.Location = new System.Drawing.Point(0, 0);
                    wbMain.Document.Body.All["image_captcha"].ScrollIntoView(true);
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// This follows the same show and hide pattern as the CAPTCHA panel. On hide, the panel
        /// goes back to its designer position of 441,237, outside the 435-pixel width.
        /// </summary>
        void HideOtpInput(bool bHide)
        {
            if (bHide)
            {
                pnlOtp.Visible = false;
                pnlOtp.Location = new Point(441, 237);
            }
            else
            {
                txtInputOtp.Text = string.Empty;
                int nLeft = pnlMain.Location.X + 50;
                int nTop = pnlMain.Location.Y + 40;
                pnlOtp.Location = new Point(nLeft, nTop);
                pnlOtp.Visible = true;
                txtInputOtp.Focus();
            }
        }
        /// <summary>
        /// For MabiID it fills mid and mpw and calls the page's MabinogiLogin script. For EmailID
        /// it clicks, focuses and fills nid and npw, then calls NexonLogin. NaverID accounts do
        /// nothing here, because they are handled in the _3_NaverLogin state. On an exception,
        /// btnRun is re-enabled while _LoginState stays as the caller set it.
        /// </summary>
        void HomepageLogin()
        {
            try
            {
                if (Config.ID_TYPE.MabiID == _stAccount.IdType)
                {
                    wbMain.Document.Body.All["mid"].InvokeMember("click");
                    wbMain.Document.Body.All["mid"].SetAttribute("value", _stAccount.ID);
                    wbMain.Document.Body.All["mpw"].InvokeMember("click");
                    wbMain.Document.Body.All["mpw"].SetAttribute("value", _stAccount.PW);
                    wbMain.Document.InvokeScript("MabinogiLogin");
                }
                else if (Config.ID_TYPE.EmailID == _stAccount.IdType)
                {
                    wbMain.Document.Body.All["nid"].InvokeMember("click");
                    wbMain.Document.Body.All["nid"].Focus();
                    wbMain.Document.Body.All["nid"].SetAttribute("value", _stAccount.ID);
                    wbMain.Document.Body.All["npw"].InvokeMember("click");
                    wbMain.Document.Body.All["npw"].Focus();
                    wbMain.Document.Body.All["npw"].SetAttribute("value", _stAccount.PW);
                    wbMain.Document.InvokeScript("NexonLogin");
                }
            }
            catch
            {
                SetLog("로그인 정보 입력 실패.\r\n");
                _frmRunMabi.btnRun.Enabled = true;
            }
        }
        /// <summary>
        /// Follows the same search as GameStart, but looks only under the first child of login_box
        /// for the info_box div and clicks the first A tag whose markup contains btn_logout.
        /// </summary>
        void HomepageLogout()
        {
            foreach (HtmlElement topElm in (wbMain.Document.Body.All["gnb"].Parent.All))
            {
                if (!(topElm.OuterHtml.IndexOf("<div class=\"login_box\">") < 0))
                {
                    foreach (HtmlElement childElm in (topElm.All[0].All))
                    {
                        if (!(childElm.OuterHtml.IndexOf("<div class=\"info_box\">") < 0))
                        {
                            foreach (HtmlElement childElm2 in (childElm.All))
                            {
                                if ((childElm2.TagName.ToUpper().Equals("A")) && (!(childElm2.OuterHtml.IndexOf("btn_logout") < 0)))
                                {
                                    childElm2.InvokeMember("click");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decides from marker strings in the body HTML whether the page shows a logged-in session.
        /// For a clear result it returns true or false without side effects. In the NaverID
        /// ambiguous case, it also handles the intermediate pages it recognises: it may change
        /// _LoginState, open the CAPTCHA panel, show dialogs or click links. Any state that calls
        /// it can therefore trigger those actions.
        /// </summary>
        private bool IsHomepageLogin(Config.ID_TYPE nType)
        {
            if (Config.ID_TYPE.NaverID == nType)
            {
                // NaverID counts as logged in when the logout link is present and the doLogin link
                // is absent, and as logged out in the reverse case. Both or neither falls to the
                // intermediate-page checks below.
                int nCheckLogin = wbMain.Document.Body.InnerHtml.IndexOf("href=\"/page/member/logout.asp\"");
                int nCheckLogout = wbMain.Document.Body.InnerHtml.IndexOf("href=\"javascript:doLogin();");
                if ((nCheckLogin >= 0) && (nCheckLogout < 0))
                {
                    return true;
                }
                else if ((nCheckLogin < 0) && (nCheckLogout >= 0))
                {
                    return false;
                }
                else
                {   
                    int xPos = wbMain.Document.Body.InnerHtml.IndexOf("https://nid.naver.com/user2/help/contactInfo.nhn?m=actionSave");
                    if (xPos > 0)
                    {
                        this._LoginState = LOGIN_STATE._1_IDLE;
                        SetLog("로그인 실패(네이버 연락처 확인 절차 요구됨-2단계)\r\n");
                        MessageBox.Show("네이버 로그인 과정에서 연락처 확인을 요구합니다.\r\n웹브라우저로 네이버 홈페이지에서 로그인을 시도하여 연락처 확인 과정을 마친 후 다시 시도해 주십시오.");
                        _frmRunMabi.btnRun.Enabled = true;
                        return false;
                    }

                    // A CAPTCHA page sets _3_NaverLogin and opens the panel. Submitting through
                    // btnInputNaverCaptcha_Click then moves the state on to _4_LoginTry.
                    xPos = wbMain.Document.Body.InnerHtml.IndexOf("captchaimg");
                    if (xPos > 0)
                    {
                        this._LoginState = LOGIN_STATE._3_NaverLogin;
                        SetLog("네이버 캡챠입력 요구됨(2단계)>");
                        this.HideNaverCaptchaInput(false);
                        return false;
                    }
                    xPos = wbMain.Document.Body.InnerHtml.IndexOf("loginAndDeviceAdd");
                    if (xPos > 0)
                    {
                        this._LoginState = LOGIN_STATE._3_NaverLogin;
                        SetLog("네이버 디바이스등록 확인 요구됨(2단계)>");
                        foreach (HtmlElement childElm in (wbMain.Document.Body.All["container"].All))
                        {
                            if (!(childElm.OuterHtml.IndexOf("loginAndDeviceAdd('Y',0)") < 0))
                            {
                                if (childElm.TagName.Equals("A"))
                                {
                                    // Yes clicks the register link, then clicks the first "don't
                                    // keep me logged in" link and returns true. No clicks nothing,
                                    // and the method returns false.
                                    if (DialogResult.Yes == MessageBox.Show("네이버에서 새로운 기기(브라우저) 등록 여부를 확인 합니다.\r\n새로운 기기로 등록하면 다음 로그인부터 이 화면이 표시되지 않으며,\r\n네이버로 알림이 발송되지 않습니다.\r\n집에서 혼자 사용하시는 컴퓨터라면 등록 하시고, 피시방 등 공용으로 사용하는 피시라면 등록하지 않는것을 권해 드립니다.\r\n등록 하시겠습니까?", "네이버 기기등록 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        SetLog("네이버 디바이스등록(2단계)>");
                                        childElm.InvokeMember("click");
                                        foreach (HtmlElement childElm2 in (wbMain.Document.Body.All["container"].All))
                                        {
                                            if (!(childElm2.OuterHtml.IndexOf("login_persist('')") < 0))
                                            {
                                                if (childElm2.TagName.Equals("A"))
                                                {
                                                    SetLog("로그인 유지 안함클릭(3단계)>");
                                                    childElm2.InvokeMember("click");
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return false;
                    }
                    // After device registration, every A tag calling login_persist('on') is
                    // clicked, choosing "stay logged in", and the method still returns false until
                    // a later page shows the logged-in markers.
                    xPos = wbMain.Document.Body.InnerHtml.IndexOf("login_persist('on')");
                    if (xPos > 0)
                    {
                        this._LoginState = LOGIN_STATE._3_NaverLogin;
                        SetLog("네이버 디바이스등록후(2단계)>");
                        foreach (HtmlElement childElm in (wbMain.Document.Body.All["container"].All))
                        {
                            if (!(childElm.OuterHtml.IndexOf("login_persist('on')") < 0))
                            {
                                if (childElm.TagName.Equals("A"))
                                {
                                    SetLog("로그인 유지클릭(2단계)>");
                                    childElm.InvokeMember("click");
                                }
                            }
                        }
                        return false;
                    }
                    SetLog("로그인 체크 실패\r\n");
                    return false;
                }
            }
            else
            {
                // For the homepage's own accounts, the login_ne block (where GameStart finds its
                // link) means logged in, and login_pr means not logged in. Finding both or neither
                // is logged as a failed check and returns false.
                int nCheckLogin = wbMain.Document.Body.InnerHtml.IndexOf("<div class=\"login_ne\">");
                int nCheckLogout = wbMain.Document.Body.InnerHtml.IndexOf("<div class=\"login_pr\">");
                if ((nCheckLogin >= 0) && (nCheckLogout < 0))
                {
                    return true;
                }
                else if ((nCheckLogin < 0) && (nCheckLogout >= 0))
                {
                    return false;
                }
                else
                {
                    SetLog("로그인 체크 실패\r\n");
                    return false;
                }
            }
        }
        private void nogi정보ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty title is set for the about page. The other menu handlers below set their
            // own title before switching forms.
            gbMain.Text = "";
            this.ShowChildForm(_frmAbout);
        }
        /// <summary>
        /// Closing a modeless form disposes it, so a later Show on the old instance throws. The
        /// catch then builds a fresh form. A form that is only hidden is reused and restored to
        /// Normal.
        /// </summary>
        private void oX퀴즈족보ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmQuizOX == null)
                {
                    _frmQuizOX = new FormQuizOX();
                }
                _frmQuizOX.Show();
                _frmQuizOX.WindowState = FormWindowState.Normal;
            }
            catch
            {
                _frmQuizOX = new FormQuizOX();
                _frmQuizOX.Show();
            }
        }
        /// <summary>
        /// Every 600 ms it kills browser processes whose main window title is exactly "Survey
        /// Window" or contains the vendor's ad host name. The first Contains test includes the
        /// scheme, which makes it a narrower form of the second, so both branches kill and differ
        /// only in the log line.
        /// </summary>
        private void tmrMain_Tick(object sender, EventArgs e)
        {
            //엑스플로러창 처리
            Process[] pList = Process.GetProcessesByName("iexplore");
            foreach (Process proc in pList)
            {
                if(proc.MainWindowTitle.Equals("Survey Window"))
                {
                    proc.Kill();
                    this.SetLog("설문조사창 닫음.\r\n");
                }
                else if (proc.MainWindowTitle.Contains("http://nps.nexon.com"))
                {
                    proc.Kill();
                    this.SetLog("추천창 닫음.\r\n");
                }
                else if (proc.MainWindowTitle.Contains("nps.nexon.com"))
                {
                    proc.Kill();
                    this.SetLog("광고창 닫음.\r\n");
                }
            }
        }
        /// <summary>
        /// Every second it looks for the client process started after the game-start click. A
        /// warning dialog gets its "Yes" button pressed. Once the main game window is found, it
        /// renames the window, optionally makes it fill the screen, refreshes versions quietly and
        /// stops the timer. Any exception is swallowed, so the timer keeps polling until the main
        /// window appears.
        /// </summary>
        private void tmrRunMabi_Tick(object sender, EventArgs e)
        {
            //마비가 실행 되었는지 확인하여 마지막으로 시작된 프로세스의 창을 처리함.
            List<Process> procAfterRun = Process.GetProcessesByName("Client").OrderBy(x => x.StartTime).ToList();
            System.Diagnostics.Process procNewRun = null;
            foreach (var x in procAfterRun)
            {
                bool bFound = false;
                foreach (var y in _arrProcBeforeRun)
                {
                    if (x.Id == y.Id)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    procNewRun = x;
                }
            }
            if (procNewRun != null)
            {
                try
                {
                    if (Process.GetProcessById(procNewRun.Id).MainWindowTitle.Equals("주의해주세요!"))
                    {
                        uint childhWnd = ProcessControl.FindWindowEx((uint)(int)Process.GetProcessById(procNewRun.Id).MainWindowHandle, 0, null, "예(&Y)");
                        // 0xF5 is BM_CLICK, posted to the dialog's "Yes" child button. PostMessage
                        // only queues the click, so the title is checked again on the next tick.
                        ProcessControl.PostMessage(childhWnd, 0xf5, 0, 1);
                        SetLog("그래픽카드 알림창 닫음\r\n");
                    }
                    else if (Process.GetProcessById(procNewRun.Id).MainWindowTitle.Equals("마비노기"))
                    {
                        SetLog("실행완료 확인\r\n");
                        // The new title comes from the resolved account record. Accounts without a
                        // WindowName keep the client's own title.
                        if (!string.IsNullOrEmpty(_stAccount.WindowName))
                        {
                            SetLog("창이름 변경 > " + _stAccount.WindowName + "\r\n");
                            ProcessControl.SetWindowText(Process.GetProcessById(procNewRun.Id).MainWindowHandle, _stAccount.WindowName);
                        }
                        // This reads the checkbox on the run form, not the account's stored
                        // FitWindow flag.
                        if (_frmRunMabi.chkRunFitWin.Checked)
                        {
                            SetLog("테두리 없는 창모드로 변경\r\n");
                            try
                            {
                                Size size = Screen.PrimaryScreen.WorkingArea.Size;
                                if (Program.IsWindows10())
                                {
                                    // On Windows 10 the window is pushed 8 pixels left and 31 up
                                    // and enlarged to cover the invisible frame and the title bar.
                                    // A 1920x1040 working area gives the position -8,-31 and a
                                    // size of 1936x1079.
                                    ProcessControl.SetWindowPos(procNewRun.MainWindowHandle.ToInt32(), 0, -8, -31, size.Width + 16, size.Height + 7 + 32, 0);
                                }
                                else
                                {
                                    // Other Windows versions get exactly the working area at 0,0.
                                    ProcessControl.SetWindowPos(procNewRun.MainWindowHandle.ToInt32(), 0, 0, 0, size.Width, size.Height, 0);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        // The version labels are refreshed without logging and without changing
                        // labels on failure. The timer then stops, so this runs once per launch.
                        SetVerState(false);
                        tmrRunMabi.Stop();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Lets through digits, backspace (8), '-' (0x2D) and '.'; any other character is marked
        /// handled and never reaches the text box, so typing "1a" leaves "1".
        /// </summary>
        private void txt_KeyPressOnlyNumber(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != 0x2D) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter in the text box runs the same code as the Input button next to it. The other two
        /// KeyDown handlers below do the same for their panels.
        /// </summary>
        private void txtInputCaptcha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnInputCaptcha_Click(sender, e);
            }
        }
        private void txtInputNaverCaptcha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnInputNaverCaptcha_Click(sender, e);
            }
        }
        private void txtInputOtp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnInputOtp_Click(sender, e);
            }
        }
        /// <summary>
        /// DocumentCompleted also fires for each frame, so only the top-level document is handled,
        /// and only once it is fully loaded with a body. Each login step then runs from the current
        /// _LoginState, which lets every page load move the login one step forward.
        /// </summary>
        private void wbMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.AbsoluteUri == wbMain.Url.AbsoluteUri)
            {
                if (wbMain.ReadyState == WebBrowserReadyState.Complete)
                {
                    if (wbMain.Document.Body != null)
                    {
                        Uri uriMabiIndex = new Uri("http://mabinogi.nexon.com/page/main/index.asp");
                        Uri uriMabiIndex2 = new Uri("http://mabinogi.nexon.com/page/main/index.asp#");
                        Uri uriNaverIndex = new Uri("http://mabinogi.nexon.game.naver.com/page/main/index.asp");
                        switch (this._LoginState)
                        {
                            // In idle, btnRun is re-enabled. If the page still shows a login, it
                            // is logged out through the page's own link, judged with the type of
                            // the last account used.
                            case LOGIN_STATE._1_IDLE:
                                _frmRunMabi.btnRun.Enabled = true;
                                SetLog("로그인 준비 완료\r\n");
                                if (this.IsHomepageLogin(this._stAccount.IdType))
                                {
                                    SetLog("기존 로그인 로그아웃 처리\r\n");
                                    this.HomepageLogout();
                                }
                                break;
                            // Waiting for the login form: dismiss a movie pop-up, then skip event
                            // pages by calling their scripts and waiting for the next load. If the
                            // page is not logged in, it starts either the NaverID flow or the
                            // homepage flow. A page that already shows a login gets no further
                            // action in this state.
                            case LOGIN_STATE._2_LoginFormWait:
                                int xPos = wbMain.Document.Body.InnerHtml.IndexOf("<div class=\"pop_mov\">");
                                if (xPos > 0)
                                {
                                    SetLog("이벤트 블라인드 ");
                                    try
                                    {
                                        foreach (HtmlElement childElm in (wbMain.Document.Body.All["popMovie"].Parent.All))
                                        {
                                            if (!(childElm.OuterHtml.IndexOf("class=\"pop_close") < 0))
                                            {
                                                if (childElm.TagName.Equals("DIV"))
                                                {
                                                    SetLog("스킵>");
                                                    childElm.InvokeMember("click");
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        SetLog(":부분 블라인드>");
                                    }
                                }
                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("go_home_today();");
                                if(xPos > 0)
                                {
                                    SetLog("이벤트 페이지 스킵>");
                                    wbMain.Document.InvokeScript("go_home_today");
                                    // The page's script navigates away, so the handler stops here
                                    // and resumes in the same state on the next completed
                                    // document.
                                    break;
                                }
                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("go_home();");
                                if (xPos > 0)
                                {
                                    SetLog("이벤트 페이지2 스킵>");
                                    wbMain.Document.InvokeScript("go_home");
                                    break;
                                }
                                // For NaverID accounts, IsHomepageLogin may already have acted on
                                // a contact-check, CAPTCHA or device page before the checks below
                                // run on the same HTML.
                                if (!IsHomepageLogin( _stAccount.IdType))
                                {
                                    if (Config.ID_TYPE.NaverID == this._stAccount.IdType)
                                    {
                                        xPos = wbMain.Document.Body.InnerHtml.IndexOf("https://nid.naver.com/user2/help/contactInfo.nhn?m=actionSave");
                                        if (xPos > 0)
                                        {
                                            this._LoginState = LOGIN_STATE._1_IDLE;
                                            SetLog("로그인 실패(네이버 연락처 확인 절차 요구됨)\r\n");
                                            MessageBox.Show("네이버 로그인 과정에서 연락처 확인을 요구합니다.\r\n웹브라우저로 네이버 홈페이지에서 로그인을 시도하여 연락처 확인 과정을 마친 후 다시 시도해 주십시오.");
                                            _frmRunMabi.btnRun.Enabled = true;
                                            break;
                                        }

                                        // A CAPTCHA found here leaves the state at
                                        // _2_LoginFormWait. btnInputNaverCaptcha_Click sets
                                        // _4_LoginTry when the user submits.
                                        xPos = wbMain.Document.Body.InnerHtml.IndexOf("captchaimg");
                                        if (xPos > 0)
                                        {
                                            SetLog("네이버 캡챠입력 요구됨>");
                                            this.HideNaverCaptchaInput(false);
                                            break;
                                        }
                                        xPos = wbMain.Document.Body.InnerHtml.IndexOf("loginAndDeviceAdd");
                                        if (xPos > 0)
                                        {
                                            this._LoginState = LOGIN_STATE._3_NaverLogin;
                                            SetLog("네이버 디바이스등록 확인 요구됨>");
                                            foreach (HtmlElement childElm in (wbMain.Document.Body.All["container"].All))
                                            {
                                                if (!(childElm.OuterHtml.IndexOf("loginAndDeviceAdd('Y',0)") < 0))
                                                {
                                                    if (childElm.TagName.Equals("A"))
                                                    {
                                                        // Declining leaves the page untouched while the
                                                        // state is already _3_NaverLogin, so the next page
                                                        // load goes to the NaverID form-filling step.
                                                        if (DialogResult.Yes == MessageBox.Show("네이버에서 새로운 기기(브라우저) 등록 여부를 확인 합니다.\r\n새로운 기기로 등록하면 다음 로그인부터 이 화면이 표시되지 않으며,\r\n네이버로 알림이 발송되지 않습니다.\r\n집에서 혼자 사용하시는 컴퓨터라면 등록 하시고, 피시방 등 공용으로 사용하는 피시라면 등록하지 않는것을 권해 드립니다.\r\n등록 하시겠습니까?", "네이버 기기등록 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                                        {
                                                            childElm.InvokeMember("click");
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        // The homepage's NaverID login button is pressed through
                                        // its doLogin script. The login form that follows is
                                        // filled in the _3_NaverLogin case.
                                        xPos = wbMain.Document.Body.InnerHtml.IndexOf("log_naver01");
                                        if (xPos > 0)
                                        {
                                            this._LoginState = LOGIN_STATE._3_NaverLogin;
                                            SetLog("네이버 로그인 클릭>");
                                            wbMain.Document.InvokeScript("doLogin");
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        SetLog("로그인 시작>");
                                        try
                                        {
                                            // These flags record which login tab is active, read
                                            // from the "mabi on" or "nexon on" class on the tab
                                            // links.
                                            bool bHasMabiId = false;
                                            bool bHasNexonId = false;
                                            foreach (HtmlElement topElm in (wbMain.Document.Body.All["mid"].Parent.Parent.Parent.Parent.Parent.Parent.All))
                                            {
                                                if (!(topElm.OuterHtml.IndexOf("<div class=\"login_type\">") < 0))
                                                {
                                                    foreach (HtmlElement childElm in (topElm.All[0].All))
                                                    {
                                                        if (!(childElm.OuterHtml.IndexOf("class=\"mabi on\"") < 0))
                                                        {
                                                            if (childElm.TagName.Equals("A"))
                                                            {
                                                                bHasMabiId = true;
                                                            }
                                                        }
                                                        if (!(childElm.OuterHtml.IndexOf("class=\"nexon on\"") < 0))
                                                        {
                                                            if (childElm.TagName.Equals("A"))
                                                            {
                                                                bHasNexonId = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // No active tab means the expected login box was not
                                            // found. The run stops with a log message, and the
                                            // state stays _2_LoginFormWait.
                                            if ((!bHasMabiId) && (!bHasNexonId))
                                            {
                                                SetLog("\r\n로그인 페이지 접속실패!!**프로그램 종료 후 다시 시도해도 이 오류 메세지가 계속 나타난다면 이벤트 페이지 변경 등으로 인한 문제일 수 있으니 개발자에게 알려 주시기 바랍니다!\r\n");
                                                break;
                                            }

                                            // If the active tab already matches the account type,
                                            // the form is filled and submitted at once. Otherwise
                                            // the other tab is clicked below, and the reload is
                                            // handled by _3_SelectIdType.
                                            if (Config.ID_TYPE.MabiID == this._stAccount.IdType)
                                            {
                                                if (bHasMabiId)
                                                {
                                                    if (!this.IsHomepageLogin(this._stAccount.IdType))
                                                    {
                                                        this._LoginState = LOGIN_STATE._4_LoginTry;
                                                        SetLog("마비아이디 선택>계정정보 입력>");
                                                        this.HomepageLogin();
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (bHasNexonId)
                                                {
                                                    if (!this.IsHomepageLogin(this._stAccount.IdType))
                                                    {
                                                        this._LoginState = LOGIN_STATE._4_LoginTry;
                                                        SetLog("넥슨아이디 선택>계정정보 입력>");
                                                        this.HomepageLogin();
                                                        break;
                                                    }
                                                }
                                            }
                                            SetLog("아이디 타입 선택>");
                                            this._LoginState = LOGIN_STATE._3_SelectIdType;
                                            ClickIdType(this._stAccount.IdType == Config.ID_TYPE.MabiID);
                                        }
                                        catch
                                        {
                                            SetLog("로그인 시도중 오류발생.\r\n");
                                            _frmRunMabi.btnRun.Enabled = true;
                                        }
                                    }
                                }
                                break;
                            // This load follows a tab switch, so the form is now the right one and
                            // can be filled and submitted.
                            case LOGIN_STATE._3_SelectIdType:
                                if (!this.IsHomepageLogin(this._stAccount.IdType))
                                {
                                    this._LoginState = LOGIN_STATE._4_LoginTry;
                                    SetLog("계정정보 입력>");
                                    this.HomepageLogin();
                                }
                                break;
                            // The NaverID login form gets the ID and password and a call to the
                            // page's nclks script. The submit INPUT found by its onclick text is
                            // then clicked. The state moves to _4_LoginTry only if that input was
                            // clicked. Otherwise the next load repeats this step.
                            case LOGIN_STATE._3_NaverLogin:
                                try
                                {
                                    SetLog("네이버 계정정보 입력>");
                                    wbMain.Document.Body.All["id"].InvokeMember("click");
                                    wbMain.Document.Body.All["id"].SetAttribute("value", this._stAccount.ID);
                                    wbMain.Document.Body.All["pw"].InvokeMember("click");
                                    wbMain.Document.Body.All["pw"].SetAttribute("value", this._stAccount.PW);
                                    wbMain.Document.InvokeScript("nclks", new object[] { "'log.login'", "this,event" });

                                    foreach (HtmlElement topElm in (wbMain.Document.Body.All["frmNIDLogin"].All))
                                    {
                                        if (!(topElm.OuterHtml.IndexOf("nclks('log.login',this,event)") < 0))
                                        {
                                            if (topElm.TagName.Equals("INPUT"))
                                            {
                                                topElm.InvokeMember("click");
                                                this._LoginState = LOGIN_STATE._4_LoginTry;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    SetLog("로그인 정보 입력 실패.\r\n");
                                    _frmRunMabi.btnRun.Enabled = true;
                                }
                                break;
                            // After a submit, the page is checked in this order: web login blocked
                            // (back to idle), CAPTCHA (panel shown), password-change campaign
                            // ("next time" clicked), OTP (panel shown). If none of these appears,
                            // the logged-in markers decide between success and failure. Each
                            // challenge ends handling for this page and keeps the state, so its
                            // follow-up page is judged here again.
                            case LOGIN_STATE._4_LoginTry:
                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("웹로그인이 제한되었습니다.");
                                if(xPos > 0)
                                {
                                    this._LoginState = LOGIN_STATE._1_IDLE;
                                    SetLog("로그인 실패(웹로그인 제한)\r\n");
                                    MessageBox.Show("웹로그인이 제한 되었습니다. 마비노기 홈페이지를 확인하시기 바랍니다.");
                                    _frmRunMabi.btnRun.Enabled = true;
                                    break;
                                }

                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("c_common_clogin_botcaptcha_CaptchaImage");
                                if (xPos > 0)
                                {
                                    SetLog("캡챠입력 요구됨>");
                                    // The CAPTCHA image is scrolled into view first, so it shows
                                    // inside wbMain's small area in pnlCaptcha.
                                    wbMain.Document.GetElementById("c_common_clogin_botcaptcha_CaptchaImage").ScrollIntoView(true);
                                    this.HideCaptchaInput(false);
                                    break;
                                }
                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("https://ssl.nx.com/S2/membership/2011/button/bt_nexttime.gif");
                                if (xPos > 0)
                                {
                                    SetLog("비밀번호 변경 캠페인 스킵>");
                                    wbMain.Document.Body.All["btnNextTime"].InvokeMember("click");
                                    break;
                                }
                                xPos = wbMain.Document.Body.InnerHtml.IndexOf("OTP_PW");
                                if (xPos > 0)
                                {
                                    SetLog("OTP 비밀번호 입력 요구됨>");
                                    this.HideOtpInput(false);
                                    break;
                                }

                                if (this.IsHomepageLogin(this._stAccount.IdType))
                                {
                                    this._LoginState = LOGIN_STATE._1_IDLE;
                                    SetLog("로그인 성공\r\n게임 실행\r\n");
                                    this.GameStart();
                                    _frmRunMabi.btnRun.Enabled = true;
                                    //실행된 프로세스 기록
                                    _arrProcBeforeRun.Clear();
                                    _arrProcBeforeRun = Process.GetProcessesByName("Client").OrderBy(x => x.StartTime).ToList();
                                    tmrRunMabi.Start();
                                }
                                else
                                {
                                    SetLog("로그인 실패\r\n");
                                    _frmRunMabi.btnRun.Enabled = true;
                                }
                                break;
                            // After a logout, arriving at the homepage index, with or without a
                            // trailing '#', returns the state to idle. Any other page redirects to
                            // the homepage, whose completion is handled here again.
                            case LOGIN_STATE._5_LogoutTry:
                                if ((e.Url.AbsoluteUri == uriMabiIndex.AbsoluteUri) || (e.Url.AbsoluteUri == uriMabiIndex2.AbsoluteUri))
                                {
                                    this._LoginState = LOGIN_STATE._1_IDLE;
                                }
                                else
                                {
                                    wbMain.Navigate("http://mabinogi.nexon.com");
                                }
                                break;
                        }
                    }
                }
            }
        }
        private void 게임실행ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            gbMain.Text = "게임 실행";
            this.ShowChildForm(_frmRunMabi);
        }
        private void 계정관리ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "계정관리";
            this.ShowChildForm(_frmAccount);
        }
        private void 낚시일기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "수집일기 도우미 > 낚시일기";
            this.ShowChildForm(_frmFishing);
        }
        /// <summary>
        /// Copies the install path from the game's registry key into a freshly created sibling
        /// subkey under the same parent. The parent is opened writable for this, and any previous
        /// copy is deleted first.
        /// </summary>
        private void 네이버채널링설치없이이용ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RegistryKey MyReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Nexon\Mabinogi");
                Object obj = MyReg.GetValue("");
                string strMabiPath = obj.ToString();
                MyReg.Close();
                RegistryKey upperReg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Nexon", true);
                try
                {
                    // DeleteSubKey throws when the key is absent, so the empty catch makes this a
                    // "delete if present".
                    upperReg.DeleteSubKey("Mabinogi_naver");
                }
                catch
                {
                }
                try
                {
                    RegistryKey newReg = upperReg.CreateSubKey("Mabinogi_naver");
                    newReg.Close();
                    newReg = upperReg.OpenSubKey("Mabinogi_naver", true);
                    newReg.SetValue("", strMabiPath);
                    newReg.Close();
                    MessageBox.Show("네이버 채널링 클라이언트 설정이 완료 되었습니다.\r\n채널링 홈페이지 접속 후, 이용해 주십시오.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                upperReg.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("네이버 채널링 클라이언트 설정에 실패 했습니다.\r\n\r\n" + ex.Message);
            }
        }
        private void 네이버채널링홈페이지ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shell opens the address with the user's default browser, not with wbMain.
            Process.Start("http://mabinogi.nexon.game.naver.com");
        }
        private void 네일평판용악보ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strMml = "MML@T999R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64R64;";
            // A fixed score text goes to the clipboard as plain text. The message tells the user
            // to paste it with the in-game composing skill. The handler below does the same with a
            // different text.
            Clipboard.SetData(DataFormats.Text, strMml);
            MessageBox.Show("네일 평판용 악보가 클립보드에 복사 되었습니다.\r\n게임상에서 작곡 스킬을 사용하여 '클립보드에서 붙여넣기'기능을 이용하십시오.");
        }
        private void 마비노기홈페이지ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://mabinogi.nexon.com");
        }
        private void 메이디의의뢰서도우미ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmEventHalloween == null)
                {
                    _frmEventHalloween = new FormEventHalloSub();
                }
                // The window is reused if it already exists, shown centred and then moved to 10
                // pixels from the top. The catch rebuilds it when the old instance was disposed
                // after closing.
                _frmEventHalloween.StartPosition = FormStartPosition.CenterScreen;
                _frmEventHalloween.Show();
                _frmEventHalloween.WindowState = FormWindowState.Normal;
                _frmEventHalloween.Top = 10;
            }
            catch
            {
                _frmEventHalloween = new FormEventHalloSub();
                _frmEventHalloween.StartPosition = FormStartPosition.CenterScreen;
                _frmEventHalloween.Show();
                _frmEventHalloween.WindowState = FormWindowState.Normal;
                _frmEventHalloween.Top = 10;
            }
        }
        private void 버그리포팅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "버그리포팅";
            this.ShowChildForm(_frmReport);
        }
        private void 설정백업ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "마비노기 설정백업";
            this.ShowChildForm(_frmBackup);
        }
        private void 실행비밀번호설정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "실행 비밀번호 설정";
            this.ShowChildForm(_frmChangePw);
        }
        private void 요리도우미ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "요리 도우미";
            this.ShowChildForm(_frmCook);
        }
        private void 이보나평판용프잼악보ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strMml = "MML@T150L8RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR;";
            Clipboard.SetData(DataFormats.Text, strMml);
            MessageBox.Show("이보나 평판용 악보가 클립보드에 복사 되었습니다.\r\n게임상에서 작곡 스킬을 사용하여 '클립보드에서 붙여넣기'기능을 이용하십시오.");
        }
        private void 제로말판룰렛도우미ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmEventRoulette == null)
                {
                    // This uses the same create-once, recreate-on-failure pattern as the OX quiz
                    // window.
                    _frmEventRoulette = new FormEventRoulette();
                }
                _frmEventRoulette.Show();
                _frmEventRoulette.WindowState = FormWindowState.Normal;
            }
            catch
            {
                _frmEventRoulette = new FormEventRoulette();
                _frmEventRoulette.Show();
            }
        }
        private void 창관리ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "마비노기 창 관리";
            this.ShowChildForm(_frmControlWindow);
        }
        private void 클라이언트버전변경ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "클라이언트 버전 변경";
            this.ShowChildForm(_frmChangeVer);
        }
        private void 패키지관리자ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void 핫키관리ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gbMain.Text = "핫키 관리";
            this.ShowChildForm(_frmHotkey);
        }

        #endregion

        #region for IE8 and higher
        /// <summary>
        /// Detects the installed Internet Explorer major version from the registry.
        /// Returns 0 when no version could be read.
        /// </summary>
        public static int GetBrowserVersion()
        {
            string strKeyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer";
            string[] strSubKeys = new[] { "svcVersion", "svcUpdateVersion", "Version", "W2kVersion" };
            int maxVer = 0;
            // For each value, the text before the first '.' is taken as the major version, and the
            // largest one is kept. "11.0.9600" gives 11 and "9.11.9600" gives 9, so 11 is
            // returned.
            for (int i = 0; i < strSubKeys.Length; ++i)
            {
                // A missing value yields the default "0". A missing key makes GetValue return
                // null, which Convert.ToString turns into an empty string that fails TryParse.
                // Both cases leave maxVer unchanged.
                object objVal = Microsoft.Win32.Registry.GetValue(strKeyPath, strSubKeys[i], "0");
                string strVal = Convert.ToString(objVal);
                if (strVal != null)
                {
                    int iPos = strVal.IndexOf('.');
                    // iPos > 0 means text starting with '.' is kept whole and then fails to parse.
                    if (iPos > 0)
                        strVal = strVal.Substring(0, iPos);

                    int res = 0;
                    if (int.TryParse(strVal, out res))
                        maxVer = Math.Max(maxVer, res);
                }
            }
            return maxVer;
        }
        /// <summary>
        /// Opens the browser-emulation feature key under HKLM for writing, which normally needs
        /// administrator rights; otherwise the catch shows the error. Under the value named after
        /// this executable, it writes the detected browser major version, but only when that is
        /// higher than what is stored. It then reads the value back to confirm the write.
        /// </summary>
        private void SetIE8KeyforWebBrowserControl(string sAppName)
        {
            RegistryKey RegKey = null;

            try
            {
                //http://msdn.microsoft.com/en-us/library/ee330730(VS.85).aspx
                if (Environment.Is64BitOperatingSystem)
                    RegKey = Registry.LocalMachine.OpenSubKey(
                        "SOFTWARE\\\\Wow6432Node\\\\Microsoft\\\\Internet Explorer\\\\MAIN\\\\FeatureControl\\\\FEATURE_BROWSER_EMULATION", true);

                else
                    RegKey = Registry.LocalMachine.OpenSubKey(
                        "SOFTWARE\\\\Microsoft\\\\Internet Explorer\\\\Main\\\\FeatureControl\\\\FEATURE_BROWSER_EMULATION", true);

                if (RegKey == null)
                {
                    MessageBox.Show("Application Settings Failed - Address Not found");
                    return;
                }

                int browserVersion = GetBrowserVersion();
                // A missing value reads as null, and Convert.ToInt32(null) gives 0, so on a first
                // run any detected version is written. A detected version of 0 never writes.
                if (browserVersion > 0 && Convert.ToInt32(RegKey.GetValue(sAppName)) < browserVersion)
                {
                    RegKey.SetValue(sAppName, browserVersion, RegistryValueKind.DWord);
                    int browserVersionUpdated = Convert.ToInt32(RegKey.GetValue(sAppName));

                    if (browserVersionUpdated != browserVersion)
                        MessageBox.Show("Application Settings Failed, Ref: " + browserVersionUpdated);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Application Settings Failed");
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block closes the key on every path, including the early return when
                // the key is missing.
                if (RegKey != null)
                    RegKey.Close();
            }
        }

        /// <summary>
        /// COM declaration of IViewObject, identified by its GUID. It is used only for Draw when
        /// SendReport captures the page. The interface is IUnknown-based, so the methods must stay
        /// in this order to line up with the COM vtable.
        /// </summary>
        [ComImportAttribute()]
        [GuidAttribute("0000010d-0000-0000-C000-000000000046")]
        [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisibleAttribute(true)]
        public interface IViewObject
        {
            /// <summary>
            /// With PreserveSig, Draw returns the raw HRESULT instead of throwing, and SendReport
            /// does not check it.
            /// </summary>
            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            Int32 Draw(
                [In, MarshalAs(UnmanagedType.U4)] UInt32 dwDrawAspect,
                Int32 lindex,
                IntPtr pvAspect,
                [In] IntPtr ptd,
                IntPtr hdcTargetDev,
                IntPtr hdcDraw,
                [MarshalAs(UnmanagedType.Struct)] ref Rectangle lprcBounds,
                [MarshalAs(UnmanagedType.Struct)] ref Rectangle lprcWBounds,
                IntPtr pfnContinue,
                [In, MarshalAs(UnmanagedType.U4)] UInt32 dwContinue);

            /// <summary>
            /// GetColorSet, Freeze and Unfreeze are not called. They are declared so Draw and any
            /// later calls map to the right vtable slots.
            /// </summary>
            [PreserveSig]
            int GetColorSet(
                [In, MarshalAs(UnmanagedType.U4)] int dwDrawAspect,
                int lindex, IntPtr pvAspect,
                [In] IntPtr ptd,
                IntPtr hicTargetDev,
                [Out] IntPtr ppColorSet);

            [PreserveSig()]
            int Freeze(
                [In, MarshalAs(UnmanagedType.U4)] int dwDrawAspect,
                int lindex, IntPtr pvAspect,
                [Out] IntPtr pdwFreeze);

            [PreserveSig()]
            int Unfreeze(
                [In, MarshalAs(UnmanagedType.U4)] int dwFreeze);
        }
        #endregion
    }
}
