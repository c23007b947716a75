using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLearning
{
    partial class MediaPlayerForm
    {
        private System.ComponentModel.IContainer components = null;
        private AxWMPLib.AxWindowsMediaPlayer VideoMediaPlayer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            VideoMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(VideoMediaPlayer)).BeginInit();
            SuspendLayout();
            // 
            // VideoMediaPlayer
            // 
            VideoMediaPlayer.Dock = DockStyle.Fill;
            VideoMediaPlayer.Enabled = true;
            VideoMediaPlayer.Location = new Point(0, 0);
            VideoMediaPlayer.Margin = new Padding(0);
            VideoMediaPlayer.Name = "VideoMediaPlayer";
            VideoMediaPlayer.Size = new Size(640, 480);
            VideoMediaPlayer.TabIndex = 0;
            // 
            // MediaPlayerForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(640, 480);
            Controls.Add(VideoMediaPlayer);
            Name = "MediaPlayerForm";
            StartPosition = FormStartPosition.Manual;
            Text = "پخش فایل تصویری";
            FormClosing += new FormClosingEventHandler(HelperForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(VideoMediaPlayer)).EndInit();
            ResumeLayout(false);
        }
    }
}
