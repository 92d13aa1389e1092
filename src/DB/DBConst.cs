/*
 * SQLite statements kept as text: one creates the results table, and one counts rows per day
 * within a date range.
 */
using System.Linq;

namespace NumberPlaceBrainTraining.DB
{
    public class DBConst
    {
        public const string CREATE_TABLE_TRAINING_DATA = @"
CREATE TABLE IF NOT EXISTS TRAINING_DATA
 (ID INTEGER PRIMARY KEY AUTOINCREMENT
 ,REGIST_DATE TEXT
 ,REGIST_TIME TEXT
 ,Q_NO INTEGER
 ,LEVEL TEXT
 ,PLAY_TIME TEXT
);
"; // TRAINING_DATA

        /// <summary>
        /// The {0} and {1} slots are filled by string.Format, and between compares text
        /// inclusively, so zero-padded dates keep day order.
        /// </summary>
        public const string SELECT_TRAINING_DATA = @"
/*表示対象月の日ごとに集計*/
select
	regist_date,
	count(*) as successCount /*正解数*/
from
	training_data
where
	regist_date between '{0}' and '{1}' /* '2020/10/01'、'2020/10/31' などの月初・月末日を指定する */
group by
	regist_date
order by
	1
";
    }
}
