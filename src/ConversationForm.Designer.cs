namespace eLearning
{
    partial class ConversationForm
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
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConversationForm));
            this.cbLyricsEn = new System.Windows.Forms.CheckBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gbRolePlay = new System.Windows.Forms.GroupBox();
            this.cbLyricsFa = new System.Windows.Forms.CheckBox();
            this.WListBox2 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaintabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.FaLabel = new System.Windows.Forms.Label();
            this.EnLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NextBtn = new System.Windows.Forms.Button();
            this.PrevBtn = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.NextBtn2 = new System.Windows.Forms.Button();
            this.PrevBtn2 = new System.Windows.Forms.Button();
            this.TitleLabel2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.TitleLabel3 = new System.Windows.Forms.Label();
            this.NextBtn3 = new System.Windows.Forms.Button();
            this.PrevBtn3 = new System.Windows.Forms.Button();
            this.MainParttoolStrip = new System.Windows.Forms.ToolStrip();
            this.PlayBtn = new System.Windows.Forms.ToolStripButton();
            this.StopBtn = new System.Windows.Forms.ToolStripButton();
            this.RecBtn = new System.Windows.Forms.ToolStripButton();
            this.SaveBtn = new System.Windows.Forms.ToolStripButton();
            this.RecLabel = new System.Windows.Forms.ToolStripLabel();
            this.PlayProgressBar = new System.Windows.Forms.ProgressBar();
            this.gbRolePlay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WListBox2)).BeginInit();
            this.MaintabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MainParttoolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbLyricsEn
            // 
            this.cbLyricsEn.AutoSize = true;
            this.cbLyricsEn.Checked = true;
            this.cbLyricsEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLyricsEn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbLyricsEn.Location = new System.Drawing.Point(11, 64);
            this.cbLyricsEn.Name = "cbLyricsEn";
            this.cbLyricsEn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbLyricsEn.Size = new System.Drawing.Size(90, 17);
            this.cbLyricsEn.TabIndex = 39;
            this.cbLyricsEn.Text = "متن انگلیسی";
            this.cbLyricsEn.UseVisualStyleBackColor = true;
            this.cbLyricsEn.CheckedChanged += new System.EventHandler(this.cbLyricsEn_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radioButton2.Location = new System.Drawing.Point(11, 40);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButton2.Size = new System.Drawing.Size(87, 17);
            this.radioButton2.TabIndex = 38;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radioButton1.Location = new System.Drawing.Point(11, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButton1.Size = new System.Drawing.Size(87, 17);
            this.radioButton1.TabIndex = 37;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Location = new System.Drawing.Point(5, 589);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "انتخاب میکروفن :";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(93, 581);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(374, 21);
            this.comboBox1.TabIndex = 29;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "WAV Music File|*.wav";
            // 
            // gbRolePlay
            // 
            this.gbRolePlay.Controls.Add(this.cbLyricsFa);
            this.gbRolePlay.Controls.Add(this.cbLyricsEn);
            this.gbRolePlay.Controls.Add(this.radioButton2);
            this.gbRolePlay.Controls.Add(this.radioButton1);
            this.gbRolePlay.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gbRolePlay.Location = new System.Drawing.Point(567, 226);
            this.gbRolePlay.Name = "gbRolePlay";
            this.gbRolePlay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbRolePlay.Size = new System.Drawing.Size(256, 91);
            this.gbRolePlay.TabIndex = 33;
            this.gbRolePlay.TabStop = false;
            this.gbRolePlay.Text = "انتخاب نقش :";
            // 
            // cbLyricsFa
            // 
            this.cbLyricsFa.AutoSize = true;
            this.cbLyricsFa.Checked = true;
            this.cbLyricsFa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLyricsFa.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbLyricsFa.Location = new System.Drawing.Point(155, 64);
            this.cbLyricsFa.Name = "cbLyricsFa";
            this.cbLyricsFa.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbLyricsFa.Size = new System.Drawing.Size(91, 17);
            this.cbLyricsFa.TabIndex = 40;
            this.cbLyricsFa.Text = "ترجمه فارسی";
            this.cbLyricsFa.UseVisualStyleBackColor = true;
            this.cbLyricsFa.CheckedChanged += new System.EventHandler(this.cbLyricsFa_CheckedChanged);
            // 
            // WListBox2
            // 
            this.WListBox2.AllowUserToAddRows = false;
            this.WListBox2.AllowUserToDeleteRows = false;
            this.WListBox2.AllowUserToResizeColumns = false;
            this.WListBox2.AllowUserToResizeRows = false;
            this.WListBox2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.WListBox2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.WListBox2.BackgroundColor = System.Drawing.Color.White;
            this.WListBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WListBox2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.WListBox2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.WListBox2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.WListBox2.ColumnHeadersHeight = 4;
            this.WListBox2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WListBox2.ColumnHeadersVisible = false;
            this.WListBox2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.WListBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WListBox2.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.WListBox2.Location = new System.Drawing.Point(3, 3);
            this.WListBox2.MultiSelect = false;
            this.WListBox2.Name = "WListBox2";
            this.WListBox2.ReadOnly = true;
            this.WListBox2.RowHeadersVisible = false;
            this.WListBox2.RowHeadersWidth = 4;
            this.WListBox2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.BackColor = System.Drawing.Color.White;
            rowsCellStyle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsCellStyle.ForeColor = System.Drawing.Color.FromArgb(55, 71, 79);
            rowsCellStyle.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            rowsCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(38, 50, 56);
            rowsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WListBox2.RowsDefaultCellStyle = rowsCellStyle;
            this.WListBox2.RowTemplate.Height = 80;
            this.WListBox2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WListBox2.ShowCellErrors = false;
            this.WListBox2.ShowCellToolTips = false;
            this.WListBox2.ShowEditingIcon = false;
            this.WListBox2.ShowRowErrors = false;
            this.WListBox2.Size = new System.Drawing.Size(558, 515);
            this.WListBox2.TabIndex = 1;
            this.WListBox2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WListBox2_CellClick);
            // 
            // Column1
            // 
            columnCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = columnCellStyle;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaintabControl
            // 
            this.MaintabControl.Controls.Add(this.tabPage1);
            this.MaintabControl.Controls.Add(this.tabPage2);
            this.MaintabControl.Controls.Add(this.tabPage3);
            this.MaintabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.MaintabControl.Location = new System.Drawing.Point(0, 0);
            this.MaintabControl.Margin = new System.Windows.Forms.Padding(0);
            this.MaintabControl.Name = "MaintabControl";
            this.MaintabControl.Padding = new System.Drawing.Point(0, 0);
            this.MaintabControl.SelectedIndex = 0;
            this.MaintabControl.Size = new System.Drawing.Size(834, 550);
            this.MaintabControl.TabIndex = 34;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.FaLabel);
            this.tabPage1.Controls.Add(this.EnLabel);
            this.tabPage1.Controls.Add(this.TitleLabel);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.NextBtn);
            this.tabPage1.Controls.Add(this.PrevBtn);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(826, 524);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // FaLabel
            // 
            this.FaLabel.BackColor = System.Drawing.Color.Transparent;
            this.FaLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FaLabel.ForeColor = System.Drawing.Color.FromArgb(0, 72, 77);
            this.FaLabel.Location = new System.Drawing.Point(5, 356);
            this.FaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FaLabel.Name = "FaLabel";
            this.FaLabel.Padding = new System.Windows.Forms.Padding(5);
            this.FaLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.FaLabel.Size = new System.Drawing.Size(818, 90);
            this.FaLabel.TabIndex = 38;
            this.FaLabel.Text = "ح\r\nح\r\nح\r\nح";
            // 
            // EnLabel
            // 
            this.EnLabel.BackColor = System.Drawing.Color.Transparent;
            this.EnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnLabel.ForeColor = System.Drawing.Color.FromArgb(0, 96, 100);
            this.EnLabel.Location = new System.Drawing.Point(5, 225);
            this.EnLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EnLabel.Name = "EnLabel";
            this.EnLabel.Padding = new System.Windows.Forms.Padding(5);
            this.EnLabel.Size = new System.Drawing.Size(818, 120);
            this.EnLabel.TabIndex = 37;
            this.EnLabel.Text = "H\r\nH\r\nH\r\nH";
            // 
            // TitleLabel
            // 
            this.TitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.TitleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.TitleLabel.Location = new System.Drawing.Point(6, 453);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Padding = new System.Windows.Forms.Padding(5);
            this.TitleLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TitleLabel.Size = new System.Drawing.Size(706, 65);
            this.TitleLabel.TabIndex = 36;
            this.TitleLabel.Text = "مرحله 1:";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::eLearning.Properties.Resources.cIcon;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(820, 220);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // NextBtn
            // 
            this.NextBtn.Image = global::eLearning.Properties.Resources.nextbutton;
            this.NextBtn.Location = new System.Drawing.Point(772, 470);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(48, 48);
            this.NextBtn.TabIndex = 34;
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // PrevBtn
            // 
            this.PrevBtn.Image = global::eLearning.Properties.Resources.prevbutton;
            this.PrevBtn.Location = new System.Drawing.Point(718, 470);
            this.PrevBtn.Name = "PrevBtn";
            this.PrevBtn.Size = new System.Drawing.Size(48, 48);
            this.PrevBtn.TabIndex = 35;
            this.PrevBtn.UseVisualStyleBackColor = true;
            this.PrevBtn.Click += new System.EventHandler(this.PrevBtn_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.NextBtn2);
            this.tabPage2.Controls.Add(this.PrevBtn2);
            this.tabPage2.Controls.Add(this.TitleLabel2);
            this.tabPage2.Controls.Add(this.WListBox2);
            this.tabPage2.Controls.Add(this.gbRolePlay);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(826, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // NextBtn2
            // 
            this.NextBtn2.Image = global::eLearning.Properties.Resources.nextbutton;
            this.NextBtn2.Location = new System.Drawing.Point(772, 470);
            this.NextBtn2.Name = "NextBtn2";
            this.NextBtn2.Size = new System.Drawing.Size(48, 48);
            this.NextBtn2.TabIndex = 39;
            this.NextBtn2.UseVisualStyleBackColor = true;
            this.NextBtn2.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // PrevBtn2
            // 
            this.PrevBtn2.Image = global::eLearning.Properties.Resources.prevbutton;
            this.PrevBtn2.Location = new System.Drawing.Point(718, 470);
            this.PrevBtn2.Name = "PrevBtn2";
            this.PrevBtn2.Size = new System.Drawing.Size(48, 48);
            this.PrevBtn2.TabIndex = 40;
            this.PrevBtn2.UseVisualStyleBackColor = true;
            this.PrevBtn2.Click += new System.EventHandler(this.PrevBtn_Click);
            // 
            // TitleLabel2
            // 
            this.TitleLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel2.ForeColor = System.Drawing.Color.DarkRed;
            this.TitleLabel2.Location = new System.Drawing.Point(567, 323);
            this.TitleLabel2.Name = "TitleLabel2";
            this.TitleLabel2.Padding = new System.Windows.Forms.Padding(5);
            this.TitleLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TitleLabel2.Size = new System.Drawing.Size(256, 144);
            this.TitleLabel2.TabIndex = 38;
            this.TitleLabel2.Text = "مرحله 1:";
            this.TitleLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::eLearning.Properties.Resources.cIcon;
            this.pictureBox2.Location = new System.Drawing.Point(567, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(256, 220);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 37;
            this.pictureBox2.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.TitleLabel3);
            this.tabPage3.Controls.Add(this.NextBtn3);
            this.tabPage3.Controls.Add(this.PrevBtn3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(826, 524);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(826, 450);
            this.panel1.TabIndex = 40;
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.OrangeRed;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(8, 16);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 21);
            this.comboBox2.TabIndex = 0;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // TitleLabel3
            // 
            this.TitleLabel3.BackColor = System.Drawing.Color.Transparent;
            this.TitleLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel3.ForeColor = System.Drawing.Color.DarkRed;
            this.TitleLabel3.Location = new System.Drawing.Point(6, 453);
            this.TitleLabel3.Name = "TitleLabel3";
            this.TitleLabel3.Padding = new System.Windows.Forms.Padding(5);
            this.TitleLabel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TitleLabel3.Size = new System.Drawing.Size(706, 65);
            this.TitleLabel3.TabIndex = 39;
            this.TitleLabel3.Text = "مرحله 1:";
            this.TitleLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NextBtn3
            // 
            this.NextBtn3.Image = global::eLearning.Properties.Resources.nextbutton;
            this.NextBtn3.Location = new System.Drawing.Point(772, 470);
            this.NextBtn3.Name = "NextBtn3";
            this.NextBtn3.Size = new System.Drawing.Size(48, 48);
            this.NextBtn3.TabIndex = 37;
            this.NextBtn3.UseVisualStyleBackColor = true;
            this.NextBtn3.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // PrevBtn3
            // 
            this.PrevBtn3.Image = global::eLearning.Properties.Resources.prevbutton;
            this.PrevBtn3.Location = new System.Drawing.Point(718, 470);
            this.PrevBtn3.Name = "PrevBtn3";
            this.PrevBtn3.Size = new System.Drawing.Size(48, 48);
            this.PrevBtn3.TabIndex = 38;
            this.PrevBtn3.UseVisualStyleBackColor = true;
            this.PrevBtn3.Click += new System.EventHandler(this.PrevBtn_Click);
            // 
            // MainParttoolStrip
            // 
            this.MainParttoolStrip.AllowMerge = false;
            this.MainParttoolStrip.BackColor = System.Drawing.Color.FromArgb(0, 137, 123);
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
            this.MainParttoolStrip.Location = new System.Drawing.Point(484, 566);
            this.MainParttoolStrip.Name = "MainParttoolStrip";
            this.MainParttoolStrip.Padding = new System.Windows.Forms.Padding(65, 0, 0, 0);
            this.MainParttoolStrip.Size = new System.Drawing.Size(324, 41);
            this.MainParttoolStrip.TabIndex = 36;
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
            this.PlayBtn.Text = "toolStripButton1";
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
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
            this.RecBtn.Text = "toolStripButton3";
            this.RecBtn.Click += new System.EventHandler(this.RecordBtn_Click);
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
            this.SaveBtn.Text = "toolStripButton4";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // RecLabel
            // 
            this.RecLabel.AutoSize = false;
            this.RecLabel.BackColor = System.Drawing.Color.FromArgb(0, 137, 123);
            this.RecLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.RecLabel.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.RecLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.RecLabel.Name = "RecLabel";
            this.RecLabel.Size = new System.Drawing.Size(85, 38);
            this.RecLabel.Text = "Recording ...";
            this.RecLabel.VisitedLinkColor = System.Drawing.Color.WhiteSmoke;
            // 
            // PlayProgressBar
            // 
            this.PlayProgressBar.Location = new System.Drawing.Point(489, 555);
            this.PlayProgressBar.Name = "PlayProgressBar";
            this.PlayProgressBar.Size = new System.Drawing.Size(310, 8);
            this.PlayProgressBar.TabIndex = 37;
            // 
            // ConversationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 242, 241);
            this.ClientSize = new System.Drawing.Size(834, 611);
            this.Controls.Add(this.PlayProgressBar);
            this.Controls.Add(this.MainParttoolStrip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MaintabControl);
            this.Controls.Add(this.comboBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ConversationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conversation Practice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConversationForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConversationForm_FormClosed);
            this.Load += new System.EventHandler(this.ConversationForm_Load);
            this.Shown += new System.EventHandler(this.ConversationForm_Shown);
            this.gbRolePlay.ResumeLayout(false);
            this.gbRolePlay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WListBox2)).EndInit();
            this.MaintabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.MainParttoolStrip.ResumeLayout(false);
            this.MainParttoolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbLyricsEn;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gbRolePlay;
        public System.Windows.Forms.DataGridView WListBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.CheckBox cbLyricsFa;
        private System.Windows.Forms.TabControl MaintabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button PrevBtn;
        private System.Windows.Forms.Button NextBtn;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label TitleLabel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStrip MainParttoolStrip;
        private System.Windows.Forms.ToolStripButton PlayBtn;
        private System.Windows.Forms.ToolStripButton StopBtn;
        private System.Windows.Forms.ToolStripButton RecBtn;
        private System.Windows.Forms.ToolStripButton SaveBtn;
        public System.Windows.Forms.ProgressBar PlayProgressBar;
        public System.Windows.Forms.ToolStripLabel RecLabel;
        private System.Windows.Forms.Button NextBtn2;
        private System.Windows.Forms.Button PrevBtn2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label TitleLabel3;
        private System.Windows.Forms.Button NextBtn3;
        private System.Windows.Forms.Button PrevBtn3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label FaLabel;
        private System.Windows.Forms.Label EnLabel;
    }
}
