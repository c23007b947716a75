/*
 * Drives the main window of a lesson player. On load it compiles and reads the classroom data,
 * checks registration and lists the lessons as tiles. Picking a lesson extracts its data on a
 * BackgroundWorker, then builds a top bar of main-part buttons and a bottom bar of numbered
 * sub-part buttons. Navigation state lives in SelectedLesson, SelectedMainPart and
 * SelectedSubPart, and SelectPart updates the highlights and shows a sub part through
 * RunLessonPart. Hidden tab pages switch between the lesson menu, an embedded browser and a page
 * image, and closing from a lesson first returns to the menu.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

using AxWMPLib;

namespace eLearning
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Helper windows are created once in RuneLearningApp and given the extraction directory.
        /// They stay null if the classroom info fails to load, so FormClosed checks each one before
        /// calling ClearForm.
        /// </summary>
        private PixMediaForm MyPixMediaForm;
        private PixForm MyPixForm;
        private HtmForm MyHtmForm;
        private MediaPlayerForm MyMediaPlayerForm;

        /// <summary>
        /// Navigation state. SelectedLesson indexes the lesson titles and the list view items,
        /// SelectedSubPart indexes ElearningSubPartInfo, and SelectedMainPart holds the main-part
        /// index of the shown sub part. SelectedPixOffset is the horizontal shift last applied to
        /// the page overlay controls.
        /// </summary>
        private int SelectedSubPart = 0;
        private int SelectedMainPart = 0;
        private int SelectedLesson = 0;
        private int SelectedPixOffset = 0;

        /// <summary>
        /// Install root with a trailing separator; CompileDir.txt and the Data\res files are
        /// resolved against it.
        /// </summary>
        private string MyApplicationBaseDir = "";
        /// <summary>
        /// Holds only the major part of the product version, as set in the constructor. It is used
        /// in the tracking tags and in the help footer.
        /// </summary>
        private string ApplicationVersion = "";
        private eLearningData MyeLearningData = null;
        /// <summary>
        /// Tab indexes in MaintabControl for the menu, browser and page-image pages, matching the
        /// order in which the designer adds the pages.
        /// </summary>
        private const int PAGE_Load = 0;
        private const int PAGE_Html = 1;
        private const int PAGE_Pix = 2;

        public MainForm()
        {
            // Derives the install root from the startup folder. It cuts at the last "Bin"; if none
            // is found after position 0, it drops the last three characters instead. A startup
            // path ending in "\App\Bin" gives "…\App\", and a separator is added below if the cut
            // left none.
            MyApplicationBaseDir = Application.StartupPath;
            int index = MyApplicationBaseDir.LastIndexOf("Bin");
            if (index > 0)
                MyApplicationBaseDir = MyApplicationBaseDir.Remove(index);
            else
                MyApplicationBaseDir = MyApplicationBaseDir.Remove(MyApplicationBaseDir.Length - 3);

            if ((!MyApplicationBaseDir.EndsWith("\\")) && (!MyApplicationBaseDir.EndsWith("/")))
                MyApplicationBaseDir += "\\";

            InitializeComponent();

            try
            {
                ApplicationVersion = Application.ProductVersion;
                int dotIndex = ApplicationVersion.IndexOf('.');
                if (dotIndex > 0)
                    ApplicationVersion = ApplicationVersion.Remove(dotIndex);
            }
            catch { }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The data listed in CompileDir.txt must compile before anything else runs. On failure
            // the form closes before it is shown.
            MyeLearningData = new eLearningData(MyApplicationBaseDir);
            if (!MyeLearningData.CompileData(MyApplicationBaseDir + "CompileDir.txt"))
                this.Close();
        }

        /// <summary>
        /// Renderer that skips toolbar borders and button backgrounds, so the strips show only
        /// their images and text over the panel colours.
        /// </summary>
        class CustomToolStripProfessionalRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) {}
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) {}
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Flat buttons with a fixed 0 by 1 item size hide the tab headers. Pages are then
            // switched only in code, through SelectedIndex.
            MaintabControl.Appearance = TabAppearance.FlatButtons;
            MaintabControl.ItemSize = new Size(0, 1);
            MaintabControl.SizeMode = TabSizeMode.Fixed;

            MainMenutoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
            MainMenutoolStrip.Cursor = Cursors.Hand;

            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
            MainParttoolStrip.Cursor = Cursors.Hand;

            MainAcctoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
            MainAcctoolStrip.Cursor = Cursors.Hand;

            RegMenutoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
            RegMenutoolStrip.Cursor = Cursors.Hand;

            // Stretches the form to the working-area height minus 2 pixels and keeps its width.
            // This happens before RuneLearningApp sizes the helper forms from ClientSize.
            int EffectiveScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            Size = new Size(Size.Width, EffectiveScreenHeight - 2);

            RuneLearningApp();
        }

        private void RuneLearningApp()
        {
            // ReadElearningInfo fills the lesson image list and the classroom info. A false result
            // hides the menu toolbar and closes the form.
            if (MyeLearningData.ReadElearningInfo(ref MainListviewimageList))
            { 
                // Each helper form gets four fifths of the current client height, so a client
                // height of 600 gives 480.
                MyPixMediaForm = new PixMediaForm(MyeLearningData.MyDir, BookMediaPlayer, 4 * ClientSize.Height / 5);
                MyPixForm = new PixForm(MyeLearningData.MyDir, 4 * ClientSize.Height / 5);
                MyHtmForm = new HtmForm(MyeLearningData.MyDir, MyeLearningData.ElearningClassroomInfo.ClassTitle, 4 * ClientSize.Height / 5, ApplicationVersion);
                MyMediaPlayerForm = new MediaPlayerForm(MyeLearningData.MyDir, false);

                // Show Left Logo
                if (File.Exists(MyeLearningData.IconDir + "cls.png"))
                    LessonpictureBox.Load(MyeLearningData.IconDir + "cls.png");

                // An optional cls.ico in the icon folder replaces the window icon. A missing
                // cls.png leaves the logo box empty.
                if (File.Exists(MyeLearningData.IconDir + "cls.ico"))
                    Icon = new Icon(MyeLearningData.IconDir + "cls.ico");
                this.Text = "ValroRen: " + MyeLearningData.ElearningClassroomInfo.ClassTitle;

                // Show Lesson Description
                String Description = MyeLearningData.ElearningClassroomInfo.ClassDescription;
                // The classroom description appears only as the header label's tooltip.
                toolTip1.SetToolTip(LessonDescLabel, Description);

                // Inital Page
                MaintabControl_SelectedIndexChanged(null, null);

                // Show DescLabel
                LessonDescLabel.Show();
                LessonpictureBox.Show();

                // RegisterSoftware
                RegisterSoftware();
            }
            else
            {
                // Without classroom info there is nothing to offer, so the activation toolbar is
                // hidden before closing.
                RegMenutoolStrip.Hide();
                Close();
            }
        }

        private void ShowLessonMenu()
        {
            // Adds one tile per lesson in index order. Its columns are the title, the description
            // (each "|" shown as ": ") and the visited data. The image key is "Cls_" plus the
            // 1-based lesson number, so index 0 uses "Cls_1". Items are appended without clearing,
            // so each call adds a full set of tiles.
            for (int i = 0; i < MyeLearningData.ElearningClassroomInfo.LessonTitles.Length; i++)
            {
                ListViewItem item = new ListViewItem(
                    new string[] 
                    { 
                        MyeLearningData.ElearningClassroomInfo.LessonTitles[i].Replace("|", ": "),
                        MyeLearningData.ElearningClassroomInfo.LessonDescriptions[i].Replace("|", ": "),
                        MyeLearningData.GetVisitedData(i) 
                    },
                    MyeLearningData.GetMyLessonIcon("Cls_" + (i + 1).ToString()));
                // The Tag keeps the lesson index that LessonlistView_Click passes to SelectLesson.
                item.Tag = i;
                // Turning off the item style lets the visited column use its own smaller grey
                // font.
                item.UseItemStyleForSubItems = false;
                item.SubItems[2].Font = new Font(LessonlistView.Font.FontFamily, 8);
                item.SubItems[2].ForeColor = Color.DimGray;
                LessonlistView.Items.Add(item);
            }
            LessonlistView.Show();
            LessonlistView.Focus();

            // run LessonTitle Sound
            try
            {
                // Plays Data\res\Intro.mp3 in the bar player when the file exists. Player errors
                // are ignored here.
                string IntroFile = MyApplicationBaseDir + "Data\\res\\Intro.mp3";
                if (File.Exists(IntroFile))
                {
                    BookMediaPlayer.URL = IntroFile;
                    BookMediaPlayer.Ctlcontrols.play();
                }
            }
            catch {}
        }

        private void SelectLesson(Int32 Id)
        {
            // Ids outside the lesson range are ignored.
            if (Id < 0)
                return;

            if (Id >= MyeLearningData.ElearningClassroomInfo.LessonTitles.Length)
                return;

            // The list and the activation toolbar are hidden while the lesson data loads.
            // MaintabControl_SelectedIndexChanged shows them again on return to the menu.
            LessonlistView.Items[Id].Selected = true;
            LessonlistView.Hide();
            RegMenutoolStrip.Hide();
            SelectedLesson = Id;

            // Builds the header title with a leading space and wraps long titles. Past 20
            // characters, a line break goes at the first space from position 15, or at 15 if there
            // is none. If the result is still over 40 characters, another break goes at the first
            // space from position 35. A 30-character title with a space at 17 becomes two lines
            // split there.
            string LessonTitle = " " + MyeLearningData.ElearningClassroomInfo.LessonTitles[SelectedLesson].Replace("|", ": ");
            if (LessonTitle.Length > 20)
            {
                if (LessonTitle.Length > 20)
                {
                    int index = LessonTitle.IndexOf(' ', 15);
                    if (index < 0)
                        index = 15;
                    LessonTitle = LessonTitle.Insert(index, "\n");
                }
                if (LessonTitle.Length > 40)
                {
                    int index = LessonTitle.IndexOf(' ', 35);
                    if (index < 0)
                        index = 35;
                    LessonTitle = LessonTitle.Insert(index, "\n");
                }
            }

            LessonDescLabel.Text = LessonTitle;

            progressBar1.Show();
            progressLabel1.Show();
            // The worker extracts the lesson named by SelectedLesson, which is why that field is
            // set above before the run starts.
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ExtractData reports progress through the worker. A false result or any exception
                // marks the run as cancelled, and RunWorkerCompleted treats that as a failure.
                if (!MyeLearningData.ExtractData(backgroundWorker1, SelectedLesson))
                    e.Cancel = true;
            }
            catch { e.Cancel = true; }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress is shown as a percentage, with the optional UserState string on a second
            // line.
            progressBar1.Value = e.ProgressPercentage;
            progressLabel1.Text = "Loading Data...  " + e.ProgressPercentage.ToString() + "%";
            if (e.UserState != null)
                progressLabel1.Text += "\n" + (string)e.UserState;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Every finished extraction starts the lesson at its first part.
            SelectedMainPart = 0;
            SelectedSubPart = 0;

            // Error in extracting
            if (e.Cancelled)
            {
                // On failure the menu page is reset by calling the tab handler directly. The tab
                // is still on the menu page, so no SelectedIndexChanged event would fire.
                MaintabControl_SelectedIndexChanged(null, null);
                return;
            }

            MainMenutoolStrip.Items.Clear();
            // Makes room for one return button plus a separator and a button for each main part,
            // so 3 main parts need 7 items.
            ToolStripItem[] MenutoolItems = new ToolStripItem[2*MyeLearningData.ElearningMainPartInfo.Count + 1];
            int Counter1 = 0;

            // Create ReturnMainBtn
            MenutoolItems[Counter1] = new ToolStripButton();
            MenutoolItems[Counter1].ToolTipText = "بازگشت به منوی اصلی";
            // Tag 100 marks items that are not part buttons, and SelectPart skips them when
            // highlighting.
            MenutoolItems[Counter1].Tag = 100;
            MenutoolItems[Counter1].Font = MainMenutoolStrip.Font;
            MenutoolItems[Counter1].Image = Properties.Resources.return1;
            MenutoolItems[Counter1].TextImageRelation = TextImageRelation.Overlay;
            MenutoolItems[Counter1].Click += new EventHandler(ReturnMainBtn_Click);
            Counter1++;

            // Create MainPart
            for (int i = 1; i <= MyeLearningData.ElearningMainPartInfo.Count; i++)
            {
                MenutoolItems[Counter1] = new ToolStripSeparator();
                MenutoolItems[Counter1].Tag = 100;
                Counter1++;

                MenutoolItems[Counter1] = new ToolStripButton();
                // A main-part button's Tag is its index in ElearningMainPartInfo. SelectPart
                // compares it with the main index of the shown sub part.
                MenutoolItems[Counter1].Tag = i - 1;

                // A main part's cIndex is the index of its first sub part. Its pages therefore run
                // from cIndex + 1 up to the next main part's cIndex, or up to the sub-part count
                // for the last part. With main parts at 0 and 3 and 5 sub parts, the labels are
                // (1-3) and (4-5); a one-page part shows a single number.
                String PageCount = (((ELEARNING_PART_INFO)MyeLearningData.ElearningMainPartInfo[i - 1]).cIndex + 1).ToString();
                String MaxPage = "";
                if (i == MyeLearningData.ElearningMainPartInfo.Count)
                    MaxPage = MyeLearningData.ElearningSubPartInfo.Count.ToString();
                else
                {
                    ELEARNING_PART_INFO sInfo = (ELEARNING_PART_INFO)MyeLearningData.ElearningMainPartInfo[i];
                    MaxPage = sInfo.cIndex.ToString();
                }
                String ToolTipString = "مشاهده بخش " + i.ToString() + "\nصفحه " + PageCount;
                if (PageCount != MaxPage)
                {
                    ToolTipString += " تا " + MaxPage;
                    PageCount = PageCount + "-" + MaxPage;
                }
                MenutoolItems[Counter1].ToolTipText = ToolTipString;
                MenutoolItems[Counter1].Text = ((ELEARNING_PART_INFO)MyeLearningData.ElearningMainPartInfo[i - 1]).cTitle + "\n(" + PageCount + ")";
                MenutoolItems[Counter1].ForeColor = Color.FromArgb(224, 247, 250);
                MenutoolItems[Counter1].Font = MainMenutoolStrip.Font;
                MenutoolItems[Counter1].TextImageRelation = TextImageRelation.Overlay;
                MenutoolItems[Counter1].Click += new EventHandler(MainPart_Btn_Click);
                Counter1++;
            }
            MainMenutoolStrip.Items.AddRange(MenutoolItems);
            MainMenutoolStrip.Show();
            MainMenutoolStrip.Top = (MainMenupanel.ClientSize.Height - MainMenutoolStrip.Height) / 2;
            MainMenutoolStrip.Left = MainMenutoolStrip.Top;

            MainParttoolStrip.Items.Clear();
            // Sized for every sub part, one separator at each change of main part, and a closing
            // separator with the next button. This holds when sub parts are grouped by ascending
            // main part, giving at most main-count minus one separators. For example, 5 sub parts
            // in 2 groups use 5 + 1 + 2 = 8 of 8 slots.
            ToolStripItem[] PartItems = new ToolStripItem[MyeLearningData.ElearningSubPartInfo.Count + MyeLearningData.ElearningMainPartInfo.Count + 1];
            int j = 0;

            Counter1 = 0;
            for (int i = 0; i < MyeLearningData.ElearningSubPartInfo.Count; i++)
            {
                // A sub part's cIndex is the index of the main part it belongs to. Since j starts
                // at 0, no separator comes before the first group.
                Int32 MainPartId = ((ELEARNING_PART_INFO)MyeLearningData.ElearningSubPartInfo[i]).cIndex;
                if (MainPartId != j)
                {
                    j = MainPartId;

                    PartItems[Counter1] = new ToolStripSeparator();
                    PartItems[Counter1].Tag = 100;
                    Counter1++;
                }

                PartItems[Counter1] = new ToolStripButton();
                // The Tag is the sub-part index, and the label is its 1-based page number.
                PartItems[Counter1].Tag = i;
                PartItems[Counter1].AutoToolTip = false;
                PartItems[Counter1].Image = Properties.Resources.circle2;
                PartItems[Counter1].Text = (i + 1).ToString();
                PartItems[Counter1].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                PartItems[Counter1].ForeColor = Color.White;
                PartItems[Counter1].TextImageRelation = TextImageRelation.Overlay;
                PartItems[Counter1].Click += new EventHandler(SubPart_Btn_Click);
                Counter1++;
            }

            PartItems[Counter1] = new ToolStripSeparator();
            PartItems[Counter1].Tag = 100;
            Counter1++;

            PartItems[Counter1] = new ToolStripButton();
            // The next button also carries Tag 100 so highlighting skips it; its click goes to
            // GoNextPage.
            PartItems[Counter1].Tag = 100;
            PartItems[Counter1].AutoToolTip = false;
            PartItems[Counter1].Image = Properties.Resources.next;
            PartItems[Counter1].TextImageRelation = TextImageRelation.Overlay;
            PartItems[Counter1].Click += new EventHandler(NextPart_Btn_Click);

            MainParttoolStrip.Items.AddRange(PartItems);
            MainParttoolStrip.Show();
            // Layout is forced so Height and Width are current. The strip is then centred
            // vertically in the bar plus 1 pixel, and right-aligned with a margin equal to its top
            // offset.
            MainParttoolStrip.PerformLayout();
            MainParttoolStrip.Top = (MediaBarpanel.ClientSize.Height - MainParttoolStrip.Height) / 2 + 1;
            MainParttoolStrip.Left = MediaBarpanel.ClientSize.Width - MainParttoolStrip.Width - MainParttoolStrip.Top;
            
            SelectPart(0);
        }

        private void ReturnMainBtn_Click(object sender, EventArgs e)
        {
            // Only switches the tab; the menu reset happens in
            // MaintabControl_SelectedIndexChanged.
            MaintabControl.SelectedIndex = PAGE_Load;
        }

        private void MainPart_Btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is a main-part index, and the jump goes to that main part's first sub
                // part. Bad tags and any error are ignored.
                Int32 Id = (Int32)((ToolStripItem)sender).Tag;
                if (Id < 0)
                    return;

                if (Id >= MyeLearningData.ElearningMainPartInfo.Count)
                    return;

                ELEARNING_PART_INFO sInfo = (ELEARNING_PART_INFO)MyeLearningData.ElearningMainPartInfo[Id];                
                SelectPart(sInfo.cIndex);
            }
            catch {}
        }

        private void SubPart_Btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is the sub-part index set when the strip was built.
                Int32 Id = (Int32)((ToolStripItem)sender).Tag;
                SelectPart(Id);
            }
            catch {}
        }

        private void SelectPart(Int32 Id)
        {
            // Out-of-range ids are ignored, so paging past either end does nothing here.
            if (Id < 0)
                return;

            if (Id >= MyeLearningData.ElearningSubPartInfo.Count)
                return;

            // Reaching the last sub part records the lesson as visited. The returned text
            // refreshes the third column of its menu tile, and a missing tile is ignored.
            if (Id == MyeLearningData.ElearningSubPartInfo.Count - 1)
            {                
                string VisitedMap = MyeLearningData.SaveVisitedData(SelectedLesson);
                try
                {
                    LessonlistView.Items[SelectedLesson].SubItems[2].Text = VisitedMap;
                }
                catch {}
            }


            SelectedSubPart = Id;

            // Show Selected Part
            foreach (ToolStripItem item in MainParttoolStrip.Items)
            {
                // Every item in this strip has an Int32 Tag, and 100 marks the separators and the
                // next button. The selected page turns red with the circle image and the others
                // white with circle2. An item is changed only when its colour shows a change is
                // needed.
                Int32 Tag = (Int32)item.Tag;
                if (Tag == 100)
                    continue;

                if (SelectedSubPart == Tag)
                {
                    if (item.ForeColor != Color.FromArgb(198, 40, 40))
                    {
                        item.ForeColor = Color.FromArgb(198, 40, 40);
                        item.Image = Properties.Resources.circle;
                    }
                }
                else
                {
                    if (item.ForeColor != Color.White)
                    {
                        item.ForeColor = Color.White;
                        item.Image = Properties.Resources.circle2;
                    }
                }
            }

            // The main-part button whose Tag equals this sub part's main index is drawn bold
            // white. The others get the strip font and the light colour.
            ELEARNING_PART_INFO sInfo = (ELEARNING_PART_INFO)MyeLearningData.ElearningSubPartInfo[SelectedSubPart];
            SelectedMainPart = sInfo.cIndex;
            foreach (ToolStripItem item in MainMenutoolStrip.Items)
            {
                Int32 Tag = (Int32)item.Tag;
                if (Tag == 100)
                    continue;

                if (SelectedMainPart == Tag)
                {
                    if (item.ForeColor != Color.White)
                    {
                        item.Font = new Font(MainMenutoolStrip.Font, FontStyle.Bold);
                        item.ForeColor = Color.White;
                    }
                }
                else
                {
                    if (item.ForeColor != Color.FromArgb(224, 247, 250))
                    {
                        item.Font = MainMenutoolStrip.Font;
                        item.ForeColor = Color.FromArgb(224, 247, 250);
                    }
                }
            }

            // Shows the page content and rebuilds the accessory bar for it.
            RunLessonPart(sInfo);
        }

        private void NextPart_Btn_Click(object sender, EventArgs e)
        {
            GoNextPage();
        }

        private void GoNextPage()
        {
            // Moving past the last page ends the lesson by returning to the menu.
            if (SelectedSubPart + 1 < MyeLearningData.ElearningSubPartInfo.Count)
                SelectPart(SelectedSubPart + 1);
            else
                MaintabControl.SelectedIndex = PAGE_Load;
        }

        private void GoBackPage()
        {
            // Does nothing on the first page.
            if (SelectedSubPart > 0)
                SelectPart(SelectedSubPart - 1);
        }

        private void MaintabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the menu page resets the lesson UI. The toolbars are hidden, the bar player
            // is stopped and cleared, progress is hidden, the header text is restored, and a
            // resize pass re-lays out the menu. RuneLearningApp and a failed extraction call this
            // directly with null arguments to force the same reset.
            if (MaintabControl.SelectedIndex == PAGE_Load)
            {
                RegMenutoolStrip.Show();
                LessonlistView.Show();
                LessonlistView.Focus();
                MainMenutoolStrip.Hide();
                MainParttoolStrip.Hide();
                MainAcctoolStrip.Hide();
                BookMediaPlayer.close();
                BookMediaPlayer.URL = "";
                BookMediaPlayer.Hide();
                progressBar1.Hide();
                progressLabel1.Hide();
                LessonDescLabel.Text = "  منوی اصلی";
                MainForm_Resize(sender, e);
            }

            // Focus goes to the main control of whichever page is now selected.
            if (MaintabControl.SelectedIndex == PAGE_Html)
                LessonwebBrowser.Select();
            else if (MaintabControl.SelectedIndex == PAGE_Load)
                LessonlistView.Select();
            else if (MaintabControl.SelectedIndex == PAGE_Pix)
                BookTabPage.Select();
        }

        private string MakeExternalUrl(string url)
        {
            // Appends tracking query parameters. The medium is the class title lowercased with
            // spaces removed, and the version is the major version. A URL that has a query gets
            // "&" and the tags. One without a query first gets a trailing "/" if missing, then "?"
            // and the tags, so a path ending "/Course" becomes "/Course/?utm_source=windows&…".
            string utm_source = "utm_source=windows&utm_medium=" + MyeLearningData.ElearningClassroomInfo.ClassTitle.ToLower().Replace(" ", "");
            string utm_campaign = "utm_campaign=windows_application&utm_version=" + ApplicationVersion;
            string utm = utm_source + "&" + utm_campaign;

            if (url.Contains("?"))
            {
                url = url + "&" + utm;
            }
            else
            {
                if (!url.EndsWith("/"))
                    url += "/";

                url = url + "?" + utm;
            }

            return url;
        }
        
        private void OpenExternalWebPage(string url, bool bUsingUTM = true)
        {
            try
            {
                if (bUsingUTM)
                    url = MakeExternalUrl(url);

                // Pages open in a separate IExplore.exe process, not in the embedded browser.
                // Start failures are shown in an error box.
                Process.Start("IExplore.exe", url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void LessonwebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url == null)
                return;

            // The URL is lowercased for matching unless it starts with "http", in which case the
            // original casing is passed on. Navigation is cancelled whenever RunValroRenUrl
            // handled the link itself.
            string url = e.Url.ToString().ToLower();
            e.Cancel = RunValroRenUrl(url.StartsWith("http") ? e.Url.ToString() : url);
        }

        private void LessonlistView_Click(object sender, EventArgs e)
        {
            // Uses the first selected tile, deselects it and opens the lesson from its Tag; no
            // selection does nothing.
            Int32 Id = -1;
            foreach (ListViewItem item in LessonlistView.SelectedItems)
            {
                item.Selected = false;
                Id = (Int32)item.Tag;
                break;
            }

            if (Id > -1)
                SelectLesson(Id);
        }

        private void LessonlistView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the selected lesson like a click; the null event args are not read.
            if (e.KeyCode == Keys.Return)
                LessonlistView_Click(sender, null);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from any lesson page is turned into a return to the menu. Only a close from
            // the menu page asks for confirmation.
            if (MaintabControl.SelectedIndex != PAGE_Load)
            {
                e.Cancel = true;
                MaintabControl.SelectedIndex = PAGE_Load;
                return;
            }

            // Only Yes lets the form close, after stopping the bar player; No and Cancel both keep
            // it open.
            if (MessageBox.Show("آیا می خواهید از نرم افزار خارج شوید؟", "خروج از نرم افزار " + MyeLearningData.ElearningClassroomInfo.ClassDescription, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == System.Windows.Forms.DialogResult.Yes)
            {
                BookMediaPlayer.close();
                BookMediaPlayer.URL = "";
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void BookAttachBtn_Click(object sender, EventArgs e)
        {
            // Opens the user's note for the current lesson and page, then switches the button to
            // the note_on image.
            MyeLearningData.OpenUserFile(SelectedLesson, SelectedSubPart);
            try { ((ToolStripButton)sender).Image = Properties.Resources.note_on; }
            catch { }
        }

        private void ShowHtmlData(string MyText)
        {
            // Shows generated HTML in the browser tab and strips the lesson UI. The part and
            // accessory bars are hidden and the player is stopped. The top bar is replaced by a
            // single return button (Tag 100), whose top offset is capped at 4 pixels and reused as
            // its left offset.
            LessonwebBrowser.DocumentText = MyText;
            MaintabControl.SelectedIndex = PAGE_Html;

            // Clear Part
            MainParttoolStrip.Hide();
            MainAcctoolStrip.Hide();
            BookMediaPlayer.close();
            BookMediaPlayer.URL = "";
            BookMediaPlayer.Hide();

            // Return Menu
            MainMenutoolStrip.Items.Clear();

            ToolStripItem item = new ToolStripButton();
            item.ToolTipText = "بازگشت به منوی اصلی";
            item.Text = "بازگشت";
            item.Tag = 100;
            item.Font = MainMenutoolStrip.Font;
            item.ForeColor = Color.FromArgb(224, 247, 250);
            item.Image = Properties.Resources.return1;
            item.TextImageRelation = TextImageRelation.ImageBeforeText;
            item.Click += new EventHandler(ReturnMainBtn_Click);
            MainMenutoolStrip.Items.Add(item);

            MainMenutoolStrip.Top = (MainMenupanel.ClientSize.Height - MainMenutoolStrip.Height) / 2;
            if (MainMenutoolStrip.Top > 4)
                MainMenutoolStrip.Top = 4;
            MainMenutoolStrip.Left = MainMenutoolStrip.Top;
            MainMenutoolStrip.Show();
        }

        private string GethtmlHeader()
        {
            string html = "<!DOCTYPE html> ";
            html += "<html xmlns=\"http://www.w3.org/1999/xhtml\"> ";
            html += "<head> ";
            html += "<meta charset=\"utf-8\" /> ";
            html += "<title>آموزشگاه مجازی تحلیلگران</title>";
            html += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />";
            html += "<meta http-equiv=\"Content-Language\" content=\"fa\" />";
            html += "<link rel=\"stylesheet\" type=\"text/css\" href=\"ABF71D15.css\" media=\"all\"/>";
            html += "</head> <body> ";
            return html;
        }

        private void HelpBtn_Click(object sender, EventArgs e)
        {
            string html = GethtmlHeader();
            html += "<br /><div style=\"text-align: right; width: 100%;\">";
            html += "<img src=\"ABE71D15.png\" alt=\"آموزشگاه مجازی تحلیلگران\" />";
            html += "</div>";
            html += "<div style=\"text-align: justify;\">";
            // This resource is read as UTF-8 text and inserted into the page as HTML content,
            // whatever its extension.
            using (var myFile = new StreamReader(MyApplicationBaseDir + "Data\\res\\ABE71D14.png", Encoding.UTF8))
            {
                html += myFile.ReadToEnd();
                myFile.Close();
            }
            html += "<div class=\"DivLogoFa\"><img src=\"ABF71D23.png\" /><span>درباره ...</span></div> <div class=\"DivBorder p-fa\"><p style=\"margin-top: 0;\">";
            html += "كلیه حقوق مادی و معنوی این اثر با استناد به ماده 8 قانون حمایت از پدیدآورندگان نرم افزارهای رایانه ای مصوب مجلس شورای اسلامی و آیین نامه اجرایی قانون مذكور ، محفوظ بوده و هرگونه تكثیر و توزیع آن بدون اخذ مجوز كتبی ناشر پیگرد قانونی دارد.";
            html += "</p><p>";
            html += "نشانی سایت اینترنتی  : www.ValroRen.example";
            html += "<br />";
            html += "نشانی پست الكترونیك : info@ValroRen.example";
            html += "</p></div></div>";
            html += "<br /><div style=\"text-align: center; margin-top: 1em; padding-top: 1em; direction: ltr;  border-top: 1px #dbdbdb solid; white-space: nowrap; overflow-x: hidden;\">";
            html += "<a href=\"http://www.ValroRen.example\">";
            html += "<img alt=\"\" src=\"ABF71D41.png\" style=\"margin-right: 28px;\" /></a>";
            html += "<a href=\"http://www.ValroRen.example/eTest\">";
            html += "<img alt=\"\" src=\"ABF71D42.png\" style=\"margin-right: 28px;\" /></a>";
            html += "<a href=\"http://www.ValroRen.example/TChannel\">";
            html += "<img alt=\"\" src=\"ABF71D43.png\" style=\"margin-right: 28px;\" /></a>";
            html += "<a href=\"http://www.ValroRen.example/Course\">";
            html += "<img alt=\"\" src=\"ABF71D44.png\" /></a>";
            html += "</div>";
            html += "<br /><div style=\"font-size: x-small; margin: 1em .5em 0 .5em; border-top: 1px #dbdbdb solid; border-bottom: 1px #dbdbdb solid; padding: .5em; color: #757575; min-height: 48px;\"><img alt=\"\" src=\"ABF71D10.png\" style=\"float: left; margin-right: 1em;\" /><p style=\"padding: 1em;\"><span style=\"font-size: small;\">ValroRen Distance Learning English Courses ver " + ApplicationVersion + ".0</span><br />All rights reserved, Copyright © J. Sample 2001-2020.</p></div>";

            html += "</body></html>";

            html = html.Replace("ABF71D15.css", "file://" + MyApplicationBaseDir + "Data\\res\\ABF71D15.css");
            html = html.Replace("<img src=\"", "<img src=\"file://" + MyApplicationBaseDir + "Data\\res\\");
            html = html.Replace("<img alt=\"\" src='", "<img alt=\"\" src='file://" + MyApplicationBaseDir + "Data\\res\\");
            html = html.Replace("<img alt=\"\" src=\"", "<img alt=\"\" src=\"file://" + MyApplicationBaseDir + "Data\\res\\");
            ShowHtmlData(html);
            LessonDescLabel.Text = "  راهنمای نرم افزار";
        }

        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help requests such as F1 show the same help page.
            HelpBtn_Click(sender, null);
        }

        private void WebBtn_Click(object sender, EventArgs e)
        {
            // Opened with tracking tags added.
            OpenExternalWebPage("http://www.ValroRen.example/Course", true);
        }

        private void NoteBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the user folder in Explorer, quoted and without a trailing backslash;
                // failures are ignored.
                Process.Start("Explorer.exe", "\"" + MyeLearningData.UserDir.TrimEnd('\\') + "\"");
            }
            catch {}
        }

        private void ReportBtn_Click(object sender, EventArgs e)
        {
            string html = GethtmlHeader();
            // The body comes from QPanelAnalize, and only the stylesheet reference is rewritten
            // here.
            html += MyeLearningData.QPanelAnalize(MyApplicationBaseDir);
            html += "</body></html>";
            html = html.Replace("ABF71D15.css", "file://" + MyApplicationBaseDir + "Data\\res\\ABF71D15.css");
            ShowHtmlData(html);
            LessonDescLabel.Text = "  گزارش ارزشیابی";
        }

        private void QPanelCheckBtn_Click(object sender, EventArgs e)
        {
            Int32 CorrectAnswer = 0;
            Int32 WrongAnswer = 0;

            // Counts come back through the ref arguments. The last argument is false here and true
            // in QpanelAnswerBtn_Click, which shows no totals.
            MyeLearningData.CheckedQPanelAnswer(BookTabPage, SelectedLesson, SelectedSubPart, ref CorrectAnswer, ref WrongAnswer, false);
            MessageBox.Show("تعداد پاسخهای صحیح : " + CorrectAnswer.ToString() + "\nتعداد پاسخهای نادرست : " + WrongAnswer.ToString(), "ارزشیابی", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            BookTabPage.Select();
        }

        private void QpanelAnswerBtn_Click(object sender, EventArgs e)
        {
            Int32 CorrectAnswer = 0;
            Int32 WrongAnswer = 0;

            MyeLearningData.CheckedQPanelAnswer(BookTabPage, SelectedLesson, SelectedSubPart, ref CorrectAnswer, ref WrongAnswer, true);
            BookTabPage.Select();
        }

        private void WlistBtn_Click(object sender, EventArgs e)
        {
            string CapString = "فهرست لغات جدید درس";
            // The caption comes from the clicked button's tooltip with line breaks flattened; if
            // reading it fails, a fixed text is used.
            try { CapString = ((ToolStripItem)sender).ToolTipText.Replace("\n", " "); } catch {}

            // The word-list playlist is the base name plus ".m3u" inside the extraction directory.
            RunPronunciationForm(MyeLearningData.MyElearningWordList + ".m3u", CapString);
        }

        private void SaveSndBtn_Click(object sender, EventArgs e)
        {
            // BookMediaPlayer.Tag holds the name, relative to MyDir, of the audio last loaded.
            // Null or empty means there is nothing to save.
            if (BookMediaPlayer.Tag == null)
                return;

            if ((string)BookMediaPlayer.Tag == "")
                return;

            string FileName = (string)BookMediaPlayer.Tag;
            try
            {
                // Suggests the class title followed by the bracketed name, so "x.mp3" becomes
                // "Title [x].mp3". The copy overwrites an existing file, and errors are shown.
                saveFileDialog1.FileName = MyeLearningData.ElearningClassroomInfo.ClassTitle + " [" + FileName.Replace(".mp3", "].mp3");
                if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    File.Copy(MyeLearningData.MyDir + FileName, saveFileDialog1.FileName, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void BookPBox_Click(object sender, EventArgs e)
        {
            BookTabPage.Select();
        }

        private void RegBtn_Click(object sender, EventArgs e)
        {
            RegisterSoftware();
        }

        private void RegisterSoftware()
        {
            // A valid stored serial and a successful registration dialog lead to the same result:
            // the activation button is hidden, the toolbar is centred and the lessons are shown.
            // Cancelling the dialog closes the app.
            RegSnClass RegSn = new RegSnClass(MyeLearningData.ElearningClassroomInfo.ClassID);
            if (RegSn.CheckSerialNumber())
            {
                RegtoolStripButton.Visible = false;
                RegMenutoolStrip.Left = (MenuTabPage.ClientSize.Width - RegMenutoolStrip.Width) / 2;
                ShowLessonMenu();
            }
            else
            {
                RegisterSnForm RegForm = new RegisterSnForm(RegSn);
                if (RegForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    RegtoolStripButton.Visible = false;
                    RegMenutoolStrip.Left = (MenuTabPage.ClientSize.Width - RegMenutoolStrip.Width) / 2;
                    ShowLessonMenu();
                }
                else
                {
                    this.Close();
                }
            }
        }

        private void BookMediaPlayer_ErrorEvent(object sender, EventArgs e)
        {
            try
            {
                // Shows the first entry of the player's error queue. An empty queue or any failure
                // shows nothing.
                if (BookMediaPlayer.Error.errorCount < 1)
                    return;

                string ErrorDescription = BookMediaPlayer.Error[0].errorDescription;
                MessageBox.Show(ErrorDescription, "خطا در پخش مدیا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            catch {}
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Helper forms, page images and the player release the extracted files before
            // DeleteMyDir removes the directory. Image.FromFile keeps its file locked until the
            // image is disposed, so this order matters.
            if (MyPixMediaForm != null)
                MyPixMediaForm.ClearForm();
            if (MyPixForm != null)
                MyPixForm.ClearForm();
            if (MyHtmForm != null)
                MyHtmForm.ClearForm();

            if (MyMediaPlayerForm != null)
                MyMediaPlayerForm.ClearForm();

            try
            {
                if (BookPBox.Image != null)
                    BookPBox.Image.Dispose();
                BookPBox.Image = null;
                BookPBox.Update();
            }
            catch { }

            try
            {
                if (LessonpictureBox.Image != null)
                    LessonpictureBox.Image.Dispose();
                LessonpictureBox.Image = null;
                LessonpictureBox.Update();
            }
            catch { }

            try
            {
                BookMediaPlayer.close();
                BookMediaPlayer.URL = "";
            }
            catch { }

            MyeLearningData.DeleteMyDir();
        }

        private void ClassroomtoolStripButton_Click(object sender, EventArgs e)
        {
            // Opened with tracking tags added.
            OpenExternalWebPage("http://ValroRen.example/esl", true);
        }

        private void LessonwebBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // New windows are always blocked. The browser's status text, lowercased, is sent
            // through RunValroRenUrl instead.
            e.Cancel = true;
            try
            {
                string url = LessonwebBrowser.StatusText.ToLower();
                RunValroRenUrl(url);
            }
            catch { }
        }

        private void ScheduletoolStripButton_Click(object sender, EventArgs e)
        {
            // Modal schedule dialog, given the install root and the lesson titles and
            // descriptions.
            TimeTableForm TimeTableDlg = new TimeTableForm(MyApplicationBaseDir,
                MyeLearningData.ElearningClassroomInfo.ClassTitle,
                MyeLearningData.ElearningClassroomInfo.LessonTitles,
                MyeLearningData.ElearningClassroomInfo.LessonDescriptions);
            TimeTableDlg.ShowDialog();
        }

        private void AndroidStripButton_Click(object sender, EventArgs e)
        {
            // This URL already carries its tags, so OpenExternalWebPage is told not to add more.
            string urlbase = "http://www.valroren.example/App/?utm_source=windows&utm_medium=windowsautorun&utm_campaign=windows_application&utm_version=" + ApplicationVersion;
            OpenExternalWebPage(urlbase, false);
        }

        private void PdftoolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the PDF folder in Explorer; failures are ignored.
                Process.Start("Explorer.exe", MyeLearningData.PdfPathDir.TrimEnd('\\'));
            }
            catch {}
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Keeps the header label right-aligned in the top panel.
            LessonDescLabel.Left = MainMenupanel.ClientSize.Width - LessonDescLabel.Width;

            // Places the toolbar at the list height plus half the space that the list and toolbar
            // leave, but never lower than 10 pixels above the page bottom. With a 535-pixel page,
            // a 420-pixel list and an 85-pixel toolbar: 420 + (535 − 420 − 85) / 2 = 435, and 435
            // + 85 + 10 = 530 fits.
            int RemaindedSpace = LessonlistView.Height + (MenuTabPage.ClientSize.Height - LessonlistView.Height - RegMenutoolStrip.Height) / 2;
            if (RemaindedSpace + RegMenutoolStrip.Height + 10 > MenuTabPage.ClientSize.Height)
                RemaindedSpace = MenuTabPage.ClientSize.Height - RegMenutoolStrip.Height - 10;

            RegMenutoolStrip.Top = RemaindedSpace;
            RegMenutoolStrip.Left = (MenuTabPage.ClientSize.Width - RegMenutoolStrip.Width) / 2;

            // The progress label starts at the toolbar's top, with the bar 2 pixels below it, both
            // 30 pixels from the right edge.
            progressLabel1.Top = RegMenutoolStrip.Top;
            progressBar1.Top = progressLabel1.Bottom + 2;
            progressLabel1.Left = MenuTabPage.ClientSize.Width - progressLabel1.Width - 30;
            progressBar1.Left = progressLabel1.Left;

            LessonlistView.Width = MenuTabPage.ClientSize.Width - LessonlistView.Left - 20;

            MainParttoolStrip.Left = MediaBarpanel.ClientSize.Width - MainParttoolStrip.Width - MainParttoolStrip.Top;

            // On the page-image tab, the overlay controls move with the recentred page.
            if (MaintabControl.SelectedIndex == PAGE_Pix)
            {
                ReposCtrl();
            }
        }

        private void LessonwebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Moves keyboard focus into the loaded page; a missing document or body is
                // ignored.
                LessonwebBrowser.Document.Body.Focus();
            }
            catch {}
        }
    }
}
