using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    /// <summary>
    /// フォームの基底クラス
    /// </summary>
    public class FormBase : Form
    {
    }
}
