/*
 * Holds one static FormSelectNumber reference so that any part of the program can reach it.
 */
using NumberPlaceBrainTraining.GUI;
using NumberPlaceBrainTraining.Setting;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining
{
	public class GlobalData
	{
		public static FormSelectNumber formSelectNumber;
	}
}
