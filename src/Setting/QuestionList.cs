/*
 * XML-serialized question catalog read by Tool.GetQuestionList. No, BlankPercent and Level are
 * written as attributes of each QuestionData element, while Answer and Question become child
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NumberPlaceBrainTraining.Setting
{
	[Serializable]
	public class QuestionList
	{
		/// <summary>
		/// 問題一覧
		/// </summary>
		public List<QuestionData> Question = new List<QuestionData>();
	}

	[Serializable]
	public class QuestionData
	{
		[XmlAttribute("No")] public int No;
		[XmlAttribute("BlankPercent")] public int BlankPercent;
		[XmlAttribute("Level")] public Const.LEVEL Level = Const.LEVEL.初級;
		public string Answer = "";
		public string Question = "";
	}
}
