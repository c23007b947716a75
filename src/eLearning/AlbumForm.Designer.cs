namespace eLearning {
    partial class AlbumForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		#region Windows Form Designer generated code
		
		/// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlbumForm));
            this.MediaPanel = new System.Windows.Forms.Panel();
            this.PlayProgressBar = new System.Windows.Forms.ProgressBar();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MainParttoolStrip = new System.Windows.Forms.ToolStrip();
            this.PlayBtn = new System.Windows.Forms.ToolStripButton();
            this.StopBtn = new System.Windows.Forms.ToolStripButton();
            this.RecBtn = new System.Windows.Forms.ToolStripButton();
            this.SaveBtn = new System.Windows.Forms.ToolStripButton();
            this.RecLabel = new System.Windows.Forms.ToolStripLabel();
            this.Wlabel = new System.Windows.Forms.Label();
            this.PrevBtn = new System.Windows.Forms.Button();
            this.NextBtn = new System.Windows.Forms.Button();
            this.BookPBox = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.MediaPanel.SuspendLayout();
            this.MainParttoolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookPBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MediaPanel
            // 
            this.MediaPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.MediaPanel.Controls.Add(this.PlayProgressBar);
            this.MediaPanel.Controls.Add(this.comboBox1);
            this.MediaPanel.Controls.Add(this.label3);
            this.MediaPanel.Controls.Add(this.MainParttoolStrip);
            this.MediaPanel.Controls.Add(this.Wlabel);
            this.MediaPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MediaPanel.Location = new System.Drawing.Point(0, 476);
            this.MediaPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MediaPanel.Name = "MediaPanel";
            this.MediaPanel.Size = new System.Drawing.Size(684, 85);
            this.MediaPanel.TabIndex = 2;
            // 
            // PlayProgressBar
            // 
            this.PlayProgressBar.Location = new System.Drawing.Point(325, 7);
            this.PlayProgressBar.Name = "PlayProgressBar";
            this.PlayProgressBar.Size = new System.Drawing.Size(317, 5);
            this.PlayProgressBar.TabIndex = 42;
            this.PlayProgressBar.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(6, 59);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(582, 21);
            this.comboBox1.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(594, 63);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "انتخاب میکروفن :";
            // 
            // MainParttoolStrip
            // 
            this.MainParttoolStrip.AllowMerge = false;
            this.MainParttoolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(123)))));
            this.MainParttoolStrip.BackgroundImage = global::eLearning.Properties.Resources.pix_bk_btn;
            this.MainParttoolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MainParttoolStrip.CanOverflow = false;
            this.MainParttoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MainParttoolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainParttoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainParttoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainParttoolStrip.ImageScalingSize = new System.Drawing.Size(34, 34);
            this.MainParttoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PlayBtn,
            this.StopBtn,
            this.RecBtn,
            this.SaveBtn,
            this.RecLabel});
            this.MainParttoolStrip.Location = new System.Drawing.Point(321, 15);
            this.MainParttoolStrip.Name = "MainParttoolStrip";
            this.MainParttoolStrip.Padding = new System.Windows.Forms.Padding(65, 0, 0, 0);
            this.MainParttoolStrip.Size = new System.Drawing.Size(324, 41);
            this.MainParttoolStrip.TabIndex = 39;
            this.MainParttoolStrip.Text = "toolStrip1";
            // 
            // PlayBtn
            // 
            this.PlayBtn.AutoToolTip = false;
            this.PlayBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PlayBtn.Image = global::eLearning.Properties.Resources.play;
            this.PlayBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PlayBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.Size = new System.Drawing.Size(38, 38);
            this.PlayBtn.Tag = "0";
            this.PlayBtn.Text = "toolStripButton1";
            this.PlayBtn.Click += new System.EventHandler(this.PlaytoolStripButton_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.AutoToolTip = false;
            this.StopBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopBtn.Image = global::eLearning.Properties.Resources.stop;
            this.StopBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StopBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(38, 38);
            this.StopBtn.Tag = "0";
            this.StopBtn.Text = "toolStripButton2";
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // RecBtn
            // 
            this.RecBtn.AutoToolTip = false;
            this.RecBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RecBtn.Image = global::eLearning.Properties.Resources.record;
            this.RecBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RecBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RecBtn.Margin = new System.Windows.Forms.Padding(12, 1, 0, 2);
            this.RecBtn.Name = "RecBtn";
            this.RecBtn.Size = new System.Drawing.Size(38, 38);
            this.RecBtn.Tag = "0";
            this.RecBtn.Text = "toolStripButton3";
            this.RecBtn.Click += new System.EventHandler(this.RecordtoolStripButton_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.AutoToolTip = false;
            this.SaveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveBtn.Image = global::eLearning.Properties.Resources.save;
            this.SaveBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(38, 38);
            this.SaveBtn.Tag = "0";
            this.SaveBtn.Text = "toolStripButton4";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // RecLabel
            // 
            this.RecLabel.AutoSize = false;
            this.RecLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(123)))));
            this.RecLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.RecLabel.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.RecLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.RecLabel.Name = "RecLabel";
            this.RecLabel.Size = new System.Drawing.Size(85, 38);
            this.RecLabel.Text = "Recording ...";
            this.RecLabel.VisitedLinkColor = System.Drawing.Color.WhiteSmoke;
            // 
            // Wlabel
            // 
            this.Wlabel.AutoSize = true;
            this.Wlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Wlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.Wlabel.Location = new System.Drawing.Point(3, 15);
            this.Wlabel.Name = "Wlabel";
            this.Wlabel.Size = new System.Drawing.Size(85, 29);
            this.Wlabel.TabIndex = 1;
            this.Wlabel.Text = "label1";
            this.Wlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrevBtn
            // 
            this.PrevBtn.Image = global::eLearning.Properties.Resources.prevbutton;
            this.PrevBtn.Location = new System.Drawing.Point(2, 425);
            this.PrevBtn.Name = "PrevBtn";
            this.PrevBtn.Size = new System.Drawing.Size(48, 48);
            this.PrevBtn.TabIndex = 4;
            this.PrevBtn.UseVisualStyleBackColor = true;
            this.PrevBtn.Click += new System.EventHandler(this.PrevBtn_Click);
            // 
            // NextBtn
            // 
            this.NextBtn.Image = global::eLearning.Properties.Resources.nextbutton;
            this.NextBtn.Location = new System.Drawing.Point(633, 425);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(48, 48);
            this.NextBtn.TabIndex = 0;
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // BookPBox
            // 
            this.BookPBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.BookPBox.Location = new System.Drawing.Point(0, 0);
            this.BookPBox.Margin = new System.Windows.Forms.Padding(0);
            this.BookPBox.Name = "BookPBox";
            this.BookPBox.Size = new System.Drawing.Size(684, 410);
            this.BookPBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.BookPBox.TabIndex = 0;
            this.BookPBox.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb3);
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(56, 425);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(571, 48);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "گزینه صحیح را انتخاب نمایید:";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb3.Location = new System.Drawing.Point(329, 21);
            this.rb3.Name = "rb3";
            this.rb3.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.rb3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb3.Size = new System.Drawing.Size(121, 24);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "radioButton3";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.Click += new System.EventHandler(this.rb_Click);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb2.Location = new System.Drawing.Point(191, 21);
            this.rb2.Name = "rb2";
            this.rb2.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.rb2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb2.Size = new System.Drawing.Size(121, 24);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "radioButton2";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Click += new System.EventHandler(this.rb_Click);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb1.Location = new System.Drawing.Point(36, 21);
            this.rb1.Name = "rb1";
            this.rb1.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.rb1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb1.Size = new System.Drawing.Size(121, 24);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "radioButton1";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Click += new System.EventHandler(this.rb_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "WAV Music File|*.wav";
            // 
            // AlbumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PrevBtn);
            this.Controls.Add(this.NextBtn);
            this.Controls.Add(this.MediaPanel);
            this.Controls.Add(this.BookPBox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AlbumForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "نمایش فلش کارت";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelperForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlbumForm_FormClosed);
            this.Load += new System.EventHandler(this.AlbumForm_Load);
            this.Shown += new System.EventHandler(this.AlbumForm_Shown);
            this.MediaPanel.ResumeLayout(false);
            this.MediaPanel.PerformLayout();
            this.MainParttoolStrip.ResumeLayout(false);
            this.MainParttoolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookPBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private class CustomToolStripProfessionalRenderer : System.Windows.Forms.ToolStripProfessionalRenderer {
            protected override void OnRenderToolStripBorder(System.Windows.Forms.ToolStripRenderEventArgs e) {
            }
            protected override void OnRenderButtonBackground(System.Windows.Forms.ToolStripItemRenderEventArgs e) {
            }
        }

        private System.Windows.Forms.Panel MediaPanel;
        private System.Windows.Forms.Button NextBtn;
        private System.Windows.Forms.Button PrevBtn;
        private System.Windows.Forms.Label Wlabel;
        private System.Windows.Forms.PictureBox BookPBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.ToolStrip MainParttoolStrip;
        private System.Windows.Forms.ToolStripButton PlayBtn;
        private System.Windows.Forms.ToolStripButton StopBtn;
        private System.Windows.Forms.ToolStripButton RecBtn;
        private System.Windows.Forms.ToolStripButton SaveBtn;
        public System.Windows.Forms.ToolStripLabel RecLabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ProgressBar PlayProgressBar;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		#endregion
    }
}
