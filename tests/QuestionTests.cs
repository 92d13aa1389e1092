/*
 * Checks the bundled question list and the question-creation form. The first test checks that
 * every bundled puzzle has a valid solution grid and a puzzle that agrees with it. The second
 * drives the form's duplicate check and question display through its controls.
 */
using NumberPlaceBrainTraining.GUI.Debug;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NumberPlaceBrainTraining.Tests
{
    public class QuestionTests : TestBase
    {
        [Fact]
        public void 同梱の問題は正しい解答と合う問題を持つ()
        {
            var list = Tool.GetQuestionList().Question;
            // Numbers must run 1 to 9 in list order, which is why index 1 stands for question 2
            // further down.
            Assert.Equal(Enumerable.Range(1, 9), list.Select(x => x.No));
            Assert.Equal(new[] { 1, 1, 1, 2, 2, 2, 3, 3, 3 }, list.Select(x => (int)x.Level));
            foreach (var data in list)
            {
                var answer = Tool.SplitCrLf(data.Answer);
                var question = Tool.SplitCrLf(data.Question);
                Assert.Equal(9, answer.Length);
                Assert.Equal(9, question.Length);
                for (int i = 0; i < 9; i++)
                {
                    // Sorting a row's characters gives "123456789" only if the row holds each
                    // digit exactly once.
                    Assert.Equal("123456789", string.Concat(answer[i].OrderBy(c => c)));
                    Assert.Equal("123456789", string.Concat(answer.Select(r => r[i]).OrderBy(c => c)));
                    // Box i covers rows i/3*3 to +2 and columns i%3*3 to +2; for i=4, j=5 this
                    // reads row 4, column 5.
                    Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(j => answer[i / 3 * 3 + j / 3][i % 3 * 3 + j % 3]).OrderBy(c => c)));
                    // Every puzzle cell is '0' or the solution's digit at that spot.
                    Assert.All(Enumerable.Range(0, 9), j => Assert.Contains(question[i][j], new[] { '0', answer[i][j] }));
                }
            }
        }

        [Fact]
        public void 問題作成画面で重複チェックと問題表示ができる()
        {
            using (var form = new Form問題作成())
            {
                Click(Find<Button>(form, "Button2同じ問題がないかチェック"));
                Find<NumericUpDown>(form, "numericUpDown1").Value = 2;
                Assert.Equal(new[] { "情報:重複なし" }, closer.Seen);
                var first = Tool.SplitCrLf(Tool.GetQuestionList().Question[1].Answer)[0];
                Assert.Contains(Tool.ToWide(first.Substring(0, 3)), Find<TextBox>(form, "textBox1").Text);
            }
        }
    }
}
