/*
 * Checks FormMain's start: loading saved accounts from the encrypted INI into the game run list,
 * asking for or setting the run password, and showing server and local game versions.
 * TestApp.Start writes an empty run password, so no question is asked. Tests that need the
 * question build FormMain themselves after TestApp.FirstStart, or write a password in prepare.
 * They then answer the input boxes through TestApp.Answer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_LoadsTheAccountsOfTheIniIntoTheGameRunList()
        {
            FormMain frmMain = TestApp.Start((f, ini) =>
            {
                // C/T holds the account count; each account is a numbered section with keys 1 to
                // 5, all values encrypted.
                ini.SetIniValue("C", "T", f.AESEncrypt256("2"));
                // Fields in key order: ID, password, window name, type and the borderless-window
                // flag; type 1 shows as [마비] and type 2 as [넥슨] in the run list.
                string[,] accounts = { { "mabi01", "pw1", "창1", "1", "1" }, { "nexon@mail.example", "pw2", "", "2", "0" } };
                for (int i = 0; i < 2; i++)
                    for (int k = 0; k < 5; k++)
                        ini.SetIniValue(i.ToString(), (k + 1).ToString(), f.AESEncrypt256(accounts[i, k]));
            });
            using (frmMain)
            {
                ComboBox cboRun = frmMain._frmRunMabi.cboSelectId4Run;
                Assert.Equal(new[] { "[마비]  mabi01", "[넥슨]  nexon@mail.example" }, new[] { cboRun.Items[0].ToString(), cboRun.Items[1].ToString() });
                Assert.Contains("OK => 2개의 아이디 정보 로딩됨.", TestApp.Log(frmMain));

                // Picking an account takes over its borderless-window choice.
                cboRun.SelectedIndex = 0;
                // Account 0 has flag "1", so selecting it turns the check box on.
                Assert.True(frmMain._frmRunMabi.chkRunFitWin.Checked);
                // Type "2" loads as EmailID.
                Assert.Equal(Config.ID_TYPE.EmailID, Config.ACCOUNT_LIST[1].IdType);

                TestApp.Click(frmMain, "btnClearLog");
                Assert.Equal("", TestApp.Log(frmMain));
            }
        }

        [Fact]
        public void FirstStart_SetsTheRunPasswordFromTheTwoBoxes()
        {
            TestApp.FirstStart();
            // Built without TestApp.Start, so no INI exists and the password is set up when Show
            // runs FormMain_Load.
            FormMain frmMain = new FormMain(new string[0]);
            using (frmMain)
            {
                // Two input boxes follow, the password and its repeat; both get the same text,
                // which is then saved under C/U.
                TestApp.Answer(() => frmMain.Show(), "pw 1", "pw 1");
                Assert.Equal("pw 1", frmMain.AESDecrypt256(new iniUtil(Config.INI_PATH).GetIniValue("C", "U")));
                Assert.Contains("OK => 0개의 아이디 정보 로딩됨.", TestApp.Log(frmMain));
            }
        }

        [Fact]
        public void Start_WithAnIniWithoutRunPassword_SetsOneFirst()
        {
            TestApp.FirstStart();
            FormMain frmMain = new FormMain(new string[0]);
            // The INI holds only the hotkey setting; its missing C/U counts as no run password, so
            // the same two boxes appear. The constructor comes first because AESEncrypt256 is an
            // instance method.
            new iniUtil(Config.INI_PATH).SetIniValue("H", "HideAll", frmMain.AESEncrypt256("1"));
            using (frmMain)
            {
                TestApp.Answer(() => frmMain.Show(), "pw 2", "pw 2");
                Assert.Equal("pw 2", frmMain.AESDecrypt256(new iniUtil(Config.INI_PATH).GetIniValue("C", "U")));
            }
        }

        [Fact]
        public void LaterStart_AsksTheRunPassword_RightAnswerLoadsTheAccounts()
        {
            FormMain frmMain = null;
            // The run password is set, so the start asks for it once; the right answer loads the
            // single account, whose other fields are empty.
            TestApp.Answer(() => frmMain = TestApp.Start((f, ini) =>
            {
                ini.SetIniValue("C", "U", f.AESEncrypt256("run pw"));
                ini.SetIniValue("C", "T", f.AESEncrypt256("1"));
                for (int k = 1; k <= 5; k++)
                    ini.SetIniValue("0", k.ToString(), f.AESEncrypt256(k == 1 ? "mabi01" : ""));
            }), "run pw");
            using (frmMain)
            {
                Assert.Contains("OK => 1개의 아이디 정보 로딩됨.", TestApp.Log(frmMain));
            }
        }

        [Fact]
        public void Start_ShowsServerAndLocalVersion_LimeOnlyWhenEqual()
        {
            // The patch text: a commented line, the FTP host and the server version 512.
            File.WriteAllText(TestApp.PatchFile, "# comment=1\r\nmain_ftp=host\r\nmain_version=512\r\n");
            try
            {
                // Without version.dat the local version reads as 0 and, being unequal to 512, is
                // coloured Salmon.
                FormMain frmMain = TestApp.Start((f, ini) => File.Delete(Path.Combine(TestApp.GameDir, "version.dat")));
                using (frmMain)
                {
                    ToolStripStatusLabel server = TestApp.Get<ToolStripStatusLabel>(frmMain, "tsslServerVer");
                    ToolStripStatusLabel local = TestApp.Get<ToolStripStatusLabel>(frmMain, "tsslLocalVer");
                    Assert.Equal("512", server.Text);
                    Assert.Equal("0", local.Text);
                    Assert.Equal(System.Drawing.Color.Salmon, local.BackColor);

                    // 82설정 > 클라이언트 버전 변경: an empty box is refused, then the server's number.
                    TestApp.Menu(frmMain, "클라이언트버전변경ToolStripMenuItem");
                    Assert.Equal(new[] { "변경할 버전을 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmMain._frmChangeVer, "btnChangeVer")));
                    TestApp.Type(frmMain._frmChangeVer, "txtVersion", "512");
                    TestApp.Click(frmMain._frmChangeVer, "btnChangeVer");
                    Assert.Equal("512", local.Text);
                    Assert.Equal(System.Drawing.Color.Lime, local.BackColor);
                    // The change writes the number into version.dat as a 32-bit integer, read back
                    // here with BitConverter.
                    Assert.Equal(512, BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(TestApp.GameDir, "version.dat")), 0));

                    // Without main_version the check fails.
                    File.WriteAllText(TestApp.PatchFile, "main_ftp=host\r\n");
                    // SetVerState(true) rereads the patch text; without main_version the server
                    // label shows the failure text.
                    frmMain.SetVerState(true);
                    Assert.Equal("확인실패", server.Text);
                }
            }
            finally
            {
                // The patch file is removed even when an assertion fails.
                File.Delete(TestApp.PatchFile);
            }
        }
    }
}
