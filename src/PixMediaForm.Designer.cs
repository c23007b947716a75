using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLearning
{
    partial class PixMediaForm
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip MainParttoolStrip;
        private Panel PanelPBox;
        private PictureBox BookPBox;
        private Panel MediaPanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PixMediaForm));
            MainParttoolStrip = new ToolStrip();
            PanelPBox = new Panel();
            BookPBox = new PictureBox();
            MediaPanel = new Panel();
            PanelPBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BookPBox)).BeginInit();
            MediaPanel.SuspendLayout();
            SuspendLayout();
            // 
            // MainParttoolStrip
            // 
            MainParttoolStrip.AllowMerge = false;
            MainParttoolStrip.BackColor = Color.FromArgb(0, 137, 123);
            MainParttoolStrip.BackgroundImage = eLearning.Properties.Resources.pix_bk_btn;
            MainParttoolStrip.BackgroundImageLayout = ImageLayout.None;
            MainParttoolStrip.CanOverflow = false;
            MainParttoolStrip.Dock = DockStyle.None;
            MainParttoolStrip.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MainParttoolStrip.GripMargin = new Padding(0);
            MainParttoolStrip.GripStyle = ToolStripGripStyle.Hidden;
            MainParttoolStrip.ImageScalingSize = new Size(34, 34);
            MainParttoolStrip.Location = new Point(177, 18);
            MainParttoolStrip.Name = "MainParttoolStrip";
            MainParttoolStrip.Padding = new Padding(65, 0, 0, 0);
            MainParttoolStrip.Size = new Size(102, 25);
            MainParttoolStrip.TabIndex = 0;
            MainParttoolStrip.Text = "toolStrip1";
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
            PanelPBox.Size = new Size(284, 209);
            PanelPBox.TabIndex = 1;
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
            // MediaPanel
            // 
            MediaPanel.BackColor = Color.FromArgb(224, 242, 241);
            MediaPanel.Controls.Add(MainParttoolStrip);
            MediaPanel.Dock = DockStyle.Bottom;
            MediaPanel.Location = new Point(0, 209);
            MediaPanel.Margin = new Padding(0);
            MediaPanel.Name = "MediaPanel";
            MediaPanel.Size = new Size(284, 52);
            MediaPanel.TabIndex = 2;
            // 
            // PixMediaForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(284, 261);
            Controls.Add(PanelPBox);
            Controls.Add(MediaPanel);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "PixMediaForm";
            StartPosition = FormStartPosition.Manual;
            Text = "نمایش متن";
            FormClosing += new FormClosingEventHandler(HelperForm_FormClosing);
            Load += new EventHandler(PixMediaForm_Load);
            PanelPBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BookPBox)).EndInit();
            MediaPanel.ResumeLayout(false);
            MediaPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
