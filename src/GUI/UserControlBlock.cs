/*
 * Lays out a 3×3 block of nine number cells in a 165×165 transparent control. The designer places
 * the 50-pixel cells at 54-pixel steps, numbered 1 to 9 row by row. The constructor turns on
 * double buffering for each cell, and GetAllNumbers hands the cells out in that same order.
 */
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    public partial class UserControlBlock : UserControl
    {


        /// <summary>
        /// The SetDoubleBuffered calls must come after InitializeComponent, because the cell fields
        /// stay null until it creates them.
        /// </summary>
        public UserControlBlock()
        {
            // たぶんデザイナによって導入された呼び出し。
            InitializeComponent();

            // InitializeComponent() 呼び出しの後で初期化を追加します。
            // コントロールごとにdoublebufferedを実行
            Tool.SetDoubleBuffered(this.UserControlNumber1);
            Tool.SetDoubleBuffered(this.UserControlNumber2);
            Tool.SetDoubleBuffered(this.UserControlNumber3);
            Tool.SetDoubleBuffered(this.UserControlNumber4);
            Tool.SetDoubleBuffered(this.UserControlNumber5);
            Tool.SetDoubleBuffered(this.UserControlNumber6);
            Tool.SetDoubleBuffered(this.UserControlNumber7);
            Tool.SetDoubleBuffered(this.UserControlNumber8);
            Tool.SetDoubleBuffered(this.UserControlNumber9);
        }


        /// <summary>
        /// このブロック制御下にある数字制御まとめて返す
        /// </summary>
        /// <returns></returns>
        public UserControlNumber[] GetAllNumbers()
        {
            // Array index = row × 3 + column. For example, index 5 is UserControlNumber6 at (108,
            // 54), the right cell of the middle row.
            return new UserControlNumber[] { UserControlNumber1, UserControlNumber2, UserControlNumber3, UserControlNumber4, UserControlNumber5, UserControlNumber6, UserControlNumber7, UserControlNumber8, UserControlNumber9 };
        }
    }
}
