namespace NumberPlaceBrainTraining.GUI
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.UserControlBlock8 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock2 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock4 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock9 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock3 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock1 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock7 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock5 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.UserControlBlock6 = new NumberPlaceBrainTraining.GUI.UserControlBlock();
            this.TimerClock = new System.Windows.Forms.Timer(this.components);
            this.GroupBoxDebug = new System.Windows.Forms.GroupBox();
            this.Label問題作成 = new System.Windows.Forms.Label();
            this.Label自動入力 = new System.Windows.Forms.Label();
            this.PictureBoxMain = new System.Windows.Forms.PictureBox();
            this.Panel答え合わせ = new System.Windows.Forms.Panel();
            this.Panelキャンセル = new System.Windows.Forms.Panel();
            this.PictureBoxTimerHour = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimerMinute = new System.Windows.Forms.PictureBox();
            this.PictureBoxTimerSecond = new System.Windows.Forms.PictureBox();
            this.PictureBoxQuestionNo = new System.Windows.Forms.PictureBox();
            this.PictureBoxLevel = new System.Windows.Forms.PictureBox();
            this.Panel一時中断 = new System.Windows.Forms.Panel();
            this.Panel一時保存用目隠し = new System.Windows.Forms.Panel();
            this.GroupBoxDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxQuestionNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // UserControlBlock8
            // 
            this.UserControlBlock8.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock8.Location = new System.Drawing.Point(310, 395);
            this.UserControlBlock8.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock8.Name = "UserControlBlock8";
            this.UserControlBlock8.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock8.TabIndex = 13;
            // 
            // UserControlBlock2
            // 
            this.UserControlBlock2.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock2.Location = new System.Drawing.Point(310, 68);
            this.UserControlBlock2.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock2.Name = "UserControlBlock2";
            this.UserControlBlock2.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock2.TabIndex = 7;
            // 
            // UserControlBlock4
            // 
            this.UserControlBlock4.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock4.Location = new System.Drawing.Point(147, 231);
            this.UserControlBlock4.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock4.Name = "UserControlBlock4";
            this.UserControlBlock4.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock4.TabIndex = 9;
            // 
            // UserControlBlock9
            // 
            this.UserControlBlock9.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock9.Location = new System.Drawing.Point(474, 395);
            this.UserControlBlock9.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock9.Name = "UserControlBlock9";
            this.UserControlBlock9.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock9.TabIndex = 14;
            // 
            // UserControlBlock3
            // 
            this.UserControlBlock3.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock3.Location = new System.Drawing.Point(474, 68);
            this.UserControlBlock3.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock3.Name = "UserControlBlock3";
            this.UserControlBlock3.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock3.TabIndex = 8;
            // 
            // UserControlBlock1
            // 
            this.UserControlBlock1.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock1.Location = new System.Drawing.Point(147, 68);
            this.UserControlBlock1.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock1.Name = "UserControlBlock1";
            this.UserControlBlock1.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock1.TabIndex = 6;
            // 
            // UserControlBlock7
            // 
            this.UserControlBlock7.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock7.Location = new System.Drawing.Point(147, 395);
            this.UserControlBlock7.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock7.Name = "UserControlBlock7";
            this.UserControlBlock7.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock7.TabIndex = 12;
            // 
            // UserControlBlock5
            // 
            this.UserControlBlock5.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock5.Location = new System.Drawing.Point(310, 231);
            this.UserControlBlock5.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock5.Name = "UserControlBlock5";
            this.UserControlBlock5.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock5.TabIndex = 10;
            // 
            // UserControlBlock6
            // 
            this.UserControlBlock6.BackColor = System.Drawing.Color.Transparent;
            this.UserControlBlock6.Location = new System.Drawing.Point(474, 231);
            this.UserControlBlock6.Margin = new System.Windows.Forms.Padding(0);
            this.UserControlBlock6.Name = "UserControlBlock6";
            this.UserControlBlock6.Size = new System.Drawing.Size(158, 159);
            this.UserControlBlock6.TabIndex = 11;
            // 
            // TimerClock
            // 
            this.TimerClock.Enabled = true;
            this.TimerClock.Interval = 200;
            this.TimerClock.Tick += new System.EventHandler(this.TimerClock_Tick);
            // 
            // GroupBoxDebug
            // 
            this.GroupBoxDebug.Controls.Add(this.Label問題作成);
            this.GroupBoxDebug.Controls.Add(this.Label自動入力);
            this.GroupBoxDebug.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxDebug.Name = "GroupBoxDebug";
            this.GroupBoxDebug.Size = new System.Drawing.Size(112, 81);
            this.GroupBoxDebug.TabIndex = 29;
            this.GroupBoxDebug.TabStop = false;
            this.GroupBoxDebug.Text = "デバッグ用";
            // 
            // Label問題作成
            // 
            this.Label問題作成.AutoSize = true;
            this.Label問題作成.Location = new System.Drawing.Point(30, 56);
            this.Label問題作成.Name = "Label問題作成";
            this.Label問題作成.Size = new System.Drawing.Size(53, 12);
            this.Label問題作成.TabIndex = 41;
            this.Label問題作成.Text = "問題作成";
            this.Label問題作成.Click += new System.EventHandler(this.Label問題作成_Click);
            // 
            // Label自動入力
            // 
            this.Label自動入力.AutoSize = true;
            this.Label自動入力.Location = new System.Drawing.Point(30, 29);
            this.Label自動入力.Name = "Label自動入力";
            this.Label自動入力.Size = new System.Drawing.Size(53, 12);
            this.Label自動入力.TabIndex = 40;
            this.Label自動入力.Text = "自動入力";
            this.Label自動入力.Click += new System.EventHandler(this.Label自動入力_Click);
            // 
            // PictureBoxMain
            // 
            this.PictureBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBoxMain.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxMain.Image")));
            this.PictureBoxMain.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxMain.Name = "PictureBoxMain";
            this.PictureBoxMain.Size = new System.Drawing.Size(784, 661);
            this.PictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxMain.TabIndex = 31;
            this.PictureBoxMain.TabStop = false;
            // 
            // Panel答え合わせ
            // 
            this.Panel答え合わせ.Location = new System.Drawing.Point(333, 572);
            this.Panel答え合わせ.Name = "Panel答え合わせ";
            this.Panel答え合わせ.Size = new System.Drawing.Size(177, 83);
            this.Panel答え合わせ.TabIndex = 32;
            this.Panel答え合わせ.Click += new System.EventHandler(this.Panel答え合わせ_Click);
            // 
            // Panelキャンセル
            // 
            this.Panelキャンセル.Location = new System.Drawing.Point(519, 572);
            this.Panelキャンセル.Name = "Panelキャンセル";
            this.Panelキャンセル.Size = new System.Drawing.Size(118, 83);
            this.Panelキャンセル.TabIndex = 33;
            this.Panelキャンセル.Click += new System.EventHandler(this.Panelキャンセル_Click);
            // 
            // PictureBoxTimerHour
            // 
            this.PictureBoxTimerHour.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimerHour.Location = new System.Drawing.Point(471, 16);
            this.PictureBoxTimerHour.Name = "PictureBoxTimerHour";
            this.PictureBoxTimerHour.Size = new System.Drawing.Size(38, 27);
            this.PictureBoxTimerHour.TabIndex = 35;
            this.PictureBoxTimerHour.TabStop = false;
            // 
            // PictureBoxTimerMinute
            // 
            this.PictureBoxTimerMinute.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimerMinute.Location = new System.Drawing.Point(518, 16);
            this.PictureBoxTimerMinute.Name = "PictureBoxTimerMinute";
            this.PictureBoxTimerMinute.Size = new System.Drawing.Size(38, 27);
            this.PictureBoxTimerMinute.TabIndex = 36;
            this.PictureBoxTimerMinute.TabStop = false;
            // 
            // PictureBoxTimerSecond
            // 
            this.PictureBoxTimerSecond.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxTimerSecond.Location = new System.Drawing.Point(564, 16);
            this.PictureBoxTimerSecond.Name = "PictureBoxTimerSecond";
            this.PictureBoxTimerSecond.Size = new System.Drawing.Size(38, 27);
            this.PictureBoxTimerSecond.TabIndex = 37;
            this.PictureBoxTimerSecond.TabStop = false;
            // 
            // PictureBoxQuestionNo
            // 
            this.PictureBoxQuestionNo.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxQuestionNo.Location = new System.Drawing.Point(183, 16);
            this.PictureBoxQuestionNo.Name = "PictureBoxQuestionNo";
            this.PictureBoxQuestionNo.Size = new System.Drawing.Size(72, 27);
            this.PictureBoxQuestionNo.TabIndex = 38;
            this.PictureBoxQuestionNo.TabStop = false;
            // 
            // PictureBoxLevel
            // 
            this.PictureBoxLevel.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxLevel.Location = new System.Drawing.Point(314, 16);
            this.PictureBoxLevel.Name = "PictureBoxLevel";
            this.PictureBoxLevel.Size = new System.Drawing.Size(88, 27);
            this.PictureBoxLevel.TabIndex = 39;
            this.PictureBoxLevel.TabStop = false;
            // 
            // Panel一時中断
            // 
            this.Panel一時中断.Location = new System.Drawing.Point(147, 572);
            this.Panel一時中断.Name = "Panel一時中断";
            this.Panel一時中断.Size = new System.Drawing.Size(180, 83);
            this.Panel一時中断.TabIndex = 40;
            this.Panel一時中断.Click += new System.EventHandler(this.Panel一時中断_Click);
            // 
            // Panel一時保存用目隠し
            // 
            this.Panel一時保存用目隠し.Location = new System.Drawing.Point(147, 68);
            this.Panel一時保存用目隠し.Name = "Panel一時保存用目隠し";
            this.Panel一時保存用目隠し.Size = new System.Drawing.Size(485, 486);
            this.Panel一時保存用目隠し.TabIndex = 41;
            this.Panel一時保存用目隠し.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.Panel一時保存用目隠し);
            this.Controls.Add(this.Panel一時中断);
            this.Controls.Add(this.PictureBoxLevel);
            this.Controls.Add(this.PictureBoxQuestionNo);
            this.Controls.Add(this.PictureBoxTimerSecond);
            this.Controls.Add(this.PictureBoxTimerMinute);
            this.Controls.Add(this.PictureBoxTimerHour);
            this.Controls.Add(this.GroupBoxDebug);
            this.Controls.Add(this.UserControlBlock8);
            this.Controls.Add(this.UserControlBlock6);
            this.Controls.Add(this.UserControlBlock3);
            this.Controls.Add(this.UserControlBlock2);
            this.Controls.Add(this.UserControlBlock5);
            this.Controls.Add(this.UserControlBlock7);
            this.Controls.Add(this.UserControlBlock9);
            this.Controls.Add(this.UserControlBlock1);
            this.Controls.Add(this.UserControlBlock4);
            this.Controls.Add(this.Panel答え合わせ);
            this.Controls.Add(this.Panelキャンセル);
            this.Controls.Add(this.PictureBoxMain);
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.GroupBoxDebug.ResumeLayout(false);
            this.GroupBoxDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTimerSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxQuestionNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControlBlock UserControlBlock1;
        private UserControlBlock UserControlBlock2;
        private UserControlBlock UserControlBlock3;
        private UserControlBlock UserControlBlock4;
        private UserControlBlock UserControlBlock5;
        private UserControlBlock UserControlBlock6;
        private UserControlBlock UserControlBlock7;
        private UserControlBlock UserControlBlock8;
        private UserControlBlock UserControlBlock9;
        private System.Windows.Forms.Timer TimerClock;
        private System.Windows.Forms.GroupBox GroupBoxDebug;
        private System.Windows.Forms.PictureBox PictureBoxMain;
        private System.Windows.Forms.Panel Panel答え合わせ;
        private System.Windows.Forms.Panel Panelキャンセル;
        private System.Windows.Forms.PictureBox PictureBoxTimerHour;
        private System.Windows.Forms.PictureBox PictureBoxTimerMinute;
        private System.Windows.Forms.PictureBox PictureBoxTimerSecond;
        private System.Windows.Forms.PictureBox PictureBoxQuestionNo;
        private System.Windows.Forms.PictureBox PictureBoxLevel;
        private System.Windows.Forms.Label Label自動入力;
        private System.Windows.Forms.Label Label問題作成;
        private System.Windows.Forms.Panel Panel一時中断;
        private System.Windows.Forms.Panel Panel一時保存用目隠し;
    }
}
