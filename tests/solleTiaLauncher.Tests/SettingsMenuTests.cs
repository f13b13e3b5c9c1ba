/*
 * Covers the settings-menu tools: changing the run password, managing saved accounts, backing up
 * and restoring game settings, and copying the game folder into a second registry key. Each test
 * opens its tool from FormMain's menu and types into fields by reflection. It reads results back
 * from Config's static lists, the run form's combo box, the encrypted INI, files or the current
 * user's registry. Accounts live in the INI as a count under C/T plus one numbered section per
 * account, all values encrypted with AESEncrypt256.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// The 82설정 menu.
    /// </summary>
    public class SettingsMenuTests
    {
        [Fact]
        public void ChangePw_WritesThePasswordOnlyWhenBothBoxesMatch()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "실행비밀번호설정ToolStripMenuItem");
                TestApp.Type(frmMain._frmChangePw, "txtChangePw", "new pw");
                TestApp.Type(frmMain._frmChangePw, "txtChangePw2", "new pX");
                Assert.Equal(new[] { "비밀번호 확인이 일치하지 않습니다." }, TestApp.Answer(() => TestApp.Click(frmMain._frmChangePw, "btnChangePw")));
                // The mismatch writes nothing: the run password still decrypts to the empty value
                // Start wrote.
                Assert.Equal("", frmMain.AESDecrypt256(new iniUtil(Config.INI_PATH).GetIniValue("C", "U")));

                TestApp.Type(frmMain._frmChangePw, "txtChangePw2", "new pw");
                // Answer closes the dialog that follows a successful change.
                TestApp.Answer(() => TestApp.Click(frmMain._frmChangePw, "btnChangePw"));
                Assert.Equal("new pw", frmMain.AESDecrypt256(new iniUtil(Config.INI_PATH).GetIniValue("C", "U")));
            }
        }

        [Fact]
        public void Account_SavesReplacesAndDeletes_InBothListsAndTheIni()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "계정관리ToolStripMenuItem");
                FormAccount frmAccount = frmMain._frmAccount;
                // With no ID typed and no account selected, both save and delete are refused with
                // a message.
                Assert.Equal(new[] { "아이디를 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmAccount, "btnSave")));
                Assert.Equal(new[] { "삭제할 아이디를 선택해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmAccount, "btnDelete")));

                // Index 2 of the type box is NaverID, as the check below confirms.
                TestApp.Get<ComboBox>(frmAccount, "cboIdType").SelectedIndex = 2;
                TestApp.Type(frmAccount, "txtId", "naver01");
                TestApp.Type(frmAccount, "txtPw", "pw1");
                TestApp.Click(frmAccount, "btnSave");
                // Saving the same ID again replaces that account: the list still holds one entry,
                // with the second password and the window name.
                TestApp.Type(frmAccount, "txtPw", "pw2");
                TestApp.Type(frmAccount, "txtWindowName", "창2");
                TestApp.Click(frmAccount, "btnSave");

                Config.ST_ACCOUNT saved = Config.ACCOUNT_LIST.Single();
                Assert.Equal(new object[] { "naver01", "pw2", "창2", Config.ID_TYPE.NaverID }, new object[] { saved.ID, saved.PW, saved.WindowName, saved.IdType });
                // The run form's list shows the type in brackets, two spaces, then the ID.
                Assert.Equal("[네이버]  naver01", frmMain._frmRunMabi.cboSelectId4Run.Items.Cast<object>().Single().ToString());
                iniUtil ini = new iniUtil(Config.INI_PATH);
                // C/T holds the count; section 0 is the first account, key 2 its password and key
                // 4 its type, stored as 3 for NaverID.
                Assert.Equal(new[] { "1", "pw2", "3" }, new[] { ini.GetIniValue("C", "T"), ini.GetIniValue("0", "2"), ini.GetIniValue("0", "4") }.Select(frmMain.AESDecrypt256));

                // Picking it fills the fields; delete removes it.
                TestApp.Type(frmAccount, "txtPw", "");
                // The password box was emptied just above, so the refill by selecting the account
                // can be seen.
                frmAccount.cboSelectId.SelectedIndex = 0;
                Assert.Equal("pw2", TestApp.Get<TextBox>(frmAccount, "txtPw").Text);
                TestApp.Click(frmAccount, "btnDelete");
                Assert.Empty(Config.ACCOUNT_LIST);
                Assert.Empty(frmMain._frmRunMabi.cboSelectId4Run.Items);
                // The run password stays when the last account goes.
                Assert.Equal("0", frmMain.AESDecrypt256(ini.GetIniValue("C", "T")));
                Assert.NotEqual("", ini.GetIniValue("C", "U"));
            }
        }

        [Fact]
        public void Backup_BacksUpListsRestoresAndDeletesASlot()
        {
            // The game's settings folder under the user's documents, with a file in each subfolder
            // the backup must save and restore.
            string settings = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "마비노기");
            Directory.CreateDirectory(Path.Combine(settings, "그림대화"));
            Directory.CreateDirectory(Path.Combine(settings, "설정"));
            File.WriteAllText(Path.Combine(settings, "그림대화", "대화.txt"), "그림");
            File.WriteAllText(Path.Combine(settings, "설정", "custom.alarm"), "alarm");
            File.WriteAllText(Path.Combine(settings, "설정", "custom.keyboard"), "keyboard");

            // Started from a shortcut whose working folder is another one.
            string cwd = Directory.GetCurrentDirectory();
            // The working folder moves to the temp folder and is set back in finally, so the
            // backup must work from Config.MAIN_PATH and not from the working folder.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                FormMain frmMain = null;
                // Answer closes any dialog the start opens under this working folder; frmMain is
                // assigned inside it and disposed by the using.
                TestApp.Answer(() => frmMain = TestApp.Start());
                using (frmMain)
                {
                    // Three values of different registry kinds: text, number and binary.
                    RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Nexon\Mabinogi");
                    key.SetValue("Resolution", "1024x768");
                    key.SetValue("Gamma", 7);
                    key.SetValue("Layout", new byte[] { 1, 2, 3 });
                    TestApp.Menu(frmMain, "설정백업ToolStripMenuItem");
                    FormBackup frmBackup = frmMain._frmBackup;
                    Assert.Equal(new[] { "백업 메모를 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmBackup, "btnBackup")));
                    TestApp.Type(frmBackup, "txtNewBackupMemo", "첫 백업");
                    // The first backup goes to slot 001, whose file solletia001.82b in
                    // Config.MAIN_PATH is checked gone at the end.
                    Assert.Equal(new[] { "001번 슬롯에 설정을 백업 했습니다." }, TestApp.Answer(() => TestApp.Click(frmBackup, "btnBackup")));

                    ComboBox cboSelectBackup = TestApp.Get<ComboBox>(frmBackup, "cboSelectBackup");
                    // The slot list is filled when the box drops down, so the handler is called
                    // before its items are read.
                    TestApp.Call(frmBackup, "cboSelectBackup_DropDown", cboSelectBackup, System.EventArgs.Empty);
                    Assert.Equal("001 첫 백업", cboSelectBackup.Items.Cast<object>().Single().ToString());
                    cboSelectBackup.SelectedIndex = 0;
                    Assert.Equal("첫 백업", TestApp.Get<TextBox>(frmBackup, "txtBackupMemo").Text);

                    // Changes one file, deletes another and alters two values, one to text, so the
                    // restore must bring back contents, the deleted file and each value's kind.
                    File.WriteAllText(Path.Combine(settings, "설정", "custom.alarm"), "changed");
                    File.Delete(Path.Combine(settings, "그림대화", "대화.txt"));
                    key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Nexon\Mabinogi");
                    key.SetValue("Resolution", "800x600");
                    key.SetValue("Gamma", "0");
                    Assert.Equal(new[] { "백업 파일이 복구 되었습니다." }, TestApp.Answer(() => TestApp.Click(frmBackup, "btnRestoreBackup")));
                    Assert.Equal("alarm", File.ReadAllText(Path.Combine(settings, "설정", "custom.alarm")));
                    Assert.Equal("그림", File.ReadAllText(Path.Combine(settings, "그림대화", "대화.txt")));
                    // The restored values compare with their first kinds: 7 as a number and the
                    // bytes as binary.
                    Assert.Equal(new object[] { "1024x768", 7, new byte[] { 1, 2, 3 } }, new[] { "Resolution", "Gamma", "Layout" }.Select(name => Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Nexon\Mabinogi").GetValue(name)));

                    // Answer closes the dialogs that the delete shows.
                    TestApp.Answer(() => TestApp.Click(frmBackup, "btnDeleteBackup"));
                    Assert.False(File.Exists(Path.Combine(Config.MAIN_PATH, "solletia001.82b")));
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void NaverChanneling_RegistersTheGameFolderForTheNaverClient()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Answer(() => TestApp.Menu(frmMain, "네이버채널링설치없이이용ToolStripMenuItem"));
                // The game folder from the main key is written as the default value of the second
                // key.
                Assert.Equal(TestApp.GameDir, Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Nexon\Mabinogi_naver").GetValue(""));
            }
        }
    }
}
