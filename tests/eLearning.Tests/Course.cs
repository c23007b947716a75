/*
 * Builds one shared compiled course for all tests and gives them helpers to drive WinForms code
 * without a user. Static initialisation runs in field order. FindRepo locates the checkout.
 * Compile copies resources, installs stub host programs and runs the program's compile mode into a
 * fresh temporary root, and Log derives from that root. Answer dismisses modal dialogs from a
 * timer while the code under test blocks. Pump runs the message loop until a condition holds. Get,
 * Set and Call reach non-public members by reflection, so Open can assemble MainForm. Parallel
 * tests are off because the root, the current directory and PATH are process-wide.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eLearning;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eLearning.Tests
{
    /// <summary>
    /// The sample course compiled once by the program's own compile mode into a
    /// temporary application root, and helpers to drive the forms behind the licence check.
    /// </summary>
    static class Course
    {
        /// <summary>
        /// Declaration order matters: Root's initialiser runs Compile, which reads Repo, so Repo
        /// must come first.
        /// </summary>
        public static readonly string Repo = FindRepo();
        public static readonly string Root = Compile();
        public static readonly string Log = Path.Combine(Root, "programs.log");
        /// <summary>
        /// Compile requires HOME to be /tmp/eLearning.Tests.home and deletes that folder, so each
        /// run starts with it absent.
        /// </summary>
        public static readonly string Home = Environment.GetEnvironmentVariable("HOME") + "/";

        static string FindRepo()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries one directory at a time until one holds a sample
            // folder.
            while (!Directory.Exists(Path.Combine(d, "sample")))
                d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d + "/";
        }

        static string Compile()
        {
            Assert.Equal("/tmp/eLearning.Tests.home", Environment.GetEnvironmentVariable("HOME"));
            if (Directory.Exists("/tmp/eLearning.Tests.home"))
                Directory.Delete("/tmp/eLearning.Tests.home", true);
            string root = Path.Combine(Path.GetTempPath(), "eLearningTests" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root + "Data/res");
            foreach (string f in Directory.GetFiles(Repo + "Data/res"))
                File.Copy(f, root + "Data/res/" + Path.GetFileName(f));
            // the host programs the code starts
            Directory.CreateDirectory(root + "programs");
            foreach (string p in new[] { "Explorer.exe", "notepad.exe", "IExplore.exe" })
            {
                // Each stub is a shell script that appends its own name and arguments to
                // programs.log, so Programs can list what the code tried to start; PATH is
                // prefixed with their folder so they are found first.
                File.WriteAllText(root + "programs/" + p, "#!/bin/sh\necho \"" + p + " $*\" >> " + root + "programs.log\n");
                Process.Start("chmod", "+x " + root + "programs/" + p).WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", root + "programs:" + Environment.GetEnvironmentVariable("PATH"));
            Environment.CurrentDirectory = root;

            // The answer is queued before the call because CompileData blocks this thread; the
            // timer gives OK to the first modal dialog it opens.
            File.WriteAllText(root + "CompileDir.txt", Repo + "sample/\nwin\n");
            Answer(DialogResult.OK);
            Assert.True(new eLearningData(root).CompileData(root + "CompileDir.txt"));
            File.Delete(root + "CompileDir.txt");
            return root;
        }

        /// <summary>
        /// Answers the next modal dialogs (message boxes, folder and file dialogs) in turn;
        /// a file name answers a file dialog with that name.
        /// </summary>
        public static void Answer(params object[] results)
        {
            // State shared across ticks: next indexes results, and last holds the form just
            // answered, so a dialog that is still closing is not answered twice.
            int next = 0;
            Form last = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // RegisterSnForm is skipped, so tests drive it themselves.
                    if (f.Modal && f.Visible && !(f is RegisterSnForm) && f != last)
                    {
                        last = f;
                        // a file dialog takes its name only through its Save button
                        Button save = Controls(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                        // A string is typed into the editable combo box first. A string or OK then
                        // presses Save when there is one; any other value is set as the form's
                        // DialogResult. Answer("a.wav", DialogResult.Cancel) saves the first file
                        // dialog as a.wav and then cancels the next dialog.
                        if (results[next] is string)
                            Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)results[next];
                        if (save != null && !(results[next] is DialogResult))
                            save.PerformClick();
                        else if (save != null && (DialogResult)results[next] == DialogResult.OK)
                            save.PerformClick();
                        else
                            f.DialogResult = (DialogResult)results[next];
                        // The timer stops after the last answer, so any further dialogs stay open.
                        if (++next == results.Length)
                            t.Dispose();
                        return;
                    }
                }
            };
            t.Start();
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Processes window messages with 10 ms sleeps until done returns true, and fails the test
        /// after the given seconds, 20 by default.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 20)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(w.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            // Only instance members match, public or not, by exact name; an unknown name makes
            // GetField return null, so the call throws NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// MainForm on the compiled course, loaded as RuneLearningApp loads it, with the
        /// lesson list that RegisterSoftware shows once a valid code is stored.
        /// </summary>
        public static MainForm Open()
        {
            // events of the background worker and sound come back on this thread, as in the program
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm form = new MainForm();
            Set(form, "MyApplicationBaseDir", Root);
            eLearningData data = new eLearningData(Root);
            Set(form, "MyeLearningData", data);
            ImageList icons = Get<ImageList>(form, "MainListviewimageList");
            // ReadElearningInfo fills the form's own image list through the ref argument. It must
            // succeed before the helper forms below are built, because they read data.MyDir and
            // ClassTitle.
            Assert.True(data.ReadElearningInfo(ref icons));
            var player = Get<AxWMPLib.AxWindowsMediaPlayer>(form, "BookMediaPlayer");
            Set(form, "MyPixMediaForm", new PixMediaForm(data.MyDir, player, 500));
            Set(form, "MyPixForm", new PixForm(data.MyDir, 500));
            Set(form, "MyHtmForm", new HtmForm(data.MyDir, data.ElearningClassroomInfo.ClassTitle, 500, "1"));
            Set(form, "MyMediaPlayerForm", new MediaPlayerForm(data.MyDir, false));
            Call(form, "MaintabControl_SelectedIndexChanged", null, null);
            Call(form, "ShowLessonMenu");
            return form;
        }

        /// <summary>Opens a lesson as a click in the lesson list does, and waits for its pages.</summary>
        public static MainForm OpenLesson(int lesson)
        {
            MainForm form = Open();
            Call(form, "SelectLesson", lesson);
            // The page toolbar fills after SelectLesson returns, so Pump waits until it has items.
            Pump(() => Get<ToolStrip>(form, "MainParttoolStrip").Items.Count > 0);
            return form;
        }

        public static eLearningData Data(MainForm form)
        {
            return Get<eLearningData>(form, "MyeLearningData");
        }

        public static Control PageControl(MainForm form, string name)
        {
            return Get<TabPage>(form, "BookTabPage").Controls[name];
        }

        public static string[] Programs()
        {
            // Empty until a stub program has run, since the first append creates the log.
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }
    }
}
