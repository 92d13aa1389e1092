/*
 * Tests start-up behaviour: month-filtered database queries, creation and validation of the
 * settings file, and choosing the next question per level from saved records. They also cover the
 * title form's level and resume buttons, and how the volume, BGM and SE settings reach the two
 * media players.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.GUI;
using NumberPlaceBrainTraining.Setting;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NumberPlaceBrainTraining.Tests
{
    public class StartTests : TestBase
    {
        /// <summary>再生状態（WMPPlayState は埋め込み型なので名前で比べる）</summary>
        private static string State(object player)
        {
            // ToString on the boxed enum gives its member name, such as wmppsPlaying, which the
            // tests compare.
            return player.GetType().GetProperty("playState").GetValue(player).ToString();
        }

        [Fact]
        public void 起動時にDBと設定ファイルができる()
        {
            // TestBase が新しいDBを DBTool.CreateDB で作っている
            DBTool.ExecuteSQL("INSERT INTO TRAINING_DATA (REGIST_DATE, REGIST_TIME, Q_NO, LEVEL, PLAY_TIME) VALUES ('2026/02/28', '10:00:00', 1, '初級', '0:00:01:00')", "VACUUM");
            // Both statements run in one call; the inserted row falls in month 2, so that month
            // returns it and month 3 returns nothing.
            Assert.Equal(1, DBTool.GetTrainingData(2026, 2).Rows.Count);
            Assert.Equal(0, DBTool.GetTrainingData(2026, 3).Rows.Count);

            // 初回は既定値で書き込まれる
            var settings = Tool.GetApplicationSetting();
            Assert.True(File.Exists(Const.APPLICATION_SETTING_FILE_PATH));
            Assert.Equal(5, settings.Volume);
            Assert.True(settings.BGM);

            // 範囲外の音量は5になる
            File.WriteAllText(Const.APPLICATION_SETTING_FILE_PATH, File.ReadAllText(Const.APPLICATION_SETTING_FILE_PATH).Replace("<Volume>5</Volume>", "<Volume>12</Volume>"));
            // The replacement changes the file only if it holds that exact element text, which the
            // first read has just written.
            Assert.Equal(5, Tool.GetApplicationSetting().Volume);
        }

        [Fact]
        public void 次の問題はレベルの最後に正解した番号の次()
        {
            // With no records, the next number is the level's first number.
            Assert.Equal(Tool.GetFirstNo(Const.LEVEL.中級), FormTitle.GetNextNo(Const.LEVEL.中級));

            Insert("2026/01/01", 4, Const.LEVEL.中級, "0:00:01:00");
            Insert("2026/01/01", 1, Const.LEVEL.初級, "0:00:01:00");
            // The beginner record is ignored; the last intermediate answer, No 4, gives 5.
            Assert.Equal(5, FormTitle.GetNextNo(Const.LEVEL.中級));

            // レベルの最後の問題を正解したら最初から
            Insert("2026/01/02", 6, Const.LEVEL.中級, "0:00:01:00");
            // No 6 ends the intermediate block 4 to 6, so the next number wraps to that block's
            // first, 4.
            Assert.Equal(4, FormTitle.GetNextNo(Const.LEVEL.中級));

            // クリア後に最初の問題を解き直したら次は2問目
            Insert("2026/01/03", 4, Const.LEVEL.中級, "0:00:01:00");
            // The latest record decides, not the highest number: No 4 answered after No 6 gives 5.
            Assert.Equal(5, FormTitle.GetNextNo(Const.LEVEL.中級));
        }

        [Fact]
        public void タイトル画面からレベル開始と再開ができる()
        {
            using (var title = new FormTitle())
            {
                title.Show();
                Assert.False(Find<Button>(title, "Button続きから").Enabled);
                Click(Find<Button>(title, "Button初級"));

                var settings = Tool.GetApplicationSetting();
                settings.TempSaveNo = 4;
                settings.TempPlayTime = "0:00:00:10";
                Tool.WriteApplicationSetting(settings);
                Click(Find<Button>(title, "Button記録"));
                // The saved resume data does not enable the button after the record-view click; it
                // is enabled only after the intermediate click.
                Assert.False(Find<Button>(title, "Button続きから").Enabled);

                Click(Find<Button>(title, "Button中級"));
                Assert.True(Find<Button>(title, "Button続きから").Enabled);
                Click(Find<Button>(title, "Button続きから"));
                // Four clicks give four entries in click order: level start, record view, level
                // start, resume.
                Assert.Equal(new[] { "FormMain", "FormCalender", "FormMain", "FormMain" }, closer.Seen);
            }
        }

        [Fact]
        public void 音量とBGM_SEの切替が保存され反映される()
        {
            using (var title = new FormTitle())
            {
                title.Show();
                Assert.Equal("wmppsPlaying", State(Sound.mediaPlayerBGM));

                Find<NumericUpDown>(title, "NumericUpDown音量").Value = 8;
                Find<CheckBox>(title, "CheckBoxBGM").Checked = false;
                Find<CheckBox>(title, "CheckBoxSE").Checked = false;

                var settings = Tool.GetApplicationSetting();
                Assert.Equal(8, settings.Volume);
                Assert.False(settings.BGM);
                Assert.False(settings.SE);
                // Volume step 8 becomes 80 on the SE player, ten times the setting.
                Assert.Equal(80, Sound.mediaPlayerSE.settings.volume);
                Assert.Equal("wmppsStopped", State(Sound.mediaPlayerBGM));

                // Stopping first lets the next assertion show that OK does not start the SE player
                // while SE is off.
                Sound.mediaPlayerSE.controls.stop();
                Sound.OK();
                Assert.Equal("wmppsStopped", State(Sound.mediaPlayerSE));

                Find<CheckBox>(title, "CheckBoxBGM").Checked = true;
                // Re-checking BGM must start the background player again.
                Assert.Equal("wmppsPlaying", State(Sound.mediaPlayerBGM));
            }
        }
    }
}
