/*
 * Turns a lesson sub part into its on-screen page and accessory bar. RunLessonPart picks a viewer
 * from the part's code: either a page image with controls laid over it from a .med file, or an
 * HTML file in the embedded browser. Each viewer returns an ACC_DATA that decides which note,
 * audio-save, word-list and answer buttons the bottom bar gets. Links and overlay buttons then go
 * through RunValroRenUrl and the play, dialog and download helpers. These resolve file names
 * against the extraction directory and stop the bar player before opening anything else.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;

using AxWMPLib;

namespace eLearning
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// RunLessonPart matches a part's cCode exactly against these values to choose a viewer.
        /// The second HTML code also runs the file's first link at once.
        /// </summary>
        private const string CODE_BookViewer = "<bookviewer>";
        private const string CODE_HtmlViewer = "<htmlviewer>";
        public const string CODE_HtmlViewer2 = "<htmlviewer2>";
        public const string CODE_WordlistViewer = "<wordlistviewer>";

        /// <summary>
        /// Describes what a shown page needs from the accessory bar. A non-empty ImmediateUrl is
        /// run through RunValroRenUrl after the bar is built.
        /// </summary>
        public struct ACC_DATA
        {
            public Boolean bAttachedUserFile;
            /// <summary>
            /// Set when the page has checkbox or textbox answer fields; it adds the check and
            /// show-answer buttons.
            /// </summary>
            public Boolean bRequestQuery;
            /// <summary>
            /// Name, relative to MyDir, of the page's audio, or empty when there is none.
            /// </summary>
            public String sMediaFile;
            public String sWordList;
            public String ImmediateUrl;
        }

        private ACC_DATA ShowBookViewer(string PageNumber)
        {
            // AutoScroll is off while the image and overlay controls are replaced and back on
            // afterwards. The time the page was shown is then stored on the data object.
            MaintabControl.SelectedIndex = PAGE_Pix;
            BookTabPage.AutoScroll = false;

            LoadCentralPage(PageNumber);
            ACC_DATA Acc = LoadMedia(PageNumber);

            BookTabPage.AutoScroll = true;

            BookPBox.Select();
            MyeLearningData.BookPageStartTime = DateTime.Now;

            return Acc;
        }

        private void LoadCentralPage(string PageNumber)
        {
            // The page image is "<PageNumber>.jpg" in the extraction directory. The previous image
            // is disposed first, which also releases its file lock. The picture box takes the
            // image height so a tall page scrolls in the tab; a missing file leaves no image, and
            // errors are shown.
            string CentralFileName = MyeLearningData.MyDir + PageNumber + ".jpg";

            try
            {
                if (BookPBox.Image != null)
                    BookPBox.Image.Dispose();
            }
            catch { }

            try
            {
                if (File.Exists(CentralFileName))
                {
                    Image BookImage = Image.FromFile(CentralFileName);
                    BookPBox.Height = BookImage.Height;
                    BookPBox.Image = BookImage;
                }
                else
                {
                    BookPBox.Image = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private ACC_DATA LoadMedia(string PageNumber)
        {
            ACC_DATA Acc = new ACC_DATA();
            Acc.ImmediateUrl = "";
            Acc.sMediaFile = "";
            Acc.sWordList = MyeLearningData.MyElearningWordList;
            Acc.bRequestQuery = false;

            // Every overlay from the previous page is removed and disposed. They are copied to a
            // list first so the Controls collection is not changed during the foreach.
            ArrayList arList = new ArrayList();
            foreach (Control ctrl in BookTabPage.Controls)
            {
                if (ctrl.Name != "BookPBox")
                    arList.Add(ctrl);
            }

            for (int i = 0; i < arList.Count; i++)
            {
                Control ctrl = (Control)arList[i];
                BookTabPage.Controls.Remove(ctrl);
                ctrl.Dispose();
            }

            // The tab background is white unless the file sets another colour.
            Color NewColor = Color.White;

            // The .med file is a series of three-line records. Each record is a code such as
            // <soundbutton>, a value (a file name, optionally followed by ";caption"), and
            // "X;Y;Width;Height". A record that is cut short ends the read.
            string sFileName = MyeLearningData.MyDir + PageNumber + ".med";
            if (File.Exists(sFileName))
            {
                Int32 Counter = 0;
                using (StreamReader sr = new StreamReader(sFileName))
                {
                    string sCode;
                    while ((sCode = sr.ReadLine()) != null)
                    {
                        string sValue = sr.ReadLine(); // File Name[;Caption]
                        if (sValue == null)
                            break;

                        string sSize = sr.ReadLine(); // X;Y;Width;Height
                        if (sSize == null)
                            break;

                        if (sCode.ToLower().Trim() == "<background>")
                        {
                            try
                            {
                                // A background record's value is "R;G;B", for example
                                // "255;240;200". Any parse error keeps the previous colour, and
                                // the record's size line is read but not used.
                                int index = sValue.IndexOf(';');
                                int nR = Int32.Parse(sValue.Remove(index));
                                sValue = sValue.Substring(index + 1);

                                index = sValue.IndexOf(';');
                                int nG = Int32.Parse(sValue.Remove(index));
                                sValue = sValue.Substring(index + 1);

                                int nB = Int32.Parse(sValue);

                                NewColor = Color.FromArgb(nR, nG, nB);
                            }
                            catch { }

                            continue;
                        }

                        // Parses the four size fields in order. A line missing a semicolon stops
                        // reading the rest of the file, not just this record.
                        Int32 nX1 = sSize.IndexOf(';');
                        if (nX1 < 0)
                            break;
                        Int32 nX = Convert.ToInt32(sSize.Remove(nX1));
                        sSize = sSize.Substring(nX1 + 1);

                        Int32 nY1 = sSize.IndexOf(';');
                        if (nY1 < 0)
                            break;
                        Int32 nY = Convert.ToInt32(sSize.Remove(nY1));
                        sSize = sSize.Substring(nY1 + 1);

                        Int32 nW1 = sSize.IndexOf(';');
                        if (nW1 < 0)
                            break;
                        Int32 nW = Convert.ToInt32(sSize.Remove(nW1));

                        Int32 nH = Convert.ToInt32(sSize.Substring(nW1 + 1));

                        Control ctrl = null;
                        if (sCode.ToLower().Trim() == "<soundbutton>")
                        {
                            ctrl = new Button();
                            // The tooltip shows the file name without ".mp3", with "_" turned into
                            // "." and in upper case, so "unit_1.mp3" shows UNIT.1.
                            String sTooltip = "پخش فایل صوتی \n" + sValue.Replace(".mp3", "").Replace("_", ".").ToUpper();
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).BackColor = Color.Transparent;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "soundbutton.bmp";
                            ctrl.Click += new EventHandler(BookAudioBtn_Click);
                            // The first sound button whose file exists becomes the page's bar
                            // audio.
                            if (Acc.sMediaFile == "")
                            {
                                if (File.Exists(MyeLearningData.MyDir + sValue))
                                    Acc.sMediaFile = sValue;
                            }
                        }
                        else if (sCode.ToLower().Trim() == "<pronunciationbutton>")
                        {
                            ctrl = new Button();
                            String sTooltip = "پخش و مقایسه فایل صوتی تلفظ";
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "recbutton.bmp";
                            ctrl.Click += new EventHandler(BookPronunciationBtn_Click);
                        }
                        else if (sCode.ToLower().Trim() == "<flashcardbutton>")
                        {
                            ctrl = new Button();
                            String sTooltip = "فلش کارت";
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "cardbutton.bmp";
                            ctrl.Click += new EventHandler(BookAlbumBtn_Click);
                        }
                        else if (sCode.ToLower().Trim() == "<downloadbutton>")
                        {
                            ctrl = new Button();
                            String sTooltip = "ذخیره فایل پیوست";
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "downloadbutton.bmp";
                            ctrl.Click += new EventHandler(BookDownloadBtn_Click);
                        }
                        else if (sCode.ToLower().Trim() == "<conversationbutton>")
                        {
                            ctrl = new Button();
                            String sTooltip = "شبیه ساز مکالمه";
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "convbutton.bmp";
                            ctrl.Click += new EventHandler(BookConversationBtn_Click);
                        }
                        else if (sCode.ToLower().Trim() == "<videobutton>")
                        {
                            ctrl = new Button();
                            String sTooltip = "پخش فایل تصویری \n" + sValue.Replace(".mp4", "").Replace(".wmv", "").Replace("_", ".").ToUpper();
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            ((Button)ctrl).ImageKey = "videobutton.bmp";
                            ctrl.Click += new EventHandler(BookVideoBtn_Click);
                        }
                        else if ((sCode.ToLower().Trim() == "<pixbutton>") || (sCode.ToLower().Trim() == "<htmbutton>"))
                        {
                            ctrl = new Button();
                            String sTooltip = "نمایش فایل ضمیمه";
                            // A value of "file;caption" keeps a non-empty caption as the tooltip
                            // and is cut down to the file name. A semicolon at position 0 is not
                            // split.
                            Int32 PtIndex = sValue.IndexOf(';');
                            if (PtIndex > 0)
                            {
                                if (PtIndex < (sValue.Length - 1))
                                    sTooltip = sValue.Substring(PtIndex + 1);

                                sValue = sValue.Remove(PtIndex);
                            }
                            toolTip1.SetToolTip(ctrl, sTooltip);
                            ctrl.Cursor = Cursors.Hand;
                            ((Button)ctrl).ImageList = BookimageList;
                            if (sCode.ToLower().Trim() == "<pixbutton>")
                            {
                                string ButtonName = "pixbutton";
                                // Keyword pairs in the caption choose the button image, tested in
                                // this order. No match keeps the generic pixbutton image.
                                if ((sTooltip.Contains("صفحه")) && (sTooltip.Contains("قبل")))
                                    ButtonName = "backbutton";
                                else if ((sTooltip.Contains("مشاهده")) && (sTooltip.Contains("کارت")))
                                    ButtonName = "cardbutton";
                                else if ((sTooltip.Contains("مشاهده")) && (sTooltip.Contains("توضیحات")))
                                    ButtonName = "descbutton";
                                else if ((sTooltip.Contains("متن")) && (sTooltip.Contains("صوتی")))
                                    ButtonName = "lyricsbutton";
                                else if ((sTooltip.Contains("مشاهده")) && (sTooltip.Contains("تمرینات")))
                                    ButtonName = "qubutton";
                                else if ((sTooltip.Contains("راهنما")))
                                    ButtonName = "helpbutton";

                                ((Button)ctrl).ImageKey = ButtonName + ".bmp";
                                ctrl.Click += new EventHandler(BookPictureBtn_Click);
                            }
                            else
                            {
                                ((Button)ctrl).ImageKey = "descbutton.bmp";
                                ctrl.Click += new EventHandler(BookHtmBtn_Click);
                            }
                        }
                        else if (sCode.ToLower().Trim() == "<checkbox>")
                        {
                            ctrl = new CheckBox();
                            toolTip1.SetToolTip(ctrl, "");
                            ctrl.Cursor = Cursors.Hand;
                            ctrl.BackColor = Color.YellowGreen;
                            // Answer fields are highlighted and make the accessory bar add the
                            // check and show-answer buttons.
                            Acc.bRequestQuery = true;
                        }
                        else if (sCode.ToLower().Trim() == "<textbox>")
                        {
                            ctrl = new TextBox();
                            ctrl.BackColor = Color.YellowGreen;
                            Acc.bRequestQuery = true;
                        }

                        // Unknown codes create nothing and are skipped.
                        if (ctrl == null)
                            continue;

                        if (sCode.ToLower().Trim() == "<textbox>")
                        {
                            // Text boxes are sized from the length of their value rather than the
                            // given width, at 21 pixels per three characters plus one step. A
                            // 7-character value gives (7 / 3 + 1) × 21 = 63 pixels.
                            ctrl.Size = new Size((sValue.Length / 3 + 1) * 21, nH);
                            ctrl.Font = new Font(this.Font.FontFamily, this.Font.Size);
                        }
                        else
                        {
                            ctrl.Size = new Size(nW, nH);
                        }


                        // File coordinates are relative to the page image, which is centred in the
                        // tab, so each control is shifted by half the spare width. With a
                        // 986-pixel tab and an 800-pixel image the offset is 93. When the image is
                        // taller than the tab, half the vertical scroll bar width is taken off,
                        // giving 84 with a 17-pixel bar.
                        SelectedPixOffset = BookPBox.Image == null ? 0 : (BookTabPage.ClientSize.Width - BookPBox.Image.Width) / 2;
                        try
                        {
                            if (BookPBox.Height > BookTabPage.ClientSize.Height)
                                SelectedPixOffset = (2 * SelectedPixOffset - SystemInformation.VerticalScrollBarWidth) / 2;
                        }
                        catch { }
                        

                        ctrl.Location = new Point(nX + SelectedPixOffset, nY);

                        // Names are the code without brackets plus a running number, such as
                        // checkbox_0. The Tag keeps the record's value, which the click handlers
                        // read as a file name.
                        ctrl.Name = sCode.ToLower().Trim().Replace("<", "").Replace(">", "") + "_" + (Counter++).ToString();
                        ctrl.Tag = sValue;

                        BookTabPage.Controls.Add(ctrl);
                        // Brought to the front so the control sits above the page image.
                        ctrl.BringToFront();
                    }
                }
            }

            // The colour is set only when it changes.
            if (BookTabPage.BackColor != NewColor)
                BookTabPage.BackColor = NewColor;

            return Acc;
        }

        private void ReposCtrl()
        {
            // Shifts each overlay by the change in centring offset after a resize. An offset going
            // from 93 to 150 moves every control 57 pixels right.
            Int32 PrevOffset = SelectedPixOffset;
            SelectedPixOffset = BookPBox.Image == null ? 0 : (BookTabPage.ClientSize.Width - BookPBox.Image.Width) / 2;

            try
            {
                foreach (Control ctrl in BookTabPage.Controls)
                {
                    if (ctrl.Name != "BookPBox")
                    {
                        ctrl.Location = new Point(ctrl.Location.X + SelectedPixOffset - PrevOffset, ctrl.Location.Y);
                    }
                }
            }
            catch {}
        }

        private void BookPictureBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Captions that mention an audio file open the image-with-audio viewer; others
                // open the plain image viewer. Both are placed using this form's Location.
                string ToolTip = toolTip1.GetToolTip((Button)sender);
                string FileName = (string)((Button)sender).Tag;
                if (ToolTip.Contains("فایل صوتی"))
                    MyPixMediaForm.Run(FileName, ToolTip, Location);
                else
                    MyPixForm.Run(FileName, ToolTip, Location);
            }
            catch { }
        }

        private void BookHtmBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string ToolTip = toolTip1.GetToolTip((Button)sender);
                // The Tag holds the HTML file name, and the tooltip is passed as the caption.
                MyHtmForm.Run((string)((Button)sender).Tag, ToolTip, Location);
            }
            catch { }
        }

        private void BookPronunciationBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // These handlers pass the button's Tag as the file name and its tooltip as the
                // caption; errors are ignored.
                string FileId = (string)((Button)sender).Tag;
                string CapString = toolTip1.GetToolTip((Button)sender);
                RunPronunciationForm(FileId, CapString);
            }
            catch { }
        }

        private void BookAlbumBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string FileId = (string)((Button)sender).Tag;
                string CapString = toolTip1.GetToolTip((Button)sender);
                RunAlbumForm(FileId, CapString);
            }
            catch { }
        }

        private void BookConversationBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string FileId = (string)((Button)sender).Tag;
                string CapString = toolTip1.GetToolTip((Button)sender);
                RunConversationForm(FileId, CapString);
            }
            catch { }
        }

        private void BookDownloadBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag may name several files; DownloadFile splits it with GetStringArrayList.
                string FileIds = (string)((Button)sender).Tag;
                DownloadFile(FileIds);
            }
            catch { }
        }

        private void BookAudioBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string FileId = (string)((Button)sender).Tag;
                PlayAudioFile(FileId);
            }
            catch { }
        }

        private void BookVideoBtn_Click(object sender, EventArgs e)
        {
            try
            {
                PlayVideoFile((string)((Button)sender).Tag);
            }
            catch { }
        }

        private void PlayVideoFile(string FileId)
        {
            try
            {
                // Stops the bar player, then opens the video in MediaPlayerForm if the file exists
                // in MyDir.
                BookMediaPlayer.close();
                BookMediaPlayer.URL = "";

                if (File.Exists(MyeLearningData.MyDir + FileId))
                {
                    MyMediaPlayerForm.Run(FileId, Location);
                }
            }
            catch { }
        }

        private void PlayAudioFile(string FileId)
        {
            try
            {
                BookMediaPlayer.close();
                BookMediaPlayer.URL = "";
                if (File.Exists(MyeLearningData.MyDir + FileId))
                {
                    // Plays the audio in the bar player and records its name in Tag, so the save
                    // button copies this file. The save button (Tag 200) gets the new name in its
                    // tooltip. Every accessory item has an Int32 Tag, so the cast holds.
                    BookMediaPlayer.URL = MyeLearningData.MyDir + FileId;
                    BookMediaPlayer.Ctlcontrols.play();
                    BookMediaPlayer.Tag = FileId;
                    foreach (ToolStripItem item in MainAcctoolStrip.Items)
                    {
                        Int32 Tag = (Int32)item.Tag;
                        if (Tag == 200)
                        {
                            item.ToolTipText = "ذخیره فایل صوتی\n" + FileId;
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        private void RunLessonPart(ELEARNING_PART_INFO PartInfo)
        {
            // Any playing audio stops before the new page loads.
            BookMediaPlayer.close();
            BookMediaPlayer.URL = "";

            ACC_DATA Acc = new ACC_DATA();
            Acc.ImmediateUrl = "";
            Acc.sMediaFile = "";

            // Codes other than the three viewers show nothing new and keep the default Acc.
            if (PartInfo.cCode == CODE_BookViewer)
            {
                Acc = ShowBookViewer(PartInfo.cValue);
            }
            else if (PartInfo.cCode == CODE_HtmlViewer)
            {
                Acc = ShowHtmlFile(PartInfo.cValue, false);
            }
            else if (PartInfo.cCode == CODE_HtmlViewer2)
            {
                Acc = ShowHtmlFile(PartInfo.cValue, true);
            }

            // Add Icons
            Acc.bAttachedUserFile = MyeLearningData.CheckUserFile(SelectedLesson, SelectedSubPart);

            // The note button is always counted, plus one each for audio and word list and two for
            // answer fields. A page with audio and answer fields but no word list needs 4.
            int BtnCount = 1;

            if (Acc.sMediaFile != "")
                BtnCount++;

            if (Acc.sWordList != "")
                BtnCount++;

            if (Acc.bRequestQuery)
                BtnCount += 2;

            MainAcctoolStrip.Items.Clear();
            ToolStripItem[] acItems = new ToolStripItem[BtnCount];
            int ChildBtnCount = 0;

            acItems[ChildBtnCount] = new ToolStripButton();
            acItems[ChildBtnCount].ToolTipText = "یادداشت";
            // The note icon shows whether CheckUserFile found a saved note for this lesson and
            // page.
            if (Acc.bAttachedUserFile)
            {
                acItems[ChildBtnCount].Image = Properties.Resources.note_on;
            }
            else
            {
                acItems[ChildBtnCount].Image = Properties.Resources.note_off;
            }
            acItems[ChildBtnCount].Tag = 100;
            acItems[ChildBtnCount].BackColor = Color.Transparent;
            acItems[ChildBtnCount].TextImageRelation = TextImageRelation.Overlay;
            acItems[ChildBtnCount].Click += new EventHandler(BookAttachBtn_Click);

            if (Acc.sMediaFile != "")
            {
                // The audio is loaded and stopped at once, so the bar player is ready but silent;
                // Tag keeps the name for saving.
                BookMediaPlayer.URL = MyeLearningData.MyDir + Acc.sMediaFile;
                BookMediaPlayer.Ctlcontrols.stop();
                BookMediaPlayer.Show();
                BookMediaPlayer.Tag = Acc.sMediaFile;

                ChildBtnCount++;
                acItems[ChildBtnCount] = new ToolStripButton();
                acItems[ChildBtnCount].ToolTipText = "ذخیره فایل صوتی\n" + Acc.sMediaFile;
                acItems[ChildBtnCount].Image = Properties.Resources.save1;
                acItems[ChildBtnCount].Tag = 200;
                acItems[ChildBtnCount].BackColor = Color.Transparent;
                acItems[ChildBtnCount].TextImageRelation = TextImageRelation.Overlay;
                acItems[ChildBtnCount].Click += new EventHandler(SaveSndBtn_Click);
            }
            else
            {
                BookMediaPlayer.Hide();
                // An empty Tag makes SaveSndBtn_Click do nothing.
                BookMediaPlayer.Tag = "";
            }

            if (Acc.sWordList != "")
            {
                ChildBtnCount++;
                acItems[ChildBtnCount] = new ToolStripButton();
                // The word-list tooltip includes the current header text, which holds the lesson
                // title.
                acItems[ChildBtnCount].ToolTipText = "فهرست لغات جدید\n" + LessonDescLabel.Text;
                acItems[ChildBtnCount].Image = Properties.Resources.wlist;
                acItems[ChildBtnCount].Tag = 201;
                acItems[ChildBtnCount].BackColor = Color.Transparent;
                acItems[ChildBtnCount].TextImageRelation = TextImageRelation.Overlay;
                acItems[ChildBtnCount].Click += new EventHandler(WlistBtn_Click);
            }
            if (Acc.bRequestQuery)
            {
                ChildBtnCount++;
                acItems[ChildBtnCount] = new ToolStripButton();
                acItems[ChildBtnCount].ToolTipText = "ارزشیابی";
                acItems[ChildBtnCount].Image = Properties.Resources.check;
                acItems[ChildBtnCount].Tag = 300;
                acItems[ChildBtnCount].BackColor = Color.Transparent;
                acItems[ChildBtnCount].TextImageRelation = TextImageRelation.Overlay;
                acItems[ChildBtnCount].Click += new EventHandler(QPanelCheckBtn_Click);

                ChildBtnCount++;
                acItems[ChildBtnCount] = new ToolStripButton();
                acItems[ChildBtnCount].ToolTipText = "مشاهده پاسخ";
                acItems[ChildBtnCount].Image = Properties.Resources.info;
                acItems[ChildBtnCount].Tag = 400;
                acItems[ChildBtnCount].BackColor = Color.Transparent;
                acItems[ChildBtnCount].TextImageRelation = TextImageRelation.Overlay;
                acItems[ChildBtnCount].Click += new EventHandler(QpanelAnswerBtn_Click);
            }

            MainAcctoolStrip.Items.AddRange(acItems);
            MainAcctoolStrip.PerformLayout();
            // The bar width is the button count times the first button's width plus 4 pixels,
            // which relies on equal button widths. The bar takes the part strip's top and height.
            MainAcctoolStrip.Width = BtnCount * MainAcctoolStrip.Items[0].Width + 4;
            MainAcctoolStrip.Top = MainParttoolStrip.Top;
            MainAcctoolStrip.Height = MainParttoolStrip.Height;
            if (!MainAcctoolStrip.Visible)
                MainAcctoolStrip.Show();

            // Runs the first link of an immediate-run HTML part; an empty URL matches nothing.
            RunValroRenUrl(Acc.ImmediateUrl);
        }

        private ACC_DATA ShowHtmlFile(string FileName, bool bImmediateRun)
        {
            ACC_DATA Acc = new ACC_DATA();
            Acc.ImmediateUrl = "";
            Acc.sMediaFile = "";
            Acc.sWordList = MyeLearningData.MyElearningWordList;

            // The part value names "<FileName>.htm" in MyDir; a missing file leaves the browser
            // blank.
            string fileName = MyeLearningData.MyDir + FileName + ".htm";
            if (File.Exists(fileName))
            {
                string html = File.ReadAllText(fileName, Encoding.UTF8);
                // Find ImmediateUrl
                if (html != null)
                {
                    if (bImmediateRun)
                    {
                        // Finds the first href=" in a lowercase copy but cuts the URL from the
                        // original text, so its casing is kept. For <a href="Play/x.mp3"> the
                        // result is "Play/x.mp3". A match at position 0, or no match, gives an
                        // empty URL.
                        Acc.ImmediateUrl = html.ToLower();
                        Int32 index = Acc.ImmediateUrl.IndexOf("href=\"");
                        if (index > 0)
                        {
                            Acc.ImmediateUrl = html.Substring(index + 6);
                            index = Acc.ImmediateUrl.IndexOf("\"");
                            if (index > 0)
                                Acc.ImmediateUrl = Acc.ImmediateUrl.Remove(index);
                        }
                        else
                            Acc.ImmediateUrl = "";
                    }
                    
                    // The first ".mp3"" reference sets the bar audio. The text before it is
                    // lowercased and the name is taken after the last "play/", so
                    // "…/play/track1.mp3"" gives "track1.mp3". That name is used only if the file
                    // exists.
                    Int32 Id = html.ToLower().IndexOf(".mp3\"");
                    if (Id > 0)
                    {
                        html = html.Remove(Id).ToLower();
                        Id = html.LastIndexOf("play/") + 5;
                        string FName = html.Substring(Id) + ".mp3";
                        if (File.Exists(MyeLearningData.MyDir + FName))	
                            Acc.sMediaFile = FName;
                    }
                    
                }

                // Navigating to the file path, rather than setting DocumentText, lets the page
                // resolve its relative references from MyDir.
                LessonwebBrowser.Navigate(MyeLearningData.MyDir + FileName + ".htm");
            }
            else
                LessonwebBrowser.DocumentText = "";

            MaintabControl.SelectedIndex = PAGE_Html;
            LessonwebBrowser.Select();
            // HTML parts never get answer buttons.
            Acc.bRequestQuery = false;

            return Acc;
        }

        private Boolean RunValroRenUrl(string url)
        {
            // External Web page Link
            if (url.Contains("http://"))
            {
                // Returns true when the link was handled here, which cancels the browser
                // navigation. Plain http links open externally with tracking tags, unless they
                // contain the in-app browser path, which the embedded browser then loads itself.
                // https links open externally without tags.
                if (!url.ToLower().Contains("valroren.example/inappbrowser"))
                {
                    OpenExternalWebPage(url, true);
                    return true;
                }
                else
                    return false;
            }
            // EXternal Application Link
            else if (url.Contains("https://"))
            {
                OpenExternalWebPage(url, false);
                return true;
            }

            // toolbar navigation Link
            if (url.Contains("valroren://"))
            {
                Int32 TgUrlStart = url.IndexOf("valroren://");
                url = url.Substring(TgUrlStart + 11);

                if (url == null)
                    return true;

                if (url.StartsWith("go/nextpage"))
                {
                    GoNextPage();
                    return true;
                }
                    
                if (url.StartsWith("download/"))
                {
                    // Slashes and backslashes are removed so the remaining name is joined directly
                    // under MyDir.
                    DownloadFile(url.Substring(9).Replace("\\", "").Replace("/", ""));
                    return true;
                }

                if (url.StartsWith("play/"))
                {
                    url = url.Substring(5).Replace("\\", "").Replace("/", "");
                    // The extension picks the handler: audio plays in the bar, video in the player
                    // window, .m3u opens pronunciation, .m3x flash cards and .txt conversation.
                    // Any play/ link counts as handled, even with an unknown extension.
                    if (url.EndsWith(".mp3"))
                    {
                        PlayAudioFile(url);
                    }
                    else if (url.EndsWith(".mp4"))
                    {
                        PlayVideoFile(url);
                    }
                    else if (url.EndsWith(".wmv"))
                    {
                        PlayVideoFile(url);
                    }
                    else if (url.EndsWith(".m3u"))
                    {
                        RunPronunciationForm(url, "پخش و مقایسه فایل صوتی تلفظ");
                    }
                    else if (url.EndsWith(".m3x"))
                    {
                        RunAlbumForm(url, "فلش کارت");
                    }
                    else if (url.EndsWith(".txt"))
                    {
                        RunConversationForm(url, "شبیه ساز مکالمه");
                    }
                    return true;
                }
            }

            return false;
        }

        private void RunConversationForm(string FileName, string CapString)
        {
            // Each dialog runner stops the bar player, opens its modal form only when the file
            // exists in MyDir, and disposes it after closing. Errors are ignored.
            BookMediaPlayer.close();
            BookMediaPlayer.URL = "";

            try
            {
                if (File.Exists(MyeLearningData.MyDir + FileName))
                {
                    ConversationForm dlg = new ConversationForm(MyeLearningData.MyDir, FileName);
                    // The caption is appended to the conversation dialog's own title, while the
                    // other runners replace the title.
                    dlg.Text += " " + CapString;
                    dlg.ShowDialog();

                    // Scores are saved for this lesson and page only when more than one answer was
                    // correct.
                    if (dlg.CorrectAnswer > 1)
                        MyeLearningData.SaveqData(SelectedLesson, SelectedSubPart, dlg.CorrectAnswer, dlg.WrongAnswer);
                    dlg.Dispose();
                }
            }
            catch { }
        }

        private void RunPronunciationForm(string FileName, string CapString)
        {
            BookMediaPlayer.close();
            BookMediaPlayer.URL = "";

            try
            {
                if (File.Exists(MyeLearningData.MyDir + FileName))
                {
                    PronunciationForm dlg = new PronunciationForm(MyeLearningData.MyDir, FileName);
                    dlg.Text = CapString;
                    dlg.ShowDialog();
                    dlg.Dispose();
                }
            }
            catch { }
        }

        private void RunAlbumForm(string FileName, string CapString)
        {
            BookMediaPlayer.close();
            BookMediaPlayer.URL = "";

            try
            {
                if (File.Exists(MyeLearningData.MyDir + FileName))
                {
                    AlbumForm dlg = new AlbumForm(MyeLearningData.MyDir, FileName);
                    dlg.Text = CapString;
                    dlg.ShowDialog();

                    if (dlg.CorrectAnswer > 1)
                        MyeLearningData.SaveqData(SelectedLesson, SelectedSubPart, dlg.CorrectAnswer, dlg.WrongAnswer);
                    dlg.Dispose();
                }
            }
            catch { }
        }

        private void DownloadFile(string FileNames)
        {
            try
            {
                // Asks first, then lets the user pick a folder. Each listed file that exists in
                // MyDir is copied there with overwrite, and missing ones are skipped without
                // notice. The success message and an Explorer window on the folder follow.
                if (MessageBox.Show("آیا می خواهید فایل پیوست این درس را در سیستم خود ذخیره نمایید؟", "ذخیره فایل", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes)
                {
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string DownloadPath = folderBrowserDialog1.SelectedPath + "\\";

                        ArrayList MyFiles = MyeLearningData.GetStringArrayList(FileNames);
                        for (int i = 0; i < MyFiles.Count; i++)
                        {
                            string FileName = (string)MyFiles[i];
                            if (File.Exists(MyeLearningData.MyDir + FileName))
                                File.Copy(MyeLearningData.MyDir + FileName, DownloadPath + FileName, true);
                        }
                        MessageBox.Show("ذخیره فایلها با موفقیت انجام شد.", "ذخیره فایل", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        Process.Start("Explorer.exe", DownloadPath.TrimEnd('\\'));
                    }
                }
            }
            catch (Exception ex)
            {
                // A copy or dialog error is shown and stops the remaining copies.
                MessageBox.Show(ex.Message, "ذخیره فایل", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
   }
}
