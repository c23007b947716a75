using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLearning
{
    partial class PixForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel PanelPBox;
        private PictureBox BookPBox;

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
            PanelPBox = new Panel();
            BookPBox = new PictureBox();
            PanelPBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BookPBox)).BeginInit();
            SuspendLayout();
            // 
            // PanelPBox
            // 
            PanelPBox.AutoScroll = true;
            PanelPBox.BackColor = Color.White;
            PanelPBox.Controls.Add(BookPBox);
            PanelPBox.Dock = DockStyle.Fill;
            PanelPBox.Location = new Point(0, 0);
            PanelPBox.Margin = new Padding(0);
            PanelPBox.Name = "PanelPBox";
            PanelPBox.Padding = new Padding(8, 12, 8, 12);
            PanelPBox.Size = new Size(284, 261);
            PanelPBox.TabIndex = 0;
            // 
            // BookPBox
            // 
            BookPBox.Dock = DockStyle.Top;
            BookPBox.Location = new Point(8, 12);
            BookPBox.Margin = new Padding(0);
            BookPBox.Name = "BookPBox";
            BookPBox.Size = new Size(268, 50);
            BookPBox.SizeMode = PictureBoxSizeMode.CenterImage;
            BookPBox.TabIndex = 0;
            BookPBox.TabStop = false;
            BookPBox.Click += new EventHandler(BookPBox_Click);
            // 
            // PixForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(284, 261);
            Controls.Add(PanelPBox);
            Name = "PixForm";
            StartPosition = FormStartPosition.Manual;
            Text = "نمایش تصویر";
            FormClosing += new FormClosingEventHandler(HelperForm_FormClosing);
            PanelPBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BookPBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
