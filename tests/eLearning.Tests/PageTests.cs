/*
 * Checks the activation dialog, the evaluation report, the help page and the study timetable,
 * driving each through form members reached by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static eLearning.Tests.Course;

namespace eLearning.Tests
{
    public class PageTests
    {
        [Fact]
        public void ActivationRefusesAWrongCodeAndStoresNothing()
        {
            // Product 11900 starts unregistered; the request code built from the CD key is only
            // checked to be non-empty.
            RegSnClass reg = new RegSnClass(11900);
            Assert.False(reg.CheckSerialNumber());
            RegisterSnForm dlg = new RegisterSnForm(reg);
            dlg.Show();
            Get<TextBox>(dlg, "CDKeyTextBox").Text = "4711";
            Call(dlg, "RequestBtn_Click", null, null);
            Assert.NotEqual("", Get<TextBox>(dlg, "RequestTextBox").Text);

            // An empty, a non-numeric, a short and a wrong code are each refused: their message is
            // answered OK, the dialog stays open and its result never becomes OK.
            foreach (string code in new[] { "", "abc", "12345", "99999" })
            {
                Get<TextBox>(dlg, "ActiveTextBox").Text = code;
                Answer(DialogResult.OK);
                Call(dlg, "ActiveBtn_Click", null, null);
                Assert.True(dlg.Visible);
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            }
            // The key may not exist yet, so a missing key and a missing value both count as
            // nothing stored.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ValroRen\\eLearning");
            Assert.Null(key == null ? null : key.GetValue("11900"));
            Assert.False(new RegSnClass(11900).CheckSerialNumber());
            dlg.Close();
        }

        // Mono's WebBrowser keeps no DocumentText: the pages are checked through the HTML the code builds
        [Fact]
        public void ReportShowsVisitsAndQuizResultsWithThePieChart()
        {
            MainForm form = OpenLesson(0);
            Data(form).SaveqData(0, 1, 3, 1);
            Data(form).SaveVisitedData(0);
            Call(form, "ReportBtn_Click", null, null);
            Assert.Equal("  گزارش ارزشیابی", Get<Label>(form, "LessonDescLabel").Text);
            Assert.True(File.Exists(Data(form).MyDir + "g.png"));
            string html = Data(form).QPanelAnalize(Root);
            Assert.Contains("Lesson 1<br />Greetings", html);
            Assert.Contains("✓ ", html);
            Assert.Contains("3 از 4", html);
            Assert.Contains("75 % ", html);
            Assert.Contains("file://" + Data(form).MyDir + "g.png", html);
            form.Dispose();
        }

        [Fact]
        public void HelpPageReadsTheProgramsHelpText()
        {
            MainForm form = Open();
            Call(form, "HelpBtn_Click", null, null);
            Assert.Equal(1, Get<TabControl>(form, "MaintabControl").SelectedIndex);
            Assert.Equal("  راهنمای نرم افزار", Get<Label>(form, "LessonDescLabel").Text);
            // The help text is read from this file under Data/res. With the file moved away, the
            // click throws, and Call passes the error on with a FileNotFoundException inside; the
            // finally block puts the file back.
            File.Move(Root + "Data/res/ABE71D14.png", Root + "Data/res/help.bak");
            try
            {
                Exception e = Assert.ThrowsAny<Exception>(() => Call(form, "HelpBtn_Click", null, null));
                Assert.IsType<FileNotFoundException>(e.InnerException);
            }
            finally
            {
                File.Move(Root + "Data/res/help.bak", Root + "Data/res/ABE71D14.png");
            }
            form.Dispose();
        }

        [Fact]
        public void ScheduleNamesTheDaysAndPersianDates()
        {
            MainForm form = Open();
            eLearningData data = Data(form);
            TimeTableForm dlg = new TimeTableForm(Root, data.ElearningClassroomInfo.ClassTitle, data.ElearningClassroomInfo.LessonTitles, data.ElearningClassroomInfo.LessonDescriptions);
            Get<ComboBox>(dlg, "cbDurations").SelectedIndex = 2;
            Get<ComboBox>(dlg, "cbLessons").SelectedIndex = 1;
            // GetOrdinal returns Persian ordinal words. Hejri2 returns the weekday and the Solar
            // Hijri date, and passing true leaves out the time: for example, 10 December 2026
            // becomes Thursday 1405/9/19.
            Assert.Equal(new[] { "اول", "چهارم", "بیستم", "سی ام" }, new[] { 1, 4, 20, 30 }.Select(n => (string)Call(dlg, "GetOrdinal", n)));
            Assert.Equal("پنجشنبه 1405/9/19", dlg.Hejri2(new DateTime(2026, 12, 10, 12, 0, 0, DateTimeKind.Utc), true));
            Assert.Equal("شنبه 1405/1/1 ، ساعت 1:30", dlg.Hejri2(new DateTime(2026, 3, 20, 21, 0, 0, DateTimeKind.Utc)));
            dlg.Dispose();
            form.Dispose();
        }
    }
}
