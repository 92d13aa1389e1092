using System;

namespace NumberPlaceBrainTraining.GUI
{
    /// <summary>
    /// 正解画面
    /// </summary>
    public partial class FormClear : FormBase
    {
        public FormClear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時、正解の効果音を鳴らす
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClear_Load(object sender, EventArgs e)
        {
            Sound.OK();
        }
    }
}
