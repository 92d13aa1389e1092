/*
 * Central read-only paths, display formats and the difficulty enum. The settings file sits in the
 * parent of the per-version user data folder. Content paths are relative, so they resolve against
 * the current directory, which Main sets to the executable's folder.
 */
using System.IO;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining
{
	/// <summary>
	/// 定数
	/// </summary>
	public class Const
	{
		/// <summary>
		/// 設定フォルダのルートパス
		/// </summary>
		public static readonly string SETTING_PATH_ROOT = Directory.GetParent(Application.UserAppDataPath).FullName;
		/// <summary>
		/// アプリケーション設定ファイルパス
		/// </summary>
		public static readonly string APPLICATION_SETTING_FILE_PATH = SETTING_PATH_ROOT + @"/ApplicationSetting.xml";

		/// <summary>
		/// ＸＭＬデータ保存先
		/// </summary>
		public static readonly string CONTENTS_ROOT = @"Contents/";
		public static readonly string QUESTION_LIST_FILE_PATH = CONTENTS_ROOT + @"QuestionList.xml";
		/// <summary>
		/// Each content path is built by appending to its parent root, so changing CONTENTS_ROOT
		/// moves all of them.
		/// </summary>
		public static readonly string BGM_ROOT = CONTENTS_ROOT + @"Bgm/";
		public static readonly string IMAGE_ROOT = CONTENTS_ROOT + @"Image/";
		public static readonly string MAIN_ROOT = IMAGE_ROOT + @"Main/";
		public static readonly string NUMBER_INPUT_ROOT = IMAGE_ROOT + @"NumberInput/";
		public static readonly string ENDING_ROOT = IMAGE_ROOT + @"Ending/";
		
		/// <summary>
		/// TimeSpan文字列フォーマット
		/// </summary>
		public const string TIME_SPAN_FORMAT = @"d\:hh\:mm\:ss";
		/// <summary>
		/// TimeSpanゼロ文字列
		/// </summary>
		public const string TIME_SPAN_NULL = "0:00:00:00";

		/// <summary>
		/// 問題レベル
		/// </summary>
		public enum LEVEL
		{
			/// <summary>
			/// Numbering starts at 1, so the zero default of an uninitialised LEVEL value matches
			/// no defined level.
			/// </summary>
			初級 = 1,
			中級 = 2,
			上級 = 3,
		}
	}
}
