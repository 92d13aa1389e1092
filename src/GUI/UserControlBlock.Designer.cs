namespace NumberPlaceBrainTraining.GUI
{
    partial class UserControlBlock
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
            this.UserControlNumber9 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber8 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber1 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber7 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber2 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber6 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber3 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber5 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.UserControlNumber4 = new NumberPlaceBrainTraining.GUI.UserControlNumber();
            this.SuspendLayout();
            // 
            // UserControlNumber9
            // 
            this.UserControlNumber9.BackColor = System.Drawing.Color.White;
            this.UserControlNumber9.Location = new System.Drawing.Point(108, 108);
            this.UserControlNumber9.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber9.Name = "UserControlNumber9";
            this.UserControlNumber9.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber9.TabIndex = 8;
            // 
            // UserControlNumber8
            // 
            this.UserControlNumber8.BackColor = System.Drawing.Color.White;
            this.UserControlNumber8.Location = new System.Drawing.Point(54, 108);
            this.UserControlNumber8.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber8.Name = "UserControlNumber8";
            this.UserControlNumber8.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber8.TabIndex = 7;
            // 
            // UserControlNumber1
            // 
            this.UserControlNumber1.BackColor = System.Drawing.Color.White;
            this.UserControlNumber1.Location = new System.Drawing.Point(0, 0);
            this.UserControlNumber1.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber1.Name = "UserControlNumber1";
            this.UserControlNumber1.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber1.TabIndex = 0;
            // 
            // UserControlNumber7
            // 
            this.UserControlNumber7.BackColor = System.Drawing.Color.White;
            this.UserControlNumber7.Location = new System.Drawing.Point(0, 108);
            this.UserControlNumber7.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber7.Name = "UserControlNumber7";
            this.UserControlNumber7.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber7.TabIndex = 6;
            // 
            // UserControlNumber2
            // 
            this.UserControlNumber2.BackColor = System.Drawing.Color.White;
            this.UserControlNumber2.Location = new System.Drawing.Point(54, 0);
            this.UserControlNumber2.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber2.Name = "UserControlNumber2";
            this.UserControlNumber2.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber2.TabIndex = 1;
            // 
            // UserControlNumber6
            // 
            this.UserControlNumber6.BackColor = System.Drawing.Color.White;
            this.UserControlNumber6.Location = new System.Drawing.Point(108, 54);
            this.UserControlNumber6.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber6.Name = "UserControlNumber6";
            this.UserControlNumber6.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber6.TabIndex = 5;
            // 
            // UserControlNumber3
            // 
            this.UserControlNumber3.BackColor = System.Drawing.Color.White;
            this.UserControlNumber3.Location = new System.Drawing.Point(108, 0);
            this.UserControlNumber3.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber3.Name = "UserControlNumber3";
            this.UserControlNumber3.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber3.TabIndex = 2;
            // 
            // UserControlNumber5
            // 
            this.UserControlNumber5.BackColor = System.Drawing.Color.White;
            this.UserControlNumber5.Location = new System.Drawing.Point(54, 54);
            this.UserControlNumber5.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber5.Name = "UserControlNumber5";
            this.UserControlNumber5.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber5.TabIndex = 4;
            // 
            // UserControlNumber4
            // 
            this.UserControlNumber4.BackColor = System.Drawing.Color.White;
            this.UserControlNumber4.Location = new System.Drawing.Point(0, 54);
            this.UserControlNumber4.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlNumber4.Name = "UserControlNumber4";
            this.UserControlNumber4.Size = new System.Drawing.Size(50, 50);
            this.UserControlNumber4.TabIndex = 3;
            // 
            // UserControlBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.UserControlNumber9);
            this.Controls.Add(this.UserControlNumber8);
            this.Controls.Add(this.UserControlNumber1);
            this.Controls.Add(this.UserControlNumber7);
            this.Controls.Add(this.UserControlNumber2);
            this.Controls.Add(this.UserControlNumber6);
            this.Controls.Add(this.UserControlNumber3);
            this.Controls.Add(this.UserControlNumber5);
            this.Controls.Add(this.UserControlNumber4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlBlock";
            this.Size = new System.Drawing.Size(165, 165);
            this.ResumeLayout(false);

        }

        #endregion

        public UserControlNumber UserControlNumber1;
        public UserControlNumber UserControlNumber9;
        public UserControlNumber UserControlNumber8;
        public UserControlNumber UserControlNumber7;
        public UserControlNumber UserControlNumber6;
        public UserControlNumber UserControlNumber5;
        public UserControlNumber UserControlNumber4;
        public UserControlNumber UserControlNumber3;
        public UserControlNumber UserControlNumber2;
    }
}
