/*
 * Generates a random, fully filled 9x9 grid into ANSWER. Each digit, in shuffled order, is placed
 * once in every 3x3 block. Its cell is a random empty one whose two lines do not already hold that
 * digit. Placement can dead-end; Create then returns false and leaves a partly filled grid. A
 * final pass checks that every line holds 1 to 9.
 */
using NumberPlaceBrainTraining.Setting;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.Question
{
	/// <summary>
	/// 解答作成クラス
	/// </summary>
	public class CreateAnswer
	{
		#region リテラル
		/// <summary>
		/// 分割数
		/// </summary>
		public const int DIVIDE = 3;

		/// <summary>
		/// X座標数
		/// </summary>
		public const int SUM_X = 9;

		/// <summary>
		/// Y座標数
		/// </summary>
		public const int SUM_Y = 9;

		/// <summary>
		/// 成功値
		/// </summary>
		const int SUCCESS_VALUE = 45;
		#endregion

		#region 変数
		/// <summary>
		/// 解答本体
		/// </summary>
		public int[,] ANSWER = new int[SUM_X, SUM_Y];
		#endregion

		#region Dictionary 確認用
		/// <summary>
		/// Returns a fresh map with 1 to 9 all unmarked, so each line check starts clean.
		/// </summary>
		public static Dictionary<int, bool> GetCheckAllNumber()
		{
			return new Dictionary<int, bool>()
			{
				{ 1, false },
				{ 2, false },
				{ 3, false },
				{ 4, false },
				{ 5, false },
				{ 6, false },
				{ 7, false },
				{ 8, false },
				{ 9, false },
			};
		}
		#endregion

		#region 新規問題作成
		/// <summary>
		/// 新規作成
		/// </summary>
		/// <returns></returns>
		public bool Create()
		{
			//初期値設定
			for (int i = 0; i < this.ANSWER.GetLength(0); i++)
			{
				for (int j = 0; j < this.ANSWER.GetLength(1); j++)
				{
					this.ANSWER[i, j] = 0;
				}
			}

			//1～9迄の乱数を取得
			List<int> list = Tool.GetRandom1to9();

			//1～9を各ブロックに１つずつ配置していく
			foreach (int num in list)
			{
				for (int i = 0; i < CreateAnswer.SUM_X; i++)
				{
					// Block i starts at (x, y): x is 0, 3 or 6 according to i / 3, and y is (i %
					// 3) * 3. For i = 5 that gives (3, 6).
					var x = Get行加算値(i);
					var y = Get列加算値(i);

					int count = 0;
					int j, block, pos;

					while (true)
					{
						count++;

						if (count > 2000)
						{
							//2000回試行しても配置できなければ失敗
							return false;
						}

						// Takes a random index into a shuffled 1-9 list and subtracts 1, giving a
						// cell offset j from 0 to 8 within the block.
						j = Tool.GetRandom1to9()[Tool.GetRandom1to9()[0] - 1] - 1;

						// j = 7 gives pos 1 and block 2, so with the block starting at (3, 6) the
						// chosen cell is ANSWER[5, 7].
						pos = j % 3;
						if (j > 5) block = 2;
						else if (j > 2) block = 1;
						else block = 0;

						// An occupied cell just loops for another random pick; a free cell is
						// taken only if num is absent from both of its lines.
						if (this.ANSWER[x + block, y + pos] == 0)
						{
							bool exists = false;

							// 行
							for (int l = 0; l < CreateAnswer.SUM_X; l++)
							{
								if (this.ANSWER[x + block, l] == num)
								{
									exists = true;
									break;
								}
							}
							// 列
							for (int l = 0; l < CreateAnswer.SUM_X; l++)
							{
								if (this.ANSWER[l, y + pos] == num)
								{
									exists = true;
									break;
								}
							}

							if (exists)
							{
								continue;
							}
							break;
						}
					}

					this.ANSWER[x + block, y + pos] = num;
				}
			}

			#region 最終チェック
			Tool.WriteNumberPlace(ANSWER, out int blankPercent);

			int j2, x2, sum;

			#region 行の合計が45の時は成功

			//j2行ごとに所見
			for (j2 = 0; j2 < CreateAnswer.SUM_Y; j2++)
			{
				//全ブロックでの１行の数値を取得
				Dictionary<int, bool> dicCheck = CreateAnswer.GetCheckAllNumber();

				sum = 0;
				for (x2 = 0; x2 < CreateAnswer.SUM_X; x2++)
				{
					sum += this.ANSWER[x2, j2];
					dicCheck[this.ANSWER[x2, j2]] = true;
				}

				if (sum != CreateAnswer.SUCCESS_VALUE)
				{
					return false;
				}

				// A sum of 45 together with every digit marked means the nine cells hold nine
				// different digits from 1 to 9.
				if (dicCheck.Where(x => !x.Value).Any())
				{
					return false;
				}

			}
			#endregion

			#region 列の合計が45の時は成功

			//j2列ごとに所見
			for (j2 = 0; j2 < CreateAnswer.SUM_Y; j2++)
			{
				//全ブロックでの１列の数値を取得
				Dictionary<int, bool> dicCheck = CreateAnswer.GetCheckAllNumber();

				sum = 0;
				for (x2 = 0; x2 < CreateAnswer.SUM_X; x2++)
				{
					sum += this.ANSWER[j2, x2];
					dicCheck[this.ANSWER[j2, x2]] = true;
				}

				if (sum != CreateAnswer.SUCCESS_VALUE)
				{
					return false;
				}

				if (dicCheck.Where(x => !x.Value).Any())
				{
					return false;
				}
			}
			#endregion

			#endregion

			return true;
		}
		#endregion

		#region 行・列の加算値を取得
		private int Get行加算値(int count)
		{
			// ブロックの行方向の開始位置（0,3,6）
			if (count > 5) return 6;
			else if (count > 2) return 3;
			return 0;
		}
		private int Get列加算値(int count)
		{
			return (count % 3) * 3;
		}
		#endregion
	}
}
