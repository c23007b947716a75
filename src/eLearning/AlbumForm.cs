/*
 * Shows a deck of flash cards read from a semicolon-separated list file, where each line holds a
 * phrase, a picture file and an optional audio file, and then quizzes the user on them. The
 * constructor fills four lists that share one index per card, and Navigate redraws the form for
 * CurrentIndex while the Prev and Next buttons move that index and switch between study mode and
 * test mode. Playback, recording and saving go through an NAudioConversationCheck that is given
 * this form. The public DisableForm and EnableForm switch the media buttons off and on through
 * their Tag values, which each media click handler checks first. The first Navigate runs from the
 * Shown event, after Load has laid out the controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using eLearning.Properties;

namespace eLearning
{
    public partial class AlbumForm : Form
    {
        /// <summary>
        /// Folder prefix prepended to the list file name, to picture names and to audio names, so
        /// it must end with a path separator.
        /// </summary>
        string MyDir = "";
        public AlbumForm(string mDir, string M3UFileName)
        {
            InitializeComponent();

            MyDir = mDir;

            alMp3File = new List<string>();
            alPixFileName = new List<string>();
            alLyricsEn = new List<string>();
            alAnswer = new List<bool>();

            // Each line is expected as "phrase;picture;audio", for example
            // "Apple;apple.jpg;apple.mp3".
            using (StreamReader _StrRdr = new StreamReader(MyDir + M3UFileName, Encoding.UTF8))
            {
                string line;

                while ((line = _StrRdr.ReadLine()) != null)
                {
                    // extract first phrase
                    int j = line.IndexOf(';');
                    // A line without any ';' ends the whole read, not just that line, so cards
                    // after it are never loaded.
                    if (j < 0) break;
                    
                    string First = line.Remove(j);
                    // A phrase of zero or one character is stored as an empty string.
                    if (First.Length > 1) alLyricsEn.Add(First);
                    else alLyricsEn.Add("");
                    alAnswer.Add(false);

                    line = line.Substring(j+1);
                    
                    j = line.IndexOf(';');
                    // Without a second ';' the phrase and answer just added are rolled back before
                    // stopping, so all four lists keep the same count.
                    if (j < 0)
                    {
                        alLyricsEn.RemoveAt(alLyricsEn.Count - 1);
                        alAnswer.RemoveAt(alAnswer.Count - 1);
                        break;
                    }
                    alPixFileName.Add(line.Remove(j));

                    line = line.Substring(j+1);

                    // An empty audio part is stored as "", which Navigate uses to hide the media
                    // toolbar for that card.
                    if (line != null && line != "") alMp3File.Add(MyDir + line);
                    else alMp3File.Add("");
                }
            }

            // Until ShowAnswer recounts, every card is counted as wrong.
            WrongAnswer = alAnswer.Count;

            MyConversationCheck = new NAudioConversationCheck(this, alMp3File);

            List<string> waveInDevices = MyConversationCheck.GetWaveInDevices();
            // With no input device the combo box is disabled, and the Record handler later checks
            // Enabled to refuse recording.
            if (waveInDevices.Count > 0)
            {
                for (int i = 0; i < waveInDevices.Count; i++) comboBox1.Items.Add(waveInDevices[i]);
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                comboBox1.Text = "خطا در تنظیمات میکروفن: جهت نصب میکروفن به کنترل پنل مراجعه نمایید";
                comboBox1.Enabled = false;
            }
        }

        /// <summary>
        /// False means study mode, where the phrase is shown and played. True means test mode,
        /// where the phrase is hidden and three radio-button choices are offered.
        /// </summary>
        bool bTestMode = false;
        int CurrentIndex = 0;

        NAudioConversationCheck MyConversationCheck = null;

        List<string> alPixFileName = null;
        List<string> alLyricsEn = null;
        List<string> alMp3File = null;
        /// <summary>
        /// One flag per card, set only by rb_Click. Entering test mode does not clear it, so
        /// answers from an earlier test run still count.
        /// </summary>
        List<bool> alAnswer = null;
        public int CorrectAnswer = 0;
        public int WrongAnswer = 0;
        private void Navigate()
        {
            MyConversationCheck.StopAll();

            // An out-of-range index leaves the previous card on screen, but any playback has
            // already been stopped.
            if (CurrentIndex >= alPixFileName.Count || CurrentIndex < 0) return;
            try
            {
                // The old image is disposed before the new one is loaded, because Image.FromFile
                // keeps the file open until disposal.
                if (BookPBox.Image != null) BookPBox.Image.Dispose();
                BookPBox.Image = null;
            }
            catch
            {
            }

            try
            {
                // show image
                string fi = MyDir + alPixFileName[CurrentIndex];
                if(System.IO.File.Exists(fi))
                {
                    BookPBox.Image = Image.FromFile(fi);
                    BookPBox.Select();
                }


Wlabel.Text = "[" + (CurrentIndex + 1).ToString() + "/" + alLyricsEn.Count.ToString() + "]  ";
                if (!bTestMode) Wlabel.Text += alLyricsEn[CurrentIndex];
                else Wlabel.Text += "?";

                // Centres the label in the space above the combo box. With the designer sizes this
                // gives (85 - 29 - 21) / 2 = 17.
                Wlabel.Top = (MediaPanel.Height - Wlabel.Height - comboBox1.Height) / 2;

                


                if (!alMp3File[CurrentIndex].Equals(""))
                {
                    if (!MainParttoolStrip.Visible) MainParttoolStrip.Show();
                }
                else
                {
                    if (MainParttoolStrip.Visible) MainParttoolStrip.Hide();
                }
                
                
                if (!bTestMode)
                {
                    if (groupBox1.Visible) groupBox1.Hide();
                    // Tag is set to the int 1 so the unboxing cast in PlaytoolStripButton_Click
                    // passes and PerformClick starts audio for this card.
                    PlayBtn.Tag = 1;
                    PlayBtn.PerformClick();
                }
                else
                {
                    List<int> alOtherChoices = new List<int>(3);

                    Random r = new Random();
                    // Random slot for the correct answer, between 0 and at most 2. It is never
                    // larger than the number of distractors picked below, so Insert stays in
                    // range.
                    int myrandom = r.Next(0, Math.Min(3, alLyricsEn.Count));

                    // Picks up to two distinct wrong indices. Example: with 5 cards, current index
                    // 2 and slot 1, distractors [4,0] become [4,2,0], so rb2 holds the right
                    // phrase. With a single card the list is just [current].
                    while (alOtherChoices.Count < Math.Min(2, alLyricsEn.Count - 1))
                    {
                        int myrandomindex = r.Next(0, alLyricsEn.Count);
                        if (myrandomindex != CurrentIndex && !alOtherChoices.Contains(myrandomindex)) alOtherChoices.Add(myrandomindex);
                    }
                    alOtherChoices.Insert(myrandom, CurrentIndex);
                    rb1.Text = alLyricsEn[alOtherChoices[0]];
                    // With fewer than three cards, the spare radio buttons get empty text.
                    rb2.Text = alOtherChoices.Count > 1 ? alLyricsEn[alOtherChoices[1]] : "";
                    rb3.Text = alOtherChoices.Count > 2 ? alLyricsEn[alOtherChoices[2]] : "";

                    rb1.Checked = false;
                    rb2.Checked = false;
                    rb3.Checked = false;

                    rb1.BackColor = Color.Transparent;
                    rb2.BackColor = Color.Transparent;
                    rb3.BackColor = Color.Transparent;

                    if (!groupBox1.Visible) groupBox1.Show();
                }

                Refresh();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag 0 (set by DisableForm) blocks the click. If Tag still holds the designer's
                // string "0", the cast throws and the empty catch lets the click go ahead.
                if ((int)SaveBtn.Tag != 1) return;
            }
            catch
            {
            }
            // An empty RecordedFileName means nothing has been recorded yet, so the user is told
            // to record first.
            if (MyConversationCheck.RecordedFileName.Equals(""))
            {
                MessageBox.Show("با انتخاب گزینه ضبط، مکالمه را به پایان برسانید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                // SaveRecordedFile reports failure with false, and the same hint is shown again.
                if (!MyConversationCheck.SaveRecordedFile(saveFileDialog1.FileName))
                    MessageBox.Show("با انتخاب گزینه ضبط، مکالمه را به پایان برسانید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
        }

        private void PlaytoolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The same Tag gate as SaveBtn_Click. Navigate sets Tag to 1 before its
                // PerformClick.
                if ((int)PlayBtn.Tag != 1) return;
            }
            catch
            {
            }
            MyConversationCheck.Play(CurrentIndex);
        }

        private void RecordtoolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if ((int)RecBtn.Tag != 1) return;
            }
            catch
            {
            }
            // A disabled combo box means the constructor found no input device.
            if (!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            else
                MyConversationCheck.Record(comboBox1.SelectedIndex, CurrentIndex,false);//start recording
        }

        private void AlbumForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MyConversationCheck != null) MyConversationCheck.Dispose();
        }

        private void PronunciationForm_Shown(object sender, EventArgs e)
        {
            if (!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }

        public void DisableForm()
        {
            // Tag 0 makes the Play, Record and Save handlers return at once, and the progress bar
            // is reset to 0 and shown.
            SaveBtn.Image = Resources.temp;
            SaveBtn.Tag = 0;

            PlayBtn.Image = Resources.temp;
            PlayBtn.Tag = 0;

            RecBtn.Image = Resources.temp;
            RecBtn.Tag = 0;

            PlayProgressBar.Value = 0;
            PlayProgressBar.Show();
        }

        public void EnableForm()
        {
            PlayBtn.Image = Resources.play;
            PlayBtn.Tag = 1;

            RecBtn.Image = Resources.record;
            RecBtn.Tag = 1;

            SaveBtn.Image = Resources.save;
            SaveBtn.Tag = 1;

            PlayProgressBar.Hide();
            
            // Sets the label text to the toolstrip's background colour, so "Recording ..." blends
            // into the toolstrip.
            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            MyConversationCheck.StopAll();
        }

        private void HelperForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try 
            {
                MyConversationCheck.StopAll();
                if (BookPBox.Image != null) BookPBox.Image.Dispose();
            }
            catch          
            {
            }
        }

        private void NextBtn_Click(object sender, EventArgs e)
        {
            // Stays inside the deck. On the last card, study mode offers to start the test and
            // test mode shows the score.
            if (CurrentIndex + 1 < alPixFileName.Count)
            {
                CurrentIndex++;
                Navigate();
            }
            else
            {
                if (!bTestMode)
                {
                    // Only Yes starts the test, at card 0. No and Cancel leave the form as it is.
                    if (MessageBox.Show("آیا می خواهید در آزمون فلش کارت شرکت نمایید؟", "آزمون ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) == DialogResult.Yes)
                    {
                        bTestMode = true;
                        CurrentIndex = 0;
                        Navigate();
                    }
                }
                else
                {
                    // The form stays in test mode, so Next on the last card can show the score
                    // again.
                    ShowAnswer();
                }
            }
        }

        private void ShowAnswer()
        {
            CorrectAnswer = 0;
            string s;
            for (int i = 0; i < alAnswer.Count; i++)
            {
                if (alAnswer[i]) CorrectAnswer++;
            }
            WrongAnswer = alAnswer.Count - CorrectAnswer;

            s = "تعداد پاسخهای صحیح : " + CorrectAnswer.ToString();
            s += "\nتعداد پاسخهای اشتباه : " + WrongAnswer.ToString();
            s += "\n\nتعداد پرسشهای آزمون : "+ alAnswer.Count.ToString();

            // Integer percentage that rounds down. For example, 7 correct out of 9 gives 700 / 9 =
            // 77 %. An empty deck gives 0.
            s += "\n\nامتیاز کسب شده : " + (alAnswer.Count == 0 ? 0 : 100 * CorrectAnswer / alAnswer.Count).ToString() + " %";

            MessageBox.Show(s, "نتیجه آزمون ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }

        private void PrevBtn_Click(object sender, EventArgs e)
        {
            if (CurrentIndex > 0)
            {
                CurrentIndex--;
                Navigate();
            }
            else
            {
                // At the first card, Prev only does something in test mode, where Yes returns to
                // study mode at card 0.
                if (bTestMode)
                {
                    if (MessageBox.Show("آیا می خواهید از آزمون فلش کارت خارج شوید؟", "آزمون ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) == DialogResult.Yes)
                    {
                        bTestMode = false;
                        CurrentIndex = 0;
                        Navigate();
                    }
                }
            }
        }

        private void AlbumForm_Shown(object sender, EventArgs e)
        {
            bTestMode = false;
            CurrentIndex = 0;
            Navigate();
        }

        private void rb_Click(object sender, EventArgs e)
        {
            rb1.BackColor = Color.Transparent;
            rb2.BackColor = Color.Transparent;
            rb3.BackColor = Color.Transparent;

            RadioButton rb = (RadioButton)sender;
            // Grading compares text, so a distractor whose phrase matches the correct one is also
            // marked correct. Clicking again overwrites the stored result.
            if (rb.Text.Equals(alLyricsEn[CurrentIndex]))
            {
                rb.BackColor = Color.LimeGreen;
                alAnswer[CurrentIndex] = true;
            }
            else
            {
                rb.BackColor = Color.OrangeRed;
                alAnswer[CurrentIndex] = false;
            }
        }

        private void AlbumForm_Load(object sender, EventArgs e)
        {
            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();

            //NavigatePanel
            PrevBtn.Left = 5;
            // With MediaPanel docked at the bottom at Top 476, the buttons sit at 476 - 48 - 10 =
            // 418.
            PrevBtn.Top = MediaPanel.Top - PrevBtn.Height - 10;
            NextBtn.Top = PrevBtn.Top;
            NextBtn.Left = ClientSize.Width - NextBtn.Width - 5;

            //MediaPanel
            PlayProgressBar.Top = 3;
            MainParttoolStrip.Top = PlayProgressBar.Bottom + 3;
            MainParttoolStrip.Left = MediaPanel.ClientSize.Width - MainParttoolStrip.Width - 5;

            groupBox1.Top = PrevBtn.Top;
            groupBox1.Left = PrevBtn.Left + 48 + 5;
            // With a client width of 684, NextBtn.Left is 631, so the group box spans 58 to 626, a
            // 568-pixel width with a 5-pixel gap to each button.
            groupBox1.Width = NextBtn.Left - 48 - 15;
            groupBox1.Height = PrevBtn.Height;

            rb1.Top = 5 + (groupBox1.Height - rb1.Height) / 2;
            rb2.Top = rb1.Top;
            rb3.Top = rb1.Top;

            // The buttons are spread over thirds of the box with a small inset. For a width of 568
            // the left edges are 35, 224 and 413.
            int d = groupBox1.Width / 16;
            rb1.Left = d;
            rb2.Left = d + groupBox1.Width / 3;
            rb3.Left = d + 2 * groupBox1.Width / 3;

            // The picture box is shrunk so it ends just above the answer group and the navigation
            // buttons.
            BookPBox.Height = groupBox1.Top - 2;
            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();

            // Right-aligns the progress bar 2 pixels inside the toolstrip's right edge.
            PlayProgressBar.Left = MainParttoolStrip.Right - PlayProgressBar.Width - 2;

            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);

        }
    }
}
