/*
 * Title screen that restores the saved sound settings on load, starts a level at the question
 * after the newest recorded one or resumes a temporary save, and writes each sound change straight
 * back to the settings file. The level buttons go through StartLevel, which gets the question
 * number from GetNextNo and opens the main form modally with an empty ApplicationSetting. The
 * resume button instead passes the loaded settings and their TempSaveNo. When the main form
 * closes, the resume button is enabled again only if the settings file still holds a temporary
 * save.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    /// <summary>
    /// タイトル画面
    /// </summary>
    public partial class FormTitle : FormBase
    {
        public FormTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTitle_Load(object sender, EventArgs e)
        {
            // Setting the controls below fires their change handlers whenever a value differs from
            // the designer default, so those handlers write the same values back to the settings
            // file. A stored volume outside 0 to 10 makes NumericUpDown throw, and that lands in
            // the catch.
            try
            {
                ApplicationSetting settings = Tool.GetApplicationSetting();
                Sound.LoadSetting(settings);
                Sound.BGM();

                // 保存されている音の設定を表示
                NumericUpDown音量.Value = settings.Volume;
                // A stored false raises CheckedChanged, whose handler turns off the music just
                // started above.
                CheckBoxBGM.Checked = settings.BGM;
                CheckBoxSE.Checked = settings.SE;

                Show続きから();
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("フォームロード時にエラー発生", ex);
            }
        }

        /// <summary>
        /// 次に解く問題番号を取得する
        /// </summary>
        /// <param name="level">レベル</param>
        /// <returns>最後に正解した問題番号＋１（記録がない、または最後に正解したのがレベルの最後の問題ならレベルの最初の問題）</returns>
        public static int GetNextNo(Const.LEVEL level)
        {
            // The level is matched by its enum name, which is the same text the training records
            // store in LEVEL.
            string levelName = level.ToString();
            int? lastNo;
            using (DBTool dBTool = new DBTool(DBTool.CreateConnection()))
            {
                // The newest record is picked by ID, not by date. The cast to int? makes an empty
                // result null instead of 0, so having no record at all can be told apart.
                lastNo = dBTool.TRAINING_DATA.AsNoTracking().Where(x => x.LEVEL == levelName).OrderByDescending(x => x.ID).Select(x => (int?)x.Q_NO).FirstOrDefault();
            }

            // Max throws if the question list has no question for this level.
            int levelMax = Tool.GetQuestionList().Question.Where(x => x.Level == level).Max(x => x.No);
            // Example: if the highest 初級 number is 3 and the newest 初級 record has Q_NO 2, the
            // result is 3. With Q_NO 3, or with no record, the level starts over at its first
            // question.
            if (lastNo == null || lastNo >= levelMax)
            {
                return Tool.GetFirstNo(level);
            }

            return lastNo.Value + 1;
        }

        /// <summary>
        /// 一時保存があるときだけ「続きから」を押せるようにする
        /// </summary>
        private void Show続きから()
        {
            // A TempSaveNo of 0 means there is no temporary save. The file is read again on each
            // call rather than cached.
            Button続きから.Enabled = Tool.GetApplicationSetting().TempSaveNo > 0;
        }

        /// <summary>
        /// メイン画面を表示する
        /// </summary>
        private void ShowFormMain(Const.LEVEL level, ApplicationSetting tempSave, int nextNo)
        {
            using (var form = new FormMain(level, tempSave, nextNo))
            {
                form.ShowDialog();
            }

            Show続きから();
        }

        /// <summary>
        /// レベルを選んで開始する
        /// </summary>
        private void StartLevel(Const.LEVEL level)
        {
            try
            {
                // An empty ApplicationSetting means there is no saved board. GetNextNo runs before
                // the form is created, so a database or question-list failure is reported without
                // opening it.
                ShowFormMain(level, new ApplicationSetting(), GetNextNo(level));
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("レベル選択時にエラー発生", ex);
            }
        }

        private void Button初級_Click(object sender, EventArgs e)
        {
            StartLevel(Const.LEVEL.初級);
        }

        private void Button中級_Click(object sender, EventArgs e)
        {
            StartLevel(Const.LEVEL.中級);
        }

        private void Button上級_Click(object sender, EventArgs e)
        {
            StartLevel(Const.LEVEL.上級);
        }

        /// <summary>
        /// 一時保存した問題を再開する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button続きから_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationSetting settings = Tool.GetApplicationSetting();
                // The level comes from looking up the saved question number. First throws if no
                // question has that number, and this is reported as an error.
                Const.LEVEL level = Tool.GetQuestionList().Question.First(x => x.No == settings.TempSaveNo).Level;
                ShowFormMain(level, settings, settings.TempSaveNo);
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("続きから押下時にエラー発生", ex);
            }
        }

        /// <summary>
        /// トレーニングの記録を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button記録_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new FormCalender())
                {
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("トレーニングの記録押下時にエラー発生", ex);
            }
        }

        /// <summary>
        /// 音量変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown音量_ValueChanged(object sender, EventArgs e)
        {
            // Each handler reads the current settings file and changes one field, so values
            // written elsewhere, such as TempSaveNo, are not overwritten with stale ones.
            ApplicationSetting settings = Tool.GetApplicationSetting();
            // The designer limits the control to whole numbers from 0 to 10, so the cast loses
            // nothing.
            settings.Volume = (int)NumericUpDown音量.Value;
            SaveSoundSetting(settings);
        }

        /// <summary>
        /// BGM切替時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxBGM_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationSetting settings = Tool.GetApplicationSetting();
            settings.BGM = CheckBoxBGM.Checked;
            SaveSoundSetting(settings);

            if (CheckBoxBGM.Checked)
            {
                Sound.BGM();
            }
            else
            {
                Sound.BGM_OFF();
            }
        }

        /// <summary>
        /// SE切替時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxSE_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationSetting settings = Tool.GetApplicationSetting();
            settings.SE = CheckBoxSE.Checked;
            SaveSoundSetting(settings);
        }

        /// <summary>
        /// 音の設定を保存して反映する
        /// </summary>
        private void SaveSoundSetting(ApplicationSetting settings)
        {
            // The file is written first, then Sound receives the same object, so playback matches
            // what is stored.
            Tool.WriteApplicationSetting(settings);
            Sound.LoadSetting(settings);
        }

        /// <summary>
        /// 会社ロゴクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelLogo_Click(object sender, EventArgs e)
        {
            Tool.CYBEVELLogoClick();
        }
    }
}
