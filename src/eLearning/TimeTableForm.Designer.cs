namespace eLearning
{
    partial class TimeTableForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser LessonwebBrowser;
        private System.Windows.Forms.Panel MediaPanel;
        private System.Windows.Forms.ComboBox cbLessons;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbDurations;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeTableForm));
            this.LessonwebBrowser = new System.Windows.Forms.WebBrowser();
            this.MediaPanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbDurations = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbLessons = new System.Windows.Forms.ComboBox();
            this.MediaPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LessonwebBrowser
            // 
            this.LessonwebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LessonwebBrowser.Location = new System.Drawing.Point(0, 0);
            this.LessonwebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.LessonwebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.LessonwebBrowser.Name = "LessonwebBrowser";
            this.LessonwebBrowser.Size = new System.Drawing.Size(904, 516);
            this.LessonwebBrowser.TabIndex = 1;
            this.LessonwebBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            // 
            // MediaPanel
            // 
            this.MediaPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.MediaPanel.Controls.Add(this.button1);
            this.MediaPanel.Controls.Add(this.groupBox2);
            this.MediaPanel.Controls.Add(this.groupBox1);
            this.MediaPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MediaPanel.Location = new System.Drawing.Point(0, 516);
            this.MediaPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MediaPanel.Name = "MediaPanel";
            this.MediaPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MediaPanel.Size = new System.Drawing.Size(904, 65);
            this.MediaPanel.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::eLearning.Properties.Resources.print;
            this.button1.Location = new System.Drawing.Point(3, 24);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(36, 36);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbDurations);
            this.groupBox2.Location = new System.Drawing.Point(459, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 54);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "فاصله زمانی مطالعه بین درسها:";
            // 
            // cbDurations
            // 
            this.cbDurations.FormattingEnabled = true;
            this.cbDurations.Location = new System.Drawing.Point(8, 23);
            this.cbDurations.Name = "cbDurations";
            this.cbDurations.Size = new System.Drawing.Size(184, 21);
            this.cbDurations.TabIndex = 1;
            this.cbDurations.SelectedIndexChanged += new System.EventHandler(this.cbDurations_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbLessons);
            this.groupBox1.Location = new System.Drawing.Point(675, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 54);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب درس جهت شروع برنامه ریزی:";
            // 
            // cbLessons
            // 
            this.cbLessons.FormattingEnabled = true;
            this.cbLessons.Location = new System.Drawing.Point(9, 23);
            this.cbLessons.Name = "cbLessons";
            this.cbLessons.Size = new System.Drawing.Size(205, 21);
            this.cbLessons.TabIndex = 1;
            this.cbLessons.SelectedIndexChanged += new System.EventHandler(this.cbLessons_SelectedIndexChanged);
            // 
            // TimeTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 581);
            this.Controls.Add(this.LessonwebBrowser);
            this.Controls.Add(this.MediaPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TimeTableForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "برنامه ریزی";
            this.Shown += new System.EventHandler(this.TimeTableForm_Shown);
            this.MediaPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
