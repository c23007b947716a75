/*
 * Builds an HTML study schedule for a course and shows it in an embedded web browser. The
 * constructor fills the lesson and interval combo boxes. Every selection change, and the form
 * being shown, rebuilds the whole page through ShowTable. ShowTable spaces lessons by the chosen
 * number of days so that the selected lesson falls on today, and labels each row with a day word
 * from GetOrdinal and a Persian-calendar date from Hejri2. The print button opens print preview
 * for the page currently loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eLearning
{
    public partial class TimeTableForm : Form
    {
        /// <summary>
        /// Indexing depends on position. Indexes 0 and 1 both serve for one, up to 20 are single
        /// ordinals, 20 to 28 are the round tens through hundred, 29 to 36 are the joining prefixes
        /// for twenty to ninety, and 37 is the hundreds prefix.
        /// </summary>
        string[] alNumbers = { "اول", "یکم", "دوم", "سوم", "چهارم", "پنجم", "ششم", "هفتم", "هشتم", "نهم", "دهم", "یازدهم", "دوازدهم", "سیزدهم", "چهاردهم", "پانزدهم", "شانزدهم", "هفدهم", "هجدهم", "نوزدهم", "بیستم", "سی ام", "چهلم", "پنجاهم", "شصتم", "هفتادم", "هشتادم", "نودم", "یکصدم", "بیست و", "سی و", "چهل و", "پنجاه و", "شصت و", "هفتاد و", "هشتاد و", "نود و", "صد و" };

        private string GetOrdinal(int n)
        {
            // Zero and negative values are clamped to 0, which then returns index 0, the same word
            // as for 1.
            if (n < 1) n = 0;
            if (n == 1) return alNumbers[0];
            if (n < 21) return alNumbers[n];
            if (n == 100) return alNumbers[28];
            if (n < 100)
            {
                // For 21 to 99, take 35 as an example: the tens index is 3-2 = 1 and the unit is
                // 5, giving alNumbers[30] + alNumbers[5]. A round 40 uses alNumbers[22].
                int iGhesmat = n / 10 - 2;
                int iBaghi = n % 10;
                if (n % 10 == 0) return alNumbers[20 + iGhesmat];
                return alNumbers[29 + iGhesmat] + alNumbers[iBaghi];
            }
            if (n < 200)
            {
                n -= 100;
                string hundredWord = alNumbers[37];
                // 101 to 199 repeat the same rules after the hundreds prefix, and 101 uses index 1
                // rather than 0.
                if (n == 1) return hundredWord + alNumbers[1];
                if (n < 21) return hundredWord + alNumbers[n];
                int iGhesmat = n / 10 - 2;
                int iBaghi = n % 10;
                if (n % 10 == 0) return hundredWord + alNumbers[20 + iGhesmat];
                return hundredWord + alNumbers[29 + iGhesmat] + alNumbers[iBaghi];
            }
            // 200 and above come back as plain digits.
            return n.ToString();
        }

        string ClassTitle;
        string[] LessonTitles;
        string[] LessonDescriptions;
        string MyApplicationBaseDir;
        public TimeTableForm(string bDir, string title, string[] lsnTitles, string[] lsnDescs)
        {
            InitializeComponent();
            MyApplicationBaseDir = bDir;

            LessonTitles = lsnTitles;
            LessonDescriptions = lsnDescs;
            ClassTitle = title;

            // Titles are rewritten inside the passed array itself, so the caller's array changes
            // too.
            for (int i = 0; i < LessonTitles.Length; i++)
                LessonTitles[i] = LessonTitles[i].Replace("|", ": ");
            cbLessons.Items.AddRange(LessonTitles);

            var alDurations = new string[] { "یک روز", "دو روز", "سه روز", "چهار روز", "پنج روز", "شش روز" };
            cbDurations.Items.AddRange(alDurations);

            // Each assignment raises SelectedIndexChanged and builds the page. At the first
            // assignment cbLessons is still -1, which ShowTable clamps to 0. An empty title list
            // makes the second assignment throw.
            cbDurations.SelectedIndex = 0;
            cbLessons.SelectedIndex = 0;
        }

        private void ShowTable()
        {
            int iLesson = cbLessons.SelectedIndex;
            int iduration = cbDurations.SelectedIndex;
            if (iLesson < 0) iLesson = 0;
            if (iduration < 0) iduration = 0;

            DateTime date = DateTime.Now;
            int nCounter = 1;
            int duration = (iduration + 1);

            // Backdates the start so the selected lesson lands on today. With a 2-day interval and
            // lesson index 3, the start is 6 days ago, and row 3 comes 6 days later.
            date = date.AddDays(-duration * iLesson);


            var output = GethtmlHeader();

            output += "<div style=\"direction: rtl; text-align: right; font-family: tahoma; font-size: medium; margin-top: 1em;\">";
            output += "<p>جدول برنامه ریزی دوره آموزشی " + ClassTitle + " </p>";
            output += "<p>تاریخ : " + Hejri2(DateTime.Now) + " </p>";
            output += "<div class=\"DivLogoFa\"><img src=\"file://" + MyApplicationBaseDir + "Data\\res\\ABF71D51.png\" /><span>جدول برنامه ریزی درسهای دوره آموزشی</span></div>";
            output += "<div class=\"DivBorder p-fa\">";


            output += "<table border=\"1\" style=\"width:100%; border-collapse: collapse; \">";
            output += "<tr>";
            output += "<td colspan=\"2\" style=\"text-align: center; color: #FFFFFF; background-color: #1E88E5; padding: .5em;\">";
            output += "تاریخ</td>";
            output += "<td style=\"text-align: center; color: #FFFFFF; background-color: #1E88E5; padding: .5em;\">";
            output += "سر فصل</td>";
            output += "</tr>";



            // LessonDescriptions is read at the same index, so it needs at least as many entries
            // as LessonTitles.
            for (int f = 0; f < LessonTitles.Length; f++)
            {
                output += "<tr><td style=\"text-align: center; color: #FFFFFF; background-color: #2196F3; padding: .2em 1em .2em 1em;\">";
                output += "روز " + GetOrdinal(nCounter) + "</td>";
                // Day labels run 1, 1+d, 1+2d and so on. For d = 3 they are first, fourth,
                // seventh.
                nCounter += duration;

                output += "<td style=\"text-align: right; color: #FFFFFF; background-color: #2196F3; padding: .2em 1em .2em 1em;\">";
                output += Hejri2(date, true) + "</td>";
                date = date.AddDays(duration);

                output += "<td style=\"text-align: right; color: #212121;padding: .2em 1em .2em 1em; line-height: 150%;\">";
                output += LessonTitles[f].Replace("|", ": ") + "<br />";
                output += "<span style=\"font-size: small; direction: ltr;\">(" + LessonDescriptions[f].Replace("|", ": ") + ")</span>";
                output += "</td></tr>";
            }
            output += "</table>";

            output += "</div></div>";

            output += "</body></html>";

            // The header links the stylesheet by bare name, and this step swaps in the absolute
            // file URL. As with the logo path, the base directory must end with a separator.
            output = output.Replace("ABF71D15.css", "file://" + MyApplicationBaseDir + "Data\\res\\ABF71D15.css");

            LessonwebBrowser.DocumentText = output;
        }

        public System.Globalization.PersianCalendar GetPersianCalendar(ref DateTime date)
        {
            // Converts to UTC plus a fixed 3.5 hours, then adds one more hour for Persian days of
            // year 1 to 185. Because the date is passed by ref, the caller's variable gets the
            // shifted time.
            date = date.ToUniversalTime().AddHours(3.5);
            var pc = new System.Globalization.PersianCalendar();
            if (pc.GetDayOfYear(date) < 186) date = date.AddHours(1);
            return pc;
        }

        public string Hejri2(DateTime odate, bool bShortData = false)
        {
            // DateTime.MinValue marks a missing date and shows as a dash.
            if (odate == DateTime.MinValue) return "- ";
            DateTime date = odate;
            var pc = GetPersianCalendar(ref date);
            string dayName = "شنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Sunday) dayName = "یکشنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Monday) dayName = "دوشنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Tuesday) dayName = "سه شنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Wednesday) dayName = "چهارشنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Thursday) dayName = "پنجشنبه";
            if (pc.GetDayOfWeek(date) == DayOfWeek.Friday) dayName = "جمعه";

            // Parts are not zero-padded, so month 7 day 5 prints as .../7/5 and the time as 9:5.
            string fa = dayName + " " + pc.GetYear(date) + "/" + pc.GetMonth(date) + "/" + pc.GetDayOfMonth(date);
            if (bShortData) return fa;

            fa += " ، ساعت " + pc.GetHour(date) + ":" + pc.GetMinute(date);
            return fa;
        }

        private void cbLessons_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTable();
        }

        private void cbDurations_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTable();
        }

        private void TimeTableForm_Shown(object sender, EventArgs e)
        {
            ShowTable();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            LessonwebBrowser.ShowPrintPreviewDialog();
        }

        private string GethtmlHeader()
        {
            string header = "<!DOCTYPE html> ";
            header += "<html xmlns=\"http://www.w3.org/1999/xhtml\"> ";
            header += "<head> ";
            header += "<meta charset=\"utf-8\" /> ";
            header += "<title>آموزشگاه مجازی نمونه</title>";
            header += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />";
            header += "<meta http-equiv=\"Content-Language\" content=\"fa\" />";
            header += "<link rel=\"stylesheet\" type=\"text/css\" href=\"ABF71D15.css\" media=\"all\"/>";
            header += "</head> <body style=\"background-color: #e0f2f1;\"> ";
            return header;
        }
    }
}
