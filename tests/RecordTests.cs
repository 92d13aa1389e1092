/*
 * Seeds correct-answer records into the current month and marks the intermediate level as cleared.
 * It then opens the calendar form to check the per-day medal images, month wrap-around across
 * years, and which award picture can be clicked.
 */
using NumberPlaceBrainTraining.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NumberPlaceBrainTraining.Tests
{
    public class RecordTests : TestBase
    {
        [Fact]
        public void 正解数でメダルが変わり月は年をまたぐ()
        {
            var month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Day d gets d records, so days 1 to 3 hold 1, 2 and 3 correct answers and day 4 holds
            // none.
            for (int day = 1; day <= 3; day++)
            {
                for (int count = 0; count < day; count++)
                {
                    Insert(month.AddDays(day - 1).ToString("yyyy/MM/dd"), 1, Const.LEVEL.初級, "0:00:01:00");
                }
            }
            var settings = Tool.GetApplicationSetting();
            settings.Clear中級 = true;
            Tool.WriteApplicationSetting(settings);

            using (var form = new FormCalender())
            {
                var medals = (List<Image>)Field(form, "kekkaImageList");
                var days = (List<TableLayoutPanel>)Field(form, "allTableLayoutDay");
                // The form opens on the current month and keeps one panel per day, for example 30
                // for a 30-day month.
                Assert.Equal(DateTime.DaysInMonth(month.Year, month.Month), days.Count);
                for (int day = 1; day <= 4; day++)
                {
                    var medal = days[day - 1].GetControlFromPosition(1, 0) as PictureBox;
                    // A day with n records must show medals[n-1]; day 4 has no PictureBox at
                    // column 1, row 0, so the as-cast and ?. yield null.
                    Assert.Equal(day <= 3 ? medals[day - 1] : null, medal?.Image);
                }

                // 13月は翌年の1月、0月は前年の12月
                var year = Find<NumericUpDown>(form, "NumericUpDownYear");
                var monthUpDown = Find<NumericUpDown>(form, "NumericUpDownMonth");
                monthUpDown.Value = 12;
                // Going from 12 to 13 must wrap to 1 and raise the year by one; going to 0 then
                // wraps to 12 and brings the year back.
                monthUpDown.Value = 13;
                Assert.Equal(1, monthUpDown.Value);
                Assert.Equal(month.Year + 1, year.Value);
                monthUpDown.Value = 0;
                Assert.Equal(12, monthUpDown.Value);
                Assert.Equal(month.Year, year.Value);

                // クリアしたレベルの表彰状だけが押せる
                form.Show();
                // The form is shown first because a control's Visible reads false while its form
                // is hidden.
                Assert.False(Find<PictureBox>(form, "PictureBox表彰状_初級").Visible);
                Assert.True(Find<PictureBox>(form, "PictureBox表彰状_中級").Visible);
                Click(Find<PictureBox>(form, "PictureBox表彰状_中級"));
                // Clicking the cleared level's award must open exactly one FormEnding.
                Assert.Equal(new[] { "FormEnding" }, closer.Seen);
            }
        }
    }
}
