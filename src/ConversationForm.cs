/*
 * Runs a conversation lesson of N dialogue lines as a sequence of pages chosen by
 * CurrentPageNumber. Page 0 lists the whole dialogue for listening, pages 1 to N show one line
 * each for practice, page N+1 is a role-play test and page N+2 is an ordering quiz. The
 * constructor reads a text file into parallel lists of lines, translations, audio paths and
 * images, then passes the audio paths to an NAudioConversationCheck that plays and records.
 * NavigatePage reconfigures the shared controls for the current page, and the Play, Record and
 * Save handlers pass the index held in the toolbar's Tag to the checker. Each toolbar button's Tag
 * acts as an enable flag, which DisableForm and EnableForm switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using NAudio.Wave;

namespace eLearning
{
    public partial class ConversationForm : Form
    {
        //Data
        private NAudioConversationCheck MyConversationCheck = null;
        /// <summary>
        /// Base name for the per-line audio and image paths; any numeric underscore suffix is moved
        /// out of it into the starting line number.
        /// </summary>
        private String PatternFileName = "";
        /// <summary>
        /// Ranges from 0 to N+2, where N is the number of dialogue lines; NavigatePage picks the
        /// page layout from this value alone.
        /// </summary>
        private int CurrentPageNumber = 0;
        /// <summary>
        /// Decides whether EnableForm turns record and save back on; page 0 keeps it false.
        /// </summary>
        private bool bRecordingMode = false;
        private List<String> alLyricsEn = new List<string>();
        private List<String> alLyricsFa = new List<string>();
        private List<String> alImageFiles = new List<string>();
        /// <summary>
        /// One flag per recordable part: index 0 is the whole-conversation role play and indexes 1
        /// to N are the single lines, so it holds N+1 entries.
        /// </summary>
        private List<bool> alAnswer = new List<bool>();
        /// <summary>
        /// Public results, recomputed each time ShowAnswer runs.
        /// </summary>
        public int CorrectAnswer = 0;
        public int WrongAnswer = 0;

        
        /// <summary>
        /// Reads MyDir + M3UFileName, joined by plain concatenation, so MyDir must end with a path
        /// separator. The file holds a pattern name, a line with two role names separated by ';',
        /// then alternating English and translation lines.
        /// </summary>
        public ConversationForm(String MyDir, String M3UFileName)
        {
            InitializeComponent();



            //Load Pages
            List<String> alFileName = new List<string>();
            using (StreamReader sr = new StreamReader(MyDir + M3UFileName, Encoding.UTF8))
            {
                PatternFileName = sr.ReadLine();
                int k = 1;
                if (PatternFileName != null)
                {
                    // For a first line such as lesson_3, w points at the underscore, k becomes 3
                    // and PatternFileName becomes lesson; if the suffix is not a number the parse
                    // throws before Remove, so the name stays whole and k stays 1.
                    int w = PatternFileName.LastIndexOf('_');
                    if (w > 0)
                    {
                        try { k = int.Parse(PatternFileName.Substring(w + 1)); PatternFileName = PatternFileName.Remove(w); }
                        catch { }
                    }

                    String L = sr.ReadLine();
                    // The title shows both role names with ';' turned into a comma, so A;B becomes
                    // [A,B].
                    this.Text = "[" + L.Replace(';', ',') + "]";
                    w = L.IndexOf(';');
                    if (w > 0)
                    {
                        // The text before ';' names the speaker of even-indexed lines and the text
                        // after it the odd-indexed ones, both here and in the list and page
                        // labels.
                        radioButton1.Text = L.Remove(w);
                        radioButton2.Text = L.Substring(w + 1);
                    }

                    // Entry 0 of alImageFiles is the conversation image, named after the lesson
                    // file with .txt removed, or an empty string when no such .jpg exists.
                    w = M3UFileName.LastIndexOf(".txt");
                    if (w > 0)
                        M3UFileName = M3UFileName.Remove(w);
                    if(File.Exists(MyDir + M3UFileName + ".jpg"))
                        alImageFiles.Add(MyDir + M3UFileName + ".jpg");
                    else
                        alImageFiles.Add("");

                    // Each pass consumes one pair of lines; a last English line with no
                    // translation gets an empty one, so both lists keep the same length.
                    while ((L = sr.ReadLine()) != null)
                    {
                        alLyricsEn.Add(L);
                        L = sr.ReadLine();
                        if (L == null)
                            L = "";
                        alLyricsFa.Add(L);
                        alAnswer.Add(false);
                        // Numbering starts at k, so with k = 3 the first line uses pattern_3.mp3
                        // and the second pattern_4.mp3. A line without its own image reuses entry
                        // 0, which keeps alImageFiles one entry longer than the line lists, so
                        // page p maps to image p.
                        alFileName.Add(MyDir + PatternFileName + "_" + k.ToString() + ".mp3");
                        if(File.Exists(MyDir + PatternFileName + "_" + k.ToString() + ".jpg"))
                            alImageFiles.Add(MyDir + PatternFileName + "_" + k.ToString() + ".jpg");
                        else
                            alImageFiles.Add(alImageFiles[0]);
                        ++k;
                    }
                }
            }
            // An empty first translation is treated as a lesson without translations, so the
            // translation toggle is unchecked and hidden.
            if (alLyricsFa[0].Equals(""))
            {
                cbLyricsFa.Checked = false;
                cbLyricsFa.Hide();
            }
            // This extra flag is slot 0 for the role play; all N+1 flags start false, so
            // WrongAnswer starts at the full count.
            alAnswer.Add(false);
            WrongAnswer = alAnswer.Count;

            //Prepare Check
            MyConversationCheck = new NAudioConversationCheck(this, alFileName);

            //Microphone
            List<String> inDevices = MyConversationCheck.GetWaveInDevices();
            // When no input device is found the combo is disabled, and the record handler and
            // Shown both test that disabled state to report the missing microphone.
            if (inDevices.Count > 0)
            {
                for (int j = 0; j < inDevices.Count; j++)
                    comboBox1.Items.Add(inDevices[j]);
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                comboBox1.Text = "خطا در تنظیمات میکروفن: جهت نصب میکروفن به کنترل پنل مراجعه نمایید";
                comboBox1.Enabled = false;
            }

            //Common parts
            MaintabControl.Appearance = TabAppearance.FlatButtons;
            // A flat, fixed tab strip one pixel high hides the tab headers, so pages change only
            // through the SelectedIndex values set in NavigatePage.
            MaintabControl.ItemSize = new Size(0, 1);
            MaintabControl.SizeMode = TabSizeMode.Fixed;

            //Initial mode
            CurrentPageNumber = 0;
            bRecordingMode = false;

            
        }
        //Navigate pages
        private void NavigatePage()
        {
            // Clearing the recorded name on every page change makes the save handler report that
            // nothing has been recorded until a new recording sets it.
            MyConversationCheck.RecordedFileName = "";
            // Page 0 is listening only: record and save get the placeholder image and Tag 0, and
            // the role choice is hidden.
            if (CurrentPageNumber == 0)
            {
                TitleLabel2.Text = "مرحله 1:\nحداقل دو بار فایل صوتی را با دقت گوش کنید. پس از خاتمه، به مرحله بعد مراجعه نمایید.";

                RecBtn.Image = Properties.Resources.temp;
                RecBtn.Tag = 0;
                SaveBtn.Image = Properties.Resources.temp;
                SaveBtn.Tag = 0;
                bRecordingMode = false;

                gbRolePlay.Hide();

                FillWListBox();
                MaintabControl.SelectedIndex = 1;

                // Tag -1 is the index passed to Play and Record here, standing for no single line;
                // a successful recording with it marks alAnswer[0].
                MainParttoolStrip.Tag = -1;
                PlayBtn.Image = Properties.Resources.play;
                PlayBtn.Tag = 1;
            }
            else if (CurrentPageNumber == (1 + alLyricsEn.Count))
            {
                // Page N+1 reuses the list tab for the role-play test, with the role choice shown
                // and recording and saving enabled.
                TitleLabel2.Text = "مرحله 3:\nنقش خود را در مکالمه انتخاب کنید. گزینه ضبط را کلیک و در آزمون شبیه ساز مکالمه با رایانه شرکت نمایید.";

                RecBtn.Image = Properties.Resources.record;
                RecBtn.Tag = 1;
                SaveBtn.Image = Properties.Resources.save;
                SaveBtn.Tag = 1;
                bRecordingMode = true;

                gbRolePlay.Show();

                FillWListBox();
                MaintabControl.SelectedIndex = 1;

                MainParttoolStrip.Tag = -1;
                PlayBtn.Image = Properties.Resources.play;
                PlayBtn.Tag = 1;
            }
            else if ((CurrentPageNumber > 0) && (CurrentPageNumber < (1 + alLyricsEn.Count)))
            {
                // Pages 1 to N show image p on the single-line tab; an image load that throws is
                // ignored.
                try
                {
                    if (!alImageFiles[CurrentPageNumber].Equals(""))
                        pictureBox1.Load(alImageFiles[CurrentPageNumber]);
                    else
                        pictureBox1.Image = eLearning.Properties.Resources.cIcon;
                }
                catch { }

                TitleLabel.Text = "مرحله 2:\nمتن نمایش داده شده از مکالمه را با دقت گوش کنید. با انتخاب گزینه ضبط می توانید عبارت مورد نظر را در مدت زمان پیش بینی شده، بیان کنید. پس از خاتمه، به مرحله بعد مراجعه نمایید.";

                MaintabControl.SelectedIndex = 0;
                // x is the line index; an even x is spoken by the first role, so page 3 gives x =
                // 2 and a header of [3/N] followed by the first role name.
                int x = CurrentPageNumber - 1;
                EnLabel.Text = "[" + (CurrentPageNumber).ToString() + "/" + alLyricsEn.Count.ToString() + "]\n\n";
                if (x % 2 == 0)
                    EnLabel.Text += radioButton1.Text;
                else
                    EnLabel.Text += radioButton2.Text;
                EnLabel.Text += ":  " + alLyricsEn[x];
                // The font shrinks with text length so long lines fit the fixed label: under 150
                // characters 16pt, under 250 12pt, under 350 10pt, otherwise 8pt; a 200-character
                // line gets 12pt.
                if (alLyricsEn[x].Length < 150)
                    EnLabel.Font = new Font(EnLabel.Font.FontFamily, 16f);
                else if (alLyricsEn[x].Length < 250)
                    EnLabel.Font = new Font(EnLabel.Font.FontFamily, 12f);
                else if (alLyricsEn[x].Length < 350)
                    EnLabel.Font = new Font(EnLabel.Font.FontFamily, 10f);
                else
                    EnLabel.Font = new Font(EnLabel.Font.FontFamily, 8f);

                // The translation uses the same size steps, measured on its own length.
                FaLabel.Text = alLyricsFa[x];
                if (alLyricsFa[x].Length < 150)
                    FaLabel.Font = new Font(FaLabel.Font.FontFamily, 16f);
                else if (alLyricsFa[x].Length < 250)
                    FaLabel.Font = new Font(FaLabel.Font.FontFamily, 12f);
                else if (alLyricsFa[x].Length < 350)
                    FaLabel.Font = new Font(FaLabel.Font.FontFamily, 10f);
                else
                    FaLabel.Font = new Font(FaLabel.Font.FontFamily, 8f);

                TitleLabel.Focus();

                PlayBtn.Image = Properties.Resources.play;
                PlayBtn.Tag = 1;
                RecBtn.Image = Properties.Resources.record;
                RecBtn.Tag = 1;
                SaveBtn.Image = Properties.Resources.save;
                SaveBtn.Tag = 1;
                bRecordingMode = true;

                // Tag x makes Play and Record act on this page's line, and a successful recording
                // marks alAnswer[x+1].
                MainParttoolStrip.Tag = x;
            }
            else if (CurrentPageNumber == (2 + alLyricsEn.Count))
            {
                //Quiz
                while (panel1.Controls.Count > 0)
                    panel1.Controls[0].Dispose();

                // The quiz starts from an empty panel: disposing a child removes it from panel1,
                // so the loop above ends once every control, the designer's sample combo included,
                // is gone.
                List<int> samplesIndex = new List<int>(alLyricsEn.Count);
                List<int> samples2Index = new List<int>(alLyricsEn.Count);

                for (int i = 0; i < alLyricsEn.Count; i++)
                        samples2Index.Add(0);



                Random rnd = new Random();

                samplesIndex.Add(0);
                samplesIndex.Add(alLyricsEn.Count - 1);
                while (samplesIndex.Count < alLyricsEn.Count)
                {
                    int k = rnd.Next(0, alLyricsEn.Count - 1);
                    if (!samplesIndex.Contains(k))
                        samplesIndex.Add(k);
                }
                List<String> samples = new List<string>(alLyricsEn.Count);
                for (int i = 0; i < samplesIndex.Count; i++)
                {
                    samples.Add(alLyricsEn[samplesIndex[i]]);
                    samples2Index[samplesIndex[i]] = i;
                }
                

                // Each quiz row is a numbered bold label with a combo below it listing every
                // option; rows move down by two combo heights plus 15 pixels.
                int top = 5;
                for (int i = 0; i < alLyricsEn.Count; i++)
                {
                    Label lb = new Label();
                    lb.Location = new Point(10, top + 5);
                    lb.AutoSize = true;
                    lb.Text = (i + 1).ToString() + ".";
                    lb.Font = new Font(lb.Font, FontStyle.Bold);
                    panel1.Controls.Add(lb);

                    ComboBox cb = new ComboBox();
                    cb.Location = new Point(8, top + 10 + lb.Height);
                    cb.Items.AddRange(samples.ToArray());
                    // The Tag is the option position of line i, which
                    // comboBox2_SelectedIndexChanged compares with the chosen index.
                    cb.Tag = samples2Index[i];
                    // The width leaves a margin plus room for the panel's vertical scroll bar once
                    // the rows overflow.
                    cb.Width = tabPage3.ClientSize.Width - 15 - 2 * SystemInformation.VerticalScrollBarWidth;
                    cb.BackColor = Color.White;
                    cb.MaxDropDownItems = alLyricsEn.Count;
                    cb.ForeColor = Color.Black;
                    cb.SelectedIndexChanged += new System.EventHandler(comboBox2_SelectedIndexChanged);
                    panel1.Controls.Add(cb);

                    top += cb.Height * 2 + 15;
                }






                TitleLabel3.Text = "مرحله 4:\nدیالوگهای مکالمه را براساس آنچه شنیده اید، مرتب نمایید.";
                

                MaintabControl.SelectedIndex = 2;

                PlayBtn.Image = Properties.Resources.play;
                // Tag 0 turns play, record and save off on the quiz page.
                PlayBtn.Tag = 0;

                RecBtn.Image = Properties.Resources.record;
                RecBtn.Tag = 0;
                SaveBtn.Image = Properties.Resources.save;
                SaveBtn.Tag = 0;
                bRecordingMode = true;

                MainParttoolStrip.Tag = 0;
            }
        }
        //Page Loading
        private void ConversationForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The conversation image goes on the list tab; an empty path means no .jpg was
                // found, and any load error is ignored.
                if (!alImageFiles[0].Equals(""))
                    pictureBox2.Load(alImageFiles[0]);
                else
                    pictureBox2.Image = eLearning.Properties.Resources.cIcon;
            }
            catch { }

            // With CurrentPageNumber still 0 this shows the listening page, after Load has already
            // laid out the controls.
            NavigatePage();
            WListBox2.ClearSelection();

            if (!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        //When Closing
        private void ConversationForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Playback and recording are stopped before FormClosed disposes the checker.
            MyConversationCheck.StopAll();
        }
        //When Closed
        private void ConversationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MyConversationCheck != null)
                MyConversationCheck.Dispose();
        }
        //Play Music   
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // Tag 1 means enabled and any other int returns early; a null or non-int Tag makes the
            // cast throw, the exception is swallowed and the click goes on.
            try { if ((int)PlayBtn.Tag != 1) return; }
            catch { }
            int index = -1;
            try
            {
                // If the strip Tag is not an int, index stays -1.
                index = (int)MainParttoolStrip.Tag;
            }
            catch { }
            MyConversationCheck.Play(index);
        }
        //Start Recording according to Current Page Number                
        private void RecordBtn_Click(object sender, EventArgs e)
        {
            try { if ((int)RecBtn.Tag != 1) return; }
            catch { }

            int index = -1;
            try
            {
                index = (int)MainParttoolStrip.Tag;
            }
            catch { }

            if(!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
            {
                // The last argument is true when the first role is chosen. Only a true result
                // counts: index -1 sets alAnswer[0], line x sets alAnswer[x+1], and indexes out of
                // range are skipped.
                bool Response = MyConversationCheck.Record(comboBox1.SelectedIndex, index, radioButton1.Checked);
                if (Response)
                {
                    if ((index >= -1) && ((index + 1) < alAnswer.Count))
                        alAnswer[index + 1] = true;
                }
            }
        }
        //Stop Recording
        private void StopBtn_Click(object sender, EventArgs e)
        {
            MyConversationCheck.StopAll();
        }
        //Fill WListBox2
        private void FillWListBox()
        {
            // Rebuilds the list from the two toggles; with both off it stays empty.
            WListBox2.Rows.Clear();

            if ((!cbLyricsEn.Checked) && (!cbLyricsFa.Checked))
                return;
            for (int i = 0; i < alLyricsEn.Count; i++)
            {
                String s = "";
                if (cbLyricsEn.Checked)
                {
                    if (i % 2 == 0)
                        s = radioButton1.Text + ": " + alLyricsEn[i];
                    else
                        s = radioButton2.Text + ": " + alLyricsEn[i];
                }
                if (cbLyricsFa.Checked)
                {
                    // A blank line separates the two texts when both are shown; an empty
                    // translation adds nothing.
                    if (s != "")
                        s += "\n\n";
                    String s2 = alLyricsFa[i];
                    if (s2 != "")
                        s += s2;
                }

                // A line with nothing to show is skipped, so row numbers can fall behind line
                // numbers; the row Tag keeps the line index that playback uses.
                if (s != "")
                {
                    int row = WListBox2.Rows.Add(s);
                    WListBox2.Rows[row].Tag = i;
                }

            }
            WListBox2.ClearSelection();
        }
        //Lyrics Checkbox
        private void cbLyricsEn_CheckedChanged(object sender, EventArgs e)
        {
            FillWListBox();
        }
        //Play lyrics if we have no Recording
        private void WListBox2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click plays its line only while the checker is not recording; while it is
            // recording the selection is cleared and nothing plays.
            if (WListBox2.SelectedCells.Count < 1)
                return;

            if (!MyConversationCheck.bIsRecordingMode)
            {
                MyConversationCheck.StopAll();
                MyConversationCheck.Play((int)WListBox2.SelectedRows[0].Tag);
            }
            else
            {
                WListBox2.ClearSelection();
            }
        }
        //FaLyricCheckBox
        private void cbLyricsFa_CheckedChanged(object sender, EventArgs e)
        {
            FillWListBox();
        }
        //Next Page Button
        private void NextBtn_Click(object sender, EventArgs e)
        {
            // From pages 0 to N the button moves one page ahead, from N+1 it opens the quiz, and
            // on the quiz page it shows the score; hints appear on entering page 1, page N+1 and
            // the quiz.
            MyConversationCheck.StopAll();

            if (CurrentPageNumber + 1 <= alLyricsEn.Count + 1)
            {
                ++CurrentPageNumber;
                if (CurrentPageNumber == 1)
                {
                    MessageBox.Show("دیالوگهای مکالمه را بصورت تفکیلی گوش داده و تمرین کنید.", "تمرین ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (CurrentPageNumber == alLyricsEn.Count + 1)
                {
                    MessageBox.Show("با انتخاب یکی از نقشها، در آزمون شبیه ساز مکالمه شرکت نمایید.", "آزمون 1 ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                NavigatePage();
            }
            else if (CurrentPageNumber == alLyricsEn.Count + 1)
            {
                ++CurrentPageNumber;
                MessageBox.Show("دیالوگهای مکالمه را براساس آنچه شنیده اید، مرتب نمایید.", "آزمون 2 ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                NavigatePage();
            }
            else
            {
                ShowAnswer();
            }
        }

        //Show Answer and Done
        private void ShowAnswer()
        {
            // Counts recorded parts out of N+1 with integer division, so 2 of 3 gives 66 %;
            // alAnswer always holds at least the role-play slot, so the divisor is never zero.
            CorrectAnswer = 0;
            for (int i = 0; i < alAnswer.Count; i++)
            {
                if (alAnswer[i])
                    ++CorrectAnswer;
            }

            WrongAnswer = alAnswer.Count - CorrectAnswer;
            String s = "تعداد دیالوگهای اجرا شده : " + CorrectAnswer.ToString();
            s += "\nتعداد دیالوگهای اجرا نشده : " + WrongAnswer.ToString();
            s += "\n\nتعداد کل دیالوگها : " + alAnswer.Count.ToString();
            s += "\n\nامتیاز کسب شده : " + (100 * CorrectAnswer / alAnswer.Count).ToString() + " %";

            MessageBox.Show(s, "نتیجه آزمون ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
        //Prev Page Button
        private void PrevBtn_Click(object sender, EventArgs e)
        {
            // Steps back while above page 0; entering page N shows the practice hint, and
            // returning from the quiz to N+1 shows the role-play hint.
            MyConversationCheck.StopAll();
            if (CurrentPageNumber - 1 >= 0)
            {
                --CurrentPageNumber;
                if (CurrentPageNumber == alLyricsEn.Count)
                {
                    MessageBox.Show("متن مکالمه را بصورت تفکیلی گوش داده و تمرین کنید.", "تمرین ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (CurrentPageNumber == alLyricsEn.Count + 1)
                {
                    MessageBox.Show("با انتخاب یکی از نقشها، در آزمون شبیه ساز مکالمه شرکت نمایید.", "آزمون 1 ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                NavigatePage();
            }
        }
        //Save Record
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // Saving needs a recording made since the last page change; the name comes from a
            // dialog filtered to .wav, and a false result from SaveRecordedFile shows the same
            // message as having no recording.
            try { if ((int)SaveBtn.Tag != 1) return; }
            catch { }
            if (MyConversationCheck.RecordedFileName.Equals(""))
            {
                MessageBox.Show("با انتخاب گزینه ضبط، مکالمه را به پایان برسانید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                if (!MyConversationCheck.SaveRecordedFile(saveFileDialog1.FileName))
                    MessageBox.Show("با انتخاب گزینه ضبط، مکالمه را به پایان برسانید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        //CustomRender Toolstrip
        private class CustomToolStripProfessionalRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Both overrides paint nothing, so the strip draws no border or button backgrounds
            /// over its background image.
            /// </summary>
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
            }
        }

        //Load and Resize Items
        private void ConversationForm_Load(object sender, EventArgs e)
        {
            // Positions the bottom controls from the client size: with a 611-pixel client height,
            // a 41-pixel strip and an 8-pixel bar, the bar's top is 552 and the strip's top is
            // 564.
            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
            PlayProgressBar.Top = ClientSize.Height - MainParttoolStrip.Height - PlayProgressBar.Height - 10;
            MainParttoolStrip.Top = PlayProgressBar.Bottom + 4;
            MainParttoolStrip.Left = ClientSize.Width - MainParttoolStrip.Width - 5;
            PlayProgressBar.Width = MainParttoolStrip.Width - 8;
            PlayProgressBar.Left = MainParttoolStrip.Right - PlayProgressBar.Width - 3;


            comboBox1.Top = MainParttoolStrip.Bottom - comboBox1.Height - 2;
            label2.Top = comboBox1.Top + 2;

            // The list keeps an equal gap above and below; every page's navigation buttons copy
            // the second tab's position, 50 pixels above the list's bottom, and the quiz panel
            // ends 10 pixels above them.
            WListBox2.Height = tabPage2.ClientSize.Height - 2 * WListBox2.Top;
            NextBtn2.Top = WListBox2.Bottom - 50;
            PrevBtn2.Top = NextBtn2.Top;
            NextBtn.Top = NextBtn2.Top;
            PrevBtn.Top = PrevBtn2.Top;
            NextBtn.Left = NextBtn2.Left;
            PrevBtn.Left = PrevBtn2.Left;
            NextBtn3.Top = NextBtn2.Top;
            PrevBtn3.Top = PrevBtn2.Top;
            NextBtn3.Left = NextBtn2.Left;
            PrevBtn3.Left = PrevBtn2.Left;
            panel1.Height = NextBtn3.Top - 10;


            // Titles on the first and third tabs fill the width left of the buttons and sit at the
            // page bottom; the second tab's title reaches to 15 pixels above its buttons.
            TitleLabel.Width = tabPage1.ClientSize.Width - 3 * NextBtn.Width + 18;
            TitleLabel.Left = 10;
            TitleLabel.Top = tabPage1.ClientSize.Height - TitleLabel.Height;
            
            TitleLabel3.Width = tabPage3.ClientSize.Width - 3 * NextBtn3.Width + 18;
            TitleLabel3.Left = 10;
            TitleLabel3.Top = tabPage3.ClientSize.Height - TitleLabel3.Height;
            TitleLabel2.Height = NextBtn2.Top - TitleLabel2.Top - 15;


            // Giving the recording label the strip's own colour hides its text; the progress bar
            // stays hidden until DisableForm shows it.
            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);
            PlayProgressBar.Hide();
        }

        //Disable Form
        public void DisableForm()
        {
            // Tag 0 on all three buttons makes their handlers return early; the progress bar
            // restarts at 0 and is shown.
            SaveBtn.Image = Properties.Resources.temp;
            SaveBtn.Tag = 0;
            PlayBtn.Image = Properties.Resources.temp;
            PlayBtn.Tag = 0;
            RecBtn.Image = Properties.Resources.temp;
            RecBtn.Tag = 0;
            PlayProgressBar.Value = 0;
            PlayProgressBar.Show();
        }
        //Enable Form
        public void EnableForm()
        {
            // Play always comes back, record and save only when bRecordingMode is set, so page 0
            // stays listen-only.
            PlayBtn.Image = Properties.Resources.play;
            PlayBtn.Tag = 1;
            if (bRecordingMode)
            {
                RecBtn.Image = Properties.Resources.record;
                RecBtn.Tag = 1;
                SaveBtn.Image = Properties.Resources.save;
                SaveBtn.Tag = 1;
            }
            PlayProgressBar.Hide();
            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);
        }
        //Color answer
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                ComboBox cb = (ComboBox)sender;
                // Green when the chosen option equals the row's Tag, orange-red otherwise; a
                // sender whose Tag is not an int is ignored.
                if ((int)cb.Tag == cb.SelectedIndex)
                    cb.BackColor = Color.LimeGreen;
                else
                    cb.BackColor = Color.OrangeRed;
            }
            catch { }
        }
        //Select One row of WListBox2
        public void WListSelectRow(int sel)
        {
            try
            {
                // Selects by row position, not by the line index in the row Tag; a negative value
                // only clears the selection, an out-of-range row throws and is ignored, and
                // setting CurrentCell brings the row into view.
                WListBox2.ClearSelection();
                if (sel >= 0)
                {
                    WListBox2.Rows[sel].Selected = true;
                    WListBox2.CurrentCell = WListBox2.SelectedCells[0];
                }
            }
            catch { }
        }
    }
}
