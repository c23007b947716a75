/*
 * Drives the flash card, conversation and pronunciation windows of lesson 0 with real sound
 * through NAudio. A short tone file is written once and named in WINMM_STUB_INPUT_WAV, so
 * recordings made by the windows start with that tone and then go silent. Saved recordings are
 * read back as 16-bit samples and compared with it. Each test waits for playback to end by waiting
 * for the window's progress bar to hide.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;
using static eLearning.Tests.Course;

namespace eLearning.Tests
{
    /// <summary>Sound through NAudio and the winmm stand-in: a microphone fed with a known wav.</summary>
    public class SoundTests
    {
        static readonly string Voice = Root + "voice.wav";

        /// <summary>
        /// Runs once before any test in this class, so the wav file and the variable exist before a
        /// window opens its microphone. 4800 samples at 16000 Hz give the 0.3 s tone at half
        /// amplitude.
        /// </summary>
        static SoundTests()
        {
            // 0.3 s of a 1 kHz tone, then the stand-in microphone records silence
            using (WaveFileWriter w = new WaveFileWriter(Voice, new WaveFormat(16000, 16, 1)))
                for (int i = 0; i < 4800; i++)
                    w.WriteSample((float)(0.5 * Math.Sin(2 * Math.PI * 1000 * i / 16000)));
            Environment.SetEnvironmentVariable("WINMM_STUB_INPUT_WAV", Voice);
        }

        static short[] Samples(string wav)
        {
            // Reads the whole data chunk and treats each byte pair as one 16-bit sample, so it
            // fits only 16-bit files; an odd final byte is dropped.
            byte[] data;
            using (WaveFileReader r = new WaveFileReader(wav))
            {
                data = new byte[r.Length];
                r.Read(data, 0, data.Length);
            }
            short[] s = new short[data.Length / 2];
            Buffer.BlockCopy(data, 0, s, 0, data.Length);
            return s;
        }

        static void WaitForSoundEnd(Form dlg)
        {
            Pump(() => !Get<ProgressBar>(dlg, "PlayProgressBar").Visible);
        }

        static string ExtractedDir()
        {
            // Opens lesson 0 and returns its extracted folder; the form is not disposed.
            MainForm form = OpenLesson(0);
            return Data(form).MyDir;
        }

        [Fact]
        public void FlashCardsPlayACardAndScoreTheQuiz()
        {
            string dir = ExtractedDir();
            // two cards, the second without its picture: the quiz offers both words
            File.WriteAllText(dir + "two.m3x", "hello;card1.jpg;word1.mp3\ngood morning;nopic.jpg;word2.mp3\n");
            // Each .m3x line is word;picture;sound. The second card's picture does not exist, so
            // the picture box stays empty. The Next at the end, answered Yes, starts the quiz,
            // with both words on rb1 and rb2 in any order.
            AlbumForm two = new AlbumForm(dir, "two.m3x");
            two.Show();
            Call(two, "NextBtn_Click", null, null);
            Assert.Null(Get<PictureBox>(two, "BookPBox").Image);
            Answer(DialogResult.Yes);
            Call(two, "NextBtn_Click", null, null);
            Assert.Equal(new[] { "good morning", "hello" }, new[] { "rb1", "rb2" }.Select(n => Get<RadioButton>(two, n).Text).OrderBy(t => t));
            two.Close();

            AlbumForm dlg = new AlbumForm(dir, "cards.m3x");
            dlg.Show();
            // Opening plays the first card, shown as "[1/3]  hello", and PlayBtn's Tag is 1 once
            // that sound ends.
            Assert.True(Get<ProgressBar>(dlg, "PlayProgressBar").Visible);
            WaitForSoundEnd(dlg);
            Assert.Equal(1, Get<ToolStripButton>(dlg, "PlayBtn").Tag);
            Assert.Equal("[1/3]  hello", Get<Label>(dlg, "Wlabel").Text);

            Call(dlg, "NextBtn_Click", null, null);
            Call(dlg, "NextBtn_Click", null, null);
            Answer(DialogResult.Yes);
            Call(dlg, "NextBtn_Click", null, null);
            Assert.True(Get<GroupBox>(dlg, "groupBox1").Visible);
            string[] answers = { "hello", "good morning", "wrong" };
            for (int i = 0; i < 3; i++)
            {
                // Picks the radio button showing the wanted word. For "wrong" no button matches,
                // so another word than "thank you" is taken, giving 2 right and 1 wrong.
                RadioButton rb = new[] { "rb1", "rb2", "rb3" }.Select(n => Get<RadioButton>(dlg, n)).FirstOrDefault(r => r.Text == answers[i])
                    ?? new[] { "rb1", "rb2", "rb3" }.Select(n => Get<RadioButton>(dlg, n)).First(r => r.Text != "thank you");
                Call(dlg, "rb_Click", rb, null);
                Answer(DialogResult.OK);
                Call(dlg, "NextBtn_Click", null, null);
            }
            Assert.Equal(2, dlg.CorrectAnswer);
            Assert.Equal(1, dlg.WrongAnswer);
            dlg.Close();
        }

        [Fact]
        public void ConversationRunsItsFourStagesRecordsTheLearnerAndScores()
        {
            ConversationForm dlg = new ConversationForm(ExtractedDir(), "talk.txt");
            dlg.Show();
            // stage 1: the whole conversation, row by row
            Call(dlg, "PlayBtn_Click", null, null);
            Assert.True(Get<ProgressBar>(dlg, "PlayProgressBar").Visible);
            WaitForSoundEnd(dlg);
            Assert.Equal(3, dlg.WListBox2.SelectedRows[0].Index);

            // stage 2: a line played, then said into the microphone and saved
            Answer(DialogResult.OK);
            Call(dlg, "NextBtn_Click", null, null);
            Call(dlg, "PlayBtn_Click", null, null);
            WaitForSoundEnd(dlg);
            // The saved recording holds 22000 to 26000 samples and begins with exactly the samples
            // of voice.wav.
            Call(dlg, "RecordBtn_Click", null, null);
            short[] voice = Samples(Voice);
            Answer(Root + "line1.wav");
            Call(dlg, "SaveBtn_Click", null, null);
            short[] line = Samples(Root + "line1.wav");
            Assert.InRange(line.Length, 22000, 26000);
            Assert.Equal(voice, line.Take(voice.Length));

            // stage 3: role play as the first speaker: lines 1 and 3 are the learner's turns
            for (int i = 0; i < 3; i++)
                Call(dlg, "NextBtn_Click", null, null);
            Answer(DialogResult.OK);
            Call(dlg, "NextBtn_Click", null, null);
            // radioButton1 picks the first speaker. The role-play file mixes the microphone with
            // the computer's line: it is loud somewhere in samples 27000 to 42000, and silent in
            // 51000 to 66000, after the tone has ended.
            Get<RadioButton>(dlg, "radioButton1").Checked = true;
            Call(dlg, "RecordBtn_Click", null, null);
            Answer(Root + "roleplay.wav");
            Call(dlg, "SaveBtn_Click", null, null);
            short[] play = Samples(Root + "roleplay.wav");
            Assert.InRange(play.Length, 92000, 100000);
            Assert.Equal(voice, play.Take(voice.Length));
            Assert.True(play.Skip(27000).Take(15000).Max() > 5000, "the computer's line is heard");
            Assert.True(play.Skip(51000).Take(15000).Max() < 100, "the learner's second turn is silent");

            // stage 4: order the dialogue, then the score
            Answer(DialogResult.OK);
            Call(dlg, "NextBtn_Click", null, null);
            // Each order box's Tag holds its right index, and choosing that index colours the box
            // LimeGreen.
            ComboBox first = Get<Panel>(dlg, "panel1").Controls.OfType<ComboBox>().First();
            first.SelectedIndex = (int)first.Tag;
            Assert.Equal(System.Drawing.Color.LimeGreen, first.BackColor);
            Answer(DialogResult.OK);
            Call(dlg, "NextBtn_Click", null, null);
            Assert.Equal(2, dlg.CorrectAnswer);
            Assert.Equal(3, dlg.WrongAnswer);
            dlg.Close();
        }

        [Fact]
        public void PronunciationPlaysTheChosenWordAndDrawsBothCurvesAfterRecording()
        {
            // words.m3u lists the three words. The first word plays on opening, and choosing
            // another word updates the "[n/3]" label and plays that word.
            PronunciationForm dlg = new PronunciationForm(ExtractedDir(), "words.m3u");
            dlg.Show();
            ListBox words = Get<ListBox>(dlg, "WListBox");
            Assert.Equal(new[] { "hello", "good morning", "thank you" }, words.Items.Cast<string>());
            WaitForSoundEnd(dlg);

            words.SelectedIndex = 1;
            Assert.Equal("[2/3]  good morning", Get<Label>(dlg, "Wlabel").Text);
            Assert.True(Get<ProgressBar>(dlg, "PlayProgressBar").Visible);
            WaitForSoundEnd(dlg);

            // Recording fills both sample lists of the BoardPainter; choosing another word empties
            // tsamples2 again.
            Call(dlg, "RecordtoolStripButton_Click", null, null);
            BoardPainter board = Get<BoardPainter>(dlg, "Board");
            Assert.NotEmpty(Get<System.Collections.Generic.List<float>>(board, "tsamples1"));
            Assert.NotEmpty(Get<System.Collections.Generic.List<float>>(board, "tsamples2"));
            words.SelectedIndex = 2;
            Assert.Empty(Get<System.Collections.Generic.List<float>>(board, "tsamples2"));
            dlg.Close();
        }
    }
}
