/*
 * Checks the loader form made by the developer menu handler. Without its loader file the form
 * refuses to run; with the file it starts a process kept in Config.KananLoaderProc and refuses a
 * second start while that runs. Stop ends the process, and both steps are logged.
 */
using System.IO;
using System.Linq;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// The Kanan mode forms, made as the developer command's menu item makes them (the command
    /// itself stays locked).
    /// </summary>
    public class KananTests
    {
        [Fact]
        public void CherryByss_StartsAndEndsTheLoader_AndNeedsItsFile()
        {
            string loader = Path.Combine(Config.MAIN_PATH, "Kanan", "Loader.exe");
            // Removes the loader's folder first so the missing-file message is shown.
            if (Directory.Exists(Path.GetDirectoryName(loader))) Directory.Delete(Path.GetDirectoryName(loader), true);
            using (FormMain frmMain = TestApp.Start())
            {
                // The menu handler is called directly; the form it makes is hosted as a control
                // inside pnlMain.
                TestApp.Call(frmMain, "CherrybyssMenuItem_Click", null, System.EventArgs.Empty);
                FormCherryByss frmKanan = TestApp.Get<System.Windows.Forms.Panel>(frmMain, "pnlMain").Controls.OfType<FormCherryByss>().Single();
                Assert.StartsWith("Kanan 로더를 찾을 수 없습니다.", TestApp.Answer(() => TestApp.Click(frmKanan, "btnRunKanan")).Single());

                // A stand-in loader: a trivial program that waits.
                Directory.CreateDirectory(Path.GetDirectoryName(loader));
                // The loader is a shell script that sleeps, made executable with chmod so the
                // process stays alive until it is stopped.
                File.WriteAllText(loader, "#!/bin/sh\nexec sleep 60\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + loader + "\"").WaitForExit();
                TestApp.Click(frmKanan, "btnRunKanan");
                Assert.False(Config.KananLoaderProc.HasExited);
                // A second run while the process is alive is refused with a message.
                Assert.Equal(new[] { "Kanan이 이미 실행 중 입니다." }, TestApp.Answer(() => TestApp.Click(frmKanan, "btnRunKanan")));

                TestApp.Click(frmKanan, "btnStopKanan");
                Assert.True(Config.KananLoaderProc.HasExited);
                Assert.Contains("Kanan 실행.\r\nKanan 종료.\r\n", TestApp.Log(frmMain));
            }
        }
    }
}
