/*
 * Reads and writes a SQLite file under the settings root. CreateDB has to run first to create the
 * file and its table. ExecuteSQL and GetDataTable each open their own short-lived connection from
 * the same connection string. GetTrainingData works out a month's first and last days, puts them
 * into the query text and returns the per-day counts.
 */
using NumberPlaceBrainTraining.DB.Entity;
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;

namespace NumberPlaceBrainTraining.DB
{
    public class DBTool : DbContext
    {
        // 【テーブルの定義】
        public DbSet<TRAINING_DATA> TRAINING_DATA { get; set; }

        /// <summary>
        /// Passing false leaves the caller as owner of the given connection, so disposing the
        /// context does not dispose it.
        /// </summary>
        public DBTool(DbConnection connection) : base(connection, false)
        {
        }

        public static string GetDBPath()
        {
            return Const.SETTING_PATH_ROOT + "/TrainingData.db";
        }

        public static string CreateConnectionString()
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = GetDBPath();
            return builder.ToString();
        }

        public static SQLiteConnection CreateConnection()
        {
            return new SQLiteConnection(CreateConnectionString());
        }

        public static void CreateDB()
        {
            string dbPath = GetDBPath();
            // An existing file is left as it is, so the table script runs only when the file has
            // just been created.
            if (File.Exists(dbPath))
            {
                return;
            }

            // From http://stackoverflow.com/questions/9377033/sqlite-with-entity-framework-4-not-working
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SQLite");
            using (DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source=|DataDirectory|" + dbPath + ";foreign keys=true;";

                // DBファイルを作成する
                SQLiteConnection.CreateFile(dbPath);
            }

            // テーブル作成
            ExecuteSQL(new String[] { DBConst.CREATE_TABLE_TRAINING_DATA});
        }

        /// <summary>
        /// All statements share one open connection. Null or empty entries are skipped, and a
        /// failing statement is reported in a message box while the rest still run.
        /// </summary>
        public static void ExecuteSQL(params string[] sqlList)
        {
            using (var cnn = CreateConnection())
            {
                cnn.Open();

                foreach (var sql in sqlList)
                {
                    if (sql == null || "" == sql)
                    {
                        continue;
                    }

                    try
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, cnn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        ExtensionMethod.MsgBoxError("SQL実行中にエラー発生。実行したSQL：" + sql, ex);
                    }
                }
            }
        }

        public static DataTable GetDataTable(string sql)
        {
            DataTable dt = new DataTable();

            using (SQLiteConnection cnn = new SQLiteConnection(DBTool.CreateConnectionString()))
            {
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed here.
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, cnn))
                {
                    da.Fill(dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// 数独実施結果データを月単位で取得
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns></returns>
        public static DataTable GetTrainingData(int year, int month)
        {
            // 月初から月末までのSQLを作成、実行
            string month_First = new DateTime(year, month, 1).ToString("yyyy/MM/dd");
            // Taking the first of the next month and subtracting one day gives the last day, so
            // month 2 of a non-leap year yields day 28.
            string month_Last = new DateTime(year, month, 1).AddMonths(1).AddDays(-1).ToString("yyy/MM/dd");

            // SQLを作成して実行
            string sql = string.Format(DBConst.SELECT_TRAINING_DATA, month_First, month_Last);
            return DBTool.GetDataTable(sql);
        }
    }
}
