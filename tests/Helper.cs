/*
 * Shared fixture for the GUI tests. Each test starts from a deleted settings file and a freshly
 * created database. A DialogCloser polls for modal dialogs, closes them with queued results and
 * records what appeared, and Dispose fails the test if any recorded message box was an error. The
 * static helpers drive forms without showing them, by raising protected OnClick and OnKeyDown and
 * reading private fields through reflection.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.GUI;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NumberPlaceBrainTraining.Tests
{
    /// <summary>
    /// テスト共通：設定フォルダとDBを初期化し、画面の操作を行う
    /// </summary>
    public class TestBase : IDisposable
    {
        /// <summary>テスト中に開いたモーダル画面を閉じる</summary>
        protected readonly DialogCloser closer = new DialogCloser();

        public TestBase()
        {
            // 利用者の設定フォルダを使わないように、XDG_CONFIG_HOME の指定を必須にする
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME")), "tests/run.sh から実行してください");
            // Relative paths then resolve against the test output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // File.Delete does nothing when the file is absent, so a first run needs no special
            // case.
            File.Delete(Const.APPLICATION_SETTING_FILE_PATH);
            File.Delete(DBTool.GetDBPath());
            DBTool.CreateDB();
            // Sound is loaded with default settings so that none carry over from an earlier test.
            Sound.LoadSetting(new ApplicationSetting());
        }

        /// <summary>エラーのメッセージが出ていたら失敗にする</summary>
        public void Dispose()
        {
            // The timer is stopped first so the list is no longer changing while it is checked.
            closer.Dispose();
            Assert.DoesNotContain(closer.Seen, x => x.StartsWith("エラー:"));
        }

        /// <summary>問題データ</summary>
        public static QuestionData Question(int no)
        {
            return Tool.GetQuestionList().Question.First(x => x.No == no);
        }

        /// <summary>タイトル画面と同じ方法でメイン画面を作る</summary>
        public static FormMain OpenLevel(Const.LEVEL level)
        {
            return new FormMain(level, new ApplicationSetting(), FormTitle.GetNextNo(level));
        }

        /// <summary>盤面の行・列のマス</summary>
        public static UserControlNumber Cell(Form form, int row, int col)
        {
            // Blocks are numbered 1 to 9 row by row, and cells inside a block are ordered the same
            // way. Example: row 4, column 7 gives block (4/3)*3 + 7/3 + 1 = 6 and index (4%3)*3 +
            // 7%3 = 4.
            var block = Find<UserControlBlock>(form, "UserControlBlock" + ((row / 3) * 3 + col / 3 + 1));
            return block.GetAllNumbers()[(row % 3) * 3 + col % 3];
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // This searches all descendants, and Single throws unless exactly one control has the
            // name.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>デザイナーで登録されたクリックイベントを発生させる</summary>
        public static void Click(Control control)
        {
            // OnClick is protected, so it is invoked by reflection. Unlike Button.PerformClick, it
            // raises Click even on a control that is hidden or disabled.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>デザイナーで登録されたキー押下イベントを発生させる</summary>
        public static void Key(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        public static void Insert(string date, int no, Const.LEVEL level, string playTime)
        {
            using (var context = new DBTool(DBTool.CreateConnection()))
            {
                context.TRAINING_DATA.Add(new DB.Entity.TRAINING_DATA { REGIST_DATE = date, REGIST_TIME = "12:00:00", Q_NO = no, LEVEL = level.ToString(), PLAY_TIME = playTime });
                context.SaveChanges();
            }
        }
    }

    /// <summary>
    /// 開いたモーダル画面・メッセージボックスを、指定した結果（無ければOK）で閉じて記録する
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread's message loop, so it still fires while
        /// ShowDialog or a message box runs its own modal loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// A form whose DialogResult was just set can still be open on the next tick, and this set
        /// keeps it from being recorded twice.
        /// </summary>
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();

        /// <summary>閉じた画面（メッセージボックスは「見出し:本文」）</summary>
        public readonly List<string> Seen = new List<string>();

        /// <summary>閉じずに残す画面</summary>
        public Form Keep;

        public DialogCloser()
        {
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        /// <summary>次に開く画面から順に返す結果</summary>
        public void Answer(params DialogResult[] results)
        {
            foreach (var result in results) answers.Enqueue(result);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The forms are copied with ToList because closing them changes OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || form == Keep || !handled.Add(form))
                {
                    continue;
                }

                // A form with a private msgbox_text field is recorded as caption:text. Any other
                // form is recorded by its type name, for example FormClear.
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                Seen.Add(text == null ? form.GetType().Name : form.Text + ":" + text);
                // Setting DialogResult on a modal form closes it. When no answer is queued, OK is
                // used.
                form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
