/*
 * Drives the help-menu tools of FormMain through TestApp: the window-control form, the hotkey
 * form, the fishing diary, the score menu items and the cooking ruler. Each test starts a fresh
 * FormMain and opens a tool by clicking its menu item. It then sets fields or calls handlers by
 * reflection, and checks message texts, log lines, INI values, the clipboard or painted pixels.
 * Where a native call cannot succeed, the tests check that the failure is logged and that no state
 * is saved for it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// The 82도움 menu.
    /// </summary>
    public class HelpMenuTests
    {
        [Fact]
        public void ControlWindow_NeedsAPickedWindowAndLogsWhereUser32IsMissing()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "창관리ToolStripMenuItem");
                // The window list starts empty, so the first hide has nothing picked and only
                // shows a message.
                ListBox lstWindow = TestApp.Get<ListBox>(frmMain._frmControlWindow, "lstWindow");
                Assert.Empty(lstWindow.Items);
                Assert.Equal(new[] { "마비노기 창을 선택해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmMain._frmControlWindow, "btnHide")));

                // An entry is added by hand in the list's text form and selected, so the hide gets
                // past the selection check.
                lstWindow.Items.Add("마비노기:4242");
                lstWindow.SelectedIndex = 0;
                TestApp.Click(frmMain._frmControlWindow, "btnHide");
                Assert.Contains("마비창 숨기기 실패", TestApp.Log(frmMain));
                // The failed hide writes nothing: the H/H key still reads as empty, which is how
                // GetIniValue reports a missing key.
                Assert.Equal("", new iniUtil(Config.INI_PATH).GetIniValue("H", "H"));
            }
        }

        [Fact]
        public void Hotkey_SettingIsSavedAndReadBack_LabelStaysOffWhereItCannotRegister()
        {
            // Declared outside the first using so the cipher text outlives the first window and
            // can seed the second start.
            string saved;
            using (FormMain frmMain = TestApp.Start())
            {
                ToolStripStatusLabel tsslHotkey = TestApp.Get<ToolStripStatusLabel>(frmMain, "tsslHotkey");
                Assert.Equal("핫키 해제됨", tsslHotkey.Text);
                TestApp.Menu(frmMain, "핫키관리ToolStripMenuItem");
                // Click toggles the unchecked box on; the setting is saved although registering
                // the key fails, and the status label keeps its off text and Salmon colour.
                TestApp.Click(frmMain._frmHotkey, "chkHotkey");

                saved = new iniUtil(Config.INI_PATH).GetIniValue("H", "HideAll");
                // The INI holds the setting encrypted; decrypting the saved text gives the plain
                // "1".
                Assert.Equal("1", frmMain.AESDecrypt256(saved));
                Assert.Equal("핫키 해제됨", tsslHotkey.Text);
                Assert.Equal(Color.Salmon, tsslHotkey.BackColor);
                Assert.Contains("핫키 등록 실패", TestApp.Log(frmMain));
            }
            // Start deletes the INI before prepare runs, so prepare writes the saved cipher text
            // back; the new hotkey form must read it as checked.
            using (FormMain frmMain = TestApp.Start((f, ini) => ini.SetIniValue("H", "HideAll", saved)))
            {
                Assert.True(TestApp.Get<CheckBox>(frmMain._frmHotkey, "chkHotkey").Checked);
            }
        }

        [Fact]
        public void Fishing_CompletesNamesAddsKnownFishAndRanksSpots()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "낚시일기ToolStripMenuItem");
                FormFishing frmFishing = frmMain._frmFishing;
                TextBox txtInput = TestApp.Get<TextBox>(frmFishing, "txtInputFishName");

                // A lone initial consonant with a key other than Enter only completes: the list
                // gets the four known names whose first syllable starts with it, sorted here so
                // the display order does not matter.
                txtInput.Text = "ㄱ";
                TestApp.Call(frmFishing, "txtInputFishName_KeyUp", txtInput, new KeyEventArgs(Keys.R));
                ListBox lbResult = TestApp.Get<ListBox>(frmFishing, "lbResult");
                Assert.Equal(new[] { "가물치", "갈치", "고등어", "광어" }, lbResult.Items.Cast<System.Data.DataRowView>().Select(r => r["Name"].ToString()).OrderBy(n => n));

                // 송어 is part of the name 무지개송어, and still a fish of its own.
                foreach (string fish in new[] { "붕어", "상어", "무지개송어", "송어", "가물치", "고등어" })
                {
                    // Enter adds the typed name; 상어 is missing from the text checked below, so a
                    // name the diary does not know is dropped.
                    txtInput.Text = fish;
                    TestApp.Call(frmFishing, "txtInputFishName_KeyUp", txtInput, new KeyEventArgs(Keys.Enter));
                }
                // Every kept name is followed by ", ", the last one too.
                Assert.Equal("붕어, 무지개송어, 송어, 가물치, 고등어, ", TestApp.Get<RichTextBox>(frmFishing, "rtxtFishName").Text);

                TestApp.Click(frmFishing, "btnFindFishingSpot");
                // The top spot holds three of the entered fish, shown as a count in parentheses
                // and listed in entry order; each rank starts with a dash and ends with CR LF.
                Assert.StartsWith("-1순위: 던바튼 호수(3): 붕어, 송어, 가물치\r\n-2순위: ", TestApp.Get<RichTextBox>(frmFishing, "rtxtFishingSpot").Text);
            }
        }

        [Fact]
        public void Mml_ScoresGoToTheClipboard()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                // Answer closes any dialog the menu item opens so the call returns; each item
                // replaces the clipboard text with its own score, checked by its prefix.
                TestApp.Answer(() => TestApp.Menu(frmMain, "네일평판용악보ToolStripMenuItem"));
                Assert.StartsWith("MML@T999R64", Clipboard.GetText());
                TestApp.Answer(() => TestApp.Menu(frmMain, "이보나평판용프잼악보ToolStripMenuItem"));
                Assert.StartsWith("MML@T150L8R", Clipboard.GetText());
            }
        }

        [Fact]
        public void Cook_RulerMarksRunningTotals_AndSharesNotAddingUpAreRefused()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "요리도우미ToolStripMenuItem");
                FormCook frmCook = frmMain._frmCook;
                // 50 + 30 + 10 = 90, not 100, so the first click is refused and no ruler form is
                // made.
                TestApp.Type(frmCook, "txtRate1", "50");
                TestApp.Type(frmCook, "txtRate2", "30");
                TestApp.Type(frmCook, "txtRate3", "10");
                Assert.Equal(new[] { "재료 비율의 합이 100이 되도록 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmCook, "btnRuler")));
                Assert.Null(frmCook._frmRuler);
                // The letter O in "2O" makes the share unparsable, and the number message is what
                // this click reports.
                TestApp.Type(frmCook, "txtRate3", "2O");
                Assert.Equal(new[] { "재료 비율은 숫자로 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmCook, "btnRuler")));

                TestApp.Type(frmCook, "txtRate3", "20");
                TestApp.Click(frmCook, "btnRuler");
                // The using disposes the ruler form when the test ends.
                using (Form ruler = frmCook._frmRuler)
                using (Bitmap bmp = new Bitmap(ruler.ClientSize.Width, ruler.ClientSize.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Assert.True(ruler.TopMost);
                    // OnPaint is called by reflection with a bitmap's Graphics, so the drawing can
                    // be read back pixel by pixel.
                    TestApp.Call(ruler, "OnPaint", new PaintEventArgs(g, ruler.ClientRectangle));
                    // Scans the middle row of the bitmap for pure red.
                    int[] red = Enumerable.Range(0, bmp.Width).Where(x => bmp.GetPixel(x, bmp.Height / 2).ToArgb() == Color.Red.ToArgb()).ToArray();
                    // Red marks sit at the running totals at four pixels per share point: 50 gives
                    // 200 and 50 + 30 = 80 gives 320, each mark two pixels wide; the last total,
                    // 100, leaves no red in this row.
                    Assert.Equal(new[] { 199, 200, 319, 320 }, red);
                }
            }
        }
    }
}
