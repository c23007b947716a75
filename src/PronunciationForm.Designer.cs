namespace eLearning
{
    partial class PronunciationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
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
            this.WListBox = new System.Windows.Forms.ListBox();
            this.Board = new eLearning.BoardPainter();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.MediaPanel.SuspendLayout();
            this.MainParttoolStrip.SuspendLayout();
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
            // WListBox
            // 
            this.WListBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.WListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WListBox.FormattingEnabled = true;
            this.WListBox.IntegralHeight = false;
            this.WListBox.Location = new System.Drawing.Point(484, 0);
            this.WListBox.Name = "WListBox";
            this.WListBox.Size = new System.Drawing.Size(200, 476);
            this.WListBox.TabIndex = 0;
            this.WListBox.SelectedIndexChanged += new System.EventHandler(this.WListBox_SelectedIndexChanged);
            // 
            // Board
            // 
            this.Board.BackColor = System.Drawing.Color.White;
            this.Board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Board.Location = new System.Drawing.Point(0, 0);
            this.Board.Name = "Board";
            this.Board.Padding = new System.Windows.Forms.Padding(10);
            this.Board.Size = new System.Drawing.Size(484, 476);
            this.Board.TabIndex = 1;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "WAV Music File|*.wav";
            // 
            // PronunciationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.Board);
            this.Controls.Add(this.WListBox);
            this.Controls.Add(this.MediaPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PronunciationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "پخش و مقایسه فایل صوتی تلفظ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelperForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PronunciationForm_FormClosed);
            this.Load += new System.EventHandler(this.PronunciationForm_Load);
            this.Shown += new System.EventHandler(this.PronunciationForm_Shown);
            this.MediaPanel.ResumeLayout(false);
            this.MediaPanel.PerformLayout();
            this.MainParttoolStrip.ResumeLayout(false);
            this.MainParttoolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel MediaPanel;
        private System.Windows.Forms.Label Wlabel;
        private System.Windows.Forms.ListBox WListBox;
        private eLearning.BoardPainter Board;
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
    }
}
