/*
 * Startup sequence. It blocks a second instance, prepares the database and starts a first database
 * access in the background. It opens a web page once per new version, deletes the per-version data
 * folder, and then runs the title form. Any exception raised during these steps is shown in an
 * error dialog.
 */
using NumberPlaceBrainTraining.DB;
using NumberPlaceBrainTraining.Setting;
using System;
using System.Data.Entity;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining
{
	/// <summary>
	/// プログラム
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// 多重起動防止用のロックファイル（終了まで開いたままにする）
		/// </summary>
		private static FileStream instanceLock;

		/// <summary>
		/// メインプログラム
		/// </summary>
		[STAThread]
		public static void Main()
		{
			try
			{
				//カレントディレクトリ取得
				Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

				//多重起動
				// Mono names other managed processes after the runtime (mono-sgen), so a lock on a
				// file in the settings folder also marks a running instance.
				instanceLock = new FileStream(Const.SETTING_PATH_ROOT + "/NumberPlaceBrainTraining.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				bool locked = true;
				// Lock throws IOException when another process already holds byte 0, which marks
				// this launch as a duplicate.
				try { instanceLock.Lock(0, 1); } catch (IOException) { locked = false; }
				if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1 || !locked)
				{
					"すでに起動しています。".MsgBoxInfo();
					return;
				}

				#region DB
				//自動作成機能の無効化
				Database.SetInitializer<DBTool>(null);

				//ＤＢ作成
				DBTool.CreateDB();

				//アクセス
				DBTool.ExecuteSQL("VACUUM");
				// Not awaited: a throwaway query runs on a pool thread so that the first database
				// access happens while startup continues. Its result is discarded.
				Task.Run(() =>
				{
					Console.WriteLine("初回DBアクセス開始");
					using (DBTool dBTool = new DBTool(DBTool.CreateConnection()))
					{
						var query = dBTool.TRAINING_DATA.AsNoTracking().Select(x => (x.ID == -1)).FirstOrDefault();
					}
					Console.WriteLine("初回DBアクセス完了");
				});
				#endregion

				#region 新規ユーザーの会員ページへの誘導
				//バージョン取得
				string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
				ApplicationSetting applicationSetting = Tool.GetApplicationSetting();
				// Comparing with the stored version opens the page once per assembly version, and
				// also on first run, where the stored value is empty.
				if (applicationSetting.LastStartUpVersion != version)
				{
					Tool.ShowRegistUserPage();
					applicationSetting.LastStartUpVersion = version;
					Tool.WriteApplicationSetting(applicationSetting);
				}
				#endregion

				//バージョン毎のフォルダを削除する（アプリケーション設定ファイルのみ保存される）
				Tool.RemoveVersionFolder();

				//アプリケーション起動
				Application.EnableVisualStyles();
				// This must run before the first window is created, which is why it comes before
				// Application.Run.
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new GUI.FormTitle());
			}
			catch (Exception ex)
			{
				"プログラム起動時にエラー発生".MsgBoxError(ex);
			}
		}
	}
}
