/*
 * Plays a queue of MP3 lines and, in record mode, alternates played lines with timed microphone
 * turns, all paced by a 50 ms Windows Forms timer. Play and Record both fill two parallel step
 * lists (file index and record flag), then StartSteps runs the steps and StepTimer_Tick decides
 * when each one ends. A played step ends when the stopwatch passes the MP3's duration. A recorded
 * step ends when the microphone has written as many bytes as that duration holds. While a
 * recording is open, the microphone callback writes the learner's turns into one temporary WAV
 * file, and MpegSampleProvider writes the played lines into the same file. WriterLock guards the
 * writer and step counters, which the audio threads and the timer share. The owner is dynamic and
 * must expose DisableForm, EnableForm, RecLabel and PlayProgressBar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using NLayer;

namespace eLearning
{
    /// <summary>
    /// پخش فایلهای صوتی و ضبط صدای کاربر
    /// برای فلش کارت، تلفظ و شبیه ساز مکالمه
    /// </summary>
    public class NAudioConversationCheck : IDisposable
    {
        /// <summary>
        /// Resolved at run time, so an owner lacking one of the members used below fails only when
        /// that call is reached.
        /// </summary>
        private dynamic MyOwner;
        /// <summary>
        /// Held by reference; step indexes point into this list, so the caller must not reorder it
        /// while steps run.
        /// </summary>
        private List<string> MyFiles;
        /// <summary>
        /// Every WAV path created by Record; they are deleted only in Dispose, so RecordedFileName
        /// stays readable after StopAll.
        /// </summary>
        private List<string> TempFiles = new List<string>();

        // مراحل پخش یا ضبط: شماره فایل و ضبط یا پخش
        private List<int> StepIndex = new List<int>();
        /// <summary>
        /// Always the same length as StepIndex: both lists are added to together and cleared
        /// together.
        /// </summary>
        private List<bool> StepRecord = new List<bool>();
        /// <summary>
        /// -1 means idle; Record's wait loop and the timer tick both test for it.
        /// </summary>
        private int CurrentStep = -1;
        /// <summary>
        /// StepLength is the current file's duration, TotalLength the sum over all steps and
        /// DoneLength the sum over finished steps; together they drive the progress bar.
        /// </summary>
        private TimeSpan StepLength;
        private TimeSpan TotalLength;
        private TimeSpan DoneLength;
        private Stopwatch StepClock = new Stopwatch();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread.
        /// </summary>
        private Timer StepTimer = new Timer();

        /// <summary>
        /// WaveOut and MpegFile are replaced for each played step; WaveIn and the writer live for a
        /// whole recording.
        /// </summary>
        private WaveOut MyWaveOut = null;
        private MpegFile MyMpegFile = null;
        private WaveIn MyWaveIn = null;
        private WaveFileWriter MyWriter = null;
        private string MyWriterFileName = "";
        /// <summary>
        /// Read by the microphone callback on another thread, so these three are only changed under
        /// WriterLock.
        /// </summary>
        private bool bRecordStep = false;
        private long StepBytes;
        private long StepTarget;
        private object WriterLock = new object();

        /// <summary>
        /// True from a successful Record start until StopAll ends a running sequence.
        /// </summary>
        public bool bIsRecordingMode = false;
        /// <summary>
        /// Empty until a recording closes with data in it.
        /// </summary>
        public string RecordedFileName = "";

        /// <summary>
        /// No audio device is opened here; that waits for Play or Record.
        /// </summary>
        public NAudioConversationCheck(Form owner, List<string> files)
        {
            MyOwner = owner;
            MyFiles = files;
            StepTimer.Interval = 50;
            StepTimer.Tick += new EventHandler(StepTimer_Tick);
        }

        /// <summary>
        /// Names are added in device-number order, so a position in this list is the deviceIndex
        /// Record expects; an exception yields the names gathered so far.
        /// </summary>
        public List<string> GetWaveInDevices()
        {
            List<string> devices = new List<string>();
            try
            {
                for (int i = 0; i < WaveIn.DeviceCount; i++)
                    devices.Add(WaveIn.GetCapabilities(i).ProductName);
            }
            catch { }
            return devices;
        }

        /// <summary>
        /// Out-of-range indexes, empty paths and missing files are skipped silently by Play and
        /// Record.
        /// </summary>
        private bool HasSound(int index)
        {
            return index >= 0 && index < MyFiles.Count && MyFiles[index] != "" && File.Exists(MyFiles[index]);
        }

        /// <summary>
        /// Opens the file only to read its duration; an invalid MP3 throws to the caller.
        /// </summary>
        private TimeSpan GetDuration(int index)
        {
            using (MpegFile mp3 = new MpegFile(MyFiles[index]))
                return mp3.Duration;
        }

        /// <summary>
        /// پخش یک فایل یا با شماره -1 همه فایلها به ترتیب
        /// </summary>
        public void Play(int index)
        {
            // Clears any previous queue and stops running audio, so the step lists start empty.
            StopAll();
            // With -1 every available file is queued in order; with another index one file or
            // none. An empty queue makes StartSteps do nothing.
            for (int i = 0; i < MyFiles.Count; i++)
            {
                if ((index == -1 || index == i) && HasSound(i))
                {
                    StepIndex.Add(i);
                    StepRecord.Add(false);
                }
            }
            StartSteps();
        }

        /// <summary>
        /// ضبط صدای کاربر به مدت فایل صوتی مربوطه
        /// با شماره -1 نقش دیگر پخش و نوبتهای نقش انتخاب شده ضبط می شود
        /// </summary>
        public bool Record(int deviceIndex, int index, bool firstRole)
        {
            StopAll();
            RecordedFileName = "";
            for (int i = 0; i < MyFiles.Count; i++)
            {
                if ((index == -1 || index == i) && HasSound(i))
                {
                    StepIndex.Add(i);
                    // A single index is always recorded. With -1 the role is chosen by file index,
                    // not step position. Example: firstRole false with files 0 to 3 gives play 0,
                    // record 1, play 2, record 3.
                    StepRecord.Add(index != -1 || ((i % 2 == 0) == firstRole));
                }
            }
            if (StepIndex.Count < 1)
                return false;

            try
            {
                // The WAV format comes from the first queued file: its sample rate and channels at
                // 16 bits.
                using (MpegFile mp3 = new MpegFile(MyFiles[StepIndex[0]]))
                {
                    WaveFormat format = new WaveFormat(mp3.SampleRate, 16, mp3.Channels);
                    // A GUID name keeps each recording unique; it is listed in TempFiles before
                    // the writer opens, so Dispose removes it even if a later step fails.
                    MyWriterFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".wav");
                    TempFiles.Add(MyWriterFileName);
                    MyWriter = new WaveFileWriter(MyWriterFileName, format);

                    // Function callbacks deliver DataAvailable on a driver thread rather than
                    // through window messages, which is why the handler locks.
                    MyWaveIn = new WaveIn(WaveCallbackInfo.FunctionCallback());
                    MyWaveIn.DeviceNumber = deviceIndex;
                    MyWaveIn.WaveFormat = format;
                    MyWaveIn.DataAvailable += new EventHandler<WaveInEventArgs>(MyWaveIn_DataAvailable);
                    MyWaveIn.StartRecording();
                }
            }
            catch (Exception ex)
            {
                // CurrentStep is still -1 here, so StopAll releases the device and writer without
                // re-enabling the owner.
                StopAll();
                MessageBox.Show(ex.Message, "خطا در تنظیمات میکروفن", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            bIsRecordingMode = true;
            MyOwner.RecLabel.ForeColor = Color.Red;
            StartSteps();

            // Blocks the caller until every step has run or StopAll is called, for example from a
            // Stop click. DoEvents lets timer ticks and clicks run meanwhile.
            while (CurrentStep >= 0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // True only if the writer held data when StopAll closed it.
            return RecordedFileName != "";
        }

        /// <summary>
        /// Data arriving during a played step is dropped. In a recorded step the write is capped so
        /// no more than StepTarget bytes are kept.
        /// </summary>
        private void MyWaveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            lock (WriterLock)
            {
                if (MyWriter != null && bRecordStep)
                {
                    // the learner's turn lasts as long as the line's sound
                    int n = (int)Math.Min(e.BytesRecorded, StepTarget - StepBytes);
                    MyWriter.Write(e.Buffer, 0, n);
                    StepBytes += n;
                }
            }
        }

        /// <summary>
        /// All durations are summed before anything plays, so the progress bar has a fixed total.
        /// </summary>
        private void StartSteps()
        {
            if (StepIndex.Count < 1)
                return;

            TotalLength = TimeSpan.Zero;
            DoneLength = TimeSpan.Zero;
            foreach (int i in StepIndex)
                TotalLength += GetDuration(i);

            // Disables the owner before the first step. The timer starts after RunStep so the
            // first tick sees a running step.
            MyOwner.DisableForm();
            CurrentStep = 0;
            RunStep();
            StepTimer.Start();
        }

        /// <summary>
        /// Besides starting the step, this selects the matching row when the owner is a
        /// ConversationForm.
        /// </summary>
        private void RunStep()
        {
            int index = StepIndex[CurrentStep];
            StepLength = GetDuration(index);
            if (MyOwner is ConversationForm)
                ((ConversationForm)MyOwner).WListSelectRow(index);

            lock (WriterLock)
            {
                bRecordStep = StepRecord[CurrentStep];
                StepBytes = 0;
                if (bRecordStep)
                {
                    WaveFormat format = MyWriter.WaveFormat;
                    // Whole sample frames times the frame size. Example: 2.5 s at 44100 Hz stereo
                    // 16-bit gives 110250 frames × 4 = 441000 bytes.
                    StepTarget = (long)(StepLength.TotalSeconds * format.SampleRate) * format.BlockAlign;
                }
            }
            if (!StepRecord[CurrentStep])
            {
                // Each played step gets its own decoder and output device, which EndStep disposes.
                // The true argument converts the float samples to 16-bit for the device.
                MyMpegFile = new MpegFile(MyFiles[index]);
                MyWaveOut = new WaveOut(WaveCallbackInfo.FunctionCallback());
                MyWaveOut.Init(new MpegSampleProvider(this, MyMpegFile), true);
                MyWaveOut.Play();
            }
            // Restarted after playback starts; progress within both played and recorded steps is
            // measured from here.
            StepClock.Restart();
        }

        /// <summary>
        /// DoneLength grows even when StopAll cuts a step short; that only affects the progress
        /// value, which StartSteps resets.
        /// </summary>
        private void EndStep()
        {
            if (MyWaveOut != null)
            {
                MyWaveOut.Stop();
                MyWaveOut.Dispose();
                MyWaveOut = null;
            }
            if (MyMpegFile != null)
            {
                MyMpegFile.Dispose();
                MyMpegFile = null;
            }
            DoneLength += StepLength;
        }

        private void StepTimer_Tick(object sender, EventArgs e)
        {
            if (CurrentStep < 0)
                return;

            TimeSpan elapsed = StepClock.Elapsed;
            bool bDone;
            lock (WriterLock)
                bDone = bRecordStep ? StepBytes >= StepTarget : elapsed >= StepLength;
            if (bDone)
            {
                EndStep();
                // elapsed is reset so progress starts from the new step's beginning.
                if (++CurrentStep < StepIndex.Count)
                {
                    RunStep();
                    elapsed = TimeSpan.Zero;
                }
                else
                {
                    // After the last step, StopAll closes the writer, sets RecordedFileName and
                    // re-enables the owner, which also ends Record's wait loop.
                    StopAll();
                    return;
                }
            }

            try
            {
                // Example: 10 s in total, 4 s done and 1 s elapsed gives 50. Max(1, …) avoids
                // dividing by zero. Min caps the value at 100 because elapsed can outrun a
                // recorded step's length. The catch absorbs a value the bar rejects or an owner
                // without the bar.
                int percent = (int)(100 * (DoneLength + elapsed).TotalMilliseconds / Math.Max(1, TotalLength.TotalMilliseconds));
                MyOwner.PlayProgressBar.Value = Math.Min(100, percent);
            }
            catch { }
        }

        /// <summary>
        /// توقف پخش و ضبط
        /// </summary>
        public void StopAll()
        {
            // Stopping the timer first keeps a tick from advancing steps during teardown.
            StepTimer.Stop();
            bool bWasRunning = CurrentStep >= 0;
            // EndStep runs only when a step was actually active.
            if (bWasRunning && CurrentStep < StepIndex.Count)
                EndStep();
            CurrentStep = -1;
            StepIndex.Clear();
            StepRecord.Clear();

            // The device stops before the writer closes. The writer is then disposed under the
            // lock, and the callback's null check keeps late data out of a closed file.
            if (MyWaveIn != null)
            {
                try { MyWaveIn.StopRecording(); }
                catch { }
                MyWaveIn.Dispose();
                MyWaveIn = null;
            }

            lock (WriterLock)
            {
                if (MyWriter != null)
                {
                    // An empty recording is not reported, though its file remains in TempFiles.
                    bool bRecorded = MyWriter.Length > 0;
                    MyWriter.Dispose();
                    MyWriter = null;
                    if (bRecorded)
                        RecordedFileName = MyWriterFileName;
                }
            }

            // Only a running sequence re-enables the owner, so StopAll on an idle object leaves
            // the form's state alone.
            if (bWasRunning)
            {
                bIsRecordingMode = false;
                try { MyOwner.EnableForm(); }
                catch { }
            }
        }

        /// <summary>
        /// Overwrites an existing destination. Returns false when there is no recording or when any
        /// IO error occurs.
        /// </summary>
        public bool SaveRecordedFile(string path)
        {
            try
            {
                if (RecordedFileName == "" || !File.Exists(RecordedFileName))
                    return false;
                File.Copy(RecordedFileName, path, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every temporary WAV, including RecordedFileName, so a recording must be saved
        /// before Dispose.
        /// </summary>
        public void Dispose()
        {
            StopAll();
            StepTimer.Dispose();
            foreach (string f in TempFiles)
            {
                try { File.Delete(f); }
                catch { }
            }
        }

        /// <summary>
        /// خواندن نمونه های فایل mp3 برای پخش، و نوشتن آن در فایل ضبط نقش آفرینی
        /// </summary>
        private class MpegSampleProvider : ISampleProvider
        {
            /// <summary>
            /// Reads the MP3 for playback on WaveOut's callback thread; hence the shared lock.
            /// </summary>
            private NAudioConversationCheck Check;
            private MpegFile Mp3;

            public MpegSampleProvider(NAudioConversationCheck check, MpegFile mp3)
            {
                Check = check;
                Mp3 = mp3;
                // Float format matching the MP3, as ReadSamples produces floats.
                WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(mp3.SampleRate, mp3.Channels);
            }

            public WaveFormat WaveFormat { get; private set; }

            public int Read(float[] buffer, int offset, int count)
            {
                // Whatever is played while a recording writer is open is copied into it, so the
                // partner's lines sit between the learner's turns. A return of 0 ends playback.
                int n = Mp3.ReadSamples(buffer, offset, count);
                lock (Check.WriterLock)
                {
                    if (Check.MyWriter != null && n > 0)
                        Check.MyWriter.WriteSamples(buffer, offset, n);
                }
                return n;
            }
        }
    }
}
