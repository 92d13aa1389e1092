namespace NumberPlaceBrainTraining.GUI
{
    partial class FormTitle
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
            this.Button初級 = new System.Windows.Forms.Button();
            this.Button中級 = new System.Windows.Forms.Button();
            this.Button上級 = new System.Windows.Forms.Button();
            this.Button続きから = new System.Windows.Forms.Button();
            this.Button記録 = new System.Windows.Forms.Button();
            this.Label音量 = new System.Windows.Forms.Label();
            this.NumericUpDown音量 = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxBGM = new System.Windows.Forms.CheckBox();
            this.CheckBoxSE = new System.Windows.Forms.CheckBox();
            this.LabelLogo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown音量)).BeginInit();
            this.SuspendLayout();
            // 
            // Button初級
            // 
            this.Button初級.Location = new System.Drawing.Point(40, 24);
            this.Button初級.Name = "Button初級";
            this.Button初級.Size = new System.Drawing.Size(100, 40);
            this.Button初級.TabIndex = 0;
            this.Button初級.Text = "初級";
            this.Button初級.UseVisualStyleBackColor = true;
            this.Button初級.Click += new System.EventHandler(this.Button初級_Click);
            // 
            // Button中級
            // 
            this.Button中級.Location = new System.Drawing.Point(150, 24);
            this.Button中級.Name = "Button中級";
            this.Button中級.Size = new System.Drawing.Size(100, 40);
            this.Button中級.TabIndex = 1;
            this.Button中級.Text = "中級";
            this.Button中級.UseVisualStyleBackColor = true;
            this.Button中級.Click += new System.EventHandler(this.Button中級_Click);
            // 
            // Button上級
            // 
            this.Button上級.Location = new System.Drawing.Point(260, 24);
            this.Button上級.Name = "Button上級";
            this.Button上級.Size = new System.Drawing.Size(100, 40);
            this.Button上級.TabIndex = 2;
            this.Button上級.Text = "上級";
            this.Button上級.UseVisualStyleBackColor = true;
            this.Button上級.Click += new System.EventHandler(this.Button上級_Click);
            // 
            // Button続きから
            // 
            this.Button続きから.Location = new System.Drawing.Point(40, 80);
            this.Button続きから.Name = "Button続きから";
            this.Button続きから.Size = new System.Drawing.Size(155, 40);
            this.Button続きから.TabIndex = 3;
            this.Button続きから.Text = "続きから";
            this.Button続きから.UseVisualStyleBackColor = true;
            this.Button続きから.Click += new System.EventHandler(this.Button続きから_Click);
            // 
            // Button記録
            // 
            this.Button記録.Location = new System.Drawing.Point(205, 80);
            this.Button記録.Name = "Button記録";
            this.Button記録.Size = new System.Drawing.Size(155, 40);
            this.Button記録.TabIndex = 4;
            this.Button記録.Text = "トレーニングの記録";
            this.Button記録.UseVisualStyleBackColor = true;
            this.Button記録.Click += new System.EventHandler(this.Button記録_Click);
            // 
            // Label音量
            // 
            this.Label音量.AutoSize = true;
            this.Label音量.Location = new System.Drawing.Point(40, 142);
            this.Label音量.Name = "Label音量";
            this.Label音量.Size = new System.Drawing.Size(29, 12);
            this.Label音量.TabIndex = 5;
            this.Label音量.Text = "音量";
            // 
            // NumericUpDown音量
            // 
            this.NumericUpDown音量.Location = new System.Drawing.Point(80, 138);
            this.NumericUpDown音量.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NumericUpDown音量.Name = "NumericUpDown音量";
            this.NumericUpDown音量.Size = new System.Drawing.Size(50, 19);
            this.NumericUpDown音量.TabIndex = 6;
            this.NumericUpDown音量.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericUpDown音量.ValueChanged += new System.EventHandler(this.NumericUpDown音量_ValueChanged);
            // 
            // CheckBoxBGM
            // 
            this.CheckBoxBGM.AutoSize = true;
            this.CheckBoxBGM.Checked = true;
            this.CheckBoxBGM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxBGM.Location = new System.Drawing.Point(150, 140);
            this.CheckBoxBGM.Name = "CheckBoxBGM";
            this.CheckBoxBGM.Size = new System.Drawing.Size(46, 16);
            this.CheckBoxBGM.TabIndex = 7;
            this.CheckBoxBGM.Text = "BGM";
            this.CheckBoxBGM.UseVisualStyleBackColor = true;
            this.CheckBoxBGM.CheckedChanged += new System.EventHandler(this.CheckBoxBGM_CheckedChanged);
            // 
            // CheckBoxSE
            // 
            this.CheckBoxSE.AutoSize = true;
            this.CheckBoxSE.Checked = true;
            this.CheckBoxSE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxSE.Location = new System.Drawing.Point(220, 140);
            this.CheckBoxSE.Name = "CheckBoxSE";
            this.CheckBoxSE.Size = new System.Drawing.Size(38, 16);
            this.CheckBoxSE.TabIndex = 8;
            this.CheckBoxSE.Text = "SE";
            this.CheckBoxSE.UseVisualStyleBackColor = true;
            this.CheckBoxSE.CheckedChanged += new System.EventHandler(this.CheckBoxSE_CheckedChanged);
            // 
            // LabelLogo
            // 
            this.LabelLogo.AutoSize = true;
            this.LabelLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LabelLogo.Location = new System.Drawing.Point(290, 180);
            this.LabelLogo.Name = "LabelLogo";
            this.LabelLogo.Size = new System.Drawing.Size(70, 12);
            this.LabelLogo.TabIndex = 9;
            this.LabelLogo.Text = "ホームページ";
            this.LabelLogo.Click += new System.EventHandler(this.LabelLogo_Click);
            // 
            // FormTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 210);
            this.Controls.Add(this.LabelLogo);
            this.Controls.Add(this.CheckBoxSE);
            this.Controls.Add(this.CheckBoxBGM);
            this.Controls.Add(this.NumericUpDown音量);
            this.Controls.Add(this.Label音量);
            this.Controls.Add(this.Button記録);
            this.Controls.Add(this.Button続きから);
            this.Controls.Add(this.Button上級);
            this.Controls.Add(this.Button中級);
            this.Controls.Add(this.Button初級);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormTitle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ナンバープレース";
            this.Load += new System.EventHandler(this.FormTitle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown音量)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Button初級;
        private System.Windows.Forms.Button Button中級;
        private System.Windows.Forms.Button Button上級;
        private System.Windows.Forms.Button Button続きから;
        private System.Windows.Forms.Button Button記録;
        private System.Windows.Forms.Label Label音量;
        private System.Windows.Forms.NumericUpDown NumericUpDown音量;
        private System.Windows.Forms.CheckBox CheckBoxBGM;
        private System.Windows.Forms.CheckBox CheckBoxSE;
        private System.Windows.Forms.Label LabelLogo;
    }
}
