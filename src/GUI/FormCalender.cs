/*
 * Shows a month calendar grid with a medal on each day that has a training record for the chosen
 * year and month. The constructor loads the date icons, sets the year and month spinners to today
 * and builds the grid. Later changes to either spinner rebuild the grid through CreateCalender.
 * CreateCalender throws away the previous day cells and asks DBTool for that month's rows before
 * adding new cells. ChangeEventCount is shared by the two ValueChanged handlers so that a month
 * wrap-around, which changes both spinners, triggers only one rebuild. The certificate buttons
 * open FormEnding modally while this form is hidden.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    /// <summary>
    /// カレンダー画面
    /// </summary>
    public partial class FormCalender : FormBase
    {
        /// <summary>テーブルレイアウトに積み重ねる日付用テーブルレイアウトリスト</summary>
        private List<TableLayoutPanel> allTableLayoutDay = new List<TableLayoutPanel>();

        /// <summary>値変更イベントのキュー数（イベント内からイベントを起こさないためのキュー）</summary>
        private int ChangeEventCount = 0;

        /// <summary>成績画像リスト</summary>
        private List<Image> kekkaImageList = new List<Image>()
        {
            Image.FromFile(@"Contents/Image/Calender/medal_bronze.png"),
            Image.FromFile(@"Contents/Image/Calender/medal_silver.png"),
            Image.FromFile(@"Contents/Image/Calender/medal_gold.png")
        };
        /// <summary>日付画像リスト</summary>
        private List<Image> dateImageList = new List<Image>();

        /// <summary>祝日画像リスト</summary>
        private List<Image> holidayImageList = new List<Image>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCalender()
        {
            // The form, both spinners and the grid stay hidden during construction;
            // FormCalender_Load shows them once setup is done.
            Hide();

            InitializeComponent();

            tableLayoutPanel1.SetDoubleBuffered();
            NumericUpDownYear.SetDoubleBuffered();
            NumericUpDownMonth.SetDoubleBuffered();

            NumericUpDownYear.Hide();
            NumericUpDownMonth.Hide();
            tableLayoutPanel1.Hide();

            //　日付/祝日　アイコン画像
            for (int i = 1; i <= 31; i++)
            {
                // Both lists are indexed by day minus one, so index 0 holds day 1 and index 30
                // holds day 31; every lookup in CreateCalender relies on all 31 files loading in
                // this order.
                dateImageList.Add(Image.FromFile($@"Contents/Image/Calender/icon_date_{i}.png"));
                holidayImageList.Add(Image.FromFile($@"Contents/Image/Calender/icon_holiday_{i}.png"));
            }

            //　年/月欄の桁数制限
            ((TextBox)NumericUpDownYear.Controls[1]).MaxLength = 4;
            ((TextBox)NumericUpDownMonth.Controls[1]).MaxLength = 2;

            //　今日の年/月を取得
            DateTime now = DateTime.Now;
            // Assigning a different value raises the ValueChanged handlers, which may rebuild the
            // grid already; the explicit call below still builds it when both values match the
            // designer defaults.
            NumericUpDownYear.Value = now.Year;
            NumericUpDownMonth.Value = now.Month;

            CreateCalender();
        }

        /// <summary>
        /// カレンダーを作成する
        /// </summary>
        private void CreateCalender()
        {
            // The grid stays hidden with layout suspended while cells are swapped, and
            // ResumeLayout/Show at the end reveal it in one step.
            tableLayoutPanel1.Hide();
            tableLayoutPanel1.SuspendLayout();

            //　テーブルレイアウトに作成したテーブルレイアウトを先に解放（そうしないとなぜか複数重ねて作成する）
            foreach (TableLayoutPanel item in allTableLayoutDay)
            {
                // Each day cell from the previous build is disposed and the list is cleared, so
                // only cells for the new month remain in the grid.
                item.Dispose();
            }
            allTableLayoutDay.Clear();

            int yearNum = (int)NumericUpDownYear.Value;
            int monthNum = (int)NumericUpDownMonth.Value;
            // firstDate works as a cursor: it advances one day for each cell placed, and its Month
            // tells the loop when the month has ended.
            DateTime firstDate = new DateTime(yearNum, monthNum, 1);

            //　トレーニングデータを存在期間取得
            DataTable trainingDataDt = DBTool.GetTrainingData(yearNum, monthNum);
            // Stays false until the column matches the weekday of the 1st, so earlier cells in the
            // first row stay empty; for a month starting on Wednesday (DayOfWeek 3), columns 0 to
            // 2 of row 1 are skipped.
            bool isStart = false;
            // Rows 1 to 6 hold dates because row 0 holds the weekday labels; six rows fit the
            // longest case: a 31-day month starting on Saturday uses 1 + 28 + 2 cells across rows
            // 1 to 6.
            for (int week = 1; week < 7; week++)
            {
                // Columns 0 to 6 match DayOfWeek values, Sunday through Saturday, as the header
                // labels are laid out; after the month ends, the break ends only this inner loop,
                // and every later row breaks at once.
                for (int dayOfWeek = 0; dayOfWeek < 7; dayOfWeek++)
                {
                    //　開始日に来たか、月始めの曜日とカレンダー上の曜日（行は関係ないので）が一致したら開始
                    if (!isStart && (int)firstDate.DayOfWeek == dayOfWeek)
                    {
                        isStart = true;
                    }

                    //　開始フラグがONじゃないなら次へ
                    if (!isStart) continue;

                    //　翌月に入ったらループ終了
                    if (monthNum != firstDate.Month) break;

                    //　日付ごとの表を作成
                    TableLayoutPanel tableLayoutPanel = new TableLayoutPanel()
                    {
                        Dock = DockStyle.Fill,
                        ColumnCount = 2,
                        RowCount = 2
                    };
                    // The left 30% column holds the date icon, and the right 70% holds the medal.
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle()
                    {
                        SizeType = SizeType.Percent,
                        Width = 30
                    });
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle()
                    {
                        SizeType = SizeType.Percent,
                        Width = 70
                    });
                    tableLayoutPanel.ClearPaddingMargin();

                    //　日付を表示
                    PictureBox pictureBox = new PictureBox()
                    {
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Size = new Size(30, 30)
                    };
                    pictureBox.ClearPaddingMargin();
                    tableLayoutPanel.Controls.Add(pictureBox, 0, 0);
                    pictureBox.Image = dateImageList[firstDate.Day - 1];

                    //　土日は祝日用の日付アイコンをセット
                    if (dayOfWeek == 0 || dayOfWeek == 6)
                    {
                        // Columns 0 and 6 (Sunday and Saturday) use the holiday icon set, and the
                        // other columns use the plain date icons.
                        pictureBox.Image = holidayImageList[firstDate.Day - 1];
                    }
                    else
                    {
                        pictureBox.Image = dateImageList[firstDate.Day - 1];
                    }

                    //　日にちに合致するトレーニングデータを取得して日付にメダルを置く
                    DataRow targetTrainingData = trainingDataDt.AsEnumerable().Where(x => x.Field<string>("REGIST_DATE") == firstDate.ToString("yyyy/MM/dd")).FirstOrDefault();
                    // The record is matched by comparing the REGIST_DATE string with the cursor
                    // date in yyyy/MM/dd format; when nothing matches, FirstOrDefault returns null
                    // and the day shows no medal.
                    if (targetTrainingData != null)
                    {
                        int medalNum = -1;
                        // Correct answers map to medal indexes: 3 or more gives 2 (gold), exactly
                        // 2 gives 1 (silver), and any other count on a matching row gives 0
                        // (bronze).
                        int kaitouNum = ExtensionMethod.ConvertNullToZero(targetTrainingData["successCount"]);
                        if (kaitouNum >= 3)
                        {
                            medalNum = 2;
                        }
                        else if (kaitouNum == 2)
                        {
                            medalNum = 1;
                        }
                        else
                        {
                            medalNum = 0;
                        }

                        if (medalNum >= 0)
                        {
                            PictureBox kekkaImageBox = new PictureBox()
                            {
                                SizeMode = PictureBoxSizeMode.Zoom,
                                Dock = DockStyle.Fill
                            };
                            kekkaImageBox.ClearPaddingMargin();
                            tableLayoutPanel.Controls.Add(kekkaImageBox, 1, 0);
                            // The medal spans both rows of the right column, so it fills the
                            // cell's full height beside the date icon.
                            tableLayoutPanel.SetRowSpan(kekkaImageBox, 2);
                            kekkaImageBox.Image = kekkaImageList[medalNum];
                        }
                    }

                    allTableLayoutDay.Add(tableLayoutPanel);

                    // The cell is placed in the grid at column dayOfWeek and row week, and it is
                    // also kept in allTableLayoutDay so the next rebuild can dispose it.
                    tableLayoutPanel1.Controls.Add(tableLayoutPanel, dayOfWeek, week);

                    //　翌日へ進める（月の照合でループ終了を判定する）
                    firstDate = firstDate.AddDays(1);
                }
            }

            tableLayoutPanel1.ResumeLayout();
            tableLayoutPanel1.Show();
        }

        private void FormCalender_Load(object sender, EventArgs e)
        {
            // The wheel handlers are attached here rather than in the designer, so scrolling over
            // a spinner never changes the year or month.
            NumericUpDownYear.MouseWheel += NumericUpDown_MouseWheel;
            NumericUpDownMonth.MouseWheel += NumericUpDown_MouseWheel;

            NumericUpDownYear.Show();
            NumericUpDownMonth.Show();
            tableLayoutPanel1.Show();

            // Each certificate button is visible only when the saved settings mark that level as
            // cleared.
            ApplicationSetting ap = Tool.GetApplicationSetting();

            //　クリアしているかによって、表彰状ボタンの表示を切り替える
            PictureBox表彰状_初級.Visible = ap.Clear初級;
            PictureBox表彰状_中級.Visible = ap.Clear中級;
            PictureBox表彰状_上級.Visible = ap.Clear上級;

            Show();
        }

        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            // Hiding before Close makes the form disappear at once, without showing partial
            // repaints while it closes.
            Hide();
            Close();
        }

        /// <summary>
        /// NumericUpDownのマウスのスクロールを無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// 年/月の入力有効化を一括切替
        /// </summary>
        /// <param name="enable"></param>
        private void EnableYearMonth(bool enable)
        {
            // Both spinners are disabled during a change, so the user cannot start another change
            // while the grid is being rebuilt.
            NumericUpDownYear.Enabled = enable;
            NumericUpDownMonth.Enabled = enable;
        }

        /// <summary>
        /// 年　値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownYear_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                EnableYearMonth(false);

                // A count above zero means the month handler is already running and set this year,
                // so it will rebuild the grid itself once it finishes; the finally block still
                // re-enables the spinners.
                if (ChangeEventCount > 0) return;

                CreateCalender();
            }
            catch (Exception exc)
            {
                "「年」の値変更イベントにてエラー発生".MsgBoxError(exc);
            }
            finally
            {
                EnableYearMonth(true);
            }
        }

        /// <summary>
        /// 月　値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownMonth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                EnableYearMonth(false);
                // Traced wrap-around: from month 12, the up arrow gives 13 (the Maximum); the
                // count becomes 1 and the month is set to 1, which re-enters this handler (count
                // 2, then back to 1, no rebuild). The year is then raised and its handler returns
                // early. Finally the count drops to 0 and the grid is built once.
                ChangeEventCount++;

                //　「月」が、「月」の最大値に到達したら「１」にリセット
                if (NumericUpDownMonth.Value == NumericUpDownMonth.Maximum)
                {
                    // Maximum is 13 and Minimum is 0, which are only sentinel values: 13 wraps to
                    // January of the next year and 0 wraps to December of the previous year. At
                    // year 2100 or 2021, only the month wraps and the year stays the same.
                    NumericUpDownMonth.Value = 1;
                    //　一年たす
                    if (NumericUpDownYear.Value < NumericUpDownYear.Maximum)
                    {
                        NumericUpDownYear.Value += 1;
                    }
                }

                //　「月」が、「月」の最小値に到達したら「１２」にリセット
                if (NumericUpDownMonth.Value == NumericUpDownMonth.Minimum)
                {
                    NumericUpDownMonth.Value = 12;
                    //　一年引く
                    if (NumericUpDownYear.Value > NumericUpDownYear.Minimum)
                    {
                        NumericUpDownYear.Value -= 1;
                    }
                }

                ChangeEventCount--;

                // Only the outermost call brings the count back to zero, so nested calls caused by
                // its own Value assignments skip the rebuild.
                if (ChangeEventCount == 0)
                {
                    CreateCalender();
                }
            }
            catch (Exception exc)
            {
                "「月」の値変更イベントにてエラー発生".MsgBoxError(exc);
            }
            finally
            {
                EnableYearMonth(true);
            }
        }

        /// <summary>
        /// 表彰状表示
        /// 
        /// String自体のハードコーディングを削除したくて定型処理を切り出した次第
        /// </summary>
        /// <param name="level">レベル</param>
        private void Show表彰状(Const.LEVEL level)
        {
            try
            {
                // This form is hidden and the ending music is set before the certificate screen
                // opens; FormEnding does its own initialization from the level it is given.
                Hide();
                Sound.SetEndingBGM();

                //　初期化は表彰状画面が表示するようにしているので
                using (FormEnding f = new FormEnding(level))
                {
                    // ShowDialog blocks until the certificate screen closes, and the using block
                    // then disposes it.
                    f.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                "表彰状ボタン押下時にエラー発生".MsgBoxError(exc);
            }
            finally
            {
                // The calendar is shown again whether the certificate screen closed normally or
                // threw an error.
                Show();
            }
        }

        /// <summary>
        /// 初級の表彰状を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox表彰状_初級_Click(object sender, EventArgs e)
        {
            Show表彰状(Const.LEVEL.初級);
        }

        /// <summary>
        /// 中級の表彰状を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox表彰状_中級_Click(object sender, EventArgs e)
        {
            Show表彰状(Const.LEVEL.中級);
        }

        /// <summary>
        /// 上級の表彰状を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox表彰状_上級_Click(object sender, EventArgs e)
        {
            Show表彰状(Const.LEVEL.上級);
        }
    }
}
