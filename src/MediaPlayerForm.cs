/*
 * Shows a video file from a fixed directory in one reusable window that hides instead of closing
 * when the user closes it. The constructor stores the directory and a full-screen flag. Run shows
 * the window, maximises or places it, and plays MyDir + FileId if that file exists. ClearForm
 * closes the player and empties its URL. A user close stops playback, cancels the close and hides
 * the form, so the same instance can be run again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace eLearning
{
    public partial class MediaPlayerForm : Form
    {
        string MyDir = "";
        bool bFullScreen = false;
        public MediaPlayerForm(string mDir, bool bFull)
        {
            InitializeComponent();
            MyDir = mDir;
            bFullScreen = bFull;
        }
        public void ClearForm()
        {
            try
            {
                VideoMediaPlayer.close();
                VideoMediaPlayer.URL = "";
            }
            catch { }
        }
        public void Run(string FileId, Point LocId)
        {
            if (!Visible)
                Show();
            try
            {
                // The path is a plain concatenation, so MyDir must end with a separator; a missing
                // file leaves the window shown but unchanged, with no message.
                if (File.Exists(MyDir + FileId))
                {
                    Text = "پخش فایل تصویری " + FileId;
                    if (bFullScreen)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        if (WindowState != FormWindowState.Normal)
                            WindowState = FormWindowState.Normal;
                        // The window sits 30 pixels right of and below LocId, with floors of 5 and
                        // 10: LocId (-40, 100) gives Left 5 and Top 130.
                        if ((LocId.X + 30) > 5)
                            Left = (LocId.X + 30);
                        else
                            Left = 5;
                        if ((LocId.Y + 30) > 10)
                            Top = (LocId.Y + 30);
                        else
                            Top = 10;
                    }
                    BringToFront();
                    VideoMediaPlayer.URL = MyDir + FileId;
                    VideoMediaPlayer.Ctlcontrols.play();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void HelperForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                VideoMediaPlayer.Ctlcontrols.stop();
            }
            catch { }
            // Only a close by the user is cancelled; a close for any other reason goes ahead after
            // the form is hidden.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if (WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;
            Hide();
        }
    }
}
