/*
 * Shows HTML files from a base folder in a reusable window with an embedded browser, and sends web
 * links to an external browser. Run sizes and places the window near a given point, then navigates
 * to the base folder joined with a file id. When the user closes the window it is only hidden, so
 * a later Run call shows the same instance again. Any http or https link is cancelled in place and
 * reopened in Internet Explorer with tracking query parameters built from the class title and
 * version.
 */
using System;


namespace eLearning
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
	using System.Drawing.Imaging;


    public partial class HtmForm : Form
    {
        /// <summary>
        /// Upper bound for the initial window height that Run computes.
        /// </summary>
        private int hNominal;
        private string MyDir = "";
        private string ClassTitle = "";
        private string app_version = "";
        #region Constructor
        //-----------------------------------------
        // HtmForm
        //-----------------------------------------
        // MDir , Title
        //-----------------------------------------
        // تشکیل یک فرم نمایش فایلهای متنی و گرافیکی
        // با دریافت ورودی ها که پوشه اصلی  و عنوان کلاس می باشند
        //-----------------------------------------
        public HtmForm(string mDir, string mTitle,int h,string app_v)
        {
            this.InitializeComponent();
            this.MyDir = mDir;
            this.ClassTitle = mTitle;
            hNominal = h;
            app_version = app_v;
        }
        #endregion

        public void ClearForm()
        {
        }
        /// <summary>
        /// FileId is appended to MyDir with no separator added. The window is restored and shown
        /// before the file check, so a missing file still leaves a visible, emptied window.
        /// </summary>
        public void Run(string FileId,string TextId, Point LocId)
        {
            if (this.WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;
            if (!this.Visible)
                this.Show();
            try
            {
                if (System.IO.File.Exists(this.MyDir + FileId))
                {

                    this.Text = TextId;
                    //--------------------------------
                    #region Size and Top,Left
                    int ww = 640 + 3 * System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
                    // Example: a 17-pixel scroll bar and a 23-pixel caption give 691 by 549 before
                    // the height cap. The minimum and maximum sizes share that width, so only the
                    // height can be resized.
                    int hh = 480 + 3 * System.Windows.Forms.SystemInformation.CaptionHeight;

                    if (hh > hNominal) hh = hNominal;

                    this.Size = new System.Drawing.Size(ww, hh);
                    this.MaximumSize = new System.Drawing.Size(ww, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 5);
                    this.MinimumSize = new System.Drawing.Size(ww, 200);
                    // Places the window 30 pixels up and left of LocId, but at least 5 pixels from
                    // the left edge and 10 from the top; an X of 100 gives Left 70, while 20 gives
                    // 5.
                    if (LocId.X - 30 > 5)
                        this.Left = LocId.X - 30;
                    else
                        this.Left = 5;
                    if (LocId.Y - 30 > 10)
                        this.Top = LocId.Y - 30;
                    else
                        this.Top = 10;

                    #endregion
                    //-----------------------------------

                    this.BringToFront();

                    LessonwebBrowser.Navigate(this.MyDir + FileId);
                    LessonwebBrowser.Select();
                }
                else 
                {
                    LessonwebBrowser.DocumentText = "";
                }

            }

            //----------------------------------------------
            // خارج شدن از مسیر نرمال و بروز خطا
            //----------------------------------------------
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK,
                   MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
            this.Refresh();
        }

        private void HtmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled, which keeps the instance for later Run calls; other
            // close reasons still go ahead.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            if(this.WindowState != FormWindowState.Normal)
                WindowState = FormWindowState.Normal;
            Hide();
        }

        private void LessonwebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A failure such as a null Document or Body is ignored.
            try
            {
                LessonwebBrowser.Document.Body.Focus();
            }
            catch { }
        }

        private void LessonwebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url == null)
                return;
            String url = e.Url.ToString().ToLower();
            // Case-insensitive substring test, so local files and about:blank load in place.
            if (url.Contains("http://") || url.Contains("https://"))
            {
                e.Cancel = true;
                OpenExternalWebPage(e.Url.ToString());
                return;
            }
        }

        private string MakeExternalUrl(string url)
        {
            string  utm_string = "utm_source=windows&utm_medium="+this.ClassTitle.ToLower().Replace(" ", "") 
                +"&utm_campaign=windows_application&utm_version="+this.app_version;
            if (url.Contains("?"))
            {
                url = url + "&" + utm_string;
            }
            else
            {
                if(!url.EndsWith("/"))
                    url += "/";
                url += "?" + utm_string;
            }
            return url;
        }

        private void OpenExternalWebPage(string url, bool bUsingUTM=true)
        {
            try
            {
                if (bUsingUTM)
                    url = MakeExternalUrl(url);
                // Failures to start the process are shown in a message box instead of being
                // thrown.
                System.Diagnostics.Process.Start("IExplore.exe", url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK,
                   MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }

        private void LessonwebBrowser_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
