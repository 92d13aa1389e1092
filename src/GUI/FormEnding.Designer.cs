namespace NumberPlaceBrainTraining.GUI
{
    partial class FormEnding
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
            if (disposing)
            {
                // 読み込んだ画像を解放する
                TimeImageList.ForEach(x => x.Dispose());
                DayImageList.ForEach(x => x.Dispose());
                currentImage.Dispose();
                PictureBoxMain.Image?.Dispose();
                PictureBoxFadeIn.Image?.Dispose();
            }
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnding));
            this.PictureBoxMain = new System.Windows.Forms.PictureBox();
            this.PictureBoxFadeIn = new System.Windows.Forms.PictureBox();
            this.TimerFadeIn = new System.Windows.Forms.Timer(this.components);
            this.PictureBoxClose = new System.Windows.Forms.PictureBox();
            this.PictureBoxYear1 = new System.Windows.Forms.PictureBox();
            this.PictureBoxMonth1 = new System.Windows.Forms.PictureBox();
            this.PictureBoxDay1 = new System.Windows.Forms.PictureBox();
            this.PictureBoxYear2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxYear3 = new System.Windows.Forms.PictureBox();
            this.PictureBoxYear4 = new System.Windows.Forms.PictureBox();
            this.PictureBoxMonth2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxDay2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeHour1 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeHour2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeMinute2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeMinute1 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeSecond2 = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimeSecond1 = new System.Windows.Forms.PictureBox();
            this.TimerBGM = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxFadeIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMonth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxDay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxDay2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeHour1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeHour2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeMinute2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeMinute1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeSecond2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeSecond1)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxMain
            // 
            this.PictureBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBoxMain.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxMain.Image")));
            this.PictureBoxMain.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxMain.Name = "PictureBoxMain";
            this.PictureBoxMain.Size = new System.Drawing.Size(910, 661);
            this.PictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxMain.TabIndex = 0;
            this.PictureBoxMain.TabStop = false;
            // 
            // PictureBoxFadeIn
            // 
            this.PictureBoxFadeIn.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxFadeIn.ErrorImage = null;
            this.PictureBoxFadeIn.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxFadeIn.Image")));
            this.PictureBoxFadeIn.InitialImage = null;
            this.PictureBoxFadeIn.Location = new System.Drawing.Point(23, 18);
            this.PictureBoxFadeIn.Margin = new System.Windows.Forms.Padding(0);
            this.PictureBoxFadeIn.Name = "PictureBoxFadeIn";
            this.PictureBoxFadeIn.Size = new System.Drawing.Size(223, 162);
            this.PictureBoxFadeIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxFadeIn.TabIndex = 38;
            this.PictureBoxFadeIn.TabStop = false;
            // 
            // TimerFadeIn
            // 
            this.TimerFadeIn.Interval = 60;
            this.TimerFadeIn.Tick += new System.EventHandler(this.TimerFadeIn_Tick);
            // 
            // PictureBoxClose
            // 
            this.PictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxClose.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxClose.Image")));
            this.PictureBoxClose.Location = new System.Drawing.Point(750, 36);
            this.PictureBoxClose.Name = "PictureBoxClose";
            this.PictureBoxClose.Size = new System.Drawing.Size(122, 48);
            this.PictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxClose.TabIndex = 39;
            this.PictureBoxClose.TabStop = false;
            this.PictureBoxClose.Visible = false;
            this.PictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // PictureBoxYear1
            // 
            this.PictureBoxYear1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxYear1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxYear1.Image")));
            this.PictureBoxYear1.Location = new System.Drawing.Point(451, 488);
            this.PictureBoxYear1.Name = "PictureBoxYear1";
            this.PictureBoxYear1.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxYear1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxYear1.TabIndex = 40;
            this.PictureBoxYear1.TabStop = false;
            // 
            // PictureBoxMonth1
            // 
            this.PictureBoxMonth1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxMonth1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxMonth1.Image")));
            this.PictureBoxMonth1.Location = new System.Drawing.Point(522, 488);
            this.PictureBoxMonth1.Name = "PictureBoxMonth1";
            this.PictureBoxMonth1.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxMonth1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxMonth1.TabIndex = 41;
            this.PictureBoxMonth1.TabStop = false;
            // 
            // PictureBoxDay1
            // 
            this.PictureBoxDay1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxDay1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxDay1.Image")));
            this.PictureBoxDay1.Location = new System.Drawing.Point(564, 488);
            this.PictureBoxDay1.Name = "PictureBoxDay1";
            this.PictureBoxDay1.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxDay1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxDay1.TabIndex = 42;
            this.PictureBoxDay1.TabStop = false;
            // 
            // PictureBoxYear2
            // 
            this.PictureBoxYear2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxYear2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxYear2.Image")));
            this.PictureBoxYear2.Location = new System.Drawing.Point(465, 488);
            this.PictureBoxYear2.Name = "PictureBoxYear2";
            this.PictureBoxYear2.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxYear2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxYear2.TabIndex = 43;
            this.PictureBoxYear2.TabStop = false;
            // 
            // PictureBoxYear3
            // 
            this.PictureBoxYear3.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxYear3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxYear3.Image")));
            this.PictureBoxYear3.Location = new System.Drawing.Point(479, 488);
            this.PictureBoxYear3.Name = "PictureBoxYear3";
            this.PictureBoxYear3.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxYear3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxYear3.TabIndex = 44;
            this.PictureBoxYear3.TabStop = false;
            // 
            // PictureBoxYear4
            // 
            this.PictureBoxYear4.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxYear4.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxYear4.Image")));
            this.PictureBoxYear4.Location = new System.Drawing.Point(493, 488);
            this.PictureBoxYear4.Name = "PictureBoxYear4";
            this.PictureBoxYear4.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxYear4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxYear4.TabIndex = 45;
            this.PictureBoxYear4.TabStop = false;
            // 
            // PictureBoxMonth2
            // 
            this.PictureBoxMonth2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxMonth2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxMonth2.Image")));
            this.PictureBoxMonth2.Location = new System.Drawing.Point(536, 488);
            this.PictureBoxMonth2.Name = "PictureBoxMonth2";
            this.PictureBoxMonth2.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxMonth2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxMonth2.TabIndex = 46;
            this.PictureBoxMonth2.TabStop = false;
            // 
            // PictureBoxDay2
            // 
            this.PictureBoxDay2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxDay2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxDay2.Image")));
            this.PictureBoxDay2.Location = new System.Drawing.Point(578, 488);
            this.PictureBoxDay2.Name = "PictureBoxDay2";
            this.PictureBoxDay2.Size = new System.Drawing.Size(12, 18);
            this.PictureBoxDay2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxDay2.TabIndex = 47;
            this.PictureBoxDay2.TabStop = false;
            // 
            // PictureBoxTimeHour1
            // 
            this.PictureBoxTimeHour1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeHour1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeHour1.Image")));
            this.PictureBoxTimeHour1.Location = new System.Drawing.Point(600, 441);
            this.PictureBoxTimeHour1.Name = "PictureBoxTimeHour1";
            this.PictureBoxTimeHour1.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeHour1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeHour1.TabIndex = 48;
            this.PictureBoxTimeHour1.TabStop = false;
            // 
            // PictureBoxTimeHour2
            // 
            this.PictureBoxTimeHour2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeHour2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeHour2.Image")));
            this.PictureBoxTimeHour2.Location = new System.Drawing.Point(619, 441);
            this.PictureBoxTimeHour2.Name = "PictureBoxTimeHour2";
            this.PictureBoxTimeHour2.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeHour2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeHour2.TabIndex = 49;
            this.PictureBoxTimeHour2.TabStop = false;
            // 
            // PictureBoxTimeMinute2
            // 
            this.PictureBoxTimeMinute2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeMinute2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeMinute2.Image")));
            this.PictureBoxTimeMinute2.Location = new System.Drawing.Point(668, 441);
            this.PictureBoxTimeMinute2.Name = "PictureBoxTimeMinute2";
            this.PictureBoxTimeMinute2.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeMinute2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeMinute2.TabIndex = 51;
            this.PictureBoxTimeMinute2.TabStop = false;
            // 
            // PictureBoxTimeMinute1
            // 
            this.PictureBoxTimeMinute1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeMinute1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeMinute1.Image")));
            this.PictureBoxTimeMinute1.Location = new System.Drawing.Point(649, 441);
            this.PictureBoxTimeMinute1.Name = "PictureBoxTimeMinute1";
            this.PictureBoxTimeMinute1.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeMinute1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeMinute1.TabIndex = 50;
            this.PictureBoxTimeMinute1.TabStop = false;
            // 
            // PictureBoxTimeSecond2
            // 
            this.PictureBoxTimeSecond2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeSecond2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeSecond2.Image")));
            this.PictureBoxTimeSecond2.Location = new System.Drawing.Point(716, 441);
            this.PictureBoxTimeSecond2.Name = "PictureBoxTimeSecond2";
            this.PictureBoxTimeSecond2.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeSecond2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeSecond2.TabIndex = 53;
            this.PictureBoxTimeSecond2.TabStop = false;
            // 
            // PictureBoxTimeSecond1
            // 
            this.PictureBoxTimeSecond1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimeSecond1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxTimeSecond1.Image")));
            this.PictureBoxTimeSecond1.Location = new System.Drawing.Point(697, 441);
            this.PictureBoxTimeSecond1.Name = "PictureBoxTimeSecond1";
            this.PictureBoxTimeSecond1.Size = new System.Drawing.Size(18, 25);
            this.PictureBoxTimeSecond1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxTimeSecond1.TabIndex = 52;
            this.PictureBoxTimeSecond1.TabStop = false;
            // 
            // TimerBGM
            // 
            this.TimerBGM.Interval = 5000;
            this.TimerBGM.Tick += new System.EventHandler(this.TimerBGM_Tick);
            // 
            // FormEnding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 661);
            this.Controls.Add(this.PictureBoxTimeSecond2);
            this.Controls.Add(this.PictureBoxTimeSecond1);
            this.Controls.Add(this.PictureBoxTimeMinute2);
            this.Controls.Add(this.PictureBoxTimeMinute1);
            this.Controls.Add(this.PictureBoxTimeHour2);
            this.Controls.Add(this.PictureBoxTimeHour1);
            this.Controls.Add(this.PictureBoxDay2);
            this.Controls.Add(this.PictureBoxMonth2);
            this.Controls.Add(this.PictureBoxYear4);
            this.Controls.Add(this.PictureBoxYear3);
            this.Controls.Add(this.PictureBoxYear2);
            this.Controls.Add(this.PictureBoxDay1);
            this.Controls.Add(this.PictureBoxMonth1);
            this.Controls.Add(this.PictureBoxYear1);
            this.Controls.Add(this.PictureBoxClose);
            this.Controls.Add(this.PictureBoxFadeIn);
            this.Controls.Add(this.PictureBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormEnding";
            this.Text = "全問正解おめでとう！";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEnding_FormClosing);
            this.Load += new System.EventHandler(this.FormEnding_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxFadeIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMonth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxDay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxYear4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxDay2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeHour1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeHour2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeMinute2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeMinute1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeSecond2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimeSecond1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PictureBoxMain;
        private System.Windows.Forms.PictureBox PictureBoxFadeIn;
        private System.Windows.Forms.Timer TimerFadeIn;
        private System.Windows.Forms.PictureBox PictureBoxClose;
        private System.Windows.Forms.PictureBox PictureBoxYear1;
        private System.Windows.Forms.PictureBox PictureBoxMonth1;
        private System.Windows.Forms.PictureBox PictureBoxDay1;
        private System.Windows.Forms.PictureBox PictureBoxYear2;
        private System.Windows.Forms.PictureBox PictureBoxYear3;
        private System.Windows.Forms.PictureBox PictureBoxYear4;
        private System.Windows.Forms.PictureBox PictureBoxMonth2;
        private System.Windows.Forms.PictureBox PictureBoxDay2;
        private System.Windows.Forms.PictureBox PictureBoxTimeHour1;
        private System.Windows.Forms.PictureBox PictureBoxTimeHour2;
        private System.Windows.Forms.PictureBox PictureBoxTimeMinute2;
        private System.Windows.Forms.PictureBox PictureBoxTimeMinute1;
        private System.Windows.Forms.PictureBox PictureBoxTimeSecond2;
        private System.Windows.Forms.PictureBox PictureBoxTimeSecond1;
        private System.Windows.Forms.Timer TimerBGM;
    }
}
