/*
 * Runs the main form through the first sample lesson, which is made of book pages, and the second,
 * which is made of HTML pages, and checks what the learner sees and what ends up on disk. Most
 * tests start from OpenLesson, which returns a form with the lesson already extracted into
 * Data(form).MyDir. Controls and private members are reached by name through Get, Call and
 * PageControl. Dialog replies are queued beforehand with Answer. Programs the form starts are
 * looked for in Programs(), with Pump waiting until they show up.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static eLearning.Tests.Course;

namespace eLearning.Tests
{
    public class LessonTests
    {
        [Fact]
        public void OpeningALessonExtractsItsFilesAndMakesPartAndPageButtons()
        {
            MainForm form = OpenLesson(0);
            eLearningData data = Data(form);
            // Lesson 0 has two sub-parts, so the part strip shows buttons "1" and "2"; its third
            // button has no text.
            Assert.Equal(2, data.ElearningSubPartInfo.Count);
            Assert.Equal(new[] { "1", "2", null }, Get<ToolStrip>(form, "MainParttoolStrip").Items.Cast<ToolStripItem>().Where(i => i is ToolStripButton).Select(i => i.Text));
            Assert.NotNull(Get<PictureBox>(form, "BookPBox").Image);
            // the sounds of the page's conversation and the pictures and sounds of its flash cards
            foreach (string f in new[] { "page1.jpg", "page2.med", "talk.txt", "talk_1.mp3", "talk_4.mp3", "cards.m3x", "card2.jpg", "words.m3u" })
                Assert.True(File.Exists(data.MyDir + f), f);
            form.Dispose();

            // a lesson whose data cannot be read builds no pages and brings the lesson list back
            form = Open();
            // Moving away the second lesson's data file makes lesson 1 unreadable; the finally
            // block puts it back so later tests still find the whole course.
            File.Move(Root + "Classroom/cls2.bin", Root + "cls2.bak");
            try
            {
                Call(form, "SelectLesson", 1);
                // Waits until either the label shows the main-menu caption or the menu strip
                // fills, so the wait ends in both cases; the asserts below then fail the test if
                // the menu was filled.
                Pump(() => Get<Label>(form, "LessonDescLabel").Text == "  منوی اصلی" || Get<ToolStrip>(form, "MainMenutoolStrip").Items.Count > 0);
            }
            finally
            {
                File.Move(Root + "cls2.bak", Root + "Classroom/cls2.bin");
            }
            Assert.Empty(Get<ToolStrip>(form, "MainMenutoolStrip").Items);
            Assert.Equal("  منوی اصلی", Get<Label>(form, "LessonDescLabel").Text);
            form.Dispose();
        }

        [Fact]
        public void PageButtonsNextPageAndReturnMoveThroughTheLessonAndMarkItVisited()
        {
            MainForm form = OpenLesson(0);
            ToolStrip pages = Get<ToolStrip>(form, "MainParttoolStrip");
            TabControl tabs = Get<TabControl>(form, "MaintabControl");
            // Deleting the visit file "01 [01].t" in QDir resets lesson 0 to unvisited, which
            // GetVisitedData reports as "✕".
            File.Delete(Data(form).QDir + "01 [01].t");
            Assert.Equal("✕", Data(form).GetVisitedData(0));

            // Page buttons are zero-based behind their labels: clicking "2" sets SelectedSubPart
            // to 1 and marks the lesson visited, both in the saved data and in column 2 of the
            // lesson list.
            pages.Items.Cast<ToolStripItem>().First(i => i.Text == "2").PerformClick();
            Assert.Equal(1, Get<int>(form, "SelectedSubPart"));
            Assert.StartsWith("✓ ", Data(form).GetVisitedData(0));
            Assert.StartsWith("✓ ", Get<ListView>(form, "LessonlistView").Items[0].SubItems[2].Text);

            Call(form, "GoBackPage");
            Assert.Equal(0, Get<int>(form, "SelectedSubPart"));
            // From page 0 the first call reaches page 1, the last of two pages; the second call
            // has no page left, and the tab control ends at index 0.
            Call(form, "GoNextPage");
            Call(form, "GoNextPage");
            Assert.Equal(0, tabs.SelectedIndex);

            // SelectPart(0) switches to tab 2, and the first main-menu item then returns to tab 0.
            Call(form, "SelectPart", 0);
            Assert.Equal(2, tabs.SelectedIndex);
            Get<ToolStrip>(form, "MainMenutoolStrip").Items[0].PerformClick();
            Assert.Equal(0, tabs.SelectedIndex);
            form.Dispose();
        }

        [Fact]
        public void BookPageLaysOutTheControlsOfItsMedFile()
        {
            MainForm form = OpenLesson(0);
            TabPage page = Get<TabPage>(form, "BookTabPage");
            // SelectedPixOffset is added to every x read from the .med file, so the nine buttons
            // sit 50 pixels apart starting at 20 + offset. For example, pixbutton_2 is at x = 120
            // + offset, y = 20.
            int offset = Get<int>(form, "SelectedPixOffset");
            Assert.Equal(Color.FromArgb(232, 245, 233), page.BackColor);
            // Each control name is its .med code plus its position among the page's controls, in
            // file order.
            string[] names = { "soundbutton_0", "videobutton_1", "pixbutton_2", "pixbutton_3", "htmbutton_4", "pronunciationbutton_5", "flashcardbutton_6", "conversationbutton_7", "downloadbutton_8" };
            for (int i = 0; i < names.Length; i++)
            {
                Control c = page.Controls[names[i]];
                Assert.IsType<Button>(c);
                Assert.Equal(new Point(20 + 50 * i + offset, 20), c.Location);
                Assert.Equal(new Size(40, 40), c.Size);
            }
            // The picture button keeps its file name in Tag and its caption in the tool tip; the
            // download button keeps its file list joined by semicolons.
            Assert.Equal("pic1.jpg", PageControl(form, "pixbutton_2").Tag);
            Assert.Equal("Picture of the dialogue", Get<ToolTip>(form, "toolTip1").GetToolTip(PageControl(form, "pixbutton_2")));
            Assert.Equal("extra.txt;hello.mp3", PageControl(form, "downloadbutton_8").Tag);

            // a page without its picture, and a code that names no control
            File.WriteAllText(Data(form).MyDir + "page9.med", "<starbutton>\nx\n70;20;40;40\n<soundbutton>\nhello.mp3\n20;20;40;40\n");
            // page9.med takes three lines per control: the code in angle brackets, its file, then
            // x;y;width;height. There is no page9 picture and <starbutton> names no control, so
            // the sound button is numbered 0 and keeps the written position 20,20.
            Call(form, "ShowBookViewer", "page9");
            Assert.Equal(new Point(20, 20), PageControl(form, "soundbutton_0").Location);
            form.Dispose();
        }

        [Fact]
        public void PageSoundGoesToTheMediaBarAndIsSavedAsMp3()
        {
            MainForm form = OpenLesson(0);
            // The page's sound is loaded into the media bar: Tag holds the bare file name and URL
            // holds the full path in the lesson folder.
            var player = Get<AxWMPLib.AxWindowsMediaPlayer>(form, "BookMediaPlayer");
            Assert.Equal("hello.mp3", player.Tag);
            Assert.Equal(Data(form).MyDir + "hello.mp3", player.URL);

            // The save dialog is answered OK beforehand. The file is named from the class title
            // plus the sound name in brackets, and it must match the source mp3 byte for byte.
            Get<SaveFileDialog>(form, "saveFileDialog1").InitialDirectory = Root;
            Answer(DialogResult.OK);
            Call(form, "SaveSndBtn_Click", null, null);
            Assert.Equal(File.ReadAllBytes(Repo + "sample/Data/hello.mp3"), File.ReadAllBytes(Root + "Sample English [hello].mp3"));
            form.Dispose();
        }

        [Fact]
        public void QuizCountsModeratedAnswersSavesTheResultAndShowsAnswers()
        {
            MainForm form = OpenLesson(0);
            // Part 1 of lesson 0 is its quiz page; checkbox_1, checkbox_2 and textbox_3 are set as
            // the learner's answers.
            Call(form, "SelectPart", 1);
            ((CheckBox)PageControl(form, "checkbox_1")).Checked = true;
            ((CheckBox)PageControl(form, "checkbox_2")).Checked = true;
            PageControl(form, "textbox_3").Text = "i am fine";
            // the quiz buttons are laid out in the page's tool strip, not in its hidden overflow
            ToolStripItem[] quiz = Get<ToolStrip>(form, "MainAcctoolStrip").Items.Cast<ToolStripItem>().Skip(3).ToArray();
            Assert.All(quiz, b => Assert.Equal(ToolStripItemPlacement.Main, b.Placement));
            // The first quiz button checks the answers and raises a message box, answered OK.
            // textbox_3 turns green as right and checkbox_2 brown as wrong, and the saved result
            // reads 2 of 3 in the report HTML.
            Answer(DialogResult.OK);
            quiz[0].PerformClick();
            Assert.Equal(Color.Green, PageControl(form, "textbox_3").BackColor);
            Assert.Equal(Color.Brown, PageControl(form, "checkbox_2").BackColor);
            Assert.Contains("2 از 3", Data(form).QPanelAnalize(Root));

            // The second quiz button shows the right answers, which leaves checkbox_2 unchecked.
            quiz[1].PerformClick();
            Assert.False(((CheckBox)PageControl(form, "checkbox_2")).Checked);
            form.Dispose();
        }

        [Fact]
        public void NotesFileIsMadeForThePageAndOpenedInTheEditorAndItsFolderInExplorer()
        {
            MainForm form = OpenLesson(0);
            // Notes are kept per lesson and page in UserDir, here "01 [01].txt" for lesson 0, page
            // 0. The attach click, sent from the first tool strip item, creates the file, and
            // CheckUserFile(0, 0) then finds it.
            string note = Data(form).UserDir + "01 [01].txt";
            Call(form, "BookAttachBtn_Click", Get<ToolStrip>(form, "MainAcctoolStrip").Items[0], null);
            Assert.True(File.Exists(note));
            Assert.True(Data(form).CheckUserFile(0, 0));
            Call(form, "NoteBtn_Click", null, null);
            // NoteBtn starts two programs: the text editor on the note, and the file browser on
            // UserDir without its trailing backslash.
            Pump(() => Programs().Contains("notepad.exe " + note) && Programs().Contains("Explorer.exe " + Data(form).UserDir.TrimEnd('\\')));
            form.Dispose();
        }

        [Fact]
        public void PictureButtonsOpenThePicturePopupsAndTheirSoundBarDrivesThePagePlayer()
        {
            MainForm form = OpenLesson(0);
            // pixbutton_2 opens the plain picture popup, titled from the button's caption and
            // holding the 300-pixel-wide picture.
            Call(form, "BookPictureBtn_Click", PageControl(form, "pixbutton_2"), null);
            PixForm pix = Get<PixForm>(form, "MyPixForm");
            Assert.True(pix.Visible);
            Assert.Equal("Picture of the dialogue", pix.Text);
            Assert.Equal(300, Get<PictureBox>(pix, "BookPBox").Image.Width);
            // ClearForm empties the popup's picture box.
            pix.ClearForm();
            Assert.Null(Get<PictureBox>(pix, "BookPBox").Image);
            pix.Close();
            Assert.False(pix.Visible);

            // pixbutton_3 opens the picture-with-sound popup; its first and second strip buttons
            // play and stop the page's BookMediaPlayer.
            Call(form, "BookPictureBtn_Click", PageControl(form, "pixbutton_3"), null);
            PixMediaForm media = Get<PixMediaForm>(form, "MyPixMediaForm");
            var player = Get<AxWMPLib.AxWindowsMediaPlayer>(form, "BookMediaPlayer");
            Assert.True(media.Visible);
            ToolStrip bar = Get<ToolStrip>(media, "MainParttoolStrip");
            bar.Items[0].PerformClick();
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            bar.Items[1].PerformClick();
            Assert.Equal(WMPLib.WMPPlayState.wmppsStopped, player.playState);
            form.Dispose();
        }

        [Fact]
        public void HtmButtonOpensThePageHtmlPopup()
        {
            MainForm form = OpenLesson(0);
            // The htm button opens its HTML file in HtmForm, titled from the button's caption.
            Call(form, "BookHtmBtn_Click", PageControl(form, "htmbutton_4"), null);
            HtmForm htm = Get<HtmForm>(form, "MyHtmForm");
            Assert.True(htm.Visible);
            Assert.Equal("Grammar notes", htm.Text);
            Assert.Contains("I'm fine", File.ReadAllText(Data(form).MyDir + "note.htm"));

            // a web address in the popup goes to the browser as it is written
            Call(htm, "LessonwebBrowser_Navigating", null, new WebBrowserNavigatingEventArgs(new Uri("http://www.valroren.example/Course/Page?ID=Ab"), ""));
            // This address already has a query, so the tracking parameters are joined to it with
            // "&" before it is passed to the browser process.
            Pump(() => Programs().Contains("IExplore.exe http://www.valroren.example/Course/Page?ID=Ab&utm_source=windows&utm_medium=sampleenglish&utm_campaign=windows_application&utm_version=1"));
            form.Dispose();
        }

        [Fact]
        public void VideoButtonHandsTheVideoToThePlayerWindow()
        {
            MainForm form = OpenLesson(0);
            // The video button hands clip.mp4 to the separate player window, which starts playing
            // at once; closing that window stops playback.
            Call(form, "BookVideoBtn_Click", PageControl(form, "videobutton_1"), null);
            MediaPlayerForm video = Get<MediaPlayerForm>(form, "MyMediaPlayerForm");
            var player = Get<AxWMPLib.AxWindowsMediaPlayer>(video, "VideoMediaPlayer");
            Assert.True(video.Visible);
            Assert.Equal(Data(form).MyDir + "clip.mp4", player.URL);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            video.Close();
            Assert.Equal(WMPLib.WMPPlayState.wmppsStopped, player.playState);
            form.Dispose();
        }

        [Fact]
        public void DownloadButtonCopiesTheListedFilesToTheChosenFolder()
        {
            MainForm form = OpenLesson(0);
            string folder = Root + "downloads";
            Directory.CreateDirectory(folder);
            Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
            // Three replies are queued in the order the download's dialogs appear. Both listed
            // files are copied into the path set on folderBrowserDialog1, and that folder is then
            // opened in the file browser.
            Answer(DialogResult.Yes, DialogResult.OK, DialogResult.OK);
            Call(form, "BookDownloadBtn_Click", PageControl(form, "downloadbutton_8"), null);
            Assert.True(File.Exists(folder + "/extra.txt"));
            Assert.True(File.Exists(folder + "/hello.mp3"));
            Pump(() => Programs().Contains("Explorer.exe " + folder));
            form.Dispose();
        }

        [Fact]
        public void HtmlPagesTakeTheirSoundAndRunTheirLinks()
        {
            // Lesson 1 is made of HTML pages: it opens on tab 1, and its first page's sound goes
            // into the same media bar that book pages use.
            MainForm form = OpenLesson(1);
            var player = Get<AxWMPLib.AxWindowsMediaPlayer>(form, "BookMediaPlayer");
            Assert.Equal("hello.mp3", player.Tag);
            Assert.Equal(1, Get<TabControl>(form, "MaintabControl").SelectedIndex);

            // valroren://go/nextpage, then <htmlviewer2> runs its first link at once
            Assert.True((bool)Call(form, "RunValroRenUrl", "valroren://go/nextpage"));
            // The go/nextpage link moves to page 1 and returns true. That page runs its first link
            // at once, so word2.mp3 is already playing.
            Assert.Equal(1, Get<int>(form, "SelectedSubPart"));
            Assert.Equal(Data(form).MyDir + "word2.mp3", player.URL);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            form.Dispose();
        }

        [Fact]
        public void WebLinksGoToTheBrowserWithUtmAndPdfFolderToExplorer()
        {
            // The course is opened without a lesson. The web button, a plain web link, the PDF
            // button and a link followed in the lesson browser each start a program.
            MainForm form = Open();
            Call(form, "WebBtn_Click", null, null);
            Assert.True((bool)Call(form, "RunValroRenUrl", "http://www.valroren.example/etest"));
            Call(form, "PdftoolStripButton_Click", null, null);
            Call(form, "LessonwebBrowser_Navigating", null, new WebBrowserNavigatingEventArgs(new Uri("http://www.valroren.example/Course/Lesson?ID=Cd"), ""));
            // Every web address gets the same tracking parameters. A path ends with "/" and then
            // "?" before them, while an address that already has a query gets "&" instead.
            string utm = "?utm_source=windows&utm_medium=sampleenglish&utm_campaign=windows_application&utm_version=1";
            Pump(() => Programs().Contains("IExplore.exe http://www.ValroRen.example/Course/" + utm)
                && Programs().Contains("IExplore.exe http://www.valroren.example/etest/" + utm)
                && Programs().Contains("IExplore.exe http://www.valroren.example/Course/Lesson?ID=Cd&" + utm.Substring(1))
                && Programs().Any(l => l.StartsWith("Explorer.exe " + Root + "PDF")));
            form.Dispose();
        }

        [Fact]
        public void ExitAsksAndRemovesTheExtractedLesson()
        {
            MainForm form = OpenLesson(0);
            string dir = Data(form).MyDir;
            // ReturnMainBtn first goes back to the lesson list. Closing is confirmed with Yes and
            // not cancelled, and FormClosed then deletes the lesson's extracted folder.
            Call(form, "ReturnMainBtn_Click", null, null);
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Answer(DialogResult.Yes);
            Call(form, "MainForm_FormClosing", null, closing);
            Assert.False(closing.Cancel);
            Call(form, "MainForm_FormClosed", null, new FormClosedEventArgs(CloseReason.UserClosing));
            Assert.False(Directory.Exists(dir));
            form.Dispose();
        }
    }
}
