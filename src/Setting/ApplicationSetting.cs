namespace NumberPlaceBrainTraining.Setting
{
	/// <summary>
	/// XmlSerializer writes the public fields and properties to ApplicationSetting.xml. Elements
	/// missing from an older file keep the initial values set here.
	/// </summary>
	public class ApplicationSetting
	{
		/// <summary>
		/// デバッグ実行
		/// </summary>
		public bool Debug { get; set; }
		/// <summary>
		/// 初級クリア済
		/// </summary>
		public bool Clear初級 { get; set; }
		
		/// <summary>
		/// 中級クリア済
		/// </summary>
		public bool Clear中級 { get; set; }
		
		/// <summary>
		/// 上級クリア済
		/// </summary>
		public bool Clear上級 { get; set; }
		
		/// <summary>
		/// 音量
		/// </summary>
		public int Volume { 
			get 
			{
				return _value;
			}
			
			set 
			{
				// Out-of-range values, including ones read from the file, fall back to 5 rather
				// than being clamped, so 12 becomes 5, not 10.
				if (0 <= value && 10 >= value)
				{
					_value = value;
				}
				else
				{
					_value = 5;
				}
			}
		}

		private int _value = 5;

		/// <summary>
		/// BGM
		/// </summary>
		public bool BGM = true;

		/// <summary>
		/// SE
		/// </summary>
		public bool SE = true;

		/// <summary>
		/// 一時保存番号
		/// </summary>
		public int TempSaveNo = 0;

		/// <summary>
		/// 一時保存データ
		/// </summary>
		public string TempSaveData1 = "";
		public string TempSaveData2 = "";
		public string TempSaveData3 = "";
		public string TempSaveData4 = "";
		public string TempSaveData5 = "";
		public string TempSaveData6 = "";
		public string TempSaveData7 = "";
		public string TempSaveData8 = "";
		public string TempSaveData9 = "";

		/// <summary>
		/// 一時保存時間
		/// </summary>
		public string TempPlayTime = "0:00:00:00";

		/// <summary>
		/// 最終起動バージョン
		/// </summary>
		public string LastStartUpVersion { get; set; } = "";
	}
}
