/*
 * Checks that the course files and the PDF exist under Root, and the lesson list the main form
 * shows on a first start.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static eLearning.Tests.Course;

namespace eLearning.Tests
{
    public class StartTests
    {
        [Fact]
        public void CompileModeWritesTheCourseAndItsPdfs()
        {
            Assert.True(File.Exists(Root + "Classroom/cls"));
            Assert.True(File.Exists(Root + "Classroom/cls1.bin"));
            Assert.True(File.Exists(Root + "Classroom/cls2.bin"));
            Assert.True(File.Exists(Root + "PDF/book.pdf"));
        }

        [Fact]
        public void StartShowsTheLessonListWithIconsAndVisitMarks()
        {
            // Deleting the per-user folder under Home clears saved visits, so lesson 1 shows the
            // unvisited mark "✕" in column 2.
            if (Directory.Exists(Home + "ValroRen"))
                Directory.Delete(Home + "ValroRen", true);
            MainForm form = Open();
            ListView list = Get<ListView>(form, "LessonlistView");
            Assert.Equal(2, list.Items.Count);
            Assert.Equal("Lesson 1: Greetings", list.Items[0].Text);
            Assert.Equal("✕", list.Items[0].SubItems[2].Text);
            Assert.Equal("lesson1", list.Items[0].ImageKey);
            Assert.Equal("Sample English", Data(form).ElearningClassroomInfo.ClassTitle);
            form.Dispose();
        }
    }
}
