/*
 * Shared static helpers. They cover XML loading and saving of the settings file and question list,
 * resetting temporary-save data and deleting the per-version folder. They also provide string
 * conversions, the shuffled 1-9 list used for grid generation, reflection tweaks to controls,
 * opening web pages and a console board printer that also returns its text. Settings are written
 * as a whole object, so each change is a full read-modify-write of the file.
 */
using NumberPlaceBrainTraining.Setting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace NumberPlaceBrainTraining
{
	public class Tool
	{
		/// <summary>
		/// アプリケーション設定取得
		/// </summary>
		/// <returns></returns>
		public static ApplicationSetting GetApplicationSetting()
		{
			// On first run the default settings are written out and then read back, so callers get
			// an object loaded from the file.
			if (!File.Exists(Const.APPLICATION_SETTING_FILE_PATH))
			{
				WriteApplicationSetting(new ApplicationSetting());
			}

			return ReadXML<ApplicationSetting>(Const.APPLICATION_SETTING_FILE_PATH);
		}

		/// <summary>
		/// アプリケーション設定書き込み
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		public static void WriteApplicationSetting(ApplicationSetting setting)
		{
			WriteXML<ApplicationSetting>(Const.APPLICATION_SETTING_FILE_PATH, setting);
		}

		/// <summary>
		/// 一時保存クリア
		/// </summary>
		/// <returns></returns>
		public static void ClearTempSaveData()
		{
			// Reads the current file and rewrites it with only the temporary-save fields reset, so
			// volume, sound and clear flags are kept.
			ApplicationSetting temp = Tool.GetApplicationSetting();
			temp.TempSaveNo = 0;
			temp.TempSaveData1 = "";
			temp.TempSaveData2 = "";
			temp.TempSaveData3 = "";
			temp.TempSaveData4 = "";
			temp.TempSaveData5 = "";
			temp.TempSaveData6 = "";
			temp.TempSaveData7 = "";
			temp.TempSaveData8 = "";
			temp.TempSaveData9 = "";
			temp.TempPlayTime = Const.TIME_SPAN_NULL;
			Tool.WriteApplicationSetting(temp);
		}

		/// <summary>
		/// 問題リスト取得
		/// </summary>
		/// <returns></returns>
		public static QuestionList GetQuestionList()
		{
			return ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);
		}

		/// <summary>
		/// XMLファイル読み込み
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static T ReadXML<T>(string filePath)
		{
			// FileShare.ReadWrite lets the read proceed while another handle has the file open; a
			// missing file throws FileNotFoundException.
			using(FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				XmlDocument doc = new XmlDocument();
				// A null resolver stops the document from fetching external DTDs or entities while
				// it loads.
				doc.XmlResolver = null;
				doc.PreserveWhitespace = true; // 改行とタブをそのままに設定します。
				doc.Load(stream);
				XmlNodeReader reader = new XmlNodeReader(doc.DocumentElement);
				return (T)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// XMLファイル書き込み
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="filePath"></param>
		/// <param name="xml"></param>
		public static void WriteXML<T>(string filePath, T xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			// FileMode.Create truncates an existing file, so its previous contents are fully
			// replaced.
			using(FileStream writer = new FileStream(filePath, FileMode.Create))
			{
				serializer.Serialize(writer, (T)xml);
			}
		}

		public static void RemoveVersionFolder()
		{
			try
			{
				// This folder sits under the settings root, so the recursive delete leaves the
				// settings file and the lock file in the parent untouched; any error is ignored.
				if(Directory.Exists(Application.UserAppDataPath))
				{
					Directory.Delete(Application.UserAppDataPath, true);
				}
			}
			catch
			{
				/* 消えない場合もあるらしいので、とにかく無視 */
			}
		}

		public static int GetFirstNo(Const.LEVEL level)
		{
			// Returns the lowest question number for the level; First throws
			// InvalidOperationException when no question has that level.
			return Tool.GetQuestionList().Question.Where(x => x.Level == level).OrderBy(x => x.No).Select(x => x.No).First();
		}

		#region 文字列処理
		/// <summary>
		/// 文字列 スプリット（改行コードで分割）
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string[] SplitCrLf(string s)
		{
			// Splits only on the CRLF pair and keeps empty entries, so "a\r\n\r\nb" gives "a", "",
			// "b".
			return s.Split(new[] { "\r\n" }, StringSplitOptions.None);
		}

		/// <summary>
		/// 文字列 最後の改行を削除する
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string RemoveLastCRLF(string s)
		{
			// Trims every trailing CR and LF character rather than a single pair, so "x\r\n\r\n"
			// becomes "x".
			return s.TrimEnd('\r', '\n');
		}

		/// <summary>
		/// 文字列 全角変換
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string ToWide(string s)
		{
			// Converts half-width characters to full-width, so "5" becomes "５"; 1041 is passed as
			// the locale ID.
			return Microsoft.VisualBasic.Strings.StrConv(s, Microsoft.VisualBasic.VbStrConv.Wide, 1041);
		}
		#endregion

		/// <summary>
		/// 1～9のランダムなリスト取得
		/// </summary>
		/// <returns></returns>
		public static List<int> GetRandom1to9()
		{
			//Guidを利用してSeedの値を作る
			Random rndSelect = new Random(Convert.ToInt32(Guid.NewGuid().ToString("N").Substring(0, 8), 16));

			// Each call gets a fresh seed taken from a new GUID, so rapid repeated calls, as in
			// the retry loop of CreateAnswer, do not share one sequence. Eight hex digits above
			// 7FFFFFFF convert to a negative seed, which Random accepts.
			List<int> lst = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 }; //1～9のリスト

			//リストをシャッフル
			for (int i = lst.Count - 1; i > 0; i--)
			{
				// Fisher-Yates shuffle: each index from 8 down to 1 swaps with a random index from
				// 0 to i.
				int num = rndSelect.Next(i + 1);
				int temp = lst[i];
				lst[i] = lst[num];
				lst[num] = temp;
			}

			return lst;
		}

		public static int[,] CopyArray(int[,] nowArray)
		{
			int[,] ret = new int[nowArray.GetLength(0), nowArray.GetLength(1)];

			// Array.Copy treats a 2-D array as one flat run of elements, so Length (81 for a 9x9
			// board) copies every cell in row order.
			Array.Copy(nowArray, ret, nowArray.Length);

			return ret;
		}

		#region コントロール
		/// <summary>
		/// ダブルバッファリング有効化（ちらつき停止）
		/// </summary>
		/// <param name="control"></param>
		public static void SetDoubleBuffered(System.Windows.Forms.Control control)
		{
			// ダブルバッファリングを有効にする
			control.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(control, true, null);
		}

		/// <summary>
		/// 隠しクリックイベント削除（２回起動防止）
		/// </summary>
		/// <param name="control"></param>
		public static void ClearClickEvent(Control control)
		{
			// This reads the private key Control uses for Click (EventClick on .NET Framework,
			// ClickEvent on Mono), then removes the combined delegate stored under it, dropping
			// every Click handler at once.
			object eventClick = (typeof(Control).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic)
				?? typeof(Control).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic)).GetValue(control);
			EventHandlerList events = (EventHandlerList)control.GetType().GetProperty("Events", BindingFlags.NonPublic |
			 BindingFlags.Instance).GetValue(control, null);
			// When no Click handler was ever added, the indexer returns null and nothing is
			// removed.
			events.RemoveHandler(eventClick, events[eventClick]);
		}
		#endregion

		#region ホームページ
		/// <summary>
		/// 会社ロゴクリック時イベント
		/// </summary>
		public static void CYBEVELLogoClick()
		{
			try
			{
				// Process.Start with a URL opens it in the default browser; failures are reported
				// in an error dialog.
				Process.Start("https://vendor.example/");
			}
			catch (Exception ex)
			{
				"会社ロゴクリック時にエラー発生".MsgBoxError(ex);
			}
		}
		/// <summary>
		///  会員ページ表示
		/// </summary>
		/// <returns></returns>
		public static void ShowRegistUserPage()
		{
			try
			{
				// Failures are swallowed, so startup continues even if no browser opens.
				Process.Start("https://vendor.example/user/");
			}
			catch { }
		}
		#endregion

		#region デバッグ用
		/// <summary>
		/// コンソール出力＋文字列返却
		/// </summary>
		/// <param name="s">表示対象の文字列</param>
		/// <returns>入力文字列</returns>
		public static string ConsoleWrite(string s)
		{
			// Echoes to the console and returns the same text, so callers can accumulate the
			// console output into a string.
			Console.Write(s);
			return s;
		}

		/// <summary>
		/// コンソール出力（改行付き）＋文字列返却
		/// </summary>
		/// <param name="s">表示対象の文字列</param>
		/// <returns>入力文字列＋改行</returns>
		public static string ConsoleWriteLine(string s)
		{
			Console.WriteLine(s);
			return s + "\r\n";
		}

		/// <summary>
		/// 盤面出力（検算付き）
		/// </summary>
		/// <param name="ANSWER">盤面</param>
		/// <param name="blankPercent">空白率</param>
		/// <returns>出力文字列</returns>
		public static string WriteNumberPlace(int[,] ANSWER, out int blankPercent)
		{
			string answerStr = "";
			// A 13-character bar for a 9-wide board: nine cells, three block separators and the
			// leading one.
			answerStr += Tool.ConsoleWriteLine(new string('■', ANSWER.GetLength(0) + 3 + 1) + "検算");
			for (int y = 0; y < ANSWER.GetLength(0); y++)
			{
				answerStr += Tool.ConsoleWrite("■");
				int Sum = 0;
				for (int x = 0; x < ANSWER.GetLength(1); x++)
				{
					// Rows come from the first index. Digits are widened to full-width and 0
					// becomes a full-width space, so blank cells stay aligned.
					string s = Tool.ToWide(ANSWER[y, x].ToString());

					if (s == @"０")
					{
						answerStr += Tool.ConsoleWrite("　");
					}
					else
					{
						answerStr += Tool.ConsoleWrite(s);
					}

					if ((x + 1) % 3 == 0)
					{
						answerStr += Tool.ConsoleWrite("■");
					}

					Sum += ANSWER[y, x];
				}
				// Each row ends with its sum, which is 45 for a completed row.
				answerStr += Tool.ConsoleWrite(Sum.ToString());
				answerStr += Tool.ConsoleWriteLine("");

				if ((y + 1) % 3 == 0)
				{
					answerStr += Tool.ConsoleWriteLine(new string('■', ANSWER.GetLength(0) + 3 + 1));
				}
			}

			answerStr += Tool.ConsoleWrite("検");
			for (int i = 0; i < ANSWER.GetLength(1); i++)
			{
				int Sum = 0;
				for (int j = 0; j < ANSWER.GetLength(1); j++)
				{
					// Column sums run along the first index and are right-aligned to width 2.
					Sum += ANSWER[j, i];
				}
				answerStr += Tool.ConsoleWrite(Sum.ToString().PadLeft(2));
				if ((i + 1) % 3 == 0)
				{
					answerStr += Tool.ConsoleWrite("　");
				}
			}

			int blankCount = ANSWER.Cast<int>().Where(x => x == 0).Count();
			// Decimal division avoids integer truncation: 40 blanks out of 81 gives 49.38, which
			// is floored to 49%.
			blankPercent = (int)Math.Floor((decimal)blankCount / ANSWER.Cast<int>().Count() * 100);

			answerStr += Tool.ConsoleWriteLine($"\r\n空白箇所：{blankCount}、空白率：{blankPercent}%");

			return answerStr;
		}

		public static string WriteNumberPlace(TempNumber[,] numbers)
		{
			int[,] Answer = new int[9, 9];

			for (int y = 0; y < numbers.GetLength(0); y++)
			{
				for (int x = 0; x < numbers.GetLength(1); x++)
				{
					int i = 0;
					// Clearing the Fix and Fin bits leaves the digit bits. Only a value equal to a
					// single N0x member maps to a digit; any other combination stays 0 and prints
					// as a blank.
					switch (numbers[y,x] & ~(TempNumber.Fix | TempNumber.Fin))
					{
						case TempNumber.N01:
							i = 1;
							break;

						case TempNumber.N02:
							i = 2;
							break;

						case TempNumber.N03:
							i = 3;
							break;

						case TempNumber.N04:
							i = 4;
							break;

						case TempNumber.N05:
							i = 5;
							break;

						case TempNumber.N06:
							i = 6;
							break;

						case TempNumber.N07:
							i = 7;
							break;

						case TempNumber.N08:
							i = 8;
							break;

						case TempNumber.N09:
							i = 9;
							break;
					}
					Answer[y, x] = i;
				}
			}

			// Delegates to the int overload and discards the blank percentage.
			return WriteNumberPlace(Answer,out int blankPercent);
		}
		#endregion
	}
}
