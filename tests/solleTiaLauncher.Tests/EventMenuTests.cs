using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _solleTiaLauncher;
using Xunit;

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// The 이벤트 도우미 menu: three answer keys on FormQuizOX's search.
    /// </summary>
    public class EventMenuTests
    {
        /// <summary>
        /// Setting the same text again raises no change, so the box is cleared first to force a
        /// fresh search; rows come back as "question|answer".
        /// </summary>
        private static string[] Search(FormQuizOX frmQuiz, string text)
        {
            TestApp.Type(frmQuiz, "txtQuestion", "");
            TestApp.Type(frmQuiz, "txtQuestion", text);
            DataGridView grdResult = TestApp.Get<DataGridView>(frmQuiz, "grdResult");
            return grdResult.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void QuizOX_SearchesByInitialsAndFullWord()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                TestApp.Menu(frmMain, "oX퀴즈족보ToolStripMenuItem");
                FormQuizOX frmQuiz = frmMain._frmQuizOX;
                // With 첫 글자부터 일치 on, ㅁㅂ matches one question and ㄷ matches none.
                Assert.Equal(new[] { "마비노기의 첫 마을은 티르코네일이다|O" }, Search(frmQuiz, "ㅁㅂ"));
                Assert.Empty(Search(frmQuiz, "ㄷ"));

                // 첫 글자부터 일치 off: initials anywhere; 풀워드 with 띄어쓰기 무시.
                TestApp.Click(frmQuiz, "chkAsc");
                Assert.Equal(2, Search(frmQuiz, "ㅇㅎ").Length);
                TestApp.Get<RadioButton>(frmQuiz, "rdoFullword").Checked = true;
                // Full word with spaces kept: "은 행" does not match "은행".
                Assert.Empty(Search(frmQuiz, "은 행"));
                TestApp.Click(frmQuiz, "chkIgnoreSpace");
                Assert.Equal(new[] { "던바튼에는 은행이 없다|X" }, Search(frmQuiz, "은 행"));
                Assert.Equal("검색결과: 1", TestApp.Get<Label>(frmQuiz, "lblResultCnt").Text);
            }
        }

        [Fact]
        public void Roulette_LoadsItsOwnAnswersWithoutTheOXCheck()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                // Answer returns the message boxes shown; an empty result means this form opens
                // without the OX check.
                Assert.Empty(TestApp.Answer(() => TestApp.Menu(frmMain, "제로말판룰렛도우미ToolStripMenuItem")));
                FormQuizOX frmRoulette = frmMain._frmEventRoulette;
                Assert.Equal("제로 말판 룰렛 도우미", frmRoulette.Text);
                Assert.Equal(new[] { "말판에서 가장 먼저 도착하는 칸|출발", "말판 한 바퀴를 돌면 받는 상자|보상상자" }, Search(frmRoulette, "ㅁㅍ"));
                // The first result row is highlighted Lime.
                Assert.Equal(Color.Lime, TestApp.Get<DataGridView>(frmRoulette, "grdResult").Rows[0].DefaultCellStyle.BackColor);
                // A two-letter question is shown too.
                Assert.Equal(new[] { "휴식|한 번 쉬기" }, Search(frmRoulette, "ㅎㅅ"));
            }
        }

        [Fact]
        public void HalloSub_BehindItsHiddenItem_SearchesItsOwnAnswers()
        {
            using (FormMain frmMain = TestApp.Start())
            {
                // The item is not Available, so the test calls its click handler directly.
                Assert.False(TestApp.Get<ToolStripMenuItem>(frmMain, "메이디의의뢰서도우미ToolStripMenuItem").Available);
                Assert.Empty(TestApp.Answer(() => TestApp.Call(frmMain, "메이디의의뢰서도우미ToolStripMenuItem_Click", null, System.EventArgs.Empty)));
                Assert.Equal(new[] { "메이디가 찾는 호박 등불|잭오랜턴", "메이디에게 가져다 줄 사탕|할로윈 사탕" }, Search(frmMain._frmEventHalloween, "ㅁㅇㄷ"));
            }
        }
    }
}
