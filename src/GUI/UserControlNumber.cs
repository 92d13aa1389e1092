/*
 * Shows one puzzle cell by painting its NumberData into a fresh bitmap inside PictureBoxNumber.
 * The bitmap gets an optional highlight image, then either one large digit or up to nine small
 * candidate digits in a 3×3 grid. A click or double-click raises PictureBoxClick and then opens
 * the shared FormSelectNumber at the cursor, unless the cell is fixed or finished. The window's
 * update button is rewired so that pressing it copies the window's NumberData back through
 * ShowNumber, which redraws the cell. Arrow keys are accepted as input keys so this control
 * receives their key events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    public partial class UserControlNumber : UserControl
    {

        /// <summary>
        /// Holds the highlight flag from the last DrawNumber(bool) call, so the parameterless
        /// overload can redraw with the same highlight state.
        /// </summary>
        public bool DrawBackColor;

        /// <summary>
        /// Starts as an empty instance and is replaced on each ShowNumber call.
        /// </summary>
        public NumberData NumberData = new NumberData();

        public UserControlNumber()
        {
            InitializeComponent();
        }

        private void UserControlNumber_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Used by ShowNumber, so replacing the data keeps the current highlight state.
        /// </summary>
        private void DrawNumber()
        {
            DrawNumber(DrawBackColor);
        }

        /// <summary>
        /// NumberDataを元に画像表示を更新する
        /// </summary>
        /// <param name="drawBackColor">背景色を描画する場合true</param>
        public void DrawNumber(bool drawBackColor)
        {
            // 背景色を後で済むように保持する
            DrawBackColor = drawBackColor;

            // 新規ビットマップを作成
            Bitmap drawImage = new Bitmap(PictureBoxNumber.Width, PictureBoxNumber.Height);



            // ビットマップに対するGraphicsの読み込み
            using (Graphics graphics = Graphics.FromImage(drawImage))
            {
                // The highlight image is drawn first and stretched to the picture box, so any
                // digits drawn afterward sit on top of it.
                if (drawBackColor)
                {
                    using (Image newImage = Image.FromFile($@"{Const.MAIN_ROOT}img_targetting.png"))
                    {
                        graphics.DrawImage(newImage, 0, 0, PictureBoxNumber.Width, PictureBoxNumber.Height);
                    }
                }





                // 数字が1つだけ選択されているか
                if (NumberData.OnlyOne())
                {
                    // 選択されている数字を表示する
                    int setNum = 1;
                    // Each later true flag overwrites setNum, so the highest set digit wins, and
                    // setNum stays 1 if no flag is set.
                    if (NumberData.Number1)
                    {
                        setNum = 1;
                    }

                    if (NumberData.Number2)
                    {
                        setNum = 2;
                    }
                    if (NumberData.Number3)
                    {
                        setNum = 3;
                    }
                    if (NumberData.Number4)
                    {
                        setNum = 4;
                    }
                    if (NumberData.Number5)
                    {
                        setNum = 5;
                    }
                    if (NumberData.Number6)
                    {
                        setNum = 6;
                    }
                    if (NumberData.Number7)
                    {
                        setNum = 7;
                    }
                    if (NumberData.Number8)
                    {
                        setNum = 8;
                    }
                    if (NumberData.Number9)
                    {
                        setNum = 9;
                    }

                    string FilePath = Const.MAIN_ROOT;
                    // Fix selects the number_base image set; otherwise the img_num set is used,
                    // which is the same set drawn small for candidates below.
                    if (NumberData.Fix)
                    {
                        FilePath += $"number_base_{setNum}.png";
                    }
                    else
                    {
                        FilePath += $"img_num_{setNum}.png";
                    }

                    using (Image newImage = Image.FromFile(FilePath))
                    {
                        // The image is scaled to 85% of its own size, not the box's size, and
                        // shifted 6 pixels right; a 50×50 image would be drawn at 42.5×42.5.
                        graphics.DrawImage(newImage, 6, 0, (float)(newImage.Width * 0.85), (float)(newImage.Height * 0.85));
                    }


                    // それ以外の場合は、選択されている数字を小さく表示する
                }
                else
                {
                    // Candidates go on a 3×3 grid: i % 3 picks the column and the range of i picks
                    // the row.
                    for (int i = 1; i <= 9; i++)
                    {
                        int x = 0;
                        // Worked example: for i = 5, 5 % 3 = 2 gives x = 19 and i ≥ 4 gives y =
                        // 18; for i = 9, the remainder 0 gives x = 34 and y = 34.
                        switch (i % 3)
                        {
                            case 1:
                                x = 4;
                                break;
                            case 2:
                                x = 19;
                                break;
                            case 0:
                                x = 34;
                                break;
                        }

                        int y = 2;
                        if (i >= 7)
                        {
                            y = 34;
                        }
                        else if (i >= 4)
                        {
                            y = 18;
                        }


                        // addOK maps the loop counter to the matching flag, so only selected
                        // candidates are drawn.
                        bool addOK = false;
                        switch (i)
                        {
                            case 1:
                                addOK = NumberData.Number1;
                                break;
                            case 2:
                                addOK = NumberData.Number2;
                                break;
                            case 3:
                                addOK = NumberData.Number3;
                                break;
                            case 4:
                                addOK = NumberData.Number4;
                                break;
                            case 5:
                                addOK = NumberData.Number5;
                                break;
                            case 6:
                                addOK = NumberData.Number6;
                                break;
                            case 7:
                                addOK = NumberData.Number7;
                                break;
                            case 8:
                                addOK = NumberData.Number8;
                                break;
                            case 9:
                                addOK = NumberData.Number9;
                                break;
                        }


                        if (addOK)
                        {
                            using (Image newImage = Image.FromFile($@"{Const.MAIN_ROOT}img_num_{i}.png"))
                            {
                                // Each candidate is drawn at a quarter of its source image's width
                                // and height.
                                graphics.DrawImage(newImage, x, y, newImage.Width / 4, newImage.Height / 4);
                            }
                        }
                    }

                }
            }

            // Assigned only after all drawing is done, so no half-drawn frame is shown. The
            // previous bitmap is disposed first.
            PictureBoxNumber.Image?.Dispose();
            // The picture box keeps displaying this bitmap, so it is not disposed here; the next
            // redraw disposes it.
            PictureBoxNumber.Image = drawImage;
        }

        /// <summary>
        /// 数字データを表示する
        /// </summary>
        /// <param name="number"></param>
        public void ShowNumber(NumberData number)
        {
            // Swapping the data and redrawing through the parameterless overload keeps the
            // highlight from the last explicit DrawNumber call.
            this.NumberData = number;

            // 画像更新
            DrawNumber();
        }





        private void PictureBoxNumber_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to both Click and DoubleClick. Any exception is
            // shown in an error box instead of propagating out of the event.
            try
            {
                // Subscribers are notified before the input window opens, and they are notified
                // even when ShowWindow returns early.
                OnPictureBoxClick(e);

                // Cursor.Position is in screen coordinates, which matches the Left and Top values
                // used for the form.
                ShowWindow(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);

            }
            catch (Exception ex)
            {
                ExtensionMethod.MsgBoxError("数字ラベルクリック時にエラー発生", ex);
            }
        }


        // クリックイベント発生用
        public event EventHandler PictureBoxClick;
        /// <summary>
        /// Raises the event with this cell as the sender; if there are no subscribers, nothing
        /// happens.
        /// </summary>
        protected virtual void OnPictureBoxClick(EventArgs e)
        {
            if (PictureBoxClick != null)
            {
                // イベント有りの呼び出し
                PictureBoxClick(this, e);
            }
        }











        /// <summary>
        /// 入力ウィンドウ表示
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ShowWindow(int x, int y)
        {
            // 固定の場合は入力画面出さない
            if (NumberData.FixOrFin())
            {
                // Fixed or finished cells open no input window, although PictureBoxClick has
                // already fired.
                return;
            }

            //要素を入力ウィンドウ表示
            if (GlobalData.formSelectNumber == null || GlobalData.formSelectNumber.IsDisposed)
            {
                // One window is shared by all cells and is recreated only after it has been
                // disposed.
                GlobalData.formSelectNumber = new FormSelectNumber();
            }

            // 入力インスタンス側に自分が持つ数字情報を受け渡し
            GlobalData.formSelectNumber.DrawNumberImage(this.NumberData);

            //入力ウィンドウ表示位置設定
            GlobalData.formSelectNumber.Left = x;
            GlobalData.formSelectNumber.Top = y;

            //入力ウィンドウを最前面に表示する
            GlobalData.formSelectNumber.TopMost = true;
            // Setting TopMost to true and then false brings the window to the front without
            // leaving it always on top.
            GlobalData.formSelectNumber.TopMost = false;

            //入力ウィンドウ表示
            GlobalData.formSelectNumber.Show();


            // 「更新」ボタンにフォーカスを当てる
            GlobalData.formSelectNumber.Button更新.Focus();

            // Click情報を一度解除してから、更新ボタンが押されたときの処理を呼び出し
            ResetButtonOKEvent();
            // The window is shared, so this cell's handler is added only after the reset; that way
            // pressing OK updates the cell clicked last rather than earlier ones as well.
            GlobalData.formSelectNumber.Button更新.Click += ButtonOK_Click;
        }


        /// <summary>
        /// 登録系ボタンのイベントを切り替えて、ボタンごとに押されたときの処理分岐する
        /// </summary>
        private void ResetButtonOKEvent()
        {
            // Both controls are cleared and then given back the form's own handlers.
            // Button更新_Click is added before ShowWindow adds ButtonOK_Click, and multicast
            // handlers run in subscription order, so the form's handler runs first.
            Tool.ClearClickEvent(GlobalData.formSelectNumber.Panel更新);
            Tool.ClearClickEvent(GlobalData.formSelectNumber.Button更新);

            GlobalData.formSelectNumber.Panel更新.Click += GlobalData.formSelectNumber.Panel更新_Click;
            GlobalData.formSelectNumber.Button更新.Click += GlobalData.formSelectNumber.Button更新_Click;
        }



        /// <summary>
        /// formSelectNumberにあるOKボタンを押したときの処理を実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Runs after the form's own button handler, then copies the form's NumberData into
            // this cell and redraws it.
            ShowNumber(GlobalData.formSelectNumber.NumberData);
        }








        /// <summary>
        /// 1.入力キーの特殊化
        /// 本来矢印キーは入力として扱われず隣のコントロールにフォーカスが移る。
        /// したがって、矢印キーからのキーダウンイベントは受け取られない
        /// 
        /// trueで返すことで矢印キーをここで入力キーとして受け取ることができるようになる。
        /// 
        /// 2.主な仕組み
        /// フォーカスがコントロールにあって、矢印キーを押したとき
        /// WindowsのUI制御の仕組み上、矢印キーは入力であると認識されないので、ここのコントロールからキーイベントが検出されない
        /// 矢印キーを入力とみなして、キーイベントを発生させるようにしたいという考え
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // 矢印キーの場合は、入力として扱う
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
            {
                // Returning true makes the arrow keys reach this control's key events instead of
                // moving focus to the next control.
                return true;
            }
            else
            {
                // All other keys keep the default WinForms handling.
                return base.IsInputKey(keyData);
            }
        }
    }
}
