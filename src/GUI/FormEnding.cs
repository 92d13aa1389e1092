/*
 * Shows the completion screen for one difficulty level. The constructor picks a background image,
 * sums the play times of the training_data rows up to the level's last question, and keeps the
 * last row's registration date. On load, the digit boxes are placed over the background and filled
 * from preloaded digit images for the total hours, minutes and seconds and for the clear date. A
 * fade timer redraws an overlay image with falling opacity until it hides the overlay and shows
 * the close button. A second timer restarts the ending BGM whenever the shared player is idle, and
 * closing the form switches back to normal BGM.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using NumberPlaceBrainTraining.Setting;
using WMPLib;

namespace NumberPlaceBrainTraining.GUI
{
    public partial class FormEnding : FormBase
    {
        /// <summary>クリア日時の数字の画像：時間</summary>
        private static readonly string TIME_IMAGE_NAME = $"{Const.ENDING_ROOT}img_num_time_{{0}}.png";
        /// <summary>クリア日時の数字の画像：日</summary>
        private static readonly string DAY_IMAGE_NAME = $"{Const.ENDING_ROOT}img_num_date_{{0}}.png";
        /// <summary>クリア日時の数字の画像：時間</summary>
        private List<Image> TimeImageList = new List<Image>() {
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 0)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 1)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 2)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 3)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 4)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 5)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 6)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 7)),
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 8)), 
            Image.FromFile(string.Format(TIME_IMAGE_NAME, 9)),
        };
        /// <summary>クリア日時の数字の画像：日</summary>
        private List<Image> DayImageList = new List<Image>() {
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 0)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 1)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 2)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 3)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 4)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 5)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 6)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 7)),
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 8)), 
            Image.FromFile(string.Format(DAY_IMAGE_NAME, 9)),
        };
        /// <summary>難易度</summary>
        private Const.LEVEL level;
        /// <summary>合計プレイ時間</summary>
        private TimeSpan totalTimeSpan;
        /// <summary>クリア日時</summary>
        private DateTime successDate;
        /// <summary>フェードイン画像</summary>
        private Image currentImage = Image.FromFile(Const.ENDING_ROOT + "fadein.png");
        /// <summary>現在のフェードイン不透明度(%)</summary>
        private int currentAlphaPercent;
        
        public FormEnding(Const.LEVEL _level)
        {
            // The level is stored first because the background choice, the title and the query
            // below all read it.
            this.level = _level;
            this.InitializeComponent();

            // BG用フェードイン画像
            this.PictureBoxFadeIn.Dock = DockStyle.Fill;

            // 背景画像
            string target = "";
            // Each of the three levels maps to its own background file name; for any other value,
            // target stays empty.
            switch (level)
            {
                case Const.LEVEL.初級:
                    target = "img_easy.png";
                    break;
                case Const.LEVEL.中級:
                    target = "img_normal.png";
                    break;
                case Const.LEVEL.上級:
                    target = "img_hard.png";
                    break;
            }
            // This replaces the designer image, and Dispose releases whatever PictureBoxMain holds
            // at the end.
            this.PictureBoxMain.Image = Image.FromFile(Const.ENDING_ROOT + target);

            // タイトル
            this.Text = $"【{level}】" + this.Text;

            // レベル毎の総問題数を取得
            var qdList = Tool.GetQuestionList();
            // Returns this level's rows whose id is no larger than the smallest id with the
            // level's highest question number, in ascending first-column order. For example, if
            // the highest No is 30 and the first q_no 30 row has id 812, rows up to id 812 are
            // returned. The level and that number are inserted directly into the SQL text.
            var query = $@"
select
	*
from
	training_data
where
	level = '{level}'
	and id <= (
		select
			min(id)
		from
			training_data
		where
			level = '{level}'
			and q_no = {qdList.Question.Where(x => x.Level == level).Max(x => x.No)}
	)
order by
    1
";
            DataTable dtResult = DB.DBTool.GetDataTable(query);
            // Both values keep these starting values if the query returns no rows.
            this.totalTimeSpan = new TimeSpan(0, 0, 0, 0);
            this.successDate = new DateTime(2021, 1, 1);

            foreach (DataRow dr in dtResult.Rows)
            {
                // play_time is split on ':' and its first four parts are read as days, hours,
                // minutes and seconds; for example, "0:1:05:30" adds 1 hour, 5 minutes and 30
                // seconds.
                var item = dr["play_time"].ToString().Split(':');
                var tempTime = new TimeSpan(int.Parse(item[0]), int.Parse(item[1]), int.Parse(item[2]), int.Parse(item[3]));

                this.totalTimeSpan += tempTime;
                
                // This is overwritten on every row, so the date kept is the one from the last row
                // in id order.
                this.successDate = DateTime.Parse(dr["regist_date"].ToString());
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void FormEnding_Load(object sender, EventArgs e)
        {
            // Making PictureBoxMain the parent lets the transparent digit boxes show the
            // background image behind them; because PictureBoxMain fills the form from (0,0),
            // their positions do not change.
            foreach (var pictureBox in new PictureBox[] {
                PictureBoxTimeHour1, PictureBoxTimeHour2, PictureBoxTimeMinute1, PictureBoxTimeMinute2,
                PictureBoxTimeSecond1, PictureBoxTimeSecond2, 
                PictureBoxYear1, PictureBoxYear2, PictureBoxYear3, PictureBoxYear4,
                PictureBoxMonth1, PictureBoxMonth2, 
                PictureBoxDay1, PictureBoxDay2, 
            })
            {
                // pictureBoxを背景画像の子にして、背景透過で表現
                pictureBox.Parent = this.PictureBoxMain;
            }

            // クリアタイム間の割り当て：時間
            var tempTime = Math.Floor(this.totalTimeSpan.TotalHours).ToString("00");
            // Hours come from TotalHours, so whole days are included, floored and padded to at
            // least two digits. Only the last two characters are shown: 125.4 hours becomes "125"
            // and displays 2 and 5. Each digit character becomes the list index through
            // ConvertNullToZero.
            this.PictureBoxTimeHour1.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(tempTime.Substring(tempTime.Length - 2, 1))];
            this.PictureBoxTimeHour2.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(tempTime.Substring(tempTime.Length - 1, 1))];

            // クリアタイム間の割り当て：分
            this.PictureBoxTimeMinute1.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(this.totalTimeSpan.ToString("mm").Substring(0, 1))];
            // The "mm" and "ss" formats always give two digits, so positions 0 and 1 are the tens
            // and units; for 1:05:30 the minute boxes show 0 and 5 and the second boxes show 3 and
            // 0.
            this.PictureBoxTimeMinute2.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(this.totalTimeSpan.ToString("mm").Substring(1, 1))];

            // クリアタイム間の割り当て：秒
            this.PictureBoxTimeSecond1.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(this.totalTimeSpan.ToString("ss").Substring(0, 1))];
            this.PictureBoxTimeSecond2.Image = TimeImageList[ExtensionMethod.ConvertNullToZero(this.totalTimeSpan.ToString("ss").Substring(1, 1))];

            // 達成日時の割り当て
            var tempDate = 0;

            // 年
            tempDate = this.successDate.Year;
            // The year string is read as exactly four characters, one per year box.
            var strYear = tempDate.ToString();
            this.PictureBoxYear1.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strYear.Substring(0, 1))];
            this.PictureBoxYear2.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strYear.Substring(1, 1))];
            this.PictureBoxYear3.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strYear.Substring(2, 1))];
            this.PictureBoxYear4.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strYear.Substring(3, 1))];

            // 月
            tempDate = this.successDate.Month;
            var strMonth = tempDate.ToString();

            // Months 1 to 9 give one character, so the tens box is hidden and the units box shows
            // the only digit. For example, month 7 hides PictureBoxMonth1, while month 12 shows 1
            // and 2.
            if (strMonth.Length == 2)
            {
                this.PictureBoxMonth1.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strMonth.Substring(0, 1))];
            }
            else
            {
                this.PictureBoxMonth1.Hide();
            }
            this.PictureBoxMonth2.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strMonth.Substring(strMonth.Length - 1, 1))];

            // 日
            tempDate = this.successDate.Day;
            var strDay = tempDate.ToString();

            // Days use the same rule: 5 hides PictureBoxDay1, and 23 shows 2 and 3.
            if (strDay.Length == 2)
            {
                this.PictureBoxDay1.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strDay.Substring(0, 1))];
            }
            else
            {
                this.PictureBoxDay1.Hide();
            }
            this.PictureBoxDay2.Image = DayImageList[ExtensionMethod.ConvertNullToZero(strDay.Substring(strDay.Length - 1, 1))];

            // エンディングを優先で流したいので、BGMの停止は完了時ではなく、繰り返しを止めるところで停止
            this.TimerBGM.Enabled = true;

            // フェードイン開始
            currentAlphaPercent = 100;
            // The overlay starts fully opaque, and the timer ticks every 60 ms as set in the
            // designer.
            this.TimerFadeIn.Enabled = true;
        }
        
        /// <summary>
        /// フェードイン開始
        /// </summary>
        private void TimerFadeIn_Tick(object sender, EventArgs e)
        {
            // Each tick lowers the opacity by 4 points, so 100 reaches 0 after 25 ticks, about 1.5
            // seconds.
            currentAlphaPercent = currentAlphaPercent - 4;
            // Once the opacity reaches zero or below, the timer stops, the overlay is hidden and
            // the close button appears; the redraw below still runs one last time.
            if (currentAlphaPercent <= 0)
            {
                ((Timer)sender).Stop();
                this.PictureBoxFadeIn.Hide();
                this.PictureBoxClose.Show();
            }

            // The new frame is built before the previous one is disposed, so only one generated
            // frame is held at a time; currentImage itself stays untouched for the next tick.
            Image temp = CreateTranslucentImage(currentImage, currentAlphaPercent * 0.01F);
            if (this.PictureBoxFadeIn.Image != null)
            {
                this.PictureBoxFadeIn.Image.Dispose();
            }
            this.PictureBoxFadeIn.Image = temp;
            this.PictureBoxFadeIn.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        /// <summary>
        /// フェードイン用
        /// </summary>
        /// <param name="img"></param>
        /// <param name="alpha"></param>
        public static Image CreateTranslucentImage(Image img, float alpha)
        {
            // Draws img at full size onto a blank bitmap of the same size; the caller owns the
            // returned bitmap and must dispose it.
            var bmp = new Bitmap(img.Width, img.Height);
            var g = Graphics.FromImage(bmp);

            // Red, green and blue pass through unchanged, alpha is multiplied by the factor, and
            // Matrix44 is the required homogeneous term. For example, alpha 0.4 leaves an opaque
            // pixel 40% opaque.
            var cm = new ColorMatrix
            {
                Matrix00 = 1.0f,
                Matrix11 = 1.0f,
                Matrix22 = 1.0f,
                Matrix33 = alpha,
                Matrix44 = 1.0f
            };

            var ia = new ImageAttributes();
            ia.SetColorMatrix(cm);

            g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height),
                  0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);

            // Only the temporary Graphics and ImageAttributes are released here; bmp is returned.
            g.Dispose();
            ia.Dispose();

            return bmp;
        }

        /// <summary>
        /// 画面を閉じる
        /// </summary>
        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// BGMの一時再生（エンディング用、他を抑）
        /// </summary>
        private void TimerBGM_Tick(object sender, EventArgs e)
        {
            // This is checked every 5 seconds. The ending track restarts only when BGM is enabled
            // and the shared player is neither playing nor transitioning, so a track that is still
            // running is never cut off.
            if (Sound.EnableBGM 
                && Sound.mediaPlayerBGM.playState != WMPPlayState.wmppsPlaying
                && Sound.mediaPlayerBGM.playState != WMPPlayState.wmppsTransitioning)
            {
                Sound.EndingBGM();
            }
        }

        /// <summary>
        /// 閉じるとき
        /// </summary>
        private void FormEnding_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 通常のBGMを再生させるように変更
            Sound.NowEndingBGM = false;
            // The ending flag is cleared before Sound.BGM is called, so the shared Sound state no
            // longer marks the ending track when normal BGM starts.
            Sound.BGM();
        }

    }
}
