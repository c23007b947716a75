/*
 * Loads a playlist of "sound.mp3;text" lines into a list, plays the selected line and records the
 * learner saying it through NAudioConversationCheck. Both sounds are then drawn on Board as
 * amplitude envelopes for comparison. The checker calls DisableForm and EnableForm through its
 * dynamic owner while a sequence runs. Those methods set each button's Tag to 0 or 1, and the
 * click handlers return early while it is 0. Selecting a row sets PlayBtn's Tag to 1 and clicks
 * it, so every selection plays its line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using eLearning.Properties;
using NAudio.Wave;
using NLayer;

namespace eLearning
{
    public partial class PronunciationForm : Form
    {
        /// <summary>
        /// Joined to names by plain concatenation, so it must end with a path separator.
        /// </summary>
        string MyDir = "";
        public PronunciationForm(string mDir, string M3UFileName)
        {
            InitializeComponent();

            MyDir = mDir;

            alMp3File = new List<string>();
            alLyricsEn = new List<string>();

            using (StreamReader _StrRdr = new StreamReader(MyDir + M3UFileName, Encoding.UTF8))
            {
                string line;

                while ((line = _StrRdr.ReadLine()) != null)
                {
                    // sound.mp3;text
                    int j = line.IndexOf(';');
                    // The first line without a ';' stops reading, and later lines are ignored.
                    // Example: "a.mp3;Hello" gives file MyDir+"a.mp3" and text "Hello". The text
                    // may contain further ';' characters, as only the first one splits.
                    if (j < 0) break;

                    alMp3File.Add(MyDir + line.Remove(j));
                    alLyricsEn.Add(line.Substring(j + 1));
                    WListBox.Items.Add(line.Substring(j + 1));
                }
            }

            // The checker keeps this list by reference; list rows, texts and files share one
            // index.
            MyConversationCheck = new NAudioConversationCheck(this, alMp3File);

            List<string> waveInDevices = MyConversationCheck.GetWaveInDevices();
            // With no input device the combo box is disabled and shows a message, and the record
            // handler tests Enabled for this.
            if (waveInDevices.Count > 0)
            {
                for (int i = 0; i < waveInDevices.Count; i++) comboBox1.Items.Add(waveInDevices[i]);
                // A combo position equals the device number Record expects.
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                comboBox1.Text = "خطا در تنظیمات میکروفن: جهت نصب میکروفن به کنترل پنل مراجعه نمایید";
                comboBox1.Enabled = false;
            }
        }

        int CurrentIndex = 0;

        NAudioConversationCheck MyConversationCheck = null;

        List<string> alLyricsEn = null;
        List<string> alMp3File = null;

        private void WListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WListBox.SelectedIndex < 0) return;

            CurrentIndex = WListBox.SelectedIndex;
            // Example: row index 2 of 10 shows "[3/10]  " followed by the text.
            Wlabel.Text = "[" + (CurrentIndex + 1).ToString() + "/" + alLyricsEn.Count.ToString() + "]  " + alLyricsEn[CurrentIndex];
            Wlabel.Top = (MediaPanel.Height - Wlabel.Height - comboBox1.Height) / 2;
            // Drops the previous comparison before a new line plays.
            Board.Clear();

            // Tag is forced to 1 so the click is not ignored; Play stops any running sequence
            // first.
            PlayBtn.Tag = 1;
            PlayBtn.PerformClick();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // If Tag does not hold an int, the cast throws and the empty catch lets the click
                // go on.
                if ((int)SaveBtn.Tag != 1) return;
            }
            catch
            {
            }
            if (MyConversationCheck.RecordedFileName.Equals(""))
            {
                MessageBox.Show("با انتخاب گزینه ضبط، تلفظ کلمه را بیان کنید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                saveFileDialog1.FileName = "";
                // Clearing the name keeps the dialog from proposing the previous path.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                if (!MyConversationCheck.SaveRecordedFile(saveFileDialog1.FileName))
                    MessageBox.Show("با انتخاب گزینه ضبط، تلفظ کلمه را بیان کنید و پس از آن فایل صوتی را ذخیره نماييد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
        }

        private void PlaytoolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if ((int)PlayBtn.Tag != 1) return;
            }
            catch
            {
            }
            // Plays only the current line, not the whole list.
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
            // A disabled combo box means no input device was found.
            if (!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            else if (MyConversationCheck.Record(comboBox1.SelectedIndex, CurrentIndex, false))
            {
                // مقایسه تلفظ کاربر با فایل صوتی کلمه
                Board.AddSample1(GetEnvelope(alMp3File[CurrentIndex]));
                // Record has returned true, so StopAll has already closed the WAV and the file can
                // be read.
                Board.AddSample2(GetEnvelope(MyConversationCheck.RecordedFileName));
            }
        }

        /// <summary>
        /// دامنه صدا در هر 20 میلی ثانیه از فایل mp3 یا wav
        /// </summary>
        private List<float> GetEnvelope(string FileName)
        {
            // The format is chosen by extension: ".mp3" is decoded with NLayer and any other file
            // is read as WAV. Any failure yields the points read so far, or an empty list.
            List<float> envelope = new List<float>();
            try
            {
                if (FileName.ToLower().EndsWith(".mp3"))
                {
                    // Samples are interleaved, so one second holds SampleRate × Channels of them.
                    using (MpegFile mp3 = new MpegFile(FileName))
                        AddEnvelope(envelope, mp3.ReadSamples, mp3.SampleRate * mp3.Channels);
                }
                else
                {
                    using (WaveFileReader wav = new WaveFileReader(FileName))
                        AddEnvelope(envelope, wav.ToSampleProvider().Read, wav.WaveFormat.SampleRate * wav.WaveFormat.Channels);
                }
            }
            catch { }
            return envelope;
        }

        private void AddEnvelope(List<float> envelope, Func<float[], int, int, int> ReadSamples, int SamplesPerSecond)
        {
            // Each block is 1/50 s, that is 20 ms. Example: 44100 Hz stereo gives 88200 / 50 =
            // 1764 samples. Max(1, …) avoids an empty buffer at very low rates. Each entry is the
            // block's peak absolute sample, and the last block may be shorter.
            float[] buffer = new float[Math.Max(1, SamplesPerSecond / 50)];
            int n;
            while ((n = ReadSamples(buffer, 0, buffer.Length)) > 0)
            {
                float max = 0;
                for (int i = 0; i < n; i++)
                    max = Math.Max(max, Math.Abs(buffer[i]));
                envelope.Add(max);
            }
        }

        private void PronunciationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose also deletes the temporary recordings, so unsaved recordings are lost here.
            if (MyConversationCheck != null) MyConversationCheck.Dispose();
        }

        private void PronunciationForm_Shown(object sender, EventArgs e)
        {
            if (!comboBox1.Enabled)
                MessageBox.Show("جهت ضبط صدا می بایست حداقل یک ورودی صوتی در سیستم فعال باشد.", "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);

            // Setting the index raises SelectedIndexChanged, which plays the first line.
            if (WListBox.Items.Count > 0)
                WListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Tag 0 makes the button handlers return early until EnableForm runs.
        /// </summary>
        public void DisableForm()
        {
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

            // Restores the colour Record turned red.
            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            MyConversationCheck.StopAll();
        }

        /// <summary>
        /// Stops audio before closing, ahead of FormClosed disposing the checker.
        /// </summary>
        private void HelperForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                MyConversationCheck.StopAll();
            }
            catch
            {
            }
        }

        private void PronunciationForm_Load(object sender, EventArgs e)
        {
            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();

            //MediaPanel
            PlayProgressBar.Top = 3;
            // Order matters: the toolstrip is placed below the bar and right-aligned first, then
            // the bar is aligned to the toolstrip's new right edge.
            MainParttoolStrip.Top = PlayProgressBar.Bottom + 3;
            MainParttoolStrip.Left = MediaPanel.ClientSize.Width - MainParttoolStrip.Width - 5;
            PlayProgressBar.Left = MainParttoolStrip.Right - PlayProgressBar.Width - 2;

            RecLabel.ForeColor = Color.FromArgb(0, 137, 123);
        }

        /// <summary>
        /// The empty overrides draw no toolstrip border and no button hover or pressed background.
        /// </summary>
        private class CustomToolStripProfessionalRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
            }
        }
    }
}
