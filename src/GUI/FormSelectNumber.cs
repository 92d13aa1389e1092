/*
 * Shows a popup for toggling the digits 1 to 9 on or off, by clicking one of nine picture tiles or
 * by pressing a digit key. Each toggle flips one flag in NumberData through SwitchNumber and then
 * redraws all nine tiles from image files, using the "click" or "def" variant of each. Return or
 * the update panel goes through Button更新 and sets SetNumber to true before hiding. Escape, the
 * cancel panel or losing activation sets it to false. FormClosing is cancelled, so the same
 * instance is only ever hidden and can be shown again.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    public partial class FormSelectNumber
    {
        /// <summary>
        /// Win32 message for a double click in the non-client area. WndProc compares incoming
        /// messages against it.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0xA3;

        /// <summary>
        /// Holds the current toggle state, one bool per digit. DrawNumberImage(NumberData) replaces
        /// the whole object, and SwitchNumber edits it in place.
        /// </summary>
        public NumberData NumberData = new();
        public NumberData BeforeNumberData = new();

        public FormSelectNumber()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tiles and panels use a Transparent BackColor, which only shows the background art
        /// once PictureBoxMain is their parent. Because PictureBoxMain is docked at (0,0), the
        /// designer coordinates stay valid after reparenting.
        /// </summary>
        private void FormSelectNumber_Load(object sender, EventArgs e)
        {
            this.PictureBox1.Parent = this.PictureBoxMain;
            this.PictureBox2.Parent = this.PictureBoxMain;
            this.PictureBox3.Parent = this.PictureBoxMain;
            this.PictureBox4.Parent = this.PictureBoxMain;
            this.PictureBox5.Parent = this.PictureBoxMain;
            this.PictureBox6.Parent = this.PictureBoxMain;
            this.PictureBox7.Parent = this.PictureBoxMain;
            this.PictureBox8.Parent = this.PictureBoxMain;
            this.PictureBox9.Parent = this.PictureBoxMain;

            // These panels have no content of their own. They act as invisible click areas over
            // the update and cancel art in the background image.
            Panel[] panels = { this.Panel更新, this.Panelキャンセル };
            foreach (Panel p in panels)
            {
                // 透明色に
                p.BackColor = System.Drawing.Color.Transparent;
                // Panelを背景画像の上に配置
                p.Parent = this.PictureBoxMain;
            }
        }

        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // Returning before base.WndProc keeps the default non-client double-click handling
            // from ever seeing this message.
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                // タイトルバーのダブルクリックを無効化
                m.Result = System.IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Preview KeyDown イベント
        /// </summary>
        /// <param name="sender"></param>
        private void FormSelectNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the digit keys set this flag. Return and Escape hide the form without redrawing
            // it.
            bool isUpdateImage = false;

            // KeyData includes modifier bits, so Shift+1 does not match Keys.D1. KeyPreview is
            // enabled in the designer, so keys reach this handler before any child control.
            switch (e.KeyData)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    isUpdateImage = true;
                    this.SwitchNumber(1);
                    break;

                case Keys.D2:
                case Keys.NumPad2:
                    isUpdateImage = true;
                    this.SwitchNumber(2);
                    break;

                case Keys.D3:
                case Keys.NumPad3:
                    isUpdateImage = true;
                    this.SwitchNumber(3);
                    break;

                case Keys.D4:
                case Keys.NumPad4:
                    isUpdateImage = true;
                    this.SwitchNumber(4);
                    break;

                case Keys.D5:
                case Keys.NumPad5:
                    isUpdateImage = true;
                    this.SwitchNumber(5);
                    break;

                case Keys.D6:
                case Keys.NumPad6:
                    isUpdateImage = true;
                    this.SwitchNumber(6);
                    break;

                case Keys.D7:
                case Keys.NumPad7:
                    isUpdateImage = true;
                    this.SwitchNumber(7);
                    break;

                case Keys.D8:
                case Keys.NumPad8:
                    isUpdateImage = true;
                    this.SwitchNumber(8);
                    break;

                case Keys.D9:
                case Keys.NumPad9:
                    isUpdateImage = true;
                    this.SwitchNumber(9);
                    break;

                // Return goes through the same Button更新 click path as a mouse click, so the
                // outcome is identical.
                case Keys.Return:
                    this.Button更新PerformClick();
                    break;

                case Keys.Escape:
                    // The handler ignores its arguments, so passing nulls is harmless here.
                    this.Panelキャンセル_Click(null, null);
                    break;
            }

            if (isUpdateImage)
            {
                this.DrawNumberImage();
            }
        }

        /// <summary>
        /// 更新ボタンをクリックする
        /// </summary>
        private void Button更新PerformClick()
        {
            // Raises Button更新's Click event, which reaches Button更新_Click. Both Return and the
            // update panel funnel into this call.
            this.Button更新.PerformClick();
        }

        /// <summary>
        /// (クリック処理)更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button更新_Click(object sender, EventArgs e)
        {
            // SetNumber is the result flag for whoever showed the form. True means the edited
            // NumberData should be accepted.
            this.SetNumber = true;

            this.Hide();
        }

        /// <summary>
        /// (クリック処理)更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Panel更新_Click(object sender, EventArgs e)
        {
            // The update area painted in the background image has no button of its own. This panel
            // routes it to the same accept path.
            this.Button更新PerformClick();
        }

        /// <summary>
        /// (クリック処理)キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panelキャンセル_Click(object sender, EventArgs e)
        {
            // Escape, the cancel panel and Deactivate all end here. The form is hidden rather than
            // closed.
            this.Hide();

            this.SetNumber = false;
        }

        /// <summary>
        /// 同じアプリ内の別フォーム操作を操作したらこのフォームを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSelectNumber_Deactivate(object sender, EventArgs e)
        {
            // Any loss of activation is treated as a cancel, so clicking elsewhere in the
            // application discards the pending edits.
            this.Panelキャンセル_Click(null, null);
        }

        /// <summary>
        /// フォーム閉じない
        /// </summary>
        private void FormSelectNumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance and its controls alive for reuse. SetNumber
            // is left unchanged on this path.
            e.Cancel = true;   // 処理をキャンセル
            this.Hide();
        }

        /// <summary>
        /// When click is true, the "_click" variant of the image is used, and otherwise the "_def"
        /// variant. The number is not range-checked here; the callers in this class pass only 1 to
        /// 9.
        /// </summary>
        private System.Drawing.Bitmap GetNumberImage(int number, bool click)
        {
            string filename;
            if (click)
            {
                filename = $@"/btn_num_{number}_click.png";
            }
            else
            {
                filename = $@"/btn_num_{number}_def.png";
            }
            // A new bitmap is loaded from disk on every redraw. For number 3 with click true, the
            // path is NUMBER_INPUT_ROOT followed by "/btn_num_3_click.png". A missing file makes
            // the Bitmap constructor throw.
            return new System.Drawing.Bitmap($@"{Const.NUMBER_INPUT_ROOT}{filename}");
        }

        /// <summary>
        /// Redraws from the current NumberData by passing it back through the public overload.
        /// </summary>
        private void DrawNumberImage()
        {
            this.DrawNumberImage(this.NumberData);
        }

        /// <summary>
        /// 数字をセットし、画像を切り替える
        /// </summary>
        public void DrawNumberImage(NumberData number)
        {
            // Later toggles from SwitchNumber act on the object stored here. The caller reads the
            // selection back from NumberData.
            this.NumberData = number.SerializableDeepCopy();

            // The previous images are disposed before they are replaced.
            foreach (var pictureBox in new[] { this.PictureBox1, this.PictureBox2, this.PictureBox3, this.PictureBox4, this.PictureBox5, this.PictureBox6, this.PictureBox7, this.PictureBox8, this.PictureBox9 })
            {
                pictureBox.Image?.Dispose();
            }
            // Each flag picks one tile's image. For example, Number3 being true puts
            // btn_num_3_click.png on PictureBox3.
            this.PictureBox1.Image = this.GetNumberImage(1, this.NumberData.Number1);
            this.PictureBox2.Image = this.GetNumberImage(2, this.NumberData.Number2);
            this.PictureBox3.Image = this.GetNumberImage(3, this.NumberData.Number3);
            this.PictureBox4.Image = this.GetNumberImage(4, this.NumberData.Number4);
            this.PictureBox5.Image = this.GetNumberImage(5, this.NumberData.Number5);
            this.PictureBox6.Image = this.GetNumberImage(6, this.NumberData.Number6);
            this.PictureBox7.Image = this.GetNumberImage(7, this.NumberData.Number7);
            this.PictureBox8.Image = this.GetNumberImage(8, this.NumberData.Number8);
            this.PictureBox9.Image = this.GetNumberImage(9, this.NumberData.Number9);
        }

        /// <summary>
        /// Flips exactly one flag and leaves the redrawing to the caller. A value outside 1 to 9
        /// matches no case, so NumberData stays unchanged.
        /// </summary>
        private void SwitchNumber(int number)
        {
            switch (number)
            {
                case 1: this.NumberData.Number1 = !this.NumberData.Number1; break;
                case 2: this.NumberData.Number2 = !this.NumberData.Number2; break;
                case 3: this.NumberData.Number3 = !this.NumberData.Number3; break;
                case 4: this.NumberData.Number4 = !this.NumberData.Number4; break;
                case 5: this.NumberData.Number5 = !this.NumberData.Number5; break;
                case 6: this.NumberData.Number6 = !this.NumberData.Number6; break;
                case 7: this.NumberData.Number7 = !this.NumberData.Number7; break;
                case 8: this.NumberData.Number8 = !this.NumberData.Number8; break;
                case 9: this.NumberData.Number9 = !this.NumberData.Number9; break;
            }
        }

        /// <summary>
        /// (クリック処理)数字選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBoxX_Click(object sender, EventArgs e)
        {
            // Only the nine digit tiles are wired to this handler, so the cast holds. Each tile's
            // Tag holds its digit as a string from "1" to "9", which is converted to the int that
            // SwitchNumber expects.
            var pb = (PictureBox)sender;
            this.SwitchNumber(pb.Tag.ConvertNullToZero());
            this.DrawNumberImage();
        }
    }
}
