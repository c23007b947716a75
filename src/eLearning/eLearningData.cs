/*
 * Packs course source material into encoded binary containers and unpacks them again when a course
 * is opened. CompileData reads a small build descriptor and hands it to MakeCD. MakeCD writes a
 * header file "cls", an icon container "cls.ic" and one "clsN.bin" per lesson, or, in Android
 * mode, a single header stream plus a copied Android project tree. At run time ReadElearningInfo
 * must run first. It loads the header, takes the class ID that keys every later decode, builds the
 * temp, notes and results folders, and unpacks icons. ExtractData then unpacks one lesson into
 * MyDir and rebuilds the two part lists that the viewer, the quiz checker and the report methods
 * index into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
namespace eLearning
{
    /// <summary>
    /// مدیریت کلی کلاس دوره
    /// </summary>
    class eLearningData
    {
        /// <summary>
        /// مدیریت کتاب
        /// </summary>
        public const string CODE_BookViewer = "<bookviewer>";

        /// <summary>
        /// مدیریت صفحه وب
        /// </summary>
        public const string CODE_HtmlViewer = "<htmlviewer>";
        /// <summary>
        /// مدیریت صفحه وب
        /// </summary>
        public const string CODE_HtmlViewer2 = "<htmlviewer2>";
        /// <summary>
        /// مدیریت کلمات دوره آموزشی
        /// </summary>
        public const string CODE_WordlistViewer = "<wordlistviewer>";
        /// <summary>
        /// دکمه پخش صوت
        /// </summary>
        public const string MEDIA_PlaySoundButton = "<soundbutton>";
        /// <summary>
        /// دکمه پخش تصویر متحرک
        /// </summary>
        public const string MEDIA_PlayVideoButton = "<videobutton>";
        /// <summary>
        /// دکمه نمایش تصویر
        /// </summary>
        public const string MEDIA_PictureButton = "<pixbutton>";
        /// <summary>
        /// دکمه نمایش فایل وب
        /// </summary>
        public const string MEDIA_HtmButton = "<htmbutton>";

        /// <summary>
        /// دکمه نمایش یک بخش از تلفظها
        /// </summary>
        public const string MEDIA_PronunciationButton = "<pronunciationbutton>";
        /// <summary>
        /// دکمه نمایش یک فلش کارت تستی
        /// </summary>
        public const string MEDIA_FlashCardButton = "<flashcardbutton>";
        /// <summary>
        /// دکمه نمایش یک صفحه  تستی که متن و صوت آن در پنجره های فلش کارت وجود دارد
        /// در دایپ به نام گفتگو ها به کار می رود
        /// </summary>
        public const string MEDIA_ConversationButton = "<conversationbutton>";
        /// <summary>
        /// دکمه نمایش لیست فایلهای قابل دانلود
        /// </summary>
        public const string MEDIA_DownloadButton = "<downloadbutton>";
        /// <summary>
        /// چک باکس مخصوص صفحات صوتی
        /// </summary>
        public const string MEDIA_CheckBox = "<checkbox>";
        /// <summary>
        /// جعبه متن مخصوص صفحات صوتی
        /// </summary>
        public const string MEDIA_TextBox = "<textbox>";
        private const string MEDIA_ComboBox = "<combobox>";
        /// <summary>
        /// کدی که عکس پس زمینه کتاب صوتی را معرفی می نماید
        /// این کد فقط در بخش لیست فایلهای صوتی ذخیره می شود
        /// </summary>
        public const string MEDIA_Background = "<background>";

        /// <summary>
        /// خصوصیات کلاس انتخاب شده
        /// </summary>
        public ELEARNING_CLASSROOM_INFO ElearningClassroomInfo;
        /// <summary>
        /// Root of the compiled classroom files. The constructor sets it, and in Android mode
        /// MakeCD moves it into the generated project's assets folder, so every write after that
        /// point goes into that tree.
        /// </summary>
        public string ElearningPathDir;
        /// <summary>
        /// Destination for copied PDF files; MakeCD deletes and recreates it in Windows mode.
        /// </summary>
        public string PdfPathDir;
        /// <summary>
        /// Per-run extraction folder built by ReadElearningInfo and null until then, which is why
        /// DeleteMyDir checks it first.
        /// </summary>
        public string MyDir;
        /// <summary>
        /// Results folder beside Notes under the user profile; it holds the ".q" quiz records and
        /// the ".t" visit stamps read by QPanelAnalize.
        /// </summary>
        public string QDir;
        /// <summary>
        /// Ends in "Notes" after ReadElearningInfo runs; CheckUserFile and OpenUserFile build the
        /// note file names from it.
        /// </summary>
        public string UserDir;
        /// <summary>
        /// "IC" subfolder of MyDir where ExtractIcons writes the icon PNGs that ReadElearningInfo
        /// loads into the image list.
        /// </summary>
        public string IconDir;
        /// <summary>
        /// آرایه اطلاعات درسها
        /// </summary>
        public ArrayList ElearningMainPartInfo = new ArrayList();
        /// <summary>
        /// آرایه اطلاعات صفحات
        /// </summary>
        public ArrayList ElearningSubPartInfo = new ArrayList();
        /// <summary>
        /// نام فایل فهرست کلمات در دایپ
        /// </summary>
        public string MyElearningWordList = "";
        /// <summary>
        /// شماره گذار آیکن هر درس/بخش
        /// </summary>
        private Dictionary<string, string> MyLessonIconDic = new Dictionary<string, string>();
        /// <summary>
        /// زمان باز شدن صفحه فایل صوتی یا دیداری
        /// </summary>
        public DateTime BookPageStartTime = DateTime.Now;

        /// <summary>
        /// اگر نرم افزار بر پایه ویندوز باشد، مقدار این متغییر یک می گردد.
        /// </summary>
        private bool bWinMode = true;
        /// <summary>
        /// Three spellings of the application name that REN substitutes for template placeholders.
        /// MakeCD fills them from the first line of the list file in Android mode only; in Windows
        /// mode they stay empty.
        /// </summary>
        private string APK_My_eLearning_Application = "";
        /// <summary>
        /// Derived from the spaced form by removing spaces, e.g. "My Course App" gives
        /// "MyCourseApp".
        /// </summary>
        private string APK_MyeLearningApplication = "";
        /// <summary>
        /// The all-lowercase form of the space-free name, e.g. "mycourseapp".
        /// </summary>
        private string APK_myelearningapplication = "";
        /// <summary>
        /// کانستراکتور کلاس دوره
        /// </summary>
        /// <param name="bPath">مسیر نرم افزارفعلی</param>
        public eLearningData(string bPath)
        {
            // bPath is concatenated as-is, so it must already end in a backslash; "D:\\Course\\"
            // gives "D:\\Course\\Classroom\\".
            ElearningPathDir = bPath + "Classroom\\";
            PdfPathDir = bPath + "PDF\\";
        }
        /// <summary>
        /// آیا فایلی برای یادداشت قبلا خوانده شده است؟
        /// </summary>
        /// <param name="SelectedLesson"></param>
        /// <param name="SelectedPart"></param>
        /// <returns>درست/نادرست</returns>
        public bool CheckUserFile(int SelectedLesson, int SelectedPart)
        {
            // Lesson and part are zero-based here but written one-based and zero-padded; lesson 0,
            // part 4 gives "01 [05].txt" under UserDir.
            string sfile = UserDir + string.Format("{0:00} [{1:00}].txt", SelectedLesson + 1, SelectedPart + 1);
            return File.Exists(sfile);
        }
        /// <summary>
        /// باز کردن اتضاام صفحه نوت پد
        /// </summary>
        /// <param name="SelectedLesson"></param>
        /// <param name="SelectedPart"></param>
        public void OpenUserFile(int SelectedLesson, int SelectedPart)
        {
            // Uses the same name pattern as CheckUserFile, so a note created here makes that check
            // return true afterwards.
            string sfile = UserDir + string.Format("{0:00} [{1:00}].txt", SelectedLesson + 1, SelectedPart + 1);
            // A note is only created when missing, so existing text is never overwritten; a new
            // note starts with a heading line and one blank line.
            if (!File.Exists(sfile))
            {
                using (StreamWriter sw = File.CreateText(sfile))
                {
                    sw.WriteLine("یادداشت");
                    sw.WriteLine();
                    sw.Flush();
                    sw.Close();
                }
            }

            // Any failure to launch Notepad is swallowed, so the caller gets no sign that the
            // editor did not open.
            try
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + sfile + "\"");
            }
            catch
            {
            }

        }
        /// <summary>
        /// خواندن فایل پیکربندی و آغاز بایت کد کردن اطلاعات
        /// </summary>
        /// <param name="CompilationFile"></param>
        public bool CompileData(string CompilationFile)
        {
            // A missing descriptor returns true, the same value a Windows build returns, so the
            // caller cannot tell "nothing compiled" from a finished Windows build.
            if (!File.Exists(CompilationFile))
                return true;

            // boot.txt : احوالپرسی با کاربر
            // Remarks.txt : ماشین حساب و تبدیل واحد های طول و اندازه و وزن و الخ

            string SourcePathDir = "";
            // Defaults used when the descriptor has fewer lines; each later line replaces one of
            // them in a fixed order.
            string ListFile = "list.txt";
            string IniFile = "cls.ini";
            string ClsPngFile = "cls.png";
            string ClsIcoFile = "cls.ico";

            // Descriptor lines in order: source folder, mode, list file, ini file, PNG name, ICO
            // name. The source folder is concatenated with file names later, so it must end with a
            // backslash.
            using (StreamReader sr = new StreamReader(CompilationFile))
            {
                string tmpstr = "";
                if ((tmpstr = sr.ReadLine()) != null)
                    SourcePathDir = tmpstr;

                if ((tmpstr = sr.ReadLine()) != null)
                {
                    // Any mode line not containing "win" (case-sensitive) switches to Android
                    // output. WriteBinInt, WriteBinString, MakeCD and the collectors all read this
                    // flag, so it must be settled before MakeCD runs.
                    if (!tmpstr.Contains("win"))
                        bWinMode = false;
                }

                if ((tmpstr = sr.ReadLine()) != null)
                    ListFile = tmpstr;

                if ((tmpstr = sr.ReadLine()) != null)
                    IniFile = tmpstr;

                if ((tmpstr = sr.ReadLine()) != null)
                    ClsPngFile = tmpstr;
                if ((tmpstr = sr.ReadLine()) != null)
                    ClsIcoFile = tmpstr;

                sr.Close();
            }
            // Exceptions from MakeCD propagate out of this method, so the finish message only
            // appears when the build got through.
            MakeCD(SourcePathDir, ListFile, IniFile, ClsPngFile, ClsIcoFile);
            MessageBox.Show("Finished Compiling DATA!", "پیام", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            // Returns false after an Android build and true after a Windows build; the flag stays
            // false for later calls on this instance.
            if (!bWinMode)
                return false;

            return true;
        }
        /// <summary>
        /// Empties every file in the extraction tree, then removes the tree; a failed delete is
        /// ignored.
        /// </summary>
        public void DeleteMyDir()
        {
            if (MyDir == null)
                return;

            // Files are emptied before the recursive delete, so any that survive a failed delete
            // are left at zero length.
            SetMyDirFileZero(SearchOption.AllDirectories);
            try
            {
                Directory.Delete(MyDir, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recreates each file as zero length, top level only by default, and ignores each file
        /// that cannot be opened. Zero length matters because ExtractDataFile rewrites only empty
        /// or missing files.
        /// </summary>
        private void SetMyDirFileZero(SearchOption so=SearchOption.TopDirectoryOnly)
        {
            foreach (string f in Directory.GetFiles(MyDir, "*.*", so))
            {
                try
                {
                    using (FileStream fs = File.Create(f))
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads "cls.ic" as a series of records: an encoded name, an encoded length and the raw
        /// bytes, with the name "null" ending a group. It needs ElearningClassroomInfo.ClassID from
        /// ReadElearningInfo, because that ID is the decode key.
        /// </summary>
        public bool ExtractIcons()
        {
            //------------------------------------
            // Read Icon File
            //------------------------------------
            using (var brt = new BinaryReader(File.OpenRead(ElearningPathDir + "cls.ic")))
            {
                try
                {
                    long maxlen = brt.BaseStream.Length;
                    while(brt.BaseStream.Position<maxlen)
                    {
                        while (true)
                        {
                            // Each name is decoded with the class ID; ExtractDataFile then reads
                            // that record's length and bytes, leaving the stream at the next name.
                            string vc = DecodeString(brt.ReadString(), ElearningClassroomInfo.ClassID);

                            if (vc == "null")
                                break;

                            ExtractDataFile(vc, brt, ElearningClassroomInfo.ClassID, IconDir);
                        }

                    }
                }
                catch (EndOfStreamException em)
                {
                    // Running out of bytes is treated as the normal end of the container, so the
                    // method still returns true.
                    em.ToString();
                }
                catch (ObjectDisposedException ex)
                {
                    brt.Close();
                    // Other stream or disk errors show a message and return false;
                    // ReadElearningInfo ignores this result.
                    MessageBox.Show(ex.Message, "خطا: ممكن است فضای كافی برای لود اطلاعات موجود نباشد", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                catch (IOException ex1)
                {
                    brt.Close();
                    MessageBox.Show(ex1.Message, "خطا: ممكن است فضای كافی برای لود اطلاعات موجود نباشد", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                brt.Close();
            }
            return true;
        }

        /// <summary>
        /// انتقال فایلهای اصلی واستخراج قسمتها و صفحات درسی
        /// </summary>
        /// <param name="bworker"></param>
        /// <param name="SelectedLesson"></param>
        /// <returns></returns>
        public bool ExtractData(System.ComponentModel.BackgroundWorker bworker, int SelectedLesson)
        {
            // Empties the previous lesson's top-level files first so ExtractDataFile rewrites
            // them. Subfolders such as IC are left alone because only the top level is emptied.
            bworker.ReportProgress( 1, "Updating old data");
            SetMyDirFileZero(SearchOption.TopDirectoryOnly);
            bworker.ReportProgress( 1, "Openning source data");
            
            //------------
            using (BinaryReader brb = new BinaryReader(File.OpenRead(ElearningPathDir + "cls" + (SelectedLesson+1).ToString() + ".bin")))
            {
                bworker.ReportProgress( 1, "Extracting new data");
                // Both lists and the word-list name are reset, so after a partial read they hold
                // only the records decoded so far.
                ElearningMainPartInfo.Clear();
                ElearningSubPartInfo.Clear();
                MyElearningWordList = "";

                try
                {
                    long maxlen = brb.BaseStream.Length;

                    // Each record is code, title and value, each decoded with the class ID,
                    // followed by zero or more embedded files ended by "null".
                    while (brb.BaseStream.Position < maxlen)
                    {
                        string cCode = DecodeString(brb.ReadString(), ElearningClassroomInfo.ClassID);
                        string cTitle = DecodeString(brb.ReadString(), ElearningClassroomInfo.ClassID);
                        string cValue = DecodeString(brb.ReadString(), ElearningClassroomInfo.ClassID);

                        // The word-list record enters neither part list; only its value is kept,
                        // for the word-list viewer.
                        if (cCode.Equals(CODE_WordlistViewer))
                        {
                            MyElearningWordList = cValue;
                        }
                        else
                        {
                            ELEARNING_PART_INFO vPartInfo;
                            vPartInfo.cCode = cCode;
                            vPartInfo.cTitle = cTitle;
                            vPartInfo.cValue = cValue;
                            // A main entry's cIndex is the number of sub-parts added before it,
                            // which is the index of its own first sub-part.
                            vPartInfo.cIndex = ElearningSubPartInfo.Count;
                            ElearningMainPartInfo.Add(vPartInfo);

                            // A book value has the form "prefix-first-last". For "pg-3-5" the
                            // prefix is "pg" and pages 3 to 5 give sub-parts "pg3", "pg4" and
                            // "pg5". If first exceeds last, no sub-part is added. A value without
                            // two dashes, or with non-numeric pages, throws out of the method,
                            // since neither exception is caught below.
                            if (cCode.Equals(CODE_BookViewer))
                            {
                                string page = cValue.Remove(cValue.IndexOf('-'));
                                string pgValue = cValue.Substring(1 + cValue.IndexOf('-'));
                                int iFirstPage = Convert.ToInt32(pgValue.Remove(pgValue.IndexOf('-')));
                                int iLastPage = Convert.ToInt32(pgValue.Substring(1 + pgValue.IndexOf('-')));

                                for (int i = iFirstPage; i <= iLastPage; i++)
                                {
                                    ELEARNING_PART_INFO vSubPartInfo;
                                    vSubPartInfo.cCode = cCode;
                                    vSubPartInfo.cTitle = cTitle;
                                    vSubPartInfo.cValue = page + Convert.ToString(i);
                                    // Every sub-part points back to its main entry, the entry
                                    // added just above, so the two lists can be walked either way.
                                    vSubPartInfo.cIndex = ElearningMainPartInfo.Count - 1;
                                    ElearningSubPartInfo.Add(vSubPartInfo);
                                }
                            }
                            else
                            {
                                // Any other code yields exactly one sub-part that carries the
                                // value unchanged.
                                ELEARNING_PART_INFO vSubPartInfo;
                                vSubPartInfo.cCode = cCode;
                                vSubPartInfo.cTitle = cTitle;
                                vSubPartInfo.cValue = cValue;
                                vSubPartInfo.cIndex = ElearningMainPartInfo.Count - 1;
                                ElearningSubPartInfo.Add(vSubPartInfo);
                            }
                        }
                      
                        // Unpacks this record's embedded files into MyDir; the "null" name ends
                        // the list, and the next string starts the next record.
                        while (true)
                        {
                            string vc = DecodeString(brb.ReadString(), ElearningClassroomInfo.ClassID);

                            if (vc == "null")
                                break;

                            ExtractDataFile(vc, brb, ElearningClassroomInfo.ClassID);
                        }
                        // The product is computed in long so large files do not overflow; at
                        // 30,000,000 bytes, 100 times the position already exceeds the int range.
                        // Halfway through, the report is 50.
                        bworker.ReportProgress((int)((100L * brb.BaseStream.Position) / maxlen));
                    }

                }
                catch (EndOfStreamException em)
                {
                    // End of stream counts as a normal finish, and the method returns true with
                    // whatever was read.
                    em.ToString();
                }
                catch (ObjectDisposedException ex)
                {
                    brb.Close();
                    MessageBox.Show(ex.Message, "خطا: ممكن است فضای كافی برای لود اطلاعات موجود نباشد", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                catch (IOException ex1)
                {
                    brb.Close();
                    MessageBox.Show(ex1.Message, "خطا: ممكن است فضای كافی برای لود اطلاعات موجود نباشد", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                brb.Close();
            }
            return true;
        }

        /// <summary>
        /// Reads one record body whose name the caller has already decoded. It writes the bytes
        /// only when the resolved target stays inside the base folder and no non-empty file of that
        /// name exists. In every other case it seeks past the payload so the stream stays aligned
        /// with the next record.
        /// </summary>
        private void ExtractDataFile(string FileName, BinaryReader bReader, int ClassID, string BaseDir = "")
        {
            int ifilelength = DecodeInt(bReader.ReadInt32(), ClassID);
            // An empty base means MyDir: ExtractData relies on this, and ExtractIcons passes
            // IconDir explicitly.
            if (BaseDir.Equals(""))
                BaseDir = MyDir;

            string basePath = Path.GetFullPath(BaseDir);
            // The trailing separator stops a sibling folder from passing the prefix test; with
            // base "X\\", a target in "X2\\" does not match.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(BaseDir + FileName);
            // A name that resolves outside the base, such as "..\\a.png", has its payload skipped
            // and is not written.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // Skip bytes
                if (ifilelength > 0)
                    bReader.BaseStream.Seek(ifilelength, SeekOrigin.Current);
                return;
            }

            FileInfo fileInfo = new FileInfo(fullPath);
            // A non-empty existing file is kept and its bytes are skipped. Files emptied by
            // SetMyDirFileZero have length zero, so they are written again.
            if (fileInfo.Exists)
            {
                if (fileInfo.Length > 0)
                {
                    // Skip bytes
                    if (ifilelength > 0)
                        bReader.BaseStream.Seek(ifilelength, SeekOrigin.Current);
                    return;
                }
            }
            // A length of zero or less writes nothing, and no new file is created.
            if (ifilelength > 0)
            {
                // ReadBytes returns fewer bytes if the stream ends early, and only those bytes are
                // written.
                byte[] buffer = bReader.ReadBytes(ifilelength);

                FileStream Outfs = fileInfo.Create();
                Outfs.Write(buffer, 0, buffer.Length);
                Outfs.Flush();
                Outfs.Close();
            }
        }
        /// <summary>
        /// خواندن اطلاعات منوهای سمت چپ درس دوره
        /// </summary>
        /// <returns></returns>
        public bool ReadElearningInfo(ref ImageList LessonImageList)
        {
            //--------------------------------------------
            // Initialize
            //--------------------------------------------
            ElearningClassroomInfo.ClassID = 0;
            // The fields are reset first, so a missing or unreadable header leaves zeros and empty
            // strings rather than values from an earlier course.
            ElearningClassroomInfo.SecID = 0;
            ElearningClassroomInfo.ClassDescription = "";
            ElearningClassroomInfo.ClassTitle = "";

            try
            {
                // Without the header nothing else can be decoded, so the method stops here with
                // false.
                if (File.Exists(ElearningPathDir + "cls") == false)
                {
                    MessageBox.Show("لطفا سی دی دوره آموزشی را بصورت كامل در سیستم خود نصب نمایید. ", "خطا در جستجوی فایل دوره آموزشی", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                    return false;
                }

                //--------------------------------------------
                // load cls data
                //--------------------------------------------
                ArrayList MyTitles = new ArrayList();
                ArrayList MyIcons = new ArrayList();
                // The title, description and class ID use the fixed header key. The section ID and
                // both name lists use the decoded class ID, matching the order MakeCD writes them.
                using (BinaryReader br = new BinaryReader(File.OpenRead(ElearningPathDir + "cls")))
                {
                    ElearningClassroomInfo.ClassTitle = DecodeString(br.ReadString(), 11813);
                    ElearningClassroomInfo.ClassDescription = DecodeString(br.ReadString(), 11813);
                    ElearningClassroomInfo.ClassID = DecodeInt(br.ReadInt32(), 11813);
                    ElearningClassroomInfo.SecID = DecodeInt(br.ReadInt32(), ElearningClassroomInfo.ClassID);

                    // The lesson-title list runs until the "null" marker; entries alternate
                    // between title and description.
                    while (true)
                    {
                        string vc = DecodeString(br.ReadString(), ElearningClassroomInfo.ClassID);

                        if (vc == "null")
                            break;

                        MyTitles.Add(vc);
                    }

                    // The icon-name list follows, with its own "null" marker; MakeCD may include
                    // empty names here.
                    while (true)
                    {
                        string vc = DecodeString(br.ReadString(), ElearningClassroomInfo.ClassID);

                        if (vc == "null")
                            break;

                        MyIcons.Add(vc);
                    }

                    br.Close();
                }

                // Entries are paired, so an odd count drops the last one; five entries give two
                // lessons.
                ElearningClassroomInfo.LessonTitles = new string[MyTitles.Count / 2];
                ElearningClassroomInfo.LessonDescriptions = new string[MyTitles.Count / 2];
                for (int i = 0; i < ElearningClassroomInfo.LessonTitles.Length; i++)
                {
                    ElearningClassroomInfo.LessonTitles[i] = (string)MyTitles[i * 2];
                    ElearningClassroomInfo.LessonDescriptions[i] = (string)MyTitles[(i * 2) + 1];
                }

                // Application local profile path
                MyDir = System.IO.Path.GetTempPath() + "ValroRen" + Path.DirectorySeparatorChar;
                if (!Directory.Exists(MyDir))
                    Directory.CreateDirectory(MyDir);

                // The nested folders are fixed names under the system temp path; each level is
                // created only if it is missing.
                MyDir += "eLearning" + Path.DirectorySeparatorChar;
                if (!Directory.Exists(MyDir))
                    Directory.CreateDirectory(MyDir);

                // The class folder is named from both IDs; ClassID 42 with SecID 7 gives "42[7]".
                MyDir = MyDir + ElearningClassroomInfo.ClassID.ToString() + "[" + ElearningClassroomInfo.SecID.ToString() + "]" + Path.DirectorySeparatorChar;
                if (!Directory.Exists(MyDir))
                    Directory.CreateDirectory(MyDir);

                //-----------------------------------------------------------
                // computer may reopen classroom !
                // this will make access denied error to extrace data in user tmp folder !
                // I habe to write data into a new unique folder always !
                try
                {
                    // A random non-negative number names a fresh subfolder. If creation fails, the
                    // catch leaves MyDir at the class folder without the random part.
                    Random rnd = new Random();
                    string cnrnd = rnd.Next().ToString() + Path.DirectorySeparatorChar;
                    if (!Directory.Exists(MyDir + cnrnd))
                        Directory.CreateDirectory(MyDir + cnrnd);
                    MyDir += cnrnd;

                    // If the random folder already existed, its top-level files are removed before
                    // use.
                    foreach (string file in Directory.GetFiles(MyDir))
                        File.Delete(file);
                }
                catch
                {
                }

                // Lesson icons path
                IconDir = MyDir + "IC" + Path.DirectorySeparatorChar;
                // Icons live inside the per-run folder, so DeleteMyDir removes them along with the
                // lesson files.
                if (!Directory.Exists(IconDir))
                    Directory.CreateDirectory(IconDir);

                // Application profile path
                UserDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "ValroRen" + Path.DirectorySeparatorChar;
                // Unlike MyDir, this folder is under the user's Personal folder and persists
                // between runs.
                if (!Directory.Exists(UserDir))
                    Directory.CreateDirectory(UserDir);

                // Keyed by class title and section, so "English 1" with SecID 7 gives "English 1
                // [7]". Classrooms with the same title and section share notes and results.
                UserDir = UserDir + ElearningClassroomInfo.ClassTitle + " [" + ElearningClassroomInfo.SecID.ToString() + "]" + Path.DirectorySeparatorChar;
                if (!Directory.Exists(UserDir))
                    Directory.CreateDirectory(UserDir);

                // Application user profile
                QDir = UserDir + "Q" + Path.DirectorySeparatorChar;
                // QDir is taken from the profile folder before "Notes" is appended below, so it is
                // a sibling of Notes; swapping these steps would nest it inside Notes.
                if (!Directory.Exists(QDir))
                    Directory.CreateDirectory(QDir);
                // From here on UserDir means the Notes folder.
                UserDir += "Notes" + Path.DirectorySeparatorChar;
                if (!Directory.Exists(UserDir))
                    Directory.CreateDirectory(UserDir);

                // find icon files
                ExtractIcons();

                //--------------------------------------------
                // load icons
                //--------------------------------------------
                MyLessonIconDic.Clear();
                // The first icon name is registered as "DefaultCls", and later ones as "Cls_" plus
                // their list position, so lesson icons start at "Cls_1". A name is only registered
                // when its PNG was extracted.
                int m;
                for (m = 0; m < MyIcons.Count; m++)
                {
                    if (m == 0)
                    {
                        if (File.Exists(IconDir + (string)MyIcons[m] + ".png"))
                            MyLessonIconDic.Add("DefaultCls", (string)MyIcons[m]);
                    }
                    else
                    {
                        if (File.Exists(IconDir + (string)MyIcons[m] + ".png"))
                            MyLessonIconDic.Add("Cls_" + m.ToString(), (string)MyIcons[m]);
                    }
                }

                foreach (string FilePath in MyLessonIconDic.Values)
                {
                    // Each icon is mirrored horizontally and added to the caller's image list
                    // under its file name, which is the value GetMyLessonIcon returns.
                    Image img = Image.FromFile(IconDir + FilePath + ".png");
                    img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    LessonImageList.Images.Add(FilePath, img);
                }
            }
            catch (Exception ex)
            {
                // On any failure ClassID is set to zero before the message, since it is the decode
                // key for everything else.
                ElearningClassroomInfo.ClassID = 0;
                MessageBox.Show(ex.Message, "خطا در خواندن اطلاعات ورودی پایه", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Falls back from the requested key to the "DefaultCls" entry. If neither exists, it
        /// returns the literal "DefaultCls.png", which, unlike the stored names, carries an
        /// extension.
        /// </summary>
        public string GetMyLessonIcon(string key)
        {
            string sval;
            if (MyLessonIconDic.TryGetValue(key, out sval))
                return sval;
            else if (MyLessonIconDic.TryGetValue("DefaultCls", out sval))
                return sval;
            else
                return "DefaultCls.png";
        }
        /// <summary>
        /// نوشتن داده عددی در فایل باینری
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="data"></param>
        /// <param name="EncodeKey"></param>
        private void WriteBinInt(BinaryWriter bw, int data, int EncodeKey)
        {
            // A null writer makes this a no-op; MakeCD relies on that in Android mode, where the
            // lesson writer is null.
            if (bw == null)
                return;

            if (bWinMode == true)
            {
                // Windows form: the key is added and BinaryWriter writes four bytes in
                // little-endian order. DecodeInt reverses this: 5 with key 100 is stored as 105.
                // The sum wraps on overflow, since the default context is unchecked.
                data = data + EncodeKey;
                bw.Write(data);
            }
            else
            {
                // Android form: the same sum, with its bytes reversed relative to BitConverter's
                // machine order, which gives big-endian output on a little-endian machine.
                data = data + EncodeKey;
                byte[] buf = BitConverter.GetBytes(data);  // data is int
                Array.Reverse(buf);
                bw.Write(buf);
            }
        }
        /// <summary>
        /// نوشتن داده متنی در فایل باینری که به صورت رمز شده نوشته می شود
        /// برای خواندن فایل باینری از تابع خواندن داده متنی کمک می گیریم
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="data"></param>
        /// <param name="EncodeKey"></param>
        private void WriteBinString(BinaryWriter bw, string data, int EncodeKey)
        {
            if (bw == null)
                return;

            // Windows form: character i is raised by i + (key % 10), because % binds tighter than
            // +. With key 11813 the shift starts at 3, so "ab" becomes 'a'+3, 'b'+4. BinaryWriter
            // adds its own length prefix, and DecodeString undoes the shift.
            if (bWinMode == true)
            {
                int i;
                char[] val = data.ToCharArray();
                for (i = 0; i < val.Length; i++)
                {
                    val[i] = (char)((int)val[i] + Convert.ToChar(i + EncodeKey % 10));
                    // A character that wraps to zero only triggers a message; encoding continues
                    // and the string is written anyway.
                    if (val[i] == 0)
                        MessageBox.Show("Error Encoding...", "پیام", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                bw.Write(new string(val));
            }
            else
            {
                // Android form: the passed key is not used. The UTF-8 byte length is written
                // through WriteBinInt with the fixed header key, then the raw bytes. Null or empty
                // input writes only a zero length.
                if (data == null || data.Length < 1)
                {
                    WriteBinInt(bw, 0, 11813);
                }
                else
                {
                    byte[] vstr = System.Text.Encoding.UTF8.GetBytes(data);
                    WriteBinInt(bw, vstr.Length, 11813);
                    bw.Write(vstr);
                }
            }
        }

        /// <summary>
        /// Copies the named files from srcDir into the classroom folder without packing them. Names
        /// containing ".mp4" or ".wmv" anywhere are skipped, existing targets are kept unless
        /// bOverWrite is set, and each failure is ignored.
        /// </summary>
        private void CopyFileList(string srcDir, List<string> alFileName, bool bOverWrite=false)
        {
            for (int i = 0; i < alFileName.Count; i++)
            {
                if (alFileName[i].Contains(".mp4"))
                    continue;
                if (alFileName[i].Contains(".wmv"))
                    continue;
                try
                {
                    File.Copy(srcDir + alFileName[i], ElearningPathDir + alFileName[i], bOverWrite);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Swaps template placeholders for the configured names. Ordinal, case-sensitive matching
        /// keeps the three forms apart: "MyeLearningApplication" is untouched by the lowercase
        /// rule.
        /// </summary>
        private string REN(string str)
        {
            return str.Replace("myelearningapplication", APK_myelearningapplication).Replace("MyeLearningApplication", APK_MyeLearningApplication).Replace("My eLearning Application", APK_My_eLearning_Application);
        }
        /// <summary>
        /// Reads a template file as text and writes the placeholder-substituted text to the target;
        /// errors are shown in a message box, not thrown.
        /// </summary>
        private void ContentRenamer(string file1, string file2)
        {
            try
            {
                string str = "";
                using (var sr = new StreamReader(File.OpenRead(file1)))
                {
                    str = sr.ReadToEnd();
                    sr.Close();
                }

                using (StreamWriter sw = new StreamWriter(File.OpenWrite(file2)))
                {
                    sw.Write(REN(str));
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recreates the classroom output folder, does the mode-specific setup, copies PDFs in
        /// Windows mode, then streams the list file once to write the header, the icon container
        /// and the lesson data.
        /// </summary>
        private void MakeCD(string srcDir, string sList, string sIni, string sPng, string sIco)
        {
            List<string> alFileNames = new List<string>();

            try
            {
                // The whole previous output is deleted first; a failed delete or create is ignored
                // and later writes fail on their own.
                if (Directory.Exists(ElearningPathDir))
                    Directory.Delete(ElearningPathDir, true);

                Directory.CreateDirectory(ElearningPathDir);
            }
            catch
            {
            }
            // In Windows mode the ICO and PNG names are queued in lower case so they are packed
            // into "cls.ic" later, and the ICO is also copied raw as "cls.ico".
            if (bWinMode == true)
            {
                alFileNames.Add(sIco.ToLower()); // cls.ico
                alFileNames.Add(sPng.ToLower());

                if (File.Exists(srcDir + sIco))
                    File.Copy(srcDir + sIco, ElearningPathDir + "cls.ico");
            }
            else
            {
                // In Android mode the list file's first line is the application name; the same
                // file is reopened below, where that line is also written as the class title.
                using (var s = new StreamReader(srcDir + sList, Encoding.UTF8, false))
                {
                    APK_My_eLearning_Application = s.ReadLine().Trim();
                    s.Close();
                }
                APK_MyeLearningApplication = APK_My_eLearning_Application.Replace(" ", "");
                APK_myelearningapplication = APK_MyeLearningApplication.ToLower();

                // All further output lands inside a project folder named after the space-free
                // application name.
                ElearningPathDir = ElearningPathDir + APK_MyeLearningApplication + "\\";

                // Templates are taken from a sibling of the startup folder; startup
                // "D:\\Tool\\bin" gives "D:\\Tool\\Android\\".
                string mypath = Application.StartupPath;
                int lsid = mypath.LastIndexOf("\\");
                if (lsid > 0)
                    mypath = mypath.Remove(lsid);
                mypath += "\\Android\\";

                // ORG template folders are recreated first, so the file copies that follow have
                // their targets; paths pass through REN, so placeholder folder names are renamed
                // too.
                foreach (string file in Directory.GetDirectories(mypath + "ORG", "*.*", SearchOption.AllDirectories))
                {
                    string destfile = REN(file.Replace(mypath + "ORG\\", ElearningPathDir));
                    if (!Directory.Exists(destfile))
                        Directory.CreateDirectory(destfile);
                }
                // ORG files are copied byte for byte, with only their paths renamed.
                foreach (string file in Directory.GetFiles(mypath + "ORG", "*.*", SearchOption.AllDirectories))
                {
                    string destfile = REN(file.Replace(mypath + "ORG\\", ElearningPathDir));
                    File.Copy(file, destfile, true);
                }
                // CHG follows the same folder step as ORG, but its files have their contents
                // rewritten too.
                foreach (string file in Directory.GetDirectories(mypath + "CHG", "*.*", SearchOption.AllDirectories))
                {
                    string destfile = REN(file.Replace(mypath + "CHG\\", ElearningPathDir));
                    if (!Directory.Exists(destfile))
                        Directory.CreateDirectory(destfile);
                }
                foreach (string file in Directory.GetFiles(mypath + "CHG", "*.*", SearchOption.AllDirectories))
                {
                    string destfile = REN(file.Replace(mypath + "CHG\\", ElearningPathDir));
                    ContentRenamer(file, destfile);
                }
                // Launcher icons are taken from the source mipmap folder by pixel size, 48 to 192,
                // and written to the matching density folder.
                File.Copy(srcDir + "mipmap\\ic_48.png", ElearningPathDir + "app\\src\\main\\res\\mipmap-mdpi\\ic_launcher.png", true);
                File.Copy(srcDir + "mipmap\\ic_72.png", ElearningPathDir + "app\\src\\main\\res\\mipmap-hdpi\\ic_launcher.png", true);
                File.Copy(srcDir + "mipmap\\ic_96.png", ElearningPathDir + "app\\src\\main\\res\\mipmap-xhdpi\\ic_launcher.png", true);
                File.Copy(srcDir + "mipmap\\ic_144.png", ElearningPathDir + "app\\src\\main\\res\\mipmap-xxhdpi\\ic_launcher.png", true);
                File.Copy(srcDir + "mipmap\\ic_192.png", ElearningPathDir + "app\\src\\main\\res\\mipmap-xxxhdpi\\ic_launcher.png", true);


                // Course data is written below the app module's assets folder from this point.
                ElearningPathDir += "app\\src\\main\\assets\\Classroom\\";
            }

            // Copy PDF Files
            try
            {
                // PDFs are copied only in Windows mode, flat from the top level of the source
                // "pdf" folder. A missing folder throws into the empty catch, so no PDFs are
                // copied and no message is shown.
                if (bWinMode==true)
                {
                    if (Directory.Exists(PdfPathDir))
                        Directory.Delete(PdfPathDir, true);
                    Directory.CreateDirectory(PdfPathDir);

                    foreach (string pdffile in Directory.GetFiles(srcDir + "pdf\\", "*.pdf", SearchOption.TopDirectoryOnly))
                    {
                        int psid = pdffile.LastIndexOf("\\");
                        if (psid > 0)
                        {
                            string sdest = PdfPathDir + pdffile.Substring(psid + 1);
                            File.Copy(pdffile, sdest, true);
                        }
                    }
                }
            }
            catch
            {
            }


            // List file layout: title, description, class ID, section ID, one ignored line, lesson
            // title and description lines up to a blank line, then code, title and value triples.
            // Blank lines separate the lessons.
            using (StreamReader sr = new StreamReader(srcDir + sList, Encoding.UTF8, false))
            {
                int iEncode = 0;
                string codestr = "";
                string titlestr = "";
                string valuestr = "";

                int iFile = 1;
                List<string> alDataFileNames = new List<string>();

                using (BinaryWriter bw = new BinaryWriter(File.Create(ElearningPathDir + "cls")))
                {
                    // Title and description use the fixed key. The class ID read next becomes the
                    // key for everything else, mirroring the read order in ReadElearningInfo.
                    WriteBinString(bw, sr.ReadLine(), 11813);
                    WriteBinString(bw, sr.ReadLine(), 11813);
                    iEncode = Convert.ToInt32(sr.ReadLine());
                    WriteBinInt(bw, iEncode, 11813);
                    WriteBinInt(bw, Convert.ToInt32(sr.ReadLine()), iEncode);
                    // The fifth line is read and discarded.
                    sr.ReadLine();
                    string l;
                    // Lesson lines are written until the first empty line or the end of file;
                    // ReadElearningInfo pairs them as title and description.
                    while (!String.IsNullOrEmpty(l = sr.ReadLine()))
                        WriteBinString(bw, l, iEncode);

                    WriteBinString(bw, "null", iEncode);

                    // Each ini line is lowercased and written to the icon list, including empty
                    // ones; only non-empty lines are queued as "name.png" to be packed.
                    if (File.Exists(srcDir + sIni))
                    {
                        using (var src = new StreamReader(srcDir + sIni, Encoding.UTF8, false))
                        {
                            while ((l = src.ReadLine()) != null)
                            {
                                l = l.ToLower();

                                if (!l.Equals(""))
                                    alFileNames.Add(l + ".png");

                                WriteBinString(bw, l, iEncode);
                            }
                            src.Close();
                        }
                    }

                    WriteBinString(bw, "null", iEncode);

                    // In Windows mode every queued icon file is packed into "cls.ic". AppendData
                    // skips missing files and repeated names.
                    if (bWinMode == true)
                    {
                        alDataFileNames.Clear();
                        using (BinaryWriter bwr = new BinaryWriter(File.Create(ElearningPathDir + "cls.ic")))
                        {
                            for (int i = 0; i < alFileNames.Count; i++)
                                AppendData(bwr, iEncode, srcDir, alFileNames[i], ref alDataFileNames);

                            WriteBinString(bwr, "null", iEncode);
                            bwr.Flush();
                            bwr.Close();
                        }
                    }
                    // The list is cleared so that duplicate detection starts fresh for the first
                    // lesson.
                    alDataFileNames.Clear();
                    
                    // Windows output starts with "cls1.bin" before any record is read; in Android
                    // mode the writer stays null and lesson records go into the header stream.
                    BinaryWriter bwb = null;
                    if (bWinMode == true)
                        bwb = new BinaryWriter(File.Create(ElearningPathDir + "cls" + iFile.ToString() + ".bin"));

                    while ((codestr = sr.ReadLine()) != null)
                    {
                        codestr = codestr.ToLower().Trim();
                        // A blank line closes a lesson. Windows closes the current bin file and
                        // opens the next one, so a trailing blank line leaves an empty last file.
                        // Android ends the lesson in the header with "null" and copies its
                        // collected files raw.
                        if (codestr.Length < 1)
                        {
                            if (bWinMode == true)
                            {
                                if (bwb != null)
                                {
                                    bwb.Flush();
                                    bwb.Close();
                                }
                                iFile++;
                                bwb = new BinaryWriter(File.Create(ElearningPathDir + "cls" + iFile.ToString() + ".bin"));
                            }
                            else
                            {
                                WriteBinString(bw, "null", 11813);
                                CopyFileList(srcDir + "Data\\", alDataFileNames);
                            }
                            // Duplicate detection is per lesson, so a file used by two lessons is
                            // stored in both.
                            alDataFileNames.Clear();
                            continue;
                        }

                        // The code line is normalized to lower case and trimmed; the title and
                        // value lines are stored exactly as read.
                        titlestr = sr.ReadLine();
                        valuestr = sr.ReadLine();

                        // Windows records use the class key in the lesson file; Android records
                        // use the fixed key in the header stream.
                        if (bWinMode == true)
                            WriteBinString(bwb, codestr, iEncode);
                        else
                            WriteBinString(bw, codestr, 11813);

                        if (bWinMode == true)
                            WriteBinString(bwb, titlestr, iEncode);
                        else
                            WriteBinString(bw, titlestr, 11813);

                        if (bWinMode == true)
                            WriteBinString(bwb, valuestr, iEncode);
                        else
                            WriteBinString(bw, valuestr, 11813);

                        if (codestr.Equals(CODE_WordlistViewer))
                        {
                            // Word-list media is only collected in Windows mode; in Android mode
                            // nothing from the list is packed or copied.
                            if (bWinMode == true)
                                CollectWordlistInfo(srcDir + "Data\\", bwb, iEncode, ref alDataFileNames, valuestr);
                        }
                        else if (codestr.Equals(CODE_HtmlViewer)
                            || codestr.Equals(CODE_HtmlViewer2))
                        {
                            // With a null writer in Android mode, CollectHtmlInfo still writes the
                            // merged page to temp, but AppendData only records the names for
                            // CopyFileList.
                            CollectHtmlInfo(srcDir + "Data\\", bwb, iEncode, ref alDataFileNames, valuestr);
                        }
                        else if (codestr.Equals(CODE_BookViewer))
                        {
                            // Same "prefix-first-last" parsing as ExtractData; "pg-3-5" collects
                            // pages 3 to 5.
                            string page = valuestr.Remove(valuestr.IndexOf('-'));
                            valuestr = valuestr.Substring(1 + valuestr.IndexOf('-'));
                            int firstpage = Convert.ToInt32(valuestr.Remove(valuestr.IndexOf('-')));
                            int lastpage = Convert.ToInt32(valuestr.Substring(1 + valuestr.IndexOf('-')));
                            CollectBookInfo(srcDir + "Data\\", bwb, iEncode, ref alDataFileNames, page, firstpage, lastpage);
                        }


                        // Ends the record's file list, which ExtractData reads until "null"; with
                        // a null writer this call does nothing.
                        WriteBinString(bwb, "null", iEncode);
                    }

                    sr.Close();

                    // Closes the last lesson file, since no blank line follows the final lesson.
                    if (bWinMode == true)
                    {
                        if (bwb != null)
                        {
                            bwb.Flush();
                            bwb.Close();
                        }
                    }
                    else
                    {
                        // Android output ends the last lesson and copies its files. It then copies
                        // every top-level file from the source "Android" folder, overwriting
                        // existing ones.
                        WriteBinString(bw, "null", 11813);
                        CopyFileList(srcDir + "Data\\", alDataFileNames);
                        alDataFileNames.Clear();

                        foreach (string androidpackagefile in Directory.GetFiles(srcDir + "Android\\", "*.*", SearchOption.TopDirectoryOnly))
                        {
                            // The file name is the text after the last backslash; a path with no
                            // backslash after its first character is skipped.
                            int psid = androidpackagefile.LastIndexOf("\\");
                            if (psid > 0)
                                alDataFileNames.Add(androidpackagefile.Substring(psid + 1));
                        }
                        CopyFileList(srcDir + "Android\\", alDataFileNames, true);
                    }
                    bw.Flush();
                    bw.Close();
                }
            }
        }
        
        /// <summary>
        /// این تابع
        /// - صفحه های کتاب
        /// - فایل m3u و فایلهای مربوط به آن
        /// </summary>
        /// <param name="srcDir"></param>
        /// <param name="bWriter"></param>
        /// <param name="page"></param>
        /// <param name="firstpage"></param>
        /// <param name="lastpage"></param>
        private void CollectBookInfo(string srcDir, BinaryWriter bWriter, int ClassID, ref List<string> alFileNames, string page, int firstpage, int lastpage)
        {
            // For each page number the page image is packed. A ".med" file with the same base name
            // is packed too when it exists, and its media references are followed; for "pg" pages
            // 3 to 4 that is pg3.jpg, pg3.med, pg4.jpg, pg4.med.
            for (int pg = firstpage; pg <= lastpage; pg++)
            {
                string p = page + Convert.ToString(pg) + ".jpg";
                AppendData(bWriter, ClassID, srcDir, p, ref alFileNames);
                
                p = page + Convert.ToString(pg) + ".med";
                if (File.Exists(srcDir + p))
                {
                    AppendData(bWriter, ClassID, srcDir, p, ref alFileNames);
                    AppendMediaData(bWriter, ClassID, srcDir, p, ref alFileNames);
                }
            }
        }

        /// <summary>
        /// این تابع فایل های داده را به صورت خودکار به فایل اصلی می شکند و می چسباند
        /// </summary>
        /// <param name="srcDir"></param>
        /// <param name="bWriter"></param>
        /// <param name="files"></param>
        private void CollectFiles(string srcDir, BinaryWriter bWriter, int ClassID, ref List<string> alFileNames, string files)
        {
            // Splits a semicolon list and packs each name in turn. A trailing semicolon leaves an
            // empty name, which AppendData ignores.
            while (files != null)
            {
                int spN = files.IndexOf(';');
                if (spN < 0)
                {
                    AppendData(bWriter, ClassID, srcDir, files, ref alFileNames);
                    break;
                }
                else
                {
                    AppendData(bWriter, ClassID, srcDir, files.Remove(spN), ref alFileNames);
                    files = files.Substring(1 + spN);
                }
            }
        }

        private void CollectWordlistInfo(string srcDir, BinaryWriter bWriter, int ClassID, ref List<string> alFileNames, string Wordlistfile)
        {
            // Packs the ".m3u" list once, then the file named before the first semicolon on each
            // line. Reading stops at the first empty line or at a line without a semicolon.
            string vc = Wordlistfile + ".m3u";
            if (File.Exists(srcDir + vc))
            {
                if (alFileNames.Contains(vc) == false)
                {
                    AppendData(bWriter, ClassID, srcDir, vc, ref alFileNames);
                    using (StreamReader sr = new StreamReader(srcDir + vc, Encoding.UTF8))
                    {
                        string tmpstr = "";
                        while ((tmpstr = sr.ReadLine()) != null)
                        {
                            if (tmpstr.Length < 1)
                                break;
                            int spN = tmpstr.IndexOf(';');
                            if (spN < 0)
                                break;

                            AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                        }
                        sr.Close();
                    }
                }
            }
        }
        private void CollectAlbumlistInfo(string srcDir, BinaryWriter bWriter, int ClassID, ref List<string> alFileNames, string Wordlistfile)
        {
            // Packs the ".m3x" list once. Lines need three semicolon fields, and the second and
            // third are packed: "x;a.mp3;a.jpg" packs a.mp3 and a.jpg. An empty line or one with
            // fewer fields stops the loop.
            string vc = Wordlistfile + ".m3x";
            if (File.Exists(srcDir + vc))
            {
                if (alFileNames.Contains(vc) == false)
                {
                    AppendData(bWriter, ClassID, srcDir, vc, ref alFileNames);
                    using (StreamReader sr = new StreamReader(srcDir + vc, Encoding.UTF8))
                    {
                        string tmpstr = "";
                        while ((tmpstr = sr.ReadLine()) != null)
                        {
                            if (tmpstr.Length < 1)
                                break;
                            int spN = tmpstr.IndexOf(';');
                            if (spN < 0)
                                break;

                            tmpstr = tmpstr.Substring(1 + spN);
                            spN = tmpstr.IndexOf(';');
                            if (spN < 0)
                                break;

                            AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                            AppendData(bWriter, ClassID, srcDir, tmpstr.Substring(1+spN), ref alFileNames);
                        }
                        sr.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Cached page template, built on first use and kept for the instance, so later calls reuse
        /// the first source folder's template.
        /// </summary>
        string MyHtmlHeader = "";
        private void CollectHtmlInfo(string srcDir, BinaryWriter bWriter, int ClassID, ref List<string> alFileNames, string Htmlfile)
        {
            if (MyHtmlHeader == "")
            {
                // The CSS file's text is placed just before the template's first "</style>" tag,
                // found ignoring case.
                MyHtmlHeader = File.ReadAllText(srcDir + "default.htm", Encoding.UTF8);
                string css = File.ReadAllText(srcDir + "default.css", Encoding.UTF8);
                MyHtmlHeader = MyHtmlHeader.Insert(MyHtmlHeader.ToLower().IndexOf("</style>"), css);
            }

            // Each page is merged and packed once per lesson; later references only add its media.
            string vc = Htmlfile + ".htm";
            if (File.Exists(srcDir + vc))
            {
                if (alFileNames.Contains(vc) == false)
                {
                    // بایستی خروجی HTML هم به همراه داده ها نوشته شود
                    string s = File.ReadAllText(srcDir + vc, Encoding.UTF8);
                    

                    // The page's body is cut out, 6 being the length of "<body>", and inserted
                    // before the template's "</body>", so every packed page shares the same head
                    // and style.
                    s = s.Substring(6 + s.ToLower().IndexOf("<body>"));
                    s = s.Remove(s.ToLower().IndexOf("</body>"));

                    s = MyHtmlHeader.Insert(MyHtmlHeader.ToLower().IndexOf("</body>"), s);
                    // The merged page is written to the temp folder under the same name and packed
                    // from there, so the stored page is the merged version, not the source file.
                    using (StreamWriter sw = new StreamWriter(Path.GetTempPath() + vc, false, Encoding.UTF8))
                    {
                        sw.Write(s);
                        sw.Flush();
                        sw.Close();
                    }

                    AppendData(bWriter, ClassID, Path.GetTempPath(), vc, ref alFileNames);

                    // References are scanned in the lowercased merged page, so the collected names
                    // are lowercase. Each name is packed from the source folder, and its inner
                    // media are expanded.
                    string tmpstr = GetHtmlMedia(s.ToLower());
                    while (tmpstr != null)
                    {
                        int spN = tmpstr.IndexOf(';');
                        if (spN < 0)
                        {
                            AppendData(bWriter, ClassID, srcDir, tmpstr, ref alFileNames);
                            AppendHtmlInnerMedia(bWriter, ClassID, srcDir, tmpstr, ref alFileNames);
                            break;
                        }
                        else
                        {
                            AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                            AppendHtmlInnerMedia(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                            tmpstr = tmpstr.Substring(1 + spN);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds one semicolon-terminated list from several scans: download links in Windows mode
        /// only, play links, CSS url() backgrounds, and src attributes, PNG before JPG for each
        /// kind.
        /// </summary>
        private string GetHtmlMedia(string HtmlData)
        {
            string datas = "";
            string data = "";

            if (bWinMode== true)
            {
                // The download and play prefixes use the application's own link scheme; the text
                // after the prefix, up to the closing quote, is the file name.
                data = GetHtmlAttachedData(HtmlData, "valroren://download/");
                if (data != "")
                    datas += data;
            }

            data = GetHtmlAttachedData(HtmlData, "valroren://play/");
            if (data != "")
                datas += data;

            data = GetHtmlBackground(".png", HtmlData);
            if (data != "")
                datas += data;
            data = GetHtmlBackground(".jpg", HtmlData);
            if (data != "")
                datas += data;

            data = GetHtmlElement(".png", HtmlData);
            if (data != "")
                datas += data;
            data = GetHtmlElement(".jpg", HtmlData);
            if (data != "")
                datas += data;

            return datas;
        }

        /// <summary>
        /// For each occurrence of the key, it keeps the text up to the next double quote; a link to
        /// "a.zip" under the key yields "a.zip;". The scanned text shrinks on every pass, so the
        /// loop always ends.
        /// </summary>
        private string GetHtmlAttachedData(string HtmlData, string key)
        {
            string dp = "";
            while (HtmlData != null)
            {
                int prf = HtmlData.IndexOf(key);
                if (prf < 0)
                    break;

                HtmlData = HtmlData.Substring(key.Length + prf);
                prf = HtmlData.IndexOf("\"");
                if (prf < 0)
                    continue;
                else
                    dp += HtmlData.Remove(prf) + ";";
            }
            return dp;
        }

        /// <summary>
        /// Finds each extension followed by a double quote, then looks back to the last src="
        /// before it; src="img/p.png" yields "img/p.png;". The scan resumes one character past the
        /// match.
        /// </summary>
        private string GetHtmlElement(string ext, string HtmlData)
        {
            string datas = "";
            while (HtmlData != null)
            {
                int prf = HtmlData.IndexOf(ext + "\"");
                if (prf < 0)
                    break;
                string VLData = HtmlData.Remove(prf);
                HtmlData = HtmlData.Substring(1 + prf);

                prf = VLData.LastIndexOf("src=\"");
                if (prf < 0)
                    continue;
                else
                    datas += VLData.Substring(prf + 5) + ext + ";";
            }
            return datas;
        }

        private string GetHtmlBackground(string ext, string HtmlData)
        {
            string datas = "";
            // Single-quoted url('x.png') is first rewritten to url(x.png), so both spellings
            // match; url('bg.jpg') yields "bg.jpg;".
            HtmlData = HtmlData.Replace("url('", "url(").Replace(ext + "')", ext + ")");

            while (HtmlData != null)
            {
                int prf = HtmlData.IndexOf(ext + ")");
                if (prf < 0)
                    break;
                string VLData = HtmlData.Remove(prf);
                HtmlData = HtmlData.Substring(1 + prf);

                prf = VLData.LastIndexOf("url(");
                if (prf < 0)
                    continue;
                else
                    datas += VLData.Substring(prf + 4) + ext + ";";
            }
            return datas;
        }

        /// <summary>
        /// Writes one record that ExtractDataFile reads back: the encoded name, the encoded length
        /// and the raw bytes.
        /// </summary>
        private void AppendData(BinaryWriter bWriter, int ClassID, string srcDir, string filename, ref List<string> alFileNames)
        {
            // An empty name is ignored; the split helpers can produce one from a trailing
            // semicolon.
            if (filename == "")
                return;

            // The name is recorded before the writer and file checks. With a null writer this only
            // collects names, and a missing file writes no record but is still treated as handled.
            if (alFileNames.Contains(filename) == false)
            {
                alFileNames.Add(filename);
                if (bWriter == null)
                    return;

                if (File.Exists(srcDir + filename))
                {
                    FileStream fs = File.OpenRead(srcDir + filename);
                    fs.Seek(0, SeekOrigin.Begin);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    WriteBinString(bWriter, filename, ClassID);
                    WriteBinInt(bWriter, buffer.Length, ClassID);
                    bWriter.Write(buffer, 0, buffer.Length);
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Follows references inside a file linked from a page. An ".m3u" list is followed in
        /// Windows mode only, an ".m3x" list gives its second and third fields, and a ".txt"
        /// dialogue packs its own image plus numbered audio and image pairs.
        /// </summary>
        private void AppendHtmlInnerMedia(BinaryWriter bWriter, int ClassID, string srcDir, string filename, ref List<string> alFileNames)
        {
            if (filename.EndsWith(".m3u"))
            {
                if (bWinMode == true)
                {
                    using (StreamReader sr = new StreamReader(srcDir + filename, Encoding.UTF8))
                    {
                        string tmpstr = "";
                        while ((tmpstr = sr.ReadLine()) != null)
                        {
                            if (tmpstr.Length < 1)
                                break;
                            int spN = tmpstr.IndexOf(';');
                            if (spN < 0)
                                break;

                            AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                        }
                        sr.Close();
                    }
                }
            }
            if (filename.EndsWith(".m3x"))
            {
                using (StreamReader sr = new StreamReader(srcDir + filename, Encoding.UTF8))
                {
                    string tmpstr = "";
                    while ((tmpstr = sr.ReadLine()) != null)
                    {
                        if (tmpstr.Length < 1)
                            break;
                        int spN = tmpstr.IndexOf(';');
                        if (spN < 0)
                            break;

                        tmpstr = tmpstr.Substring(1 + spN);
                        spN = tmpstr.IndexOf(';');
                        if (spN < 0)
                            break;

                        AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                        AppendData(bWriter, ClassID, srcDir, tmpstr.Substring(1 + spN), ref alFileNames);
                    }
                    sr.Close();
                }
            }
            else if (filename.EndsWith(".txt"))
            {
                // The base name is cut at the first ".txt", and the image of that name is packed:
                // "dlg.txt" packs "dlg.jpg".
                string prfx = filename.Remove(filename.IndexOf(".txt"));
                AppendData(bWriter, ClassID, srcDir, prfx + ".jpg", ref alFileNames);

                using (StreamReader sr = new StreamReader(srcDir + filename, Encoding.UTF8))
                {
                    string tmpstr = sr.ReadLine();
                    int indexPart = 1;
                    if (tmpstr != null)
                    {
                        // The first line gives a base name and start number split at the last
                        // underscore. If the suffix is not a number, the whole line is the base
                        // and numbering starts at 1.
                        int i = tmpstr.LastIndexOf('_');
                        if (i > 0)
                        {
                            try
                            {
                                indexPart = int.Parse(tmpstr.Substring(1 + i));
                                tmpstr = tmpstr.Remove(i);
                            }
                            catch
                            {
                            }
                        }
                        string prefix = tmpstr;
                        sr.ReadLine();
                        // After one skipped line, the lines come in pairs: each non-empty line
                        // adds one numbered pair, and the next line is skipped. Base "dlg"
                        // starting at 3 with two entries packs dlg_3.mp3, dlg_3.jpg, dlg_4.mp3 and
                        // dlg_4.jpg.
                        while ((tmpstr = sr.ReadLine()) != null)
                        {
                            if (tmpstr.Length < 1)
                                break;

                            AppendData(bWriter, ClassID, srcDir, prefix + "_" + indexPart.ToString() + ".mp3", ref alFileNames);
                            AppendData(bWriter, ClassID, srcDir, prefix + "_" + indexPart.ToString() + ".jpg", ref alFileNames);
                            indexPart++;
                            sr.ReadLine();
                        }
                    }
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// این تابع
        /// - فایلهای ضمیمه مخصوص دانلود
        /// می شکند و داده های فایل را به انتهای فایل acl  می چسباند
        /// </summary>
        /// <param name="bWriter"></param>
        /// <param name="srcDir"></param>
        /// <param name="filename"></param>
        private void AppendMediaData(BinaryWriter bWriter, int ClassID, string srcDir, string filename, ref List<string> alFileNames)
        {
            // A ".med" file is a series of tag line, value line and separator line; reading stops
            // at an empty tag line or the end of the file.
            using (StreamReader sr = new StreamReader(srcDir + filename, Encoding.UTF8))
            {
                string tmpstr;
                while ((tmpstr = sr.ReadLine()) != null)
                {
                    if (tmpstr.Length < 1)
                        break;

                    // Pronunciation lists are packed, along with each entry before its first
                    // semicolon, in Windows mode only.
                    if (tmpstr == MEDIA_PronunciationButton)
                    {
                        tmpstr = sr.ReadLine();
                        if (bWinMode == true)
                        {
                            AppendData(bWriter, ClassID, srcDir, tmpstr, ref alFileNames);
                            using (var sr2 = new StreamReader(srcDir + tmpstr, Encoding.UTF8))
                            {
                                while ((tmpstr = sr2.ReadLine()) != null)
                                {
                                    if (tmpstr.Length < 1)
                                        break;

                                    int spN = tmpstr.IndexOf(';');
                                    if (spN < 0)
                                        break;

                                    AppendData(bWriter, ClassID, srcDir, tmpstr.Remove(spN), ref alFileNames);
                                }
                                sr2.Close();
                            }
                        }
                    }
                    else if (tmpstr == MEDIA_ConversationButton)
                    {
                        // Conversation pages use the same numbered naming scheme as dialogue
                        // ".txt" files.
                        string fn = sr.ReadLine();
                        AppendData(bWriter, ClassID, srcDir, fn, ref alFileNames);

                        using (StreamReader src = new StreamReader(srcDir + fn, Encoding.UTF8))
                        {
                            string tp = src.ReadLine();
                            int iP = 1;
                            if (tp != null)
                            {
                                int i = tp.LastIndexOf('_');
                                if (i > 0)
                                {
                                    try
                                    {
                                        iP = int.Parse(tp.Substring(1 + i));
                                        tp = tp.Remove(i);
                                    }
                                    catch
                                    {
                                    }
                                }
                                src.ReadLine();
                                string ca;
                                while ((ca = src.ReadLine()) != null)
                                {
                                    if (ca.Length < 1)
                                        break;

                                    AppendData(bWriter, ClassID, srcDir, tp + "_" + iP.ToString() + ".mp3", ref alFileNames);
                                    AppendData(bWriter, ClassID, srcDir, tp + "_" + iP.ToString() + ".jpg", ref alFileNames);
                                    iP++;
                                    src.ReadLine();
                                }
                            }
                            src.Close();
                        }
                    }
                    else if (tmpstr == MEDIA_FlashCardButton)
                    {
                        // The extension is stripped because CollectAlbumlistInfo appends ".m3x"
                        // itself.
                        tmpstr = sr.ReadLine();
                        CollectAlbumlistInfo(srcDir, bWriter, ClassID, ref alFileNames, tmpstr.Replace(".m3x", ""));
                    }
                    else if (tmpstr == MEDIA_PictureButton)
                    {
                        // Only the part before the first semicolon is a file name; a semicolon in
                        // first position leaves the value whole.
                        tmpstr = sr.ReadLine();
                        int spN = tmpstr.IndexOf(';');
                        if (spN > 0)
                            tmpstr = tmpstr.Remove(spN);
                        AppendData(bWriter, ClassID, srcDir, tmpstr, ref alFileNames);
                    }
                    else if (tmpstr == MEDIA_HtmButton)
                    {
                        // After trimming extra fields and ".htm", the page goes through the same
                        // merge and packing as a lesson's HTML record.
                        tmpstr = sr.ReadLine();

                        int spN = tmpstr.IndexOf(';');
                        if (spN > 0)
                            tmpstr = tmpstr.Remove(spN);

                        if (tmpstr.EndsWith(".htm"))
                            tmpstr = tmpstr.Remove(tmpstr.Length - 4);

                        CollectHtmlInfo(srcDir, bWriter, ClassID, ref alFileNames, tmpstr);
                    }
                    else if (tmpstr == MEDIA_DownloadButton)
                    {
                        // The value is a semicolon list of downloadable files, packed only in
                        // Windows mode.
                        tmpstr = sr.ReadLine();

                        // این فایلها فقط در ویندوز دانلود می شوند
                        if (bWinMode == true)
                        {
                            ArrayList al = GetStringArrayList(tmpstr);
                            for (int i = 0; i < al.Count; i++)
                                AppendData(bWriter, ClassID, srcDir, (string)al[i], ref alFileNames);
                        }
                    }
                    else
                    {
                        // Every other tag, such as sound or video, carries a single file name.
                        tmpstr = sr.ReadLine();
                        AppendData(bWriter, ClassID, srcDir, tmpstr, ref alFileNames);
                    }
                    // Skips the separator line that follows each value.
                    sr.ReadLine();
                }
                sr.Close();
            }
        }

        private int DecodeInt(int val, int EncodeID)
        {
            // Reverses the Windows form of WriteBinInt; 105 with key 100 gives 5.
            return (val - EncodeID);
        }
        private string DecodeString(string line, int EncodeID)
        {
            char[] val = line.ToCharArray();

            // Reverses the Windows form of WriteBinString by subtracting i + (key % 10) from
            // character i; it does not read the Android byte form.
            for (int i = 0; i < val.Length; i++)
                val[i] = (char)((int)val[i] - Convert.ToChar(i + EncodeID % 10));
            return new string(val);
        }

        /// <summary>
        /// تابعی برای دریافت آرایه اطلاعات با جدا کننده ;
        /// </summary>
        /// <param name="Vstr"></param>
        /// <returns></returns>
        public ArrayList GetStringArrayList(string Vstr)
        {
            // Splits on semicolons. A trailing semicolon adds no empty last element, but empty
            // middle fields are kept: "a;;b" gives "a", "" and "b".
            ArrayList al = new ArrayList();
            while (Vstr != null && Vstr.Length > 0)
            {
                int spN = Vstr.IndexOf(';');
                if (spN >= 0)
                {
                    al.Add(Vstr.Remove(spN));
                    Vstr = Vstr.Substring(1 + spN);
                }
                else
                {
                    al.Add(Vstr);
                    Vstr = null;
                }
            }
            return al;
        }

        public ArrayList GetIntArrayList(string Vstr)
        {
            // Same splitting, parsed to ints. The first non-number ends parsing, and the values
            // read so far are returned, so "1;x;3" gives only 1.
            ArrayList al = new ArrayList();
            try
            {
                while (Vstr != null && Vstr.Length > 0)
                {
                    int spN = Vstr.IndexOf(';');
                    if (spN >= 0)
                    {
                        al.Add(int.Parse(Vstr.Remove(spN)));
                        Vstr = Vstr.Substring(1 + spN);
                    }
                    else
                    {
                        al.Add(int.Parse(Vstr));
                        Vstr = null;
                    }
                }
            }
            catch
            {
            }

            return al;
        }
        /// <summary>
        /// این تابع محتوای رشته را اصلاح می کند
        /// این تابع در درسهای تستی به کار می رود که ارزشیابی برای درس انجام می شود
        /// در حالت عادی دانشجو جواب صحیح را تایپ می کند و باید تغییرات لازم در رشته
        /// تایپ شده اعمال شود و نقطه گرامری و بزرگ کوچک بودن حرف ها و اینجور سوه
        /// تاثیری در نمره ارزشیابی درس نداشته باشد
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ModerateAnswer(string str)
        {
            if (str == null)
                return "";

            // The "can't" and "won't" rules run before the general "n't" rule, which would
            // otherwise give "ca not" and "wo not".
            str = str.ToLower().Replace("'m", " am").Replace("'s", " is").Replace("'re", " are").Replace("'ve", " have").Replace("'d", " would").Replace("can't", "can not");
            str = str.Replace("won't", "will not").Replace("'ll", " will").Replace("n't", " not");
            str = str.Replace('.', ' ').Replace(',', ' ').Replace(';', ' ').Replace('!', ' ');
            str = str.Replace('?', ' ').Replace(':', ' ').Replace('-', ' ').Replace(" ", "");
            return str.Trim();
        }

        public void CheckedQPanelAnswer(TabPage BookPage, int SelectedLesson, int SelectedSubPart, ref int CorrectAnswer, ref int WrongAnswer, bool ShowAnswer)
        {
            // Only controls directly on the page are checked, matched by name substring. A check
            // box is correct when its Tag equals "True" or "False" exactly as bool.ToString gives
            // it. A text box is correct when both sides match after ModerateAnswer.
            CorrectAnswer = 0;
            WrongAnswer = 0;
            foreach(Control ctl in BookPage.Controls)
            {
                if (ctl.Name.Contains("checkbox"))
                {
                    string Val = (string)ctl.Tag;
                    string sVal = ((CheckBox)ctl).Checked.ToString();
                    if (Val == sVal)
                    {
                        ((CheckBox)ctl).Checked = Convert.ToBoolean(Val);
                        // A correct control is turned green and reset to the canonical answer.
                        ctl.BackColor = Color.Green;
                        CorrectAnswer++;
                    }
                    else
                    {
                        // A wrong control is turned brown, and the answer is only filled in when
                        // ShowAnswer is set.
                        ctl.BackColor = Color.Brown;
                        if (ShowAnswer)
                            ((CheckBox)ctl).Checked = Convert.ToBoolean(Val);
                        WrongAnswer++;
                    }
                    ctl.ForeColor = Color.White;
                }
                else if (ctl.Name.Contains("textbox"))
                {
                    string Val = (string)ctl.Tag;
                    string sVal = ctl.Text;
                    
                    if (ModerateAnswer(Val) == ModerateAnswer(sVal))
                    {
                        ctl.Text = Val;
                        ctl.BackColor = Color.Green;
                        CorrectAnswer++;
                    }
                    else
                    {
                        ctl.BackColor = Color.Brown;
                        if (ShowAnswer)
                            ctl.Text = Val;
                        WrongAnswer++;
                    }
                    ctl.ForeColor = Color.White;
                }
            }

            // A score is saved only for a real check, so revealing answers records nothing.
            if(!ShowAnswer)
                SaveqData(SelectedLesson, SelectedSubPart, CorrectAnswer, WrongAnswer);
        }

        public void SaveqData(int SelectedLesson, int SelectedSubPart, int CorrectAnswer, int WrongAnswer)
        {
            // ذخیره آمار خوانده شدن  qفولدر
            // aaaa.q : درس شماره ****
            //      شماره درس
            //      شماره بخش
            //      متن پایانی درس مربوطه
            //      زمان شروع بررسی درس
            //      مدت زمان مطالعه
            //      تعداد پاسخ صحیح
            //      تعداد پاسخ اشتباه
            string sfile =QDir + string.Format("{0:00} [{1:00}].q", SelectedLesson + 1, SelectedSubPart + 1);
            // Overwrites "LL [SS].q" in QDir, so only the latest result per lesson and sub-part
            // survives. It uses the Windows encoding while bWinMode is true, which holds unless
            // CompileData read a non-"win" mode on this instance.
            using (var brq = new BinaryWriter(File.Create(sfile)))
            {
                WriteBinInt(brq, SelectedLesson + 1, ElearningClassroomInfo.ClassID);
                WriteBinInt(brq, SelectedSubPart + 1, ElearningClassroomInfo.ClassID);
                // SelectedSubPart indexes the whole ElearningSubPartInfo list, so ExtractData must
                // have filled it for the same lesson.
                WriteBinString(brq, ((ELEARNING_PART_INFO)ElearningSubPartInfo[SelectedSubPart]).cTitle, ElearningClassroomInfo.ClassID);
                // The start time uses the current culture's format, which QPanelAnalize parses
                // back with Convert.ToDateTime.
                WriteBinString(brq, BookPageStartTime.ToString(), ElearningClassroomInfo.ClassID);
                TimeSpan ts = DateTime.Now.Subtract(BookPageStartTime);
                // Elapsed seconds are floored; 95.7 seconds is stored as "95".
                WriteBinString(brq, Math.Floor(ts.TotalSeconds).ToString(), ElearningClassroomInfo.ClassID);
                WriteBinInt(brq, CorrectAnswer, ElearningClassroomInfo.ClassID);
                WriteBinInt(brq, WrongAnswer, ElearningClassroomInfo.ClassID);

                brq.Flush();
                brq.Close();
            }
        }     
        
        public string SaveVisitedData(int SelectedLesson)
        {
            string sfile;
            string MyTime = "";
            try
            {
                // One stamp per lesson with the part fixed at 1; lesson index 2 writes "03
                // [01].t". If the file cannot be created, the returned text stays empty.
                sfile = QDir + string.Format("{0:00} [{1:00}].t", SelectedLesson + 1, 1);
                using (var brq = new BinaryWriter(File.Create(sfile)))
                {
                    MyTime = "✓ " + Hejri2(DateTime.Now, true);
                    WriteBinString(brq, MyTime, ElearningClassroomInfo.ClassID);
                    brq.Flush();
                    brq.Close();
                }
            }
            catch
            {
            }
            return MyTime;
        }

        /// <summary>
        /// آیا درس مورد نظر قبلا خوانده شده است؟
        /// خوانده شدن درس در برنامه با استفاده ار فایل درس دارای پسوند .t مشخص می گردد
        /// </summary>
        /// <param name="lsnId"></param>
        /// <returns></returns>
        public string GetVisitedData(int lsnId)
        {
            string sfile;
            string MyTime = "✕";
            // Returns "✕" when the stamp is missing or unreadable, otherwise the decoded text
            // SaveVisitedData stored.
            try
            {
                sfile = QDir + string.Format("{0:00} [{1:00}].t", lsnId + 1, 1);
                if (File.Exists(sfile))
                {
                    using (var brq = new BinaryReader(File.OpenRead(sfile)))
                    {
                        MyTime = DecodeString(brq.ReadString(), ElearningClassroomInfo.ClassID);
                        brq.Close();
                    }
                }
            }
            catch
            {
            }
            return MyTime;
        }
        public PersianCalendar GetPersianCalendar(ref DateTime date)
        {
            // The date is moved to UTC plus 3.5 hours, then one more hour is added while the
            // Persian day of year is below 186 (days 1 to 185). It is changed through ref, so the
            // caller formats the shifted value.
            date = date.ToUniversalTime().AddHours(3.5);

            PersianCalendar pc = new PersianCalendar();
            if (pc.GetDayOfYear(date) < 186)
                date = date.AddHours(1);
            return pc;
        }

        public string Hejri2(DateTime odate, bool bShortData = false)
        {
            // The minimum date shows as "- ".
            if (odate == DateTime.MinValue)
                return "- ";

            DateTime date = odate;
            PersianCalendar p = GetPersianCalendar(ref date);


            // The Saturday name is the default, used when no other weekday matches the shifted
            // date.
            string sd = "شنبه";
            if (p.GetDayOfWeek(date) == DayOfWeek.Sunday)
                sd = "یکشنبه";
            else if (p.GetDayOfWeek(date) == DayOfWeek.Monday)
                sd = "دوشنبه";
            else if (p.GetDayOfWeek(date) == DayOfWeek.Tuesday)
                sd = "سه شنبه";
            else if (p.GetDayOfWeek(date) == DayOfWeek.Wednesday)
                sd = "چهارشنبه";
            else if (p.GetDayOfWeek(date) == DayOfWeek.Thursday)
                sd = "پنجشنبه";
            else if (p.GetDayOfWeek(date) == DayOfWeek.Friday)
                sd = "جمعه";

            // Year, month and day are not padded, e.g. "1402/3/7"; the long form below appends an
            // unpadded "9:5" style hour and minute.
            string MyDayString = sd + " " + p.GetYear(date).ToString() + "/" + p.GetMonth(date).ToString() + "/" + p.GetDayOfMonth(date).ToString();

            if (bShortData)
                return MyDayString;

            MyDayString = MyDayString + " ، ساعت " + p.GetHour(date).ToString() + ":" + p.GetMinute(date).ToString();

            return MyDayString;
        }

        public string QPanelAnalize(string MyApplicationBaseDir)
        {
            // Builds a right-to-left HTML report: one row per lesson with its visit stamp, one row
            // per saved quiz result, then a pie of the average score saved as an image in MyDir.
            string MyReport = "<div style=\"direction: rtl; text-align: right; font-family: tahoma; font-size: medium; margin-top: 1em;\">";
            MyReport += "<p>گزارش دوره آموزشی " + ElearningClassroomInfo.ClassTitle + " </p>";
            MyReport += "<p>تاریخ : " + Hejri2(DateTime.Now) + " </p>";
            MyReport += "<div class=\"DivLogoFa\"><img src=\"file://" + MyApplicationBaseDir + "Data\\res\\ABF71D51.png\" /><span>گزارش مطالعه درسهای دوره آموزشی</span></div>";
            MyReport += "<div class=\"DivBorder p-fa\">";
            MyReport += "<table border=\"1\" style=\"width:100%; border-collapse: collapse; \">";
            for (int i = 0; i < ElearningClassroomInfo.LessonTitles.Length; i++)
            {
                MyReport += "<tr><td style=\"text-align: center; color: #FFFFFF; background-color: #2196F3; padding: .2em 1em .2em 1em;\">";
                // A "|" in a lesson title becomes a line break.
                MyReport += ElearningClassroomInfo.LessonTitles[i].Replace("|", "<br />");
                MyReport += "</td><td style=\"padding: .2em 1em .2em 1em;\">";
                MyReport += GetVisitedData(i);
                MyReport += "</td></tr>";
            }
            MyReport += "</table>";
            MyReport += "</div><br />";

            MyReport += "<div class=\"DivLogoFa\"><img src=\"file://" + MyApplicationBaseDir + "Data\\res\\ABF71D51.png\" /><span>گزارش ارزشیابی درسهای مطالعه شده</span></div>";
            MyReport += "<div class=\"DivBorder p-fa\">";
            MyReport += "<table border=\"1\" style=\"width:100%; border-collapse: collapse;\">";
            MyReport += "<td colspan=\"2\" style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "تاریخ";
            MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "بخش";
            MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "صفحه";
            MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "مدت زمان پاسخگویی";
            MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "پاسخهای صحیح";
            MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .2em 1em .2em 1em;\">";
            MyReport += "امتیاز کسب شده";
            MyReport += "</td></tr>";

            int MyGraphVal = 0;
            int cnt = 0;
            // Sorting works because the names are zero-padded lesson then part, so "02 [09].q"
            // comes before "02 [10].q".
            string[] MyFiles = Directory.GetFiles(QDir, "*.q", SearchOption.TopDirectoryOnly);
            Array.Sort(MyFiles);
            Point[] MyGraphPoints = new Point[MyFiles.Length];
            int iPoint = 0;
            foreach (string f in MyFiles)
            {
                int iLesson = 0;
                int iSubPart = 0;
                int iCorrectAnswer = 0;
                int iWrongAnswer = 0;
                DateTime MyDate = DateTime.MinValue;
                string sDuration = "";
                string strTitle = "";
                try
                {
                    using (var brq = new BinaryReader(File.OpenRead(f)))
                    {
                        // Fields are read in the order SaveqData writes them; any read or parse
                        // error skips the rest of that file through the catch below.
                        iLesson = DecodeInt(brq.ReadInt32(), ElearningClassroomInfo.ClassID);
                        iSubPart = DecodeInt(brq.ReadInt32(), ElearningClassroomInfo.ClassID);
                        strTitle = DecodeString(brq.ReadString(), ElearningClassroomInfo.ClassID);
                        MyDate = Convert.ToDateTime(DecodeString(brq.ReadString(), ElearningClassroomInfo.ClassID));
                        sDuration = DecodeString(brq.ReadString(), ElearningClassroomInfo.ClassID);
                        iCorrectAnswer = DecodeInt(brq.ReadInt32(), ElearningClassroomInfo.ClassID);
                        iWrongAnswer = DecodeInt(brq.ReadInt32(), ElearningClassroomInfo.ClassID);

                        brq.Close();
                    }
                    MyReport += "<tr><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .4em;\">";
                    // The stored lesson number is one-based, so it is reduced by one to index the
                    // titles.
                    MyReport += ElearningClassroomInfo.LessonTitles[iLesson - 1].Replace("|", "<br />");
                    MyReport += "</td><td style=\"text-align: center; color: #FFFFFF; background-color: #00ACC1;padding: .4em; font-size: small;\">";
                    MyReport += Hejri2(MyDate);
                    MyReport += "</td><td style=\"text-align: left;padding: .4em;\">";
                    MyReport += strTitle.Replace("|", "<br />");
                    MyReport += "</td><td style=\"text-align: center;padding: .4em;\">";
                    MyReport += iSubPart.ToString();
                    MyReport += "</td><td style=\"text-align: center;padding: .4em;\">";
                    MyReport += sDuration + " ثانیه ";
                    MyReport += "</td><td style=\"text-align: center;padding: .4em;\">";
                    MyReport += iCorrectAnswer.ToString() + " از " + (iCorrectAnswer + iWrongAnswer).ToString();
                    MyReport += "</td><td style=\"text-align: center;padding: .4em;\">";
                    // The score is an integer percentage that truncates, so 2 of 3 gives 66. No
                    // answers counts as 0% and still adds to the average.
                    int iTotalAnswer = iCorrectAnswer + iWrongAnswer;
                    if (iTotalAnswer!=0)
                        iTotalAnswer = (100 * iCorrectAnswer / iTotalAnswer);
                    MyReport += iTotalAnswer.ToString() + " % ";
                    MyGraphVal += iTotalAnswer;
                    MyGraphPoints[iPoint] = new Point(iPoint * 20, 200 - (iTotalAnswer * 2));
                    iPoint++;
                    cnt += 1;
                    MyReport += "</td></tr>";

                }
                catch 
                {
                }
            }

            MyReport += "</table>";
            MyReport += "<br /><br />";

            if (cnt > 0)
            {
                if (MyGraphPoints.Length >= 1)
                {
                    try
                    {
                        Bitmap MyImage = new Bitmap(200, 200);
                        using (Graphics g = Graphics.FromImage(MyImage))
                        {
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            g.FillRectangle(Brushes.White, new Rectangle(0, 0, MyImage.Width, MyImage.Height));
                            // Sweep in degrees is the average percentage times 3.6; an average of
                            // 75 gives 270, drawn green from 0 degrees, with the rest gray.
                            float i = (360f * MyGraphVal / cnt) / 100f;
                            g.FillPie(new SolidBrush(Color.DarkGray), new Rectangle(2, 2, MyImage.Width - 2, MyImage.Height - 2), i, 360 - i);
                            g.FillPie(new SolidBrush(Color.Green), new Rectangle(2, 2, MyImage.Width - 2, MyImage.Height - 2), 0F, i);
                            g.Flush();
                        }
                        // The chart overwrites "g.png" in MyDir on every call and is referenced by
                        // a file URL; its label uses integer division of the same totals.
                        MyImage.Save(MyDir + "g.png", System.Drawing.Imaging.ImageFormat.Png);
                        MyReport += "<div style=\"text-align: center; color: green; font-weight: bold;\"> <img src=\"file://" + MyDir + "g.png\" alt=\"\" /><br />" + (MyGraphVal / cnt).ToString() + "%</div>";
                    }
                    catch
                    {
                    }
                }
            }
            else
                MyReport += "<p>شما هنوز در ارزشیابی آفلاین درسها شرکت نکرده اید و یا دوره آموزشی شما فاقد تمرینات ارزشیابی آفلاین می باشد.</p>";
            // Closes the results block opened before the second table.
            MyReport += "</div>";

            // Closes the outer right-to-left container opened at the start of the report.
            MyReport += "</div>";
            return MyReport;
        }
    }
}
