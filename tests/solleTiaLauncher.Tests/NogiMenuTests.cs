/*
 * Covers the about box and the bug report form. The report test starts a Python SMTP server script
 * from the stubs folder on TestApp.SmtpPort, which saves each mail it receives as a file in
 * mailDir. The form must refuse an empty report and a bad sender address before a good one reaches
 * the server. The mail body must carry the report text and the program log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// The 82노기 menu: 정보 and 버그리포팅.
    /// </summary>
    public class NogiMenuTests
    {
        [Fact]
        public void About_ShowsTheNameOfTheMainWindowAndTheAssemblyVersion()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "nogi정보ToolStripMenuItem");
                Assert.Equal(frmMain.Text, TestApp.Get<Label>(frmMain._frmAbout, "lblName").Text);
                Assert.Equal("ver." + typeof(FormMain).Assembly.GetName().Version, TestApp.Get<Label>(frmMain._frmAbout, "lblVersion").Text);
            }
        }

        [Fact]
        public void Report_ReachesTheMailServerWithTheLog_AfterRefusingMissingOrBadInput()
        {
            // A new folder name per run, so the single mail file read later is this run's.
            string mailDir = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));
            Process server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(TestApp.StubsDir, "smtp_server.py"), TestApp.SmtpPort, mailDir)) { UseShellExecute = false });
            try
            {
                using (FormMain frmMain = TestApp.Start())
                {
                    TestApp.Menu(frmMain, "버그리포팅ToolStripMenuItem");
                    FormReport frmReport = frmMain._frmReport;
                    TestApp.Type(frmReport, "txtSenderEmail", "not-an-address");
                    // The body is checked before the address: with a bad address already typed,
                    // the empty report is what gets refused.
                    Assert.Equal(new[] { "버그 내용을 입력해 주십시오." }, TestApp.Answer(() => TestApp.Click(frmReport, "btnSend")));
                    TestApp.Type(frmReport, "txtReport", "첫 줄\r\n둘째 줄");
                    Assert.StartsWith("버그 리포트 전송에 실패 했습니다.", TestApp.Answer(() => TestApp.Click(frmReport, "btnSend")).Single());

                    TestApp.Type(frmReport, "txtSenderEmail", "user@mail.example");
                    // Sends only once the server has created mailDir.
                    TestApp.WaitFor(texts => Directory.Exists(mailDir));
                    TestApp.Click(frmReport, "btnSend");
                    // The completion message can come after Click returns, so messages are pumped
                    // until the first MessageBox is answered.
                    Assert.Equal(new[] { "버그 리포팅 전송을 완료 했습니다." }, TestApp.WaitFor(texts => texts.Count > 0));

                    string mail = File.ReadAllText(Directory.GetFiles(mailDir).Single());
                    Assert.Contains("X-Envelope-From: <user@mail.example>", mail);
                    Assert.Contains("X-Envelope-To: <report@mail.example>", mail);
                    // The body starts after the first blank line and is Base64 of UTF-8 text.
                    string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n")).Trim()));
                    Assert.Contains("첫 줄\r\n둘째 줄", body);
                    // A failed image attachment is noted in the body and the mail is still sent.
                    Assert.Contains("이미지 첨부 실패", body);
                    Assert.Contains("- 82노기 로그: 프로그램 시작", body);
                }
            }
            finally
            {
                // The server is killed and its folder removed even when an assertion fails.
                server.Kill();
                Directory.Delete(mailDir, true);
            }
        }
    }
}
