/*
 * Extension helpers for lenient number parsing, fixed-caption message dialogs, control padding and
 * flicker settings, and deep copying through binary serialization. The parsers fall back to zero
 * instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining
{
	/// <summary>
	/// 拡張メソッドクラス
	/// </summary>
	public static class ExtensionMethod
	{
		#region 数値変換

		/// <summary>
		/// Null→0
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static int ConvertNullToZero(this object s)
		{
			try
			{
				if (s == null)
				{
					return 0;
				}

				// TryParse leaves result at 0 on failure, so the bool it returns is not needed:
				// "12" gives 12, while "1.5" or "abc" gives 0.
				int.TryParse(s.ToString(), out int result);
				return result;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Null→0
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static decimal ConvertNullToDecimal(this object s)
		{
			try
			{
				if (s == null)
				{
					return 0;
				}

				// Parsing uses the current culture, so "1.5" gives 1.5 where the period is the
				// decimal separator; text that cannot be parsed gives 0.
				decimal.TryParse(s.ToString(), out decimal result);
				return result;
			}
			catch
			{
				return 0;
			}
		}
		#endregion

		#region メッセージボックス
		/// <summary>
		/// 情報ダイアログ表示
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public static void MsgBoxInfo(this string msg)
		{
			MessageBox.Show(msg, @"情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// 質問ダイアログ表示
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public static DialogResult MsgBoxQuestion(this string msg)
		{
			// Returns DialogResult.OK or DialogResult.Cancel for the caller to branch on.
			return MessageBox.Show(msg, @"質問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}

		/// <summary>
		/// エラーダイアログ表示
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public static void MsgBoxError(this string msg, Exception ex = null)
		{
			if (ex != null)
			{
				// Exception.ToString includes the exception type, message and stack trace, so the
				// dialog shows the full details below the message.
				msg += "\r\n" + @"【エラー内容】" + ex.ToString();
			}

			MessageBox.Show(msg, @"エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion

		/// <summary>
		/// Paddingクリア
		/// </summary>
		/// <param name="control"></param>
		public static void ClearPaddingMargin(this Control control)
		{
			// A default Padding is zero on every side, and the one value is reused for both
			// Padding and Margin.
			Padding padding = new Padding();
			control.Padding = padding;
			control.Margin = padding;
		}

		/// <summary>
		/// ダブルバッファリング有効化（ちらつき停止）
		/// </summary>
		/// <param name="control"></param>
		public static void SetDoubleBuffered(this Control control)
		{
			//ダブルバッファリングを有効にする
			control.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true, null);
		}

		/// <summary>
		/// オブジェクトのディープコピー作成
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="target"></param>
		/// <returns></returns>
		public static T SerializableDeepCopy<T>(this T target)
		{
			object result = null;

			using (MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();

				// BinaryFormatter needs every object in the graph to be marked [Serializable], as
				// NumberData is. The stream is rewound before the copy is read back.
				formatter.Serialize(ms, target);
				ms.Position = 0;
				result = formatter.Deserialize(ms);
			}

			return (T)result;
		}
		
	}
}
