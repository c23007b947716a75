/*
 * Shows an image file in one reusable scrolling window sized to the picture. The constructor
 * stores the image directory and hNominal, a cap on the window height. Run disposes any previous
 * image, loads MyDir + FileId, sizes the window from the image and places it near LocId. ClearForm
 * and a user close both dispose the image. A user close is cancelled and the form is hidden, so
 * the same instance serves the next Run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace eLearning
{
    public partial class PixForm : Form
    {
        string MyDir = "";
        /// <summary>
        /// Upper limit for the window height that Run derives from the image height.
        /// </summary>
        int hNominal;
        public PixForm(string mDir, int h)
        {
            InitializeComponent();
            MyDir = mDir;
            hNominal = h;
        }
        public void ClearForm()
        {
            try
            {
                if (BookPBox.Image != null)
                    BookPBox.Image.Dispose();
                BookPBox.Image = null;
            }
            catch { }

        }
        public void Run(string FileId, string TextId, Point LocId)
        {
            try
            {
                if (BookPBox.Image != null)
                {
                    BookPBox.Image.Dispose();
                    BookPBox.Image = null;
                }
            }
            catch { }

            // Until a new image is in place, scrolling is off and the picture box is one pixel
            // high; if the file is missing or fails to load, they stay that way.
            PanelPBox.AutoScroll = false;
            BookPBox.Height = 1;
            if (WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;

            if (!Visible)
                Show();
            try
            {
                if (File.Exists(MyDir + FileId))
                {
                    Text = TextId;
                    Image img = Image.FromFile(MyDir + FileId);
                    BookPBox.Height = img.Height;
                    BookPBox.Image = img;
                    // Margins come from system metrics: a 400 by 300 image with a scroll bar width
                    // of 17 and a caption height of 23 gives w = 451 and h = 369, and h is cut to
                    // hNominal if larger.
                    int w = BookPBox.Image.Width + (3 * SystemInformation.VerticalScrollBarWidth);
                    int h = BookPBox.Image.Height + (3 * SystemInformation.CaptionHeight);
                    if (h > hNominal)
                        h = hNominal;
                    Size = new Size(w, h);
                    // MaximumSize and MinimumSize share w, so the user can resize only vertically,
                    // between 200 and 5 less than the primary screen's working-area height.
                    MaximumSize = new Size(w, Screen.PrimaryScreen.WorkingArea.Height - 5);
                    MinimumSize = new Size(w, 200);
                    // The window goes 30 pixels left of and above LocId, floored at 5 and 10:
                    // LocId (20, 100) gives Left 5 and Top 70.
                    if ((LocId.X - 30) > 5)
                        Left = (LocId.X - 30);
                    else
                        Left = 5;
                    if ((LocId.Y - 30) > 10)
                        Top = (LocId.Y - 30);
                    else
                        Top = 10;
                    BringToFront();
                    PanelPBox.AutoScroll = true;
                    PanelPBox.Select();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            Refresh();
        }

        private void HelperForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (BookPBox.Image != null)
                    BookPBox.Image.Dispose();
            }
            catch { }
            // Only a close by the user is cancelled; other closes proceed after the hide.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if (WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;
            Hide();

        }

        /// <summary>
        /// Clicking the picture gives focus back to the scrolling panel, as Run does after loading.
        /// </summary>
        private void BookPBox_Click(object sender, EventArgs e)
        {
            PanelPBox.Select();
        }
    }
}
