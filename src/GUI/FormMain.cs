/*
 * Runs one number-place play session on a nine-by-nine board made of nine 3x3 block controls,
 * which are ordered row by row. The constructor stores the level, the temporary save and the next
 * question number. ShowQuestion then picks a question, restores any saved board and play time, and
 * spreads the 81 cells across the blocks. Arrow keys move a selection that skips given cells, and
 * digit keys write into it. The answer check turns the board back into nine CRLF-joined rows,
 * compares them with the stored answer and logs a solved question to the database. Elapsed time is
 * a Stopwatch plus time carried over from a save, shown by a 200 ms timer, and Show目隠し and Hide目隠し
 * pause and resume it around each dialog.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.DB.Entity;
using NumberPlaceBrainTraining.GUI.Debug;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// コモンで使用しているイメージの番号の画像ファイル名
        /// </summary>
        private static readonly string COMMON_NO_IMAGE_NAME = Const.MAIN_ROOT + @"btn_num_question_and_time_{0}.png";

        /// <summary>
        /// ヘッダーのイメージの大きさ
        /// </summary>
        private const double HEADER_IMAGE_ZOOM = 0.6d;

        /// <summary>
        /// プレイ中のレベル
        /// </summary>
        private Const.LEVEL Level;

        /// <summary>
        /// 一時保存データ
        /// </summary>
        private ApplicationSetting TempSave;

        /// <summary>
        /// 全問題
        /// </summary>
        private QuestionList questionList;

        /// <summary>
        /// プレイ中の問題
        /// </summary>
        private QuestionData questionData;

        /// <summary>
        /// プレイ中の時間
        /// </summary>
        private Stopwatch playTimerWatch = new Stopwatch();

        /// <summary>
        /// プレイ中の過去分の時間
        /// </summary>
        private TimeSpan tempSaveTime = new TimeSpan(0, 0, 0);

        /// <summary>
        /// 選択されたブロックの位置
        /// </summary>
        private int nowSelectBlock = -1;

        /// <summary>
        /// 選択された数字の位置
        /// </summary>
        private int nowSelectNumber = -1;

        /// <summary>
        /// ブロック全て
        /// </summary>
        private UserControlBlock[] blocks;

        /// <summary>
        /// 数字の画像リスト
        /// </summary>
        private List<Image> NumberImageList = new List<Image>() {
            Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 0)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 1)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 2)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 3)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 4)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 5)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 6)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 7)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 8)
            ), Image.FromFile(string.Format(COMMON_NO_IMAGE_NAME, 9)
        )};

        /// <summary>
        /// 画面遷移時にクリアされた最大の問題番号
        /// </summary>
        private int nextNo;

        /// <summary>
        /// メイン画面
        /// </summary>
        /// <param name="_level">選択したレベル</param>
        /// <param name="_tempSave">一時保存データ</param>
        /// <param name="_nextNo">クリアした数＋１</param>
        public FormMain(Const.LEVEL _level, ApplicationSetting _tempSave, int _nextNo)
        {
            // These three must be set before ShowQuestion runs at the end of the constructor,
            // because it reads TempSave and nextNo. Level is later overwritten there with the
            // level of the question actually loaded.
            Level = _level;
            TempSave = _tempSave;
            nextNo = _nextNo;

            // Must run before the blocks array is built, since the UserControlBlock fields are
            // null until the designer code creates them.
            InitializeComponent();

            // ダブルバッファリング化
            Tool.SetDoubleBuffered(UserControlBlock1);
            Tool.SetDoubleBuffered(UserControlBlock2);
            Tool.SetDoubleBuffered(UserControlBlock3);
            Tool.SetDoubleBuffered(UserControlBlock4);
            Tool.SetDoubleBuffered(UserControlBlock5);
            Tool.SetDoubleBuffered(UserControlBlock6);
            Tool.SetDoubleBuffered(UserControlBlock7);
            Tool.SetDoubleBuffered(UserControlBlock8);
            Tool.SetDoubleBuffered(UserControlBlock9);

            // ブロック全て
            blocks = new UserControlBlock[] {
                UserControlBlock1, UserControlBlock2, UserControlBlock3,
                UserControlBlock4, UserControlBlock5, UserControlBlock6,
                UserControlBlock7, UserControlBlock8, UserControlBlock9
            };

            // Every question is kept here; ShowQuestion looks one up by No, and the answer check
            // uses it to find the highest number in the current level.
            questionList = Tool.GetQuestionList();

            // Loads the first board while the form is still being constructed; Load later
            // reparents the controls and wires the cell click events onto these same controls.
            ShowQuestion();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // 透明化しておき、親をイメージに持たせ、イメージ上に配置できるようにしておく
                foreach (Panel panel in new Panel[] { Panel一時中断, Panel答え合わせ, Panelキャンセル })
                {
                    // PictureBoxMain is docked to fill the client area from (0,0), so the designer
                    // coordinates of these panels stay valid after they are reparented onto it.
                    panel.BackColor = Color.Transparent;
                    panel.Parent = PictureBoxMain;
                }

                // 透明化しておき、親をイメージに持たせ、イメージ上に配置できるようにしておく
                foreach (PictureBox picture in new PictureBox[] { PictureBoxTimerHour, PictureBoxTimerMinute, PictureBoxTimerSecond })
                {
                    picture.BackColor = Color.Transparent;
                    picture.Parent = PictureBoxMain;
                }

                // Handlers are attached once here; ShowQuestion only refills the existing cell
                // controls, so later questions keep these subscriptions.
                foreach (UserControlBlock block in blocks)
                {
                    block.Parent = PictureBoxMain;
                    foreach (UserControlNumber number in block.GetAllNumbers())
                    {
                        number.PictureBoxClick += Number_PictureBoxClick;
                    }
                }

                // デバック用の表示
                ApplicationSetting settings = Tool.GetApplicationSetting();
                // The debug group box is shown only when the application settings have Debug
                // turned on.
                GroupBoxDebug.Visible = settings.Debug;

                // Hidden even in debug mode, so only the 自動入力 label in the group box can be
                // clicked.
                Label問題作成.Hide();
            }
            catch (Exception ex)
            {
                // A failure here is reported in a message box and the form still opens.
                ExtensionMethod.MsgBoxError("フォームロード時にエラー発生", ex);
            }
        }

        /// <summary>
        /// 数字がクリックされた時、全部の数字について青色の線を消す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Number_PictureBoxClick(object sender, EventArgs e)
        {
            // Clears the highlight on all 81 cells but leaves nowSelectBlock and nowSelectNumber
            // as they are, so the next arrow key continues from the last keyboard position.
            try
            {
                foreach (UserControlBlock block in blocks)
                {
                    foreach (UserControlNumber number in block.GetAllNumbers())
                    {
                        number.DrawNumber(false);
                    }
                }
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("数字クリックイベントにてエラー発生", ex);
            }
        }

        /// <summary>
        /// 問題を表示する
        /// </summary>
        private void ShowQuestion()
        {
            // Stopped while the board is rebuilt so loading time is not counted; it is reset and
            // restarted at the end of this method.
            playTimerWatch.Stop();

            // A positive TempSaveNo means a saved game is being resumed, and that question number
            // wins over nextNo.
            if (TempSave.TempSaveNo > 0)
            {
                // First throws if no question has this number; the constructor path does not catch
                // it, while the answer-check path does.
                questionData = questionList.Question.Where(x => x.No == TempSave.TempSaveNo).First();
                // TempPlayTime is written as d:hh:mm:ss when saving, so it splits into days,
                // hours, minutes and seconds; for example, "0:01:02:03" becomes 1 h 2 min 3 s.
                string[] times = TempSave.TempPlayTime.Split(':');
                tempSaveTime = new TimeSpan(int.Parse(times[0]), int.Parse(times[1]), int.Parse(times[2]), int.Parse(times[3]));
            }
            else
            {
                questionData = questionList.Question.Where(x => x.No == nextNo).First();
                // A fresh question starts with no carried-over time.
                tempSaveTime = new TimeSpan(0, 0, 0);
            }

            // From here on, the ending check and the clear flags use the question's own level
            // rather than the one passed to the constructor.
            this.Level = questionData.Level;

            this.DrawQuestionNo(questionData.No);
            // Builds the level header on a bitmap the size of PictureBoxLevel: the level text
            // image at (0,0), then three icons at x = 48, 60 and 72.
            var levelBitMap = new Bitmap(PictureBoxLevel.Width, PictureBoxLevel.Height);
            using (Graphics g = Graphics.FromImage(levelBitMap))
            {
                this.DrawImageLevel(g, "img_text_level_" + ((int)Level) + ".png", 0, 0);

                int[] xs = new int[] { 48, 60, 72 };
                for (int i = 1; i <= 3; i++)
                {
                    // Icon i is lit when the level's numeric value is at least i; with value 2,
                    // icons 1 and 2 use ico_level_1 and icon 3 uses ico_level_0.
                    DrawImageLevel(g, string.Format("ico_level_{0}.png", ((int)Level) >= i ? 1 : 0), xs[i - 1], 3);
                }
            }
            PictureBoxLevel.Image = levelBitMap;

            // Clearing the selection makes the next key press start from block 0, as KeyDown does
            // when nothing is selected.
            nowSelectBlock = -1;
            nowSelectNumber = -1;

            // The question string is read as CRLF-separated rows of digits, where 0 is an empty
            // cell and 1 to 9 are given cells marked Fix; a non-digit character makes int.Parse
            // throw.
            NumberData[,] numbers = new NumberData[9, 9];
            int line = 0;
            foreach (string input in Tool.SplitCrLf(questionData.Question))
            {
                int cell = 0;
                foreach (var number in input)
                {
                    int value = int.Parse(number.ToString());
                    NumberData data = new NumberData();
                    if (value > 0)
                    {
                        data.Fix = true;
                        data.SetNumber(value);
                    }
                    else
                    {
                        // 一時保存分を採用する
                        if (TempSave.TempSaveNo > 0)
                        {
                            // ブロック位置
                            int dont = 0;
                            switch (line / 3)
                            {
                                case 0: dont = 0; break;
                                case 1: dont = 3; break;
                                case 2: dont = 6; break;
                            }
                            dont += (cell / 3);

                            string blockData = "";
                            switch (dont)
                            {
                                case 0: blockData = TempSave.TempSaveData1; break;
                                case 1: blockData = TempSave.TempSaveData2; break;
                                case 2: blockData = TempSave.TempSaveData3; break;
                                case 3: blockData = TempSave.TempSaveData4; break;
                                case 4: blockData = TempSave.TempSaveData5; break;
                                case 5: blockData = TempSave.TempSaveData6; break;
                                case 6: blockData = TempSave.TempSaveData7; break;
                                case 7: blockData = TempSave.TempSaveData8; break;
                                case 8: blockData = TempSave.TempSaveData9; break;
                            }

                            // 横位置
                            int color = 0;
                            // Each cell owns a 3x3 window inside its block's saved text: columns
                            // (cell % 3) * 3 to +2 and rows (line % 3) * 3 to +2.
                            switch (cell % 3)
                            {
                                case 0: color = 0; break;
                                case 1: color = 3; break;
                                case 2: color = 6; break;
                            }

                            // 縦位置
                            int dise = 0;
                            switch (line % 3)
                            {
                                case 0: dise = 0; break;
                                case 1: dise = 3; break;
                                case 2: dise = 6; break;
                            }

                            // ブロック内の縦位置
                            int count = 0;
                            foreach (string str in Tool.SplitCrLf(blockData))
                            {
                                // 縦位置
                                if (count >= dise && count <= dise + 2)
                                {
                                    // ブロック内の横位置
                                    int same = 0;

                                    // 横位置
                                    foreach (var item in str)
                                    {
                                        // 横位置
                                        if (same >= color && same <= color + 2)
                                        {
                                            data.SetNumber(int.Parse(item.ToString()));
                                        }
                                        same++;
                                    }
                                }
                                count++;
                            }
                        }
                    }
                    // A question with more than nine rows or nine digits in a row would overflow
                    // this 9x9 array and throw.
                    numbers[line, cell] = data;
                    cell++;
                }
                line++;
            }

            // Copies the grid into the block controls: blocks above index 5 take rows 6 to 8,
            // those above 2 take rows 3 to 5, and block % 3 selects the column band. For example,
            // block 5 gets rows 3 to 5 and columns 6 to 8.
            for (int block = 0; block < blocks.Count(); block++)
            {
                var bl = blocks[block].GetAllNumbers();

                // ブロック位置
                var dont = 0;
                if (block > 5) dont = 2;
                else if (block > 2) dont = 1;

                // ブロック内の位置
                var cell = block % 3;

                // Cells within a block are filled row by row, so index 0 to 8 runs left to right
                // and then top to bottom inside the block.
                int index = 0;
                for (int row = dont * 3; row < (3 + (dont * 3)); row++)
                {
                    for (int same = cell * 3; same < (3 + (cell * 3)); same++)
                    {
                        bl[index].DrawBackColor = false;
                        bl[index].ShowNumber(numbers[row, same]);
                        index++;
                    }
                }
            }

            // Reset clears the previous question's time before Start; what is shown is this
            // Stopwatch plus tempSaveTime.
            playTimerWatch.Reset();
            playTimerWatch.Start();
        }

        /// <summary>
        /// 問題番号を表示する
        /// </summary>
        /// <param name="no"></param>
        private void DrawQuestionNo(int no)
        {
            // Centres the number in the 72-pixel picture box by choosing a start x from the digit
            // count, then steps 16 pixels per digit; for example, 12 draws its digits at x = 15
            // and 31.
            var questionNoBitMap = new Bitmap(PictureBoxQuestionNo.Width, PictureBoxQuestionNo.Height);
            using (Graphics g = Graphics.FromImage(questionNoBitMap))
            {
                int x1 = 0;
                int l = no.ToString().Length;
                switch (l)
                {
                    case 1: x1 = 25; break;
                    case 2: x1 = 15; break;
                    case 3: x1 = 5; break;
                    case 4: x1 = 0; break;
                }
                for (int i = 0; i < l; i++)
                {
                    // Each character of the number becomes an index into NumberImageList, so only
                    // digits 0 to 9 can be drawn.
                    this.DrawImageNumber(g, ExtensionMethod.ConvertNullToZero(no.ToString().Substring(i, 1)), x1, 0);
                    x1 += 16;
                }
            }
            PictureBoxQuestionNo.Image = questionNoBitMap;
        }

        /// <summary>
        /// レベル表示を行う
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fileName"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawImageLevel(Graphics g, string fileName, int x, int y)
        {
            // Unlike the digit images, these are loaded from disk on each call and disposed as
            // soon as they are drawn at 0.6 scale.
            using (var image = Image.FromFile(Const.MAIN_ROOT + fileName))
            {
                g.DrawImage(image, x, y, (float)(image.Width * HEADER_IMAGE_ZOOM), (float)(image.Height * HEADER_IMAGE_ZOOM));
            }
        }

        /// <summary>
        /// 一時中断押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel一時中断_Click(object sender, EventArgs e)
        {
            // クリック不可
            Show目隠し();

            // Show目隠し has already stopped the clock, so the time spent on this question box is not
            // counted.
            try
            {
                // 一時保存します。よろしいですか？
                if (ExtensionMethod.MsgBoxQuestion("一時保存します。よろしいですか？\r\n保存しておけば今の状態から再開できます。") != DialogResult.OK)
                {
                    // Declining still goes through finally, which hides the cover and restarts the
                    // clock.
                    return;
                }

                // Reads the current settings and changes only the save fields, so the other
                // settings are written back unchanged.
                var settings = Tool.GetApplicationSetting();
                settings.TempSaveNo = questionData.No;

                // Each block is encoded separately; ShowQuestion reads TempSaveData1 to 9 back by
                // the same block index.
                var temp = ConvertFormToTempSave();

                settings.TempSaveData1 = temp.TempSaveData1;
                settings.TempSaveData2 = temp.TempSaveData2;
                settings.TempSaveData3 = temp.TempSaveData3;
                settings.TempSaveData4 = temp.TempSaveData4;
                settings.TempSaveData5 = temp.TempSaveData5;
                settings.TempSaveData6 = temp.TempSaveData6;
                settings.TempSaveData7 = temp.TempSaveData7;
                settings.TempSaveData8 = temp.TempSaveData8;
                settings.TempSaveData9 = temp.TempSaveData9;
                playTimerWatch.Stop();
                // Stored as d:hh:mm:ss, which ShowQuestion splits into four numbers; for example,
                // 1 h 2 min 3 s is saved as "0:01:02:03".
                settings.TempPlayTime = GetTimeSpan().ToString(@"d\:hh\:mm\:ss");

                Tool.WriteApplicationSetting(settings);

                // Abort lets FormClosing skip the discard confirmation, and when the form is shown
                // with ShowDialog, setting DialogResult also closes it.
                DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("一時中断ボタン押下時にエラー発生", ex);
            }
            finally
            {
                Hide目隠し();
            }
        }

        /// <summary>
        /// 現在の状態を一時保存用に変換する
        /// </summary>
        private ApplicationSetting ConvertFormToTempSave()
        {
            // Block k is encoded into TempSaveData(k+1) by handing all nine of its cells to
            // GetAllNumberBlock, which is called on the first cell's data.
            ApplicationSetting retVal = new ApplicationSetting();
            for (int block = 0; block < blocks.Count(); block++)
            {
                var bl = blocks[block].GetAllNumbers();
                var result = bl[0].NumberData.GetAllNumberBlock(new NumberData[] {
                        bl[0].NumberData,
                        bl[1].NumberData,
                        bl[2].NumberData,
                        bl[3].NumberData,
                        bl[4].NumberData,
                        bl[5].NumberData,
                        bl[6].NumberData,
                        bl[7].NumberData,
                        bl[8].NumberData
                    });
                switch (block)
                {
                    case 0: retVal.TempSaveData1 = result; break;
                    case 1: retVal.TempSaveData2 = result; break;
                    case 2: retVal.TempSaveData3 = result; break;
                    case 3: retVal.TempSaveData4 = result; break;
                    case 4: retVal.TempSaveData5 = result; break;
                    case 5: retVal.TempSaveData6 = result; break;
                    case 6: retVal.TempSaveData7 = result; break;
                    case 7: retVal.TempSaveData8 = result; break;
                    case 8: retVal.TempSaveData9 = result; break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 答え合わせ押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel答え合わせ_Click(object sender, EventArgs e)
        {
            // Freezes the play time at the moment the answer is checked, so the recorded time does
            // not include the dialogs that follow.
            playTimerWatch.Stop();

            // クリック不可
            Show目隠し();

            try
            {
                // When a cell holds more than one digit, the board cannot be compared; the message
                // is shown and finally restarts the clock.
                var input = ConvertFormToString(out bool multiSelectError);
                if (multiSelectError)
                {
                    // １つのマスの中に複数の数字が選択されています。数字は１つのみ選択してください。
                    ExtensionMethod.MsgBoxInfo("１つのマスの中に複数の数字が選択されています。\r\n数字は１つのみ選択してください。");
                    return;
                }

                // Compares plain strings, so the stored answer must be nine rows of nine digits
                // joined by CRLF with no trailing line break, matching ConvertFormToString.
                if (questionData.Answer == input)
                {
                    // Uncovers the board right away so the solved grid is visible behind the
                    // dialogs that follow.
                    Panel一時保存用目隠し.Hide();

                    var date = DateTime.Now;

                    using (var context = new DBTool(DBTool.CreateConnection()))
                    {
                        // One row is added per solved question: the date and time of solving, the
                        // question number, the level enum's name and the play time in d:hh:mm:ss.
                        var regist = new TRAINING_DATA()
                        {
                            REGIST_DATE = date.ToString("yyyy/MM/dd"),
                            REGIST_TIME = date.ToString("HH:mm:ss"),
                            Q_NO = questionData.No,
                            LEVEL = questionData.Level.ToString(),
                            PLAY_TIME = GetTimeSpan().ToString(@"d\:hh\:mm\:ss")
                        };

                        context.TRAINING_DATA.Add(regist);
                        context.SaveChanges();
                    }

                    // Drops the reference to the resumed save, and ClearTempSaveData clears the
                    // stored one, so a later ShowQuestion does not restore the solved board again.
                    TempSave = new ApplicationSetting();
                    Tool.ClearTempSaveData();

                    // 今回の判定しているレベルの最後の問題ならエンディング
                    var levelMax = questionList.Question.Where(x => x.Level == Level).Max(x => x.No);
                    if (levelMax == nextNo)
                    {
                        var settings = Tool.GetApplicationSetting();
                        // Only the three listed levels set a clear flag; for any other value, the
                        // settings are written back unchanged.
                        switch (Level)
                        {
                            case Const.LEVEL.初級: settings.Clear初級 = true; break;
                            case Const.LEVEL.中級: settings.Clear中級 = true; break;
                            case Const.LEVEL.上級: settings.Clear上級 = true; break;
                        }
                        Tool.WriteApplicationSetting(settings);

                        // Hides this form while the ending plays modally, then Abort closes it
                        // without the discard confirmation.
                        using (var form = new FormEnding(Level))
                        {
                            this.Hide();
                            Sound.SetEndingBGM();
                            form.ShowDialog();
                            DialogResult = DialogResult.Abort;
                        }
                    }
                    else
                    {
                        // OK moves on in the same form: nextNo is incremented and ShowQuestion
                        // resets the clock. Any other result closes the play screen. The Start in
                        // finally has no effect on a Stopwatch that is already running.
                        using (var form = new FormClear())
                        {
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                DialogResult = DialogResult.Abort;
                            }
                            else
                            {
                                nextNo++;

                                this.ShowQuestion();
                            }
                        }
                    }
                }
                else
                {
                    // A wrong answer leaves the board as it is, and finally resumes the clock.
                    ExtensionMethod.MsgBoxInfo("間違っているところがあります。見直しましょう。");
                }
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("答え合わせクリック時にエラー発生", ex);
            }
            finally
            {
                Hide目隠し();
            }
        }

        /// <summary>
        /// 現在の状態を文字列に変換する
        /// </summary>
        private string ConvertFormToString(out bool multiSelectError)
        {
            // Holds one string per grid row; each block appends its three cells of a row, and
            // blocks are visited in the order 0, 1, 2, so each row is built left to right.
            var blockList = new List<string>();
            string result;
            for (int i = 0; i < 9; i++)
            {
                blockList.Add("");
            }

            for (int block = 0; block < blocks.Count(); block++)
            {
                var bl = blocks[block].GetAllNumbers();
                for (int same = 0; same < 9; same++)
                {
                    // 複数選択不可
                    if (bl[same].NumberData.MultiSelect())
                    {
                        // Stops at the first cell with several digits and returns an empty string,
                        // so callers must check the flag before using the result.
                        multiSelectError = true;
                        return "";
                    }
                    // Maps a block and a cell to a grid row; for example, block 4 and cell 5 give
                    // (4 / 3) * 3 + 5 / 3 = 4.
                    var key = (block / 3) * 3 + (same / 3);
                    blockList[key] = blockList[key] + bl[same].NumberData.GetNumber();
                }
            }

            result = "";
            foreach (var str in blockList)
            {
                result += str + "\r\n";
            }
            // Removes the final CRLF so the result has the same shape as the stored answer.
            result = Tool.RemoveLastCRLF(result);

            multiSelectError = false;
            return result;
        }

        /// <summary>
        /// 終了押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panelキャンセル_Click(object sender, EventArgs e)
        {
            // Nothing is saved on this path; if the user confirms in FormClosing, any stored
            // temporary save is cleared as well.
            Close();
        }

        /// <summary>
        /// 目隠し表示
        /// </summary>
        private void Show目隠し()
        {
            // The cover panel spans (147,68) to (632,554), the same area as the nine blocks, and
            // stopping the clock keeps dialog time out of the play time.
            playTimerWatch.Stop();
            Panel一時保存用目隠し.Show();
        }

        /// <summary>
        /// 目隠し非表示
        /// </summary>
        private void Hide目隠し()
        {
            Panel一時保存用目隠し.Hide();
            // Pairs with Show目隠し in each finally block, so play time counts again once the dialog
            // is gone.
            playTimerWatch.Start();
        }

        /// <summary>
        /// キー押下時、数字入力を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Removes the previous highlight before moving. With no selection, the position
                // becomes block 0 and cell -1: a first Right then lands on cell 0, because -1 % 3
                // is -1 in C#; a first Down lands on cell 2 of block 0; and a first Up lands on
                // cell 5 of block 6.
                if (nowSelectBlock > -1 && nowSelectNumber > -1)
                    blocks[nowSelectBlock].GetAllNumbers()[nowSelectNumber].DrawNumber(false);
                else
                {
                    nowSelectBlock = 0;
                    nowSelectNumber = -1;
                }

                if (e.KeyCode == Keys.Right)
                {
                    // Moves at most nine times along the same grid row and stops on the first cell
                    // that is not given. Leaving column 2 of a block goes to column 0 of the next
                    // block, and from the rightmost block back to the leftmost. Nine steps come
                    // back to the start, so if every cell of the row is given, the selection ends
                    // where it began.
                    for (int i = 0; i < 9; i++)
                    {
                        if (nowSelectNumber % 3 == 2)
                        {
                            nowSelectNumber = nowSelectNumber / 3 * 3;
                            if (nowSelectBlock % 3 == 2) nowSelectBlock = nowSelectBlock / 3 * 3;
                            else nowSelectBlock++;
                        }
                        else nowSelectNumber++;
                        if (!CheckFix()) break;
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        // Moving off the left edge wraps to column 2 of the previous block, and
                        // from the leftmost block to the rightmost one in the same block row. The
                        // first Left press from no selection (-1) lands on cell 2 of block 2.
                        if (nowSelectNumber % 3 <= 0)
                        {
                            nowSelectNumber = nowSelectNumber / 3 * 3 + 2;
                            if (nowSelectBlock % 3 == 0) nowSelectBlock = nowSelectBlock / 3 * 3 + 2;
                            else nowSelectBlock--;
                        }
                        else nowSelectNumber--;
                        if (!CheckFix()) break;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Leaving the top row of a block goes to the bottom row of the block above,
                    // and from the top block row to the bottom one, keeping the column; for
                    // example, block 1 and cell 1 become block 7 and cell 7.
                    for (int i = 0; i < 9; i++)
                    {
                        if (nowSelectNumber < 3)
                        {
                            nowSelectNumber += 6;
                            if (nowSelectBlock < 3) nowSelectBlock += 6;
                            else nowSelectBlock -= 3;
                        }
                        else nowSelectNumber -= 3;
                        if (!CheckFix()) break;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        // This is the mirror of Up: leaving the bottom row goes to the top row of
                        // the block below, wrapping from the bottom block row to the top one.
                        if (nowSelectNumber > 5)
                        {
                            nowSelectNumber -= 6;
                            if (nowSelectBlock > 5) nowSelectBlock -= 6;
                            else nowSelectBlock += 3;
                        }
                        else nowSelectNumber += 3;
                        if (!CheckFix()) break;
                    }
                }

                // This is reached only when a non-arrow key is pressed with nothing selected, so
                // digits typed before any navigation are ignored.
                if (nowSelectNumber == -1) return;

                var block = blocks[nowSelectBlock];
                var number = block.GetAllNumbers()[nowSelectNumber];

                number.DrawNumber(true);
                // Only cells that are not fixed or finished take input. A digit key replaces the
                // cell's whole data with that single digit, Back and Delete replace it with an
                // empty NumberData, and any other key leaves the cell alone.
                if (!number.NumberData.FixOrFin())
                {
                    bool numberNyuuryoku = false;
                    NumberData data = new NumberData();
                    switch (e.KeyCode)
                    {
                        case Keys.D1:
                        case Keys.NumPad1:
                            data.SetNumber(1);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D2:
                        case Keys.NumPad2:
                            data.SetNumber(2);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D3:
                        case Keys.NumPad3:
                            data.SetNumber(3);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D4:
                        case Keys.NumPad4:
                            data.SetNumber(4);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D5:
                        case Keys.NumPad5:
                            data.SetNumber(5);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D6:
                        case Keys.NumPad6:
                            data.SetNumber(6);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D7:
                        case Keys.NumPad7:
                            data.SetNumber(7);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D8:
                        case Keys.NumPad8:
                            data.SetNumber(8);
                            numberNyuuryoku = true;
                            break;
                        case Keys.D9:
                        case Keys.NumPad9:
                            data.SetNumber(9);
                            numberNyuuryoku = true;
                            break;

                        case Keys.Back:
                        case Keys.Delete:
                            numberNyuuryoku = true;
                            break;
                    }

                    if (numberNyuuryoku) number.ShowNumber(data);
                }

                // Checked again after ShowNumber, which may have changed the cell's data, before M
                // or Enter opens the cell's window.
                if (!number.NumberData.FixOrFin())
                {
                    if (e.KeyCode == Keys.M || e.KeyCode == Keys.Return)
                    {
                        var loc1 = block.Location;
                        var loc2 = number.Location;
                        // The window point is the form's Location plus the block and cell offsets,
                        // centred horizontally on the cell and at its bottom edge; block offsets
                        // are relative to PictureBoxMain, which sits at (0,0).
                        var x = this.Location.X + loc1.X + loc2.X + (number.Width / 2);
                        var y = this.Location.Y + loc1.Y + loc2.Y + number.Height;
                        number.ShowWindow(x, y);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message includes the key and both selection indexes so a failing move can be
                // reproduced.
                ExtensionMethod.MsgBoxError($"キー入力中にエラー発生（入力されたキー：{e.KeyCode}、ブロック位置：{nowSelectBlock}、数字位置：{nowSelectNumber}）", ex);
            }
        }

        /// <summary>
        /// 選択しているブロックが固定された数字か
        /// </summary>
        private bool CheckFix()
        {
            // The movement loops keep stepping while this returns true, so given cells are
            // skipped.
            return blocks[nowSelectBlock].GetAllNumbers()[nowSelectNumber].NumberData.Fix;
        }

        /// <summary>
        /// 経過時間を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerClock_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = GetTimeSpan();
            // Hours are the floor of TotalHours, so they do not wrap at 24, and only the last two
            // digits are shown; for example, 125 hours displays as 25.
            string hour = Math.Floor(ts.TotalHours).ToString("00");
            var num1 = ExtensionMethod.ConvertNullToZero(hour.Substring(hour.Length - 2, 1));
            var num2 = ExtensionMethod.ConvertNullToZero(hour.Substring(hour.Length - 1, 1));

            // The "mm" and "ss" TimeSpan formats always give two digits from 00 to 59, so
            // Substring(0, 1) and Substring(1, 1) are always in range.
            var num3 = ExtensionMethod.ConvertNullToZero(ts.ToString("mm").Substring(0, 1));
            var num4 = ExtensionMethod.ConvertNullToZero(ts.ToString("mm").Substring(1, 1));

            var num5 = ExtensionMethod.ConvertNullToZero(ts.ToString("ss").Substring(0, 1));
            var num6 = ExtensionMethod.ConvertNullToZero(ts.ToString("ss").Substring(1, 1));

            ShowTimerNumber(PictureBoxTimerHour, num1, num2);
            ShowTimerNumber(PictureBoxTimerMinute, num3, num4);
            ShowTimerNumber(PictureBoxTimerSecond, num5, num6);

            // Forces a full collection on every tick, that is every 200 ms, after this tick's
            // three new bitmaps have replaced the old images.
            GC.Collect();
        }

        /// <summary>
        /// プレイ中の時間を取得する
        /// </summary>
        private TimeSpan GetTimeSpan()
        {
            // Stopwatch time since the last Reset, excluding paused periods, plus time carried
            // over from a save; for example, resuming at 10 min and playing 30 s gives 10 min 30
            // s.
            return playTimerWatch.Elapsed + tempSaveTime;
        }

        /// <summary>
        /// 2桁の数字で時間表示
        /// </summary>
        /// <param name="num1">1番目の位置の数</param>
        /// <param name="num2">2番目の位置の数</param>
        private void ShowTimerNumber(PictureBox pic, int num1, int num2)
        {
            // Draws two digits on a fresh bitmap the size of the picture box, the second one 17
            // pixels to the right of the first.
            var bitMap = new Bitmap(pic.Width, pic.Height);
            using (Graphics g = Graphics.FromImage(bitMap))
            {
                this.DrawImageNumber(g, num1, 0, 0);
                this.DrawImageNumber(g, num2, 17, 0);
            }
            pic.Image = bitMap;
        }

        /// <summary>
        /// 数字コモンイメージを表示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawImageNumber(Graphics g, int index, int x, int y)
        {
            // The index must be 0 to 9; these images are loaded once when the form is created and
            // shared by every draw, so they are not disposed here.
            var image = NumberImageList[index];
            g.DrawImage(image, x, y, (float)(image.Width * HEADER_IMAGE_ZOOM), (float)(image.Height * HEADER_IMAGE_ZOOM));
        }

        /// <summary>
        /// 画面がクローズされるときは確認ダイアログが出るようにしておく
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // クリック不可
            Show目隠し();

            try
            {
                // Only a Cancel result asks for confirmation, so closing with Abort, as after
                // saving or finishing, skips it. Declining cancels the close, and the finally
                // block restarts the clock. Mono leaves the result at None when the dialog is
                // closed by Close() or the title bar, where Windows sets Cancel.
                if (this.DialogResult == DialogResult.Cancel || this.DialogResult == DialogResult.None)
                {
                    // キャンセルします。よろしいですか？\r\n解いている内容は保存されません。保存したい場合はこのメッセージの「キャンセル」をクリックして閉じ、「一時中断する」をクリックしてください。
                    if (ExtensionMethod.MsgBoxQuestion("キャンセルします。よろしいですか？\r\n解いている内容は保存されません。保存したい場合はこのメッセージの「キャンセル」をクリックして閉じ、「一時中断する」をクリックしてください。") != DialogResult.OK)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Confirming discards any stored temporary save, so cancelling a resumed
                        // game also loses its saved board.
                        Tool.ClearTempSaveData();
                    }
                }
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("フォームクローズ中にエラー発生", ex);
            }
            finally
            {
                // Runs whether or not the close goes ahead, so a declined close resumes the clock.
                Hide目隠し();
            }
        }

        /// <summary>
        /// 問題作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label問題作成_Click(object sender, EventArgs e)
        {
            try
            {
                // The question editor is shown modally and disposed when it closes.
                using (var f = new Form問題作成())
                {
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("問題作成ラベルクリック時にエラー発生", ex);
            }
        }

        /// <summary>
        /// 自動入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label自動入力_Click(object sender, EventArgs e)
        {
            NumberData[,] numbers = new NumberData[9, 9];

            // The answer rows have the same layout as the question rows, so the digit at the same
            // row and column fills each empty cell.
            var answers = Tool.SplitCrLf(questionData.Answer);

            int line = 0;
            foreach (string input in Tool.SplitCrLf(questionData.Question))
            {
                int cell = 0;
                foreach (var number in input)
                {
                    int value = int.Parse(number.ToString());
                    NumberData data = new NumberData();
                    if (value > 0)
                    {
                        // Given cells keep their Fix flag so that the copy loop below can skip
                        // them.
                        data.Fix = true;
                    }
                    else
                    {
                        value = int.Parse(answers[line].Substring(cell, 1));
                    }
                    data.SetNumber(value);
                    numbers[line, cell] = data;
                    cell++;
                }
                line++;
            }

            // Uses the same block and cell mapping as ShowQuestion but redraws only cells that are
            // not given; the board still has to be checked with 答え合わせ.
            for (int block = 0; block < blocks.Count(); block++)
            {
                var bl = blocks[block].GetAllNumbers();

                // ブロック位置
                var dont = 0;
                if (block > 5) dont = 2;
                else if (block > 2) dont = 1;

                // ブロック内の位置
                var cell = block % 3;

                int index = 0;
                for (int row = dont * 3; row < (3 + (dont * 3)); row++)
                {
                    for (int same = cell * 3; same < (3 + (cell * 3)); same++)
                    {
                        // 固定の値以外を表示
                        if (!numbers[row, same].Fix)
                            bl[index].ShowNumber(numbers[row, same]);
                        index++;
                    }
                }
            }
        }
    }
}
