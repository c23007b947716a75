/*
 * Shows an image file from a folder in a window sized to the picture, with a two-button play/pause
 * and stop strip that drives a media player handed in by the caller. The constructor stores the
 * folder, the player and a height cap, and subscribes to the player's state changes. Run loads the
 * image, then sizes and places the window and matches the first button's icon to the player's
 * state. Run must reach Show before it touches the buttons, because the Load handler creates them.
 * A user close only hides the form, so the same instance can be run again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace eLearning
{
    public partial class PixMediaForm : Form
    {
        /// <summary>
        /// Joined directly with the file id in Run, so the separator between them must come from
        /// one of the two strings.
        /// </summary>
        string MyDir = "";
        /// <summary>
        /// Run caps the window height at this value; taller images scroll inside PanelPBox instead.
        /// </summary>
        int hNominal;                              
        AxWMPLib.AxWindowsMediaPlayer BookMediaPlayer;
        public PixMediaForm(string mDir,AxWMPLib.AxWindowsMediaPlayer myplayer, int h)
        {
            InitializeComponent();
            MyDir = mDir;
            BookMediaPlayer = myplayer;
            hNominal = h;
            // Keeps the play button's icon correct when playback stops through other code that
            // uses the same player.
            BookMediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(BookMediaPlayer_PlayStateChange);
        }
        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed, so disposing releases
        /// the file as well as memory; errors are swallowed.
        /// </summary>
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

            // Until an image loads, scrolling is off and the picture is one pixel high; if the
            // file does not exist they stay that way and the window shows no picture.
            PanelPBox.AutoScroll = false;
            BookPBox.Height = 1;
            if (WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;

            // The first Show raises Load, which adds the toolstrip buttons indexed further down.
            if(!Visible)
                Show();
            try
            {
                if (File.Exists(MyDir + FileId))
                {
                    Text = TextId;
                    Image img= Image.FromFile(MyDir + FileId);
                    BookPBox.Height = img.Height;
                    BookPBox.Image = img;
                    // For example, a 600-pixel-wide image with 17-pixel scroll bars gives w = 651.
                    // An 800-pixel-high image gives 800 + 52 + 3 × caption height, which is
                    // reduced to hNominal if larger.
                    int w = BookPBox.Image.Width + (3 * SystemInformation.VerticalScrollBarWidth);                    
                    int h = BookPBox.Image.Height + MediaPanel.Height + (3 * SystemInformation.CaptionHeight);
                    if (h> hNominal)
                        h = hNominal;
                    Size = new Size(w, h);
                    // Minimum and maximum share w, so the user can resize only the height, from
                    // 200 up to the working area height minus 5.
                    MaximumSize = new Size(w, Screen.PrimaryScreen.WorkingArea.Height - 5);
                    MinimumSize = new Size(w, 200);
                    // Places the window 30 pixels up and left of the given point but at least 5
                    // from the left and 10 from the top; for example, X = 20 gives Left = 5.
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

                // Centres the strip vertically and uses the same gap as its right margin: with a
                // 52-high panel and a 25-high strip, Top = 13 and Left = 284 − 102 − 13 = 169.
                MainParttoolStrip.Top = (MediaPanel.ClientSize.Height - MainParttoolStrip.Height) /2;
                MainParttoolStrip.Left = MediaPanel.ClientSize.Width - MainParttoolStrip.Width - MainParttoolStrip.Top;

                // Any state other than playing, such as stopped or ready, is turned into a pause,
                // and the button then shows play.
                if (BookMediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    BookMediaPlayer.Ctlcontrols.play();
                    MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.pause;
                    MainParttoolStrip.Items[0].Tag = "pause.bmp";
                }
                else
                {
                    BookMediaPlayer.Ctlcontrols.pause();
                    MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.play;
                    MainParttoolStrip.Items[0].Tag = "play.bmp";
                }
            }
            catch (Exception err)
            {
                // Errors such as an unreadable image are reported, and the form stays visible.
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
            // Only user closes are cancelled and turned into a hide; other close reasons let the
            // form close.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if (WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;
            Hide();

        }

        private void BookPBox_Click(object sender, EventArgs e)
        {
            PanelPBox.Select();
        }

        /// <summary>
        /// The icon always shows the action the next click will take.
        /// </summary>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            if (BookMediaPlayer.playState==WMPLib.WMPPlayState.wmppsPlaying)
            {
                BookMediaPlayer.Ctlcontrols.pause();
                MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.play;
                MainParttoolStrip.Items[0].Tag = "play.bmp";
            }
            else
            {
                BookMediaPlayer.Ctlcontrols.play();
                MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.pause;
                MainParttoolStrip.Items[0].Tag = "pause.bmp";
            }
            PanelPBox.Select();
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            BookMediaPlayer.Ctlcontrols.stop();
            MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.play;
            MainParttoolStrip.Items[0].Tag = "play.bmp";
            PanelPBox.Select();
        }
        private void PixMediaForm_Load(object sender, EventArgs e)
        {
            // Order matters: index 0 is the play/pause toggle that other methods reach as
            // Items[0], and index 1 is stop.
            ToolStripItem[] Btns = new ToolStripItem[2];
            int i = 0;
            Btns[i] = new ToolStripButton();
            Btns[i].Image = eLearning.Properties.Resources.play;
            Btns[i].Tag = "play.bmp";            
            Btns[i].AutoToolTip=false;
            Btns[i].TextImageRelation = TextImageRelation.Overlay;
            Btns[i].Click += new EventHandler(PlayBtn_Click);
            ++i;
            Btns[i] = new ToolStripButton();
            Btns[i].Image = eLearning.Properties.Resources.stop;
            Btns[i].Tag = "stop.bmp";
            Btns[i].AutoToolTip=false;
            Btns[i].TextImageRelation = TextImageRelation.Overlay;
            Btns[i].Click += new EventHandler(StopBtn_Click);
            MainParttoolStrip.Items.AddRange(Btns);
            // Drawing only the icons lets the strip's background image show through.
            MainParttoolStrip.Renderer = new CustomToolStripProfessionalRenderer();
        }

        /// <summary>
        /// While the form is hidden, nothing changes. A stop from any source puts the play icon
        /// back, and other state changes leave the icon as it is.
        /// </summary>
        private void BookMediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            try
            {
                if (!(Visible))
                    return;
                if (BookMediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
                    MainParttoolStrip.Items[0].Image = eLearning.Properties.Resources.play;
                    MainParttoolStrip.Items[0].Tag = "play.bmp";
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the ToolStrip without a border and without button backgrounds
        /// </summary>
        private class CustomToolStripProfessionalRenderer :
        ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            { }
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            { }
        }
    }
}
