namespace eLearning
{
    partial class HtmForm
    {
        private System.Windows.Forms.WebBrowser LessonwebBrowser;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmForm));
            this.LessonwebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // LessonwebBrowser
            // 
            this.LessonwebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LessonwebBrowser.Location = new System.Drawing.Point(0, 0);
            this.LessonwebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.LessonwebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.LessonwebBrowser.Name = "LessonwebBrowser";
            this.LessonwebBrowser.Size = new System.Drawing.Size(284, 261);
            this.LessonwebBrowser.TabIndex = 0;
            this.LessonwebBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.LessonwebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.LessonwebBrowser_DocumentCompleted);
            this.LessonwebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.LessonwebBrowser_Navigating);
            this.LessonwebBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.LessonwebBrowser_NewWindow);
            // 
            // HtmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.LessonwebBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HtmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "نمایش راهنما";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HtmForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
