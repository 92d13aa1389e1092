/*
 * End-to-end checks of the main play screen. Each test builds FormMain the same way the title
 * screen does, then drives it through TestBase's reflection helpers and the DialogCloser. Expected
 * values are read cell by cell from the question list with Digit. The tests cover fixed digits,
 * the shared number selection dialog, keyboard movement, answer checking and its record, the
 * ending, temporary save and resume, cancel confirmation and the debug autofill.
 */
using NumberPlaceBrainTraining.GUI;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NumberPlaceBrainTraining.Tests
{
    public class PlayTests : TestBase
    {
        /// <summary>問題の行・列の数字（0は空白）</summary>
        private static int Digit(string board, int row, int col)
        {
            // Each board line holds one character per column. Subtracting '0' turns '7' into 7 and
            // a blank '0' into 0.
            return Tool.SplitCrLf(board)[row][col] - '0';
        }

        private static NumberData Numbers(params int[] numbers)
        {
            // Numbers(3, 7) yields a cell with both 3 and 7 selected, which is a multiple
            // selection.
            var data = new NumberData();
            foreach (var n in numbers) data.SetNumber(n);
            return data;
        }

        [Fact]
        public void 問題の固定数字が表示される()
        {
            var question = Question(1).Question;
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                for (int row = 0; row < 9; row++)
                {
                    for (int col = 0; col < 9; col++)
                    {
                        var data = Cell(form, row, col).NumberData;
                        // A cell is fixed exactly where the question has a non-zero digit.
                        Assert.Equal(Digit(question, row, col) > 0, data.Fix);
                        Assert.Equal(Digit(question, row, col), data.GetNumber());
                    }
                }
            }
        }

        [Fact]
        public void 数字選択画面で選んだ数字がそのマスだけに入る()
        {
            var question = Question(1).Question;
            // These are the first three blank cells in row-major order. Index i maps to row i/9
            // and column i%9, so 40 is row 4, column 4.
            var free = Enumerable.Range(0, 81).Where(i => Digit(question, i / 9, i % 9) == 0).Take(3).ToArray();
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                var first = Cell(form, free[0] / 9, free[0] % 9);
                Click(first.PictureBoxNumber);
                // Each digit key adds a candidate, so after the update button both 2 and 5 appear
                // in the cell's 3×3 candidate layout.
                Key(GlobalData.formSelectNumber, Keys.D2);
                Key(GlobalData.formSelectNumber, Keys.D5);
                GlobalData.formSelectNumber.Button更新.PerformClick();
                Assert.Equal("020\r\n050\r\n000", first.NumberData.GetAllNumberBlock(first.NumberData));

                // キャンセルは入力を捨てる
                var second = Cell(form, free[1] / 9, free[1] % 9);
                Click(second.PictureBoxNumber);
                Key(GlobalData.formSelectNumber, Keys.D3);
                // Escape closes the dialog without writing the pending 3.
                Key(GlobalData.formSelectNumber, Keys.Escape);
                Assert.Equal(0, second.NumberData.GetNumber());

                // 使い回した入力画面は次のマスにだけ反映する
                var third = Cell(form, free[2] / 9, free[2] % 9);
                Click(third.PictureBoxNumber);
                Key(GlobalData.formSelectNumber, Keys.D7);
                // Return commits the same way the update button does, while the earlier cells keep
                // their own values.
                Key(GlobalData.formSelectNumber, Keys.Return);
                Assert.True(third.NumberData.OnlyOne() && third.NumberData.Number7);
                Assert.Equal(0, second.NumberData.GetNumber());
                Assert.True(first.NumberData.MultiSelect());

                // 固定のマスは入力画面を出さない
                GlobalData.formSelectNumber.Hide();
                var fix = Enumerable.Range(0, 81).First(i => Digit(question, i / 9, i % 9) > 0);
                Click(Cell(form, fix / 9, fix % 9).PictureBoxNumber);
                Assert.False(GlobalData.formSelectNumber.Visible);
            }
        }

        [Fact]
        public void 矢印キーは固定のマスを飛ばし数字キーで入力する()
        {
            var row0 = Tool.SplitCrLf(Question(1).Question)[0];
            var free = Enumerable.Range(0, 9).Where(c => row0[c] == '0').ToList();
            // 右隣が固定の空白マスから右へ進む
            int start = free.First(c => c < 8 && row0[c + 1] != '0' && c != free.Last());
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                // From no selection, the first Right selects the first blank, so IndexOf(start)+1
                // presses land on start. Example: with blanks at columns 1, 2, 5 and 8 and start
                // at 2, two presses reach column 2, and the next Right skips columns 3 and 4 to
                // reach column 5.
                for (int i = 0; i <= free.IndexOf(start); i++)
                {
                    Key(form, Keys.Right);
                }
                Key(form, Keys.Right);
                Key(form, Keys.D8);
                int next = free[free.IndexOf(start) + 1];
                Assert.Equal(8, Cell(form, 0, next).NumberData.GetNumber());
                Assert.Equal(0, Cell(form, 0, start).NumberData.GetNumber());

                Key(form, Keys.Delete);
                Assert.Equal(0, Cell(form, 0, next).NumberData.GetNumber());
            }

            // 未選択から左へ進むと右端から探す
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                // With nothing selected, Left searches from the right end and lands on the row's
                // last blank.
                Key(form, Keys.Left);
                Key(form, Keys.D8);
                Assert.Equal(8, Cell(form, 0, free.Last()).NumberData.GetNumber());
            }
        }

        [Fact]
        public void 答え合わせは複数選択_間違い_正解を判定する()
        {
            var settings = Tool.GetApplicationSetting();
            // A temporary save is planted so the test can see a correct answer clear it.
            settings.TempSaveNo = 1;
            Tool.WriteApplicationSetting(settings);
            var question = Question(1);
            var free = Enumerable.Range(0, 81).First(i => Digit(question.Question, i / 9, i % 9) == 0);
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                var check = Find<Panel>(form, "Panel答え合わせ");
                // The click is raised directly, so the autofill runs even though debug mode is
                // off. One blank cell is then changed by hand.
                Click(Find<Label>(form, "Label自動入力"));
                var cell = Cell(form, free / 9, free % 9);
                int answer = Digit(question.Answer, free / 9, free % 9);

                // answer % 9 + 1 is always a different digit from 1 to 9: 9 becomes 1 and 4
                // becomes 5. The two failed checks must leave no record for this month.
                cell.ShowNumber(Numbers(answer, answer % 9 + 1));
                Click(check);
                cell.ShowNumber(Numbers(answer % 9 + 1));
                Click(check);
                Assert.Equal(0, DB.DBTool.GetTrainingData(DateTime.Now.Year, DateTime.Now.Month).Rows.Count);

                cell.ShowNumber(Numbers(answer));
                Click(check);
                // FormClear was closed with OK, its accept button, and that moves the form on to
                // the next question.
                Assert.Equal(new[] { "情報:１つのマスの中に複数の数字が選択されています。\r\n数字は１つのみ選択してください。", "情報:間違っているところがあります。見直しましょう。", "FormClear" }, closer.Seen);
                var rows = DB.DBTool.GetDataTable("select q_no, level from training_data");
                Assert.Equal(1, rows.Rows.Count);
                // The stored number comes back as a long, hence 1L.
                Assert.Equal(1L, rows.Rows[0]["q_no"]);
                Assert.Equal("初級", rows.Rows[0]["level"]);
                Assert.Equal(0, Tool.GetApplicationSetting().TempSaveNo);

                // 次の問題へ進む
                Assert.Equal(Digit(Question(2).Question, 0, 0), Cell(form, 0, 0).NumberData.GetNumber());
            }
        }

        [Fact]
        public void レベル最後の問題でエンディングになる()
        {
            var today = DateTime.Now.ToString("yyyy/MM/dd");
            // With questions 1 and 2 recorded, GetNextNo opens question 3, which the test expects
            // to be the last 初級 question.
            Insert(today, 1, Const.LEVEL.初級, "0:00:01:00");
            Insert(today, 2, Const.LEVEL.初級, "0:01:02:00");
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                Click(Find<Label>(form, "Label自動入力"));
                Click(Find<Panel>(form, "Panel答え合わせ"));
                Assert.Equal(new[] { "FormEnding" }, closer.Seen);
                Assert.Equal(DialogResult.Abort, form.DialogResult);
            }
            Assert.True(Tool.GetApplicationSetting().Clear初級);
            Assert.EndsWith("Quiz-Results01-1.mp3", Sound.mediaPlayerSE.URL);

            // 最後の問題を初めて正解した日までの時間の合計
            Insert("2030/01/01", 3, Const.LEVEL.初級, "0:05:00:00");
            using (var ending = new FormEnding(Const.LEVEL.初級))
            {
                var total = (TimeSpan)Field(ending, "totalTimeSpan");
                Assert.InRange(total, new TimeSpan(1, 3, 0), new TimeSpan(1, 4, 0));
                Assert.Equal(DateTime.Today, Field(ending, "successDate"));
            }
        }

        [Fact]
        public void 一時中断した盤面と時間から再開する()
        {
            var question = Question(1).Question;
            var free = Enumerable.Range(0, 81).Where(i => Digit(question, i / 9, i % 9) == 0).ToArray();
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                // One cell gets two candidates and another a single digit, so both kinds of saved
                // state are checked.
                Cell(form, free.First() / 9, free.First() % 9).ShowNumber(Numbers(3, 7));
                Cell(form, free.Last() / 9, free.Last() % 9).ShowNumber(Numbers(9));
                Click(Find<Panel>(form, "Panel一時中断"));
                Assert.Equal(DialogResult.Abort, form.DialogResult);
            }

            var settings = Tool.GetApplicationSetting();
            Assert.Equal(1, settings.TempSaveNo);
            // The saved time is replaced with a known value, and 0:01:02:03 must come back as 1 h
            // 2 min 3 s.
            settings.TempPlayTime = "0:01:02:03";
            Tool.WriteApplicationSetting(settings);
            using (var form = new FormMain(Const.LEVEL.初級, Tool.GetApplicationSetting(), settings.TempSaveNo))
            {
                var first = Cell(form, free.First() / 9, free.First() % 9).NumberData;
                var last = Cell(form, free.Last() / 9, free.Last() % 9).NumberData;
                Assert.True(first.Number3 && first.Number7);
                Assert.True(last.OnlyOne() && last.Number9);
                Assert.Equal(new TimeSpan(1, 2, 3), Field(form, "tempSaveTime"));
            }
        }

        [Fact]
        public void キャンセルは確認してから一時保存を消して閉じる()
        {
            var settings = Tool.GetApplicationSetting();
            settings.TempSaveNo = 1;
            Tool.WriteApplicationSetting(settings);
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                // The first confirmation is answered Cancel and the second OK. Keep stops the
                // closer from closing the main form itself.
                closer.Answer(DialogResult.Cancel, DialogResult.OK);
                closer.Keep = form;
                int step = 0;
                var timer = new Timer { Interval = 300 };
                // The ticks run inside ShowDialog's loop. Tick 1 clicks cancel and is answered
                // Cancel, tick 2 checks that play continues, and tick 3 clicks again so that OK
                // closes the form.
                timer.Tick += (s, e) =>
                {
                    step++;
                    if (step == 1 || step == 3)
                    {
                        Click(Find<Panel>(form, "Panelキャンセル"));
                    }
                    else if (step == 2)
                    {
                        // 「キャンセル」を選ぶと続ける
                        Assert.True(form.Visible);
                        Assert.Equal(1, Tool.GetApplicationSetting().TempSaveNo);
                    }
                };
                timer.Start();
                form.ShowDialog();
                timer.Stop();
                Assert.Equal(2, closer.Seen.Count(x => x.StartsWith("質問:キャンセルします。")));
            }
            Assert.Equal(0, Tool.GetApplicationSetting().TempSaveNo);
        }

        [Fact]
        public void デバッグの自動入力で答えが埋まる()
        {
            var settings = Tool.GetApplicationSetting();
            settings.Debug = true;
            Tool.WriteApplicationSetting(settings);
            var answer = Question(1).Answer;
            using (var form = OpenLevel(Const.LEVEL.初級))
            {
                // The form is shown first because a control reports Visible as false while its
                // form is hidden.
                form.Show();
                Assert.True(Find<GroupBox>(form, "GroupBoxDebug").Visible);
                Click(Find<Label>(form, "Label自動入力"));
                for (int i = 0; i < 81; i++)
                {
                    // Every one of the 81 cells must then equal the answer digit.
                    Assert.Equal(Digit(answer, i / 9, i % 9), Cell(form, i / 9, i % 9).NumberData.GetNumber());
                }
            }
        }
    }
}
