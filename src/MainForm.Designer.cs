namespace eLearning
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainMenupanel = new System.Windows.Forms.Panel();
            this.LessonDescLabel = new System.Windows.Forms.Label();
            this.MainMenutoolStrip = new System.Windows.Forms.ToolStrip();
            this.MaintabControl = new System.Windows.Forms.TabControl();
            this.MenuTabPage = new System.Windows.Forms.TabPage();
            this.LessonpictureBox = new System.Windows.Forms.PictureBox();
            this.LessonlistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.MainListviewimageList = new System.Windows.Forms.ImageList(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressLabel1 = new System.Windows.Forms.Label();
            this.RegMenutoolStrip = new System.Windows.Forms.ToolStrip();
            this.HelptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ScheduletoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ReporttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NotestoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PdftoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AndroidStripButton = new System.Windows.Forms.ToolStripButton();
            this.WebtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ClassroomtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.RegtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.HtmlTabPage = new System.Windows.Forms.TabPage();
            this.LessonwebBrowser = new System.Windows.Forms.WebBrowser();
            this.BookTabPage = new System.Windows.Forms.TabPage();
            this.BookPBox = new System.Windows.Forms.PictureBox();
            this.MediaBarpanel = new System.Windows.Forms.Panel();
            this.MainParttoolStrip = new System.Windows.Forms.ToolStrip();
            this.MainAcctoolStrip = new System.Windows.Forms.ToolStrip();
            this.BookMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.BookimageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.MainMenupanel.SuspendLayout();
            this.MaintabControl.SuspendLayout();
            this.MenuTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LessonpictureBox)).BeginInit();
            this.RegMenutoolStrip.SuspendLayout();
            this.HtmlTabPage.SuspendLayout();
            this.BookTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookPBox)).BeginInit();
            this.MediaBarpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookMediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // MainMenupanel
            // 
            this.MainMenupanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(172)))), ((int)(((byte)(193)))));
            this.MainMenupanel.Controls.Add(this.LessonDescLabel);
            this.MainMenupanel.Controls.Add(this.MainMenutoolStrip);
            this.MainMenupanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainMenupanel.Location = new System.Drawing.Point(0, 0);
            this.MainMenupanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainMenupanel.Name = "MainMenupanel";
            this.MainMenupanel.Size = new System.Drawing.Size(994, 50);
            this.MainMenupanel.TabIndex = 0;
            // 
            // LessonDescLabel
            // 
            this.LessonDescLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(57)))), ((int)(((byte)(61)))));
            this.LessonDescLabel.Image = global::eLearning.Properties.Resources.elearning_bk_header;
            this.LessonDescLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LessonDescLabel.Location = new System.Drawing.Point(704, 0);
            this.LessonDescLabel.Margin = new System.Windows.Forms.Padding(0);
            this.LessonDescLabel.Name = "LessonDescLabel";
            this.LessonDescLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LessonDescLabel.Size = new System.Drawing.Size(290, 50);
            this.LessonDescLabel.TabIndex = 0;
            this.LessonDescLabel.Text = "  منوی اصلی";
            this.LessonDescLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LessonDescLabel.Visible = false;
            // 
            // MainMenutoolStrip
            // 
            this.MainMenutoolStrip.BackColor = System.Drawing.Color.Transparent;
            this.MainMenutoolStrip.CanOverflow = false;
            this.MainMenutoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MainMenutoolStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenutoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainMenutoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainMenutoolStrip.ImageScalingSize = new System.Drawing.Size(34, 34);
            this.MainMenutoolStrip.Location = new System.Drawing.Point(2, 2);
            this.MainMenutoolStrip.Name = "MainMenutoolStrip";
            this.MainMenutoolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.MainMenutoolStrip.Size = new System.Drawing.Size(102, 25);
            this.MainMenutoolStrip.TabIndex = 1;
            this.MainMenutoolStrip.Text = "toolStrip1";
            this.MainMenutoolStrip.Visible = false;
            // 
            // MaintabControl
            // 
            this.MaintabControl.Controls.Add(this.MenuTabPage);
            this.MaintabControl.Controls.Add(this.HtmlTabPage);
            this.MaintabControl.Controls.Add(this.BookTabPage);
            this.MaintabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaintabControl.Location = new System.Drawing.Point(0, 50);
            this.MaintabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MaintabControl.Name = "MaintabControl";
            this.MaintabControl.Padding = new System.Drawing.Point(0, 0);
            this.MaintabControl.SelectedIndex = 0;
            this.MaintabControl.Size = new System.Drawing.Size(994, 561);
            this.MaintabControl.TabIndex = 2;
            this.MaintabControl.SelectedIndexChanged += new System.EventHandler(this.MaintabControl_SelectedIndexChanged);
            // 
            // MenuTabPage
            // 
            this.MenuTabPage.BackColor = System.Drawing.Color.White;
            this.MenuTabPage.Controls.Add(this.LessonpictureBox);
            this.MenuTabPage.Controls.Add(this.LessonlistView);
            this.MenuTabPage.Controls.Add(this.progressBar1);
            this.MenuTabPage.Controls.Add(this.progressLabel1);
            this.MenuTabPage.Controls.Add(this.RegMenutoolStrip);
            this.MenuTabPage.Location = new System.Drawing.Point(4, 22);
            this.MenuTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.MenuTabPage.Name = "MenuTabPage";
            this.MenuTabPage.Size = new System.Drawing.Size(986, 535);
            this.MenuTabPage.TabIndex = 0;
            this.MenuTabPage.Text = "MenuTabPage";
            // 
            // LessonpictureBox
            // 
            this.LessonpictureBox.Location = new System.Drawing.Point(20, 20);
            this.LessonpictureBox.Name = "LessonpictureBox";
            this.LessonpictureBox.Size = new System.Drawing.Size(256, 420);
            this.LessonpictureBox.TabIndex = 0;
            this.LessonpictureBox.TabStop = false;
            this.LessonpictureBox.Visible = false;
            // 
            // LessonlistView
            // 
            this.LessonlistView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.LessonlistView.BackColor = System.Drawing.Color.White;
            this.LessonlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.LessonlistView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LessonlistView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LessonlistView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(64)))));
            this.LessonlistView.LargeImageList = this.MainListviewimageList;
            this.LessonlistView.Location = new System.Drawing.Point(296, 20);
            this.LessonlistView.MultiSelect = false;
            this.LessonlistView.Name = "LessonlistView";
            this.LessonlistView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LessonlistView.RightToLeftLayout = true;
            this.LessonlistView.Size = new System.Drawing.Size(662, 420);
            this.LessonlistView.TabIndex = 0;
            this.LessonlistView.TileSize = new System.Drawing.Size(215, 80);
            this.LessonlistView.UseCompatibleStateImageBehavior = false;
            this.LessonlistView.View = System.Windows.Forms.View.Tile;
            this.LessonlistView.Visible = false;
            this.LessonlistView.Click += new System.EventHandler(this.LessonlistView_Click);
            this.LessonlistView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LessonlistView_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 100;
            // 
            // MainListviewimageList
            // 
            this.MainListviewimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainListviewimageList.ImageStream")));
            this.MainListviewimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MainListviewimageList.Images.SetKeyName(0, "DefaultCls.png");
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.progressBar1.Location = new System.Drawing.Point(753, 505);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.progressBar1.Size = new System.Drawing.Size(205, 23);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // progressLabel1
            // 
            this.progressLabel1.BackColor = System.Drawing.Color.Transparent;
            this.progressLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.progressLabel1.Location = new System.Drawing.Point(753, 461);
            this.progressLabel1.Name = "progressLabel1";
            this.progressLabel1.Size = new System.Drawing.Size(205, 38);
            this.progressLabel1.TabIndex = 2;
            this.progressLabel1.Visible = false;
            // 
            // RegMenutoolStrip
            // 
            this.RegMenutoolStrip.AllowMerge = false;
            this.RegMenutoolStrip.BackColor = System.Drawing.Color.Transparent;
            this.RegMenutoolStrip.CanOverflow = false;
            this.RegMenutoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.RegMenutoolStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegMenutoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.RegMenutoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.RegMenutoolStrip.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.RegMenutoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelptoolStripButton,
            this.ScheduletoolStripButton,
            this.ReporttoolStripButton,
            this.NotestoolStripButton,
            this.PdftoolStripButton,
            this.AndroidStripButton,
            this.WebtoolStripButton,
            this.ClassroomtoolStripButton,
            this.RegtoolStripButton});
            this.RegMenutoolStrip.Location = new System.Drawing.Point(20, 443);
            this.RegMenutoolStrip.Name = "RegMenutoolStrip";
            this.RegMenutoolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.RegMenutoolStrip.Size = new System.Drawing.Size(614, 85);
            this.RegMenutoolStrip.TabIndex = 1;
            this.RegMenutoolStrip.Text = "toolStrip2";
            // 
            // HelptoolStripButton
            // 
            this.HelptoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.HelptoolStripButton.Image = global::eLearning.Properties.Resources.aboutbutton;
            this.HelptoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.HelptoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.HelptoolStripButton.Name = "HelptoolStripButton";
            this.HelptoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.HelptoolStripButton.Text = "راهنما";
            this.HelptoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.HelptoolStripButton.ToolTipText = "راهنمای نرم افزار";
            this.HelptoolStripButton.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // ScheduletoolStripButton
            // 
            this.ScheduletoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.ScheduletoolStripButton.Image = global::eLearning.Properties.Resources.schedulebutton;
            this.ScheduletoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ScheduletoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ScheduletoolStripButton.Name = "ScheduletoolStripButton";
            this.ScheduletoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.ScheduletoolStripButton.Text = "برنامه ریزی";
            this.ScheduletoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ScheduletoolStripButton.ToolTipText = "برنامه ریزی";
            this.ScheduletoolStripButton.Click += new System.EventHandler(this.ScheduletoolStripButton_Click);
            // 
            // ReporttoolStripButton
            // 
            this.ReporttoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.ReporttoolStripButton.Image = global::eLearning.Properties.Resources.reportbutton;
            this.ReporttoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ReporttoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ReporttoolStripButton.Name = "ReporttoolStripButton";
            this.ReporttoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.ReporttoolStripButton.Text = "گزارش";
            this.ReporttoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ReporttoolStripButton.ToolTipText = "گزارش ارزشیابی";
            this.ReporttoolStripButton.Click += new System.EventHandler(this.ReportBtn_Click);
            // 
            // NotestoolStripButton
            // 
            this.NotestoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.NotestoolStripButton.Image = global::eLearning.Properties.Resources.notesbutton;
            this.NotestoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NotestoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.NotestoolStripButton.Name = "NotestoolStripButton";
            this.NotestoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.NotestoolStripButton.Text = "یادداشتها";
            this.NotestoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NotestoolStripButton.ToolTipText = "مسیر یادداشتهای دوره آموزشی";
            this.NotestoolStripButton.Click += new System.EventHandler(this.NoteBtn_Click);
            // 
            // PdftoolStripButton
            // 
            this.PdftoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.PdftoolStripButton.Image = global::eLearning.Properties.Resources.pdfbutton;
            this.PdftoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PdftoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.PdftoolStripButton.Name = "PdftoolStripButton";
            this.PdftoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.PdftoolStripButton.Text = "خودآموز";
            this.PdftoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PdftoolStripButton.ToolTipText = "مشاهده نسخه الکترونیکی خودآموز";
            this.PdftoolStripButton.Click += new System.EventHandler(this.PdftoolStripButton_Click);
            // 
            // AndroidStripButton
            // 
            this.AndroidStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.AndroidStripButton.Image = global::eLearning.Properties.Resources.androidbutton;
            this.AndroidStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AndroidStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.AndroidStripButton.Name = "AndroidStripButton";
            this.AndroidStripButton.Size = new System.Drawing.Size(68, 82);
            this.AndroidStripButton.Text = "اندروید";
            this.AndroidStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AndroidStripButton.ToolTipText = "دانلود اپ اندرویدی";
            this.AndroidStripButton.Click += new System.EventHandler(this.AndroidStripButton_Click);
            // 
            // WebtoolStripButton
            // 
            this.WebtoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.WebtoolStripButton.Image = global::eLearning.Properties.Resources.webbutton;
            this.WebtoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.WebtoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.WebtoolStripButton.Name = "WebtoolStripButton";
            this.WebtoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.WebtoolStripButton.Text = "وب سایت";
            this.WebtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.WebtoolStripButton.ToolTipText = "سایت آموزشگاه مجازی زبان انگلیسی تحلیلگران";
            this.WebtoolStripButton.Click += new System.EventHandler(this.WebBtn_Click);
            // 
            // ClassroomtoolStripButton
            // 
            this.ClassroomtoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.ClassroomtoolStripButton.Image = global::eLearning.Properties.Resources.classroombutton;
            this.ClassroomtoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ClassroomtoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ClassroomtoolStripButton.Name = "ClassroomtoolStripButton";
            this.ClassroomtoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.ClassroomtoolStripButton.Text = "آموزش";
            this.ClassroomtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ClassroomtoolStripButton.Click += new System.EventHandler(this.ClassroomtoolStripButton_Click);
            // 
            // RegtoolStripButton
            // 
            this.RegtoolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(100)))));
            this.RegtoolStripButton.Image = global::eLearning.Properties.Resources.regbutton;
            this.RegtoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RegtoolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RegtoolStripButton.Name = "RegtoolStripButton";
            this.RegtoolStripButton.Size = new System.Drawing.Size(68, 82);
            this.RegtoolStripButton.Text = "فعال سازی";
            this.RegtoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.RegtoolStripButton.ToolTipText = "فعال سازی دوره آموزشی";
            this.RegtoolStripButton.Click += new System.EventHandler(this.RegBtn_Click);
            // 
            // HtmlTabPage
            // 
            this.HtmlTabPage.BackColor = System.Drawing.Color.White;
            this.HtmlTabPage.Controls.Add(this.LessonwebBrowser);
            this.HtmlTabPage.Location = new System.Drawing.Point(4, 22);
            this.HtmlTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.HtmlTabPage.Name = "HtmlTabPage";
            this.HtmlTabPage.Size = new System.Drawing.Size(986, 535);
            this.HtmlTabPage.TabIndex = 1;
            this.HtmlTabPage.Text = "HtmlTabPage";
            // 
            // LessonwebBrowser
            // 
            this.LessonwebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LessonwebBrowser.Location = new System.Drawing.Point(0, 0);
            this.LessonwebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.LessonwebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.LessonwebBrowser.Name = "LessonwebBrowser";
            this.LessonwebBrowser.Size = new System.Drawing.Size(986, 535);
            this.LessonwebBrowser.TabIndex = 0;
            this.LessonwebBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.LessonwebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.LessonwebBrowser_DocumentCompleted);
            this.LessonwebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.LessonwebBrowser_Navigating);
            this.LessonwebBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.LessonwebBrowser_NewWindow);
            // 
            // BookTabPage
            // 
            this.BookTabPage.AutoScroll = true;
            this.BookTabPage.BackColor = System.Drawing.Color.White;
            this.BookTabPage.Controls.Add(this.BookPBox);
            this.BookTabPage.Location = new System.Drawing.Point(4, 22);
            this.BookTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.BookTabPage.Name = "BookTabPage";
            this.BookTabPage.Size = new System.Drawing.Size(986, 535);
            this.BookTabPage.TabIndex = 2;
            this.BookTabPage.Text = "BookTabPage";
            // 
            // BookPBox
            // 
            this.BookPBox.BackColor = System.Drawing.Color.Transparent;
            this.BookPBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.BookPBox.Location = new System.Drawing.Point(0, 0);
            this.BookPBox.Margin = new System.Windows.Forms.Padding(0);
            this.BookPBox.Name = "BookPBox";
            this.BookPBox.Size = new System.Drawing.Size(986, 50);
            this.BookPBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.BookPBox.TabIndex = 0;
            this.BookPBox.TabStop = false;
            this.BookPBox.Click += new System.EventHandler(this.BookPBox_Click);
            // 
            // MediaBarpanel
            // 
            this.MediaBarpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(123)))));
            this.MediaBarpanel.Controls.Add(this.MainParttoolStrip);
            this.MediaBarpanel.Controls.Add(this.MainAcctoolStrip);
            this.MediaBarpanel.Controls.Add(this.BookMediaPlayer);
            this.MediaBarpanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MediaBarpanel.Location = new System.Drawing.Point(0, 611);
            this.MediaBarpanel.Margin = new System.Windows.Forms.Padding(0);
            this.MediaBarpanel.Name = "MediaBarpanel";
            this.MediaBarpanel.Size = new System.Drawing.Size(994, 50);
            this.MediaBarpanel.TabIndex = 3;
            // 
            // MainParttoolStrip
            // 
            this.MainParttoolStrip.AllowMerge = false;
            this.MainParttoolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(242)))), ((int)(((byte)(241)))));
            this.MainParttoolStrip.BackgroundImage = global::eLearning.Properties.Resources.elearning_bk_btn;
            this.MainParttoolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MainParttoolStrip.CanOverflow = false;
            this.MainParttoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MainParttoolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainParttoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainParttoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainParttoolStrip.ImageScalingSize = new System.Drawing.Size(34, 34);
            this.MainParttoolStrip.Location = new System.Drawing.Point(864, 0);
            this.MainParttoolStrip.Name = "MainParttoolStrip";
            this.MainParttoolStrip.Padding = new System.Windows.Forms.Padding(65, 0, 0, 0);
            this.MainParttoolStrip.Size = new System.Drawing.Size(102, 25);
            this.MainParttoolStrip.TabIndex = 2;
            this.MainParttoolStrip.Text = "toolStrip1";
            this.MainParttoolStrip.Visible = false;
            // 
            // MainAcctoolStrip
            // 
            this.MainAcctoolStrip.AllowMerge = false;
            this.MainAcctoolStrip.AutoSize = false;
            this.MainAcctoolStrip.BackColor = System.Drawing.Color.Transparent;
            this.MainAcctoolStrip.CanOverflow = false;
            this.MainAcctoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MainAcctoolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainAcctoolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainAcctoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainAcctoolStrip.ImageScalingSize = new System.Drawing.Size(34, 34);
            this.MainAcctoolStrip.Location = new System.Drawing.Point(223, 3);
            this.MainAcctoolStrip.Name = "MainAcctoolStrip";
            this.MainAcctoolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.MainAcctoolStrip.Size = new System.Drawing.Size(142, 44);
            this.MainAcctoolStrip.TabIndex = 1;
            this.MainAcctoolStrip.Text = "toolStrip1";
            this.MainAcctoolStrip.Visible = false;
            // 
            // BookMediaPlayer
            // 
            this.BookMediaPlayer.Enabled = true;
            this.BookMediaPlayer.Location = new System.Drawing.Point(3, 4);
            this.BookMediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.BookMediaPlayer.Name = "BookMediaPlayer";
            this.BookMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("BookMediaPlayer.OcxState")));
            this.BookMediaPlayer.Size = new System.Drawing.Size(216, 44);
            this.BookMediaPlayer.TabIndex = 0;
            this.BookMediaPlayer.Visible = false;
            this.BookMediaPlayer.ErrorEvent += new System.EventHandler(this.BookMediaPlayer_ErrorEvent);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "MP3 Sound File|*.mp3";
            // 
            // BookimageList
            // 
            this.BookimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BookimageList.ImageStream")));
            this.BookimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.BookimageList.Images.SetKeyName(0, "backbutton.bmp");
            this.BookimageList.Images.SetKeyName(1, "cardbutton.bmp");
            this.BookimageList.Images.SetKeyName(2, "convbutton.bmp");
            this.BookimageList.Images.SetKeyName(3, "descbutton.bmp");
            this.BookimageList.Images.SetKeyName(4, "downloadbutton.bmp");
            this.BookimageList.Images.SetKeyName(5, "helpbutton.bmp");
            this.BookimageList.Images.SetKeyName(6, "lyricsbutton.bmp");
            this.BookimageList.Images.SetKeyName(7, "pixbutton.bmp");
            this.BookimageList.Images.SetKeyName(8, "qubutton.bmp");
            this.BookimageList.Images.SetKeyName(9, "recbutton.bmp");
            this.BookimageList.Images.SetKeyName(10, "soundbutton.bmp");
            this.BookimageList.Images.SetKeyName(11, "videobutton.bmp");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(994, 661);
            this.Controls.Add(this.MaintabControl);
            this.Controls.Add(this.MediaBarpanel);
            this.Controls.Add(this.MainMenupanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 1);
            this.MinimumSize = new System.Drawing.Size(1010, 400);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ValroRen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.MainMenupanel.ResumeLayout(false);
            this.MainMenupanel.PerformLayout();
            this.MaintabControl.ResumeLayout(false);
            this.MenuTabPage.ResumeLayout(false);
            this.MenuTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LessonpictureBox)).EndInit();
            this.RegMenutoolStrip.ResumeLayout(false);
            this.RegMenutoolStrip.PerformLayout();
            this.HtmlTabPage.ResumeLayout(false);
            this.BookTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BookPBox)).EndInit();
            this.MediaBarpanel.ResumeLayout(false);
            this.MediaBarpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BookMediaPlayer)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel MainMenupanel;
        private System.Windows.Forms.Label LessonDescLabel;
        private System.Windows.Forms.ToolStrip MainMenutoolStrip;
        private System.Windows.Forms.TabControl MaintabControl;
        private System.Windows.Forms.TabPage MenuTabPage;
        private System.Windows.Forms.TabPage HtmlTabPage;
        private System.Windows.Forms.Panel MediaBarpanel;
        private AxWMPLib.AxWindowsMediaPlayer BookMediaPlayer;
        private System.Windows.Forms.ToolStrip MainAcctoolStrip;
        private System.Windows.Forms.ToolStrip MainParttoolStrip;
        private System.Windows.Forms.TabPage BookTabPage;
        private System.Windows.Forms.WebBrowser LessonwebBrowser;
        private System.Windows.Forms.PictureBox BookPBox;
        private System.Windows.Forms.ListView LessonlistView;
        private System.Windows.Forms.PictureBox LessonpictureBox;
        private System.Windows.Forms.ToolStrip RegMenutoolStrip;
        private System.Windows.Forms.ToolStripButton HelptoolStripButton;
        private System.Windows.Forms.ToolStripButton WebtoolStripButton;
        private System.Windows.Forms.ToolStripButton ReporttoolStripButton;
        private System.Windows.Forms.ToolStripButton NotestoolStripButton;
        private System.Windows.Forms.ToolStripButton RegtoolStripButton;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label progressLabel1;
        private System.Windows.Forms.ImageList MainListviewimageList;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ImageList BookimageList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripButton ClassroomtoolStripButton;
        private System.Windows.Forms.ToolStripButton ScheduletoolStripButton;
        private System.Windows.Forms.ToolStripButton AndroidStripButton;
        private System.Windows.Forms.ToolStripButton PdftoolStripButton;
    }
}
