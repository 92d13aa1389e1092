using System;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI
{
    public partial class FormSelectNumber: FormBase
    {
        public bool SetNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private PictureBox PictureBoxMain;
        private Panel Panelキャンセル;

        private PictureBox PictureBox1;
        private PictureBox PictureBox2;
        private PictureBox PictureBox3;
        private PictureBox PictureBox6;
        private PictureBox PictureBox5;
        private PictureBox PictureBox4;
        private PictureBox PictureBox9;
        private PictureBox PictureBox8;
        private PictureBox PictureBox7;
        public Panel Panel更新;
        public Button Button更新;

        // メモ：Windows フォーム デザイナーで必要です。
        // Windows フォーム デザイナーを使用して変更できます。
        // コード エディターを使って変更しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new(typeof(FormSelectNumber));
            this.PictureBox9 = new PictureBox();
            this.PictureBox8 = new PictureBox();
            this.PictureBox7 = new PictureBox();
            this.PictureBox6 = new PictureBox();
            this.PictureBox5 = new PictureBox();
            this.PictureBox4 = new PictureBox();
            this.PictureBox3 = new PictureBox();
            this.PictureBox2 = new PictureBox();
            this.PictureBox1 = new PictureBox();
            this.Panelキャンセル = new Panel();
            this.Panel更新 = new Panel();
            this.PictureBoxMain = new PictureBox();
            this.Button更新 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBox9
            // 
            this.PictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox9.Image = (System.Drawing.Image)resources.GetObject("PictureBox9.Image");
            this.PictureBox9.Location = new System.Drawing.Point(136, 119);
            this.PictureBox9.Name = "PictureBox9";
            this.PictureBox9.Size = new System.Drawing.Size(49, 43);
            this.PictureBox9.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox9.TabIndex = 22;
            this.PictureBox9.TabStop = false;
            this.PictureBox9.Tag = "9";
            this.PictureBox9.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox8
            // 
            this.PictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox8.Image = (System.Drawing.Image)resources.GetObject("PictureBox8.Image");
            this.PictureBox8.Location = new System.Drawing.Point(80, 119);
            this.PictureBox8.Name = "PictureBox8";
            this.PictureBox8.Size = new System.Drawing.Size(49, 43);
            this.PictureBox8.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox8.TabIndex = 21;
            this.PictureBox8.TabStop = false;
            this.PictureBox8.Tag = "8";
            this.PictureBox8.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox7
            // 
            this.PictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox7.Image = (System.Drawing.Image)resources.GetObject("PictureBox7.Image");
            this.PictureBox7.Location = new System.Drawing.Point(23, 119);
            this.PictureBox7.Name = "PictureBox7";
            this.PictureBox7.Size = new System.Drawing.Size(49, 43);
            this.PictureBox7.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox7.TabIndex = 20;
            this.PictureBox7.TabStop = false;
            this.PictureBox7.Tag = "7";
            this.PictureBox7.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox6
            // 
            this.PictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox6.Image = (System.Drawing.Image)resources.GetObject("PictureBox6.Image");
            this.PictureBox6.Location = new System.Drawing.Point(136, 69);
            this.PictureBox6.Name = "PictureBox6";
            this.PictureBox6.Size = new System.Drawing.Size(49, 43);
            this.PictureBox6.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox6.TabIndex = 19;
            this.PictureBox6.TabStop = false;
            this.PictureBox6.Tag = "6";
            this.PictureBox6.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox5
            // 
            this.PictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox5.Image = (System.Drawing.Image)resources.GetObject("PictureBox5.Image");
            this.PictureBox5.Location = new System.Drawing.Point(80, 69);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(49, 43);
            this.PictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox5.TabIndex = 18;
            this.PictureBox5.TabStop = false;
            this.PictureBox5.Tag = "5";
            this.PictureBox5.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox4
            // 
            this.PictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox4.Image = (System.Drawing.Image)resources.GetObject("PictureBox4.Image");
            this.PictureBox4.Location = new System.Drawing.Point(23, 69);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(49, 43);
            this.PictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox4.TabIndex = 17;
            this.PictureBox4.TabStop = false;
            this.PictureBox4.Tag = "4";
            this.PictureBox4.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox3
            // 
            this.PictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox3.Image = (System.Drawing.Image)resources.GetObject("PictureBox3.Image");
            this.PictureBox3.Location = new System.Drawing.Point(137, 19);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(49, 43);
            this.PictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox3.TabIndex = 16;
            this.PictureBox3.TabStop = false;
            this.PictureBox3.Tag = "3";
            this.PictureBox3.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox2
            // 
            this.PictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox2.Image = (System.Drawing.Image)resources.GetObject("PictureBox2.Image");
            this.PictureBox2.Location = new System.Drawing.Point(80, 19);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(49, 43);
            this.PictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox2.TabIndex = 15;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Tag = "2";
            this.PictureBox2.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(23, 19);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(49, 43);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 14;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Tag = "1";
            this.PictureBox1.Click += new EventHandler(this.PictureBoxX_Click);
            // 
            // Panelキャンセル
            // 
            this.Panelキャンセル.Location = new System.Drawing.Point(107, 171);
            this.Panelキャンセル.Name = "Panelキャンセル";
            this.Panelキャンセル.Size = new System.Drawing.Size(78, 33);
            this.Panelキャンセル.TabIndex = 1;
            this.Panelキャンセル.Click += new EventHandler(this.Panelキャンセル_Click);
            // 
            // Panel更新
            // 
            this.Panel更新.Location = new System.Drawing.Point(24, 171);
            this.Panel更新.Name = "Panel更新";
            this.Panel更新.Size = new System.Drawing.Size(77, 33);
            this.Panel更新.TabIndex = 0;
            this.Panel更新.Click += new EventHandler(this.Panel更新_Click);
            // 
            // PictureBoxMain
            // 
            this.PictureBoxMain.Dock = DockStyle.Fill;
            this.PictureBoxMain.Image = (System.Drawing.Image)resources.GetObject("PictureBoxMain.Image");
            this.PictureBoxMain.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxMain.Name = "PictureBoxMain";
            this.PictureBoxMain.Size = new System.Drawing.Size(209, 225);
            this.PictureBoxMain.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBoxMain.TabIndex = 11;
            this.PictureBoxMain.TabStop = false;
            // 
            // Button更新
            // 
            this.Button更新.Location = new System.Drawing.Point(24, 234);
            this.Button更新.Name = "Button更新";
            this.Button更新.Size = new System.Drawing.Size(75, 23);
            this.Button更新.TabIndex = 23;
            this.Button更新.Text = "更新";
            this.Button更新.UseVisualStyleBackColor = true;
            this.Button更新.Click += new EventHandler(this.Button更新_Click);
            // 
            // FormSelectNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 146, 229);
            this.ClientSize = new System.Drawing.Size(209, 225);
            this.Controls.Add(this.Button更新);
            this.Controls.Add(this.PictureBox9);
            this.Controls.Add(this.PictureBox8);
            this.Controls.Add(this.PictureBox7);
            this.Controls.Add(this.PictureBox6);
            this.Controls.Add(this.PictureBox5);
            this.Controls.Add(this.PictureBox4);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Panelキャンセル);
            this.Controls.Add(this.Panel更新);
            this.Controls.Add(this.PictureBoxMain);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "FormSelectNumber";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "数字選択";
            this.Deactivate += new EventHandler(this.FormSelectNumber_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.FormSelectNumber_FormClosing);
            this.Load += new EventHandler(this.FormSelectNumber_Load);
            this.KeyDown += new KeyEventHandler(this.FormSelectNumber_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
