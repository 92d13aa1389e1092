namespace NumberPlaceBrainTraining.GUI
{
    partial class UserControlNumber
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.PictureBoxNumber = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxNumber
            // 
            this.PictureBoxNumber.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBoxNumber.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxNumber.Name = "PictureBoxNumber";
            this.PictureBoxNumber.Size = new System.Drawing.Size(50, 50);
            this.PictureBoxNumber.TabIndex = 9;
            this.PictureBoxNumber.TabStop = false;
            this.PictureBoxNumber.Click += new System.EventHandler(this.PictureBoxNumber_Click);
            this.PictureBoxNumber.DoubleClick += new System.EventHandler(this.PictureBoxNumber_Click);
            // 
            // UserControlNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PictureBoxNumber);
            this.Name = "UserControlNumber";
            this.Size = new System.Drawing.Size(50, 50);
            this.Load += new System.EventHandler(this.UserControlNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox PictureBoxNumber;
    }
}
