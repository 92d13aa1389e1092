namespace NumberPlaceBrainTraining.GUI
{
    partial class FormClear
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Label正解 = new System.Windows.Forms.Label();
            this.Button次の問題へ = new System.Windows.Forms.Button();
            this.Buttonタイトルへ = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label正解
            // 
            this.Label正解.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            this.Label正解.Location = new System.Drawing.Point(12, 20);
            this.Label正解.Name = "Label正解";
            this.Label正解.Size = new System.Drawing.Size(276, 40);
            this.Label正解.TabIndex = 2;
            this.Label正解.Text = "正解です！";
            this.Label正解.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button次の問題へ
            // 
            this.Button次の問題へ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button次の問題へ.Location = new System.Drawing.Point(30, 80);
            this.Button次の問題へ.Name = "Button次の問題へ";
            this.Button次の問題へ.Size = new System.Drawing.Size(110, 35);
            this.Button次の問題へ.TabIndex = 0;
            this.Button次の問題へ.Text = "次の問題へ";
            this.Button次の問題へ.UseVisualStyleBackColor = true;
            // 
            // Buttonタイトルへ
            // 
            this.Buttonタイトルへ.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Buttonタイトルへ.Location = new System.Drawing.Point(160, 80);
            this.Buttonタイトルへ.Name = "Buttonタイトルへ";
            this.Buttonタイトルへ.Size = new System.Drawing.Size(110, 35);
            this.Buttonタイトルへ.TabIndex = 1;
            this.Buttonタイトルへ.Text = "タイトルへ戻る";
            this.Buttonタイトルへ.UseVisualStyleBackColor = true;
            // 
            // FormClear
            // 
            this.AcceptButton = this.Button次の問題へ;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Buttonタイトルへ;
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.Add(this.Buttonタイトルへ);
            this.Controls.Add(this.Button次の問題へ);
            this.Controls.Add(this.Label正解);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "正解";
            this.Load += new System.EventHandler(this.FormClear_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label正解;
        private System.Windows.Forms.Button Button次の問題へ;
        private System.Windows.Forms.Button Buttonタイトルへ;
    }
}
