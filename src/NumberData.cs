/*
 * State of a single board cell: Fix and Fin flags, plus one flag per candidate digit from 1 to 9.
 * Digits are added one at a time. Callers can ask whether exactly one or several digits are set,
 * read the lowest digit, or render up to nine cells as a nine-line text grid.
 */
using System;

namespace NumberPlaceBrainTraining
{
	/// <summary>
	/// 数値データ
	/// </summary>
	[Serializable]
	public class NumberData
	{
		/// <summary>
		/// 固定
		/// </summary>
		public bool Fix;
		/// <summary>
		/// 確定
		/// </summary>
		public bool Fin;
		/// <summary>
		/// 数値１
		/// </summary>
		public bool Number1;
		/// <summary>
		/// 数値２
		/// </summary>
		public bool Number2;
		/// <summary>
		/// 数値３
		/// </summary>
		public bool Number3;
		/// <summary>
		/// 数値４
		/// </summary>
		public bool Number4;
		/// <summary>
		/// 数値５
		/// </summary>
		public bool Number5;
		/// <summary>
		/// 数値６
		/// </summary>
		public bool Number6;
		/// <summary>
		/// 数値７
		/// </summary>
		public bool Number7;
		/// <summary>
		/// 数値８
		/// </summary>
		public bool Number8;
		/// <summary>
		/// 数値９
		/// </summary>
		public bool Number9;

		/// <summary>
		/// 数値設定
		/// </summary>
		/// <param name="number"></param>
		public void SetNumber(int number)
		{
			// Only sets a flag and never clears one; numbers outside 1 to 9 are ignored.
			switch (number)
			{
				case 1:
					Number1 = true;
					break;

				case 2:
					Number2 = true;
					break;

				case 3:
					Number3 = true;
					break;

				case 4:
					Number4 = true;
					break;

				case 5:
					Number5 = true;
					break;

				case 6:
					Number6 = true;
					break;

				case 7:
					Number7 = true;
					break;

				case 8:
					Number8 = true;
					break;

				case 9:
					Number9 = true;
					break;
			}
		}

		/// <summary>
		/// Fix or Fin
		/// </summary>
		/// <returns></returns>
		public bool FixOrFin()
		{
			// True when either flag is set, so callers can treat both states the same way.
			return (Fix || Fin);
		}

		/// <summary>
		/// 1つ選択判定
		/// </summary>
		/// <returns></returns>
		public bool OnlyOne()
		{
			// Counts the set digit flags; OnlyOne and MultiSelect count the same way and differ
			// only in the final test.
			int num = 0;

			if (Number1)
			{
				num++;
			}
			if (Number2)
			{
				num++;
			}
			if (Number3)
			{
				num++;
			}
			if (Number4)
			{
				num++;
			}
			if (Number5)
			{
				num++;
			}
			if (Number6)
			{
				num++;
			}
			if (Number7)
			{
				num++;
			}
			if (Number8)
			{
				num++;
			}
			if (Number9)
			{
				num++;
			}

			// A cell with no flags set gives false here and in MultiSelect, so an empty cell is
			// neither single nor multiple.
			return (num == 1);
		}

		/// <summary>
		/// 複数選択判定
		/// </summary>
		/// <returns></returns>
		public bool MultiSelect()
		{
			int num = 0;

			if (Number1)
			{
				num++;
			}
			if (Number2)
			{
				num++;
			}
			if (Number3)
			{
				num++;
			}
			if (Number4)
			{
				num++;
			}
			if (Number5)
			{
				num++;
			}
			if (Number6)
			{
				num++;
			}
			if (Number7)
			{
				num++;
			}
			if (Number8)
			{
				num++;
			}
			if (Number9)
			{
				num++;
			}

			return (num > 1);
		}

		/// <summary>
		/// 数値取得
		/// </summary>
		/// <returns></returns>
		public int GetNumber()
		{
			// Checks from 1 upward and returns the first set digit, so a cell holding 3 and 7
			// gives 3; a cell with no flags set gives 0.
			if (Number1)
			{
				return 1;
			}
			else if (Number2)
			{
				return 2;
			}
			else if (Number3)
			{
				return 3;
			}
			else if (Number4)
			{
				return 4;
			}
			else if (Number5)
			{
				return 5;
			}
			else if (Number6)
			{
				return 6;
			}
			else if (Number7)
			{
				return 7;
			}
			else if (Number8)
			{
				return 8;
			}
			else if (Number9)
			{
				return 9;
			}

			return 0;
		}

		/// <summary>
		/// 表示用数値化
		/// </summary>
		/// <returns></returns>
		private string[] GetAllNumber(NumberData num)
		{
			// Lays the nine flags out as a 3x3 keypad, one string per row, with '0' for each unset
			// digit; flags for 1 and 5 give "100", "050", "000".
			string[] strNum = new string[] { "", "", "" };
			strNum[0] += (num.Number1 ? "1" : "0");
			strNum[0] += (num.Number2 ? "2" : "0");
			strNum[0] += (num.Number3 ? "3" : "0");
			strNum[1] += (num.Number4 ? "4" : "0");
			strNum[1] += (num.Number5 ? "5" : "0");
			strNum[1] += (num.Number6 ? "6" : "0");
			strNum[2] += (num.Number7 ? "7" : "0");
			strNum[2] += (num.Number8 ? "8" : "0");
			strNum[2] += (num.Number9 ? "9" : "0");

			return strNum;
		}

		/// <summary>
		/// 表示用数値ブロック化
		/// </summary>
		/// <returns></returns>
		public string GetAllNumberBlock(params NumberData[] numbers)
		{
			string[] strNum = new string[] { "", "", "", "", "", "", "", "", "" };
			int count = 0;
			foreach (NumberData num in numbers)
			{
				int offset = ((int)count / 3) * 3;
				string[] singles = this.GetAllNumber(num);
				strNum[0 + offset] += singles[0];
				strNum[1 + offset] += singles[1];
				strNum[2 + offset] += singles[2];
				count++;
			}
			string result = "";
			foreach (string s in strNum)
			{
				result += s + "\r\n";
			}
			// Drops the CRLF added after the ninth line.
			result = Tool.RemoveLastCRLF(result);


			return result;
		}
	}
}
