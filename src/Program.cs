/*
 * Starts the application with visual styles on and GDI+ compatible text rendering off, and runs
 * MainForm's message loop. Any exception that escapes the loop is shown in an error box before the
 * program exits.
 */
using System;
using System.Windows.Forms;

namespace eLearning
{
    static class Program
    {
        /// <summary>
        /// برنامه اصلي
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
              }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "خطا در اجرای برنامه", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
