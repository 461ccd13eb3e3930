/*
 * Records either the default playback device (WASAPI loopback) or the default microphone to a
 * timestamped WAV file in a configured folder, drawing a scrolling waveform into a shared bitmap
 * as audio arrives. Capture callbacks write raw bytes to a WaveFileWriter, convert them to floats
 * and feed a WaveFormRendererLib provider, whose MaximumCalculated event is marshalled to the UI
 * thread to draw one column. Playback chains an AudioFileReader through a PlayerBufferProvider
 * into a WaveOutEvent, while a background task polls the position for the progress slider. The
 * recordings, playback and MP3 conversion all read the output folder from the exe configuration's
 * DefaultPath setting. The toolbar buttons are enabled and disabled in groups so that recording,
 * playback and conversion are not started together.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using System.Threading;
using NAudio.CoreAudioApi;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System.Linq;
using System.Configuration;
using Emgu.CV;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using BRANELOR.pub;

namespace BRANELOR
{
    public partial class MusicSnap : Form
    {
        /// <summary>
        /// Signature used by timer1_Tick to pass the elapsed second count to ShowTime through
        /// Invoke.
        /// </summary>
        public delegate void SetControlValue(long value);

        /// <summary>
        /// Called only when the Windows major version is 6 or higher, where this user32 function
        /// exists.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Writer for loopback captures; the file is named by GetFileName and finished by
        /// StopRecording closing it.
        /// </summary>
        private WaveFileWriter writer = null;   //save the wave to file
        /// <summary>
        /// Writer for microphone captures, named by GetMicFileName.
        /// </summary>
        private WaveFileWriter micwriter = null;   //save the wave to file
        private IWaveIn captureDevice = null;
        /// <summary>
        /// Default render endpoint; GetVoicePeakValue reads its meter, so it must be set by a
        /// loopback start before drawing.
        /// </summary>
        private MMDevice device = null;
        private WaveInEvent waveIn = null;

        private WaveFormRendererLib.WaveBufferProvider waveProvider = null;
        private WaveFormRendererLib.WaveBufferProvider micProvider = null;
        /// <summary>
        /// Set to 1 when loopback capture starts and to 2 when microphone capture starts.
        /// </summary>
        private int nModel = 1;
        /// <summary>
        /// One entry per pixel column of panel_draw; index currPosition is the next column to fill,
        /// and the three draw methods share this cursor, so switching modes continues from the same
        /// column.
        /// </summary>
        private PointF[] topPoint = null;
        private PointF[] bottomPoint = null;
        private int currPosition = 0;
        private int MaxArrayLength = 0;
        private Bitmap bmpDraw = null;
        /// <summary>
        /// Counts peak readings gathered in lastPeak; DrawOscillogram draws only on the call after
        /// five readings.
        /// </summary>
        private int peakCount = 0;
        private float[] lastPeak = new float[5];
        /// <summary>
        /// Column from which the next draw pass starts, kept one behind currPosition so each pass
        /// also redraws the previous column.
        /// </summary>
        private int LastDrawIndex = 0;
        /// <summary>
        /// Gates both recording draw handlers; cleared on stop and on close so no further Invoke
        /// calls are queued.
        /// </summary>
        private bool bRunRecord = false;
        /// <summary>
        /// Playback provider between the reader and the output device; UpdateVolume writes its
        /// Volume.
        /// </summary>
        private WaveFormRendererLib.WaveBufferProvider aggregator = null;
        private bool _bRunPlay = false;

        public Action<float, float> RenderAction;

        private string outputFilename;
        private string outputFolder;
        private string mp3FileName;

        /// <summary>
        /// Elapsed recording time in whole seconds, advanced once per timer1 tick (1000 ms
        /// interval).
        /// </summary>
        private long TimeCount;

        private IWavePlayer _device;
        private AudioFileReader _reader;
        private CancellationTokenSource _cts;
        /// <summary>
        /// True while the user holds the progress slider, so UpdateProgress does not move the thumb
        /// under the mouse.
        /// </summary>
        private bool _sliderLock;

        public MusicSnap()
        {
            if (Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }

            //这行代码，避免闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The panel must exist before its width and height are read below, so this call has to
            // come first.
            InitializeComponent();

            // The point arrays and bitmap are sized once from the panel here; later panel resizes
            // do not change them.
            MaxArrayLength = panel_draw.Width;
            topPoint = new PointF[MaxArrayLength];
            bottomPoint = new PointF[MaxArrayLength];
            bmpDraw = new Bitmap(panel_draw.Width, panel_draw.Height);
        }

        /// <summary>
        /// Starts a loopback recording of the default multimedia output device and always returns
        /// 0. captureDevice must be assigned before GetFileName runs, since the name is built from
        /// its WaveFormat, and outputFolder must be non-empty because Path.Combine throws on null.
        /// </summary>
        private int StartLoopbackRecording()
        {
            nModel = 1;
            MMDeviceEnumerator MmDeviceEnumerator = new MMDeviceEnumerator();
            device = MmDeviceEnumerator.GetDefaultAudioEndpoint(NAudio.CoreAudioApi.DataFlow.Render, NAudio.CoreAudioApi.Role.Multimedia);

            captureDevice = new WasapiLoopbackCapture(device);
            captureDevice.DataAvailable += OnDataAvailable;
            captureDevice.RecordingStopped += OnRecordingStopped;

            // 1024 is the provider's buffer size; its MaximumCalculated event drives
            // DrawOscillogram.
            waveProvider = new WaveFormRendererLib.RecorderBufferProvider(captureDevice.WaveFormat, 1024);
            waveProvider.MaximumCalculated += WaveProvider_MaxmumCalculated;

            outputFilename = GetFileName();
            writer = new WaveFileWriter(Path.Combine(outputFolder, outputFilename), captureDevice.WaveFormat);
            captureDevice.StartRecording();
            return 0;
        }

        /// <summary>
        /// Starts a WaveInEvent recording from the default input device and always returns 0;
        /// waveIn is created first because GetMicFileName reads its WaveFormat.
        /// </summary>
        private int StartMicRecording()
        {
            nModel = 2;

            waveIn = new WaveInEvent();
            waveIn.DataAvailable += OnMicDataAvailable;
            waveIn.RecordingStopped += OnRecordingStopped;
            micProvider = new WaveFormRendererLib.RecorderBufferProvider(waveIn.WaveFormat, 1024);
            micProvider.MaximumCalculated += MicProvider_MaxmumCalculated;
            micwriter = new WaveFileWriter(Path.Combine(outputFolder, GetMicFileName()), waveIn.WaveFormat);
            waveIn.StartRecording();
            return 0;
        }

        /// <summary>
        /// Event arguments are ignored here: the loopback trace reads the endpoint peak meter
        /// instead of the provider's max and min.
        /// </summary>
        private void WaveProvider_MaxmumCalculated(object sender, WaveFormRendererLib.MaxSampleEventArgs e)
        {
            if (bRunRecord)
            {
                try
                {
                    // Capture callbacks arrive off the UI thread, so drawing is marshalled with
                    // Invoke; any exception, such as the form's handle already being gone, is
                    // discarded.
                    this.Invoke(new Action(() =>
                    {
                        DrawOscillogram();
                    }));
                }
                catch (Exception ex) { 
                
                }
            }
        }
        /// <summary>
        /// Unlike the loopback handler, this passes the provider's computed max and min samples
        /// straight to the drawing code.
        /// </summary>
        private void MicProvider_MaxmumCalculated(object sender, WaveFormRendererLib.MaxSampleEventArgs e)
        {
            if (bRunRecord)
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        DrawMicOscillogram(e.MaxSample, e.MinSample);
                    }));
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// 获取声音峰值。
        /// </summary>
        /// <returns></returns>
        public float GetVoicePeakValue()
        {
            // Requires device from a loopback start; MasterPeakValue is in the range 0 to 1.
            return device.AudioMeterInformation.MasterPeakValue;
        }

        /// <summary>
        /// 收到数据：写文件，添加采样到容器中。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            // Flushing after every buffer keeps the file on disk up to date during a long
            // recording.
            writer.Write(e.Buffer, 0, e.BytesRecorded);
            writer.Flush();

            // A 32-bit IEEE float buffer, the usual loopback mix format, is read as floats.
            // Otherwise each pair of bytes is read as a signed 16-bit value and divided by 32768,
            // so 4096 bytes give 2048 floats and a value of 16384 becomes 0.5.
            bool isFloat = ((IWaveIn)sender).WaveFormat.Encoding == WaveFormatEncoding.IeeeFloat;
            int step = isFloat ? 4 : 2;
            float[] audioValues = new float[e.BytesRecorded / step];
            int index = 0;
            for (int i = 0; i < e.BytesRecorded; i += step)
            {
                audioValues[index++] = isFloat ? BitConverter.ToSingle(e.Buffer, i) : BitConverter.ToInt16(e.Buffer, i) / 32768f;

            }

            // the aggregator will handle the rest!
            waveProvider?.Read(audioValues, 0, index);
        }
        /// <summary>
        /// Same byte-to-float path as OnDataAvailable, but writes to micwriter and feeds
        /// micProvider.
        /// </summary>
        private void OnMicDataAvailable(object sender, WaveInEventArgs e)
        {
            micwriter.Write(e.Buffer, 0, e.BytesRecorded);
            micwriter.Flush();

            float[] audioValues = new float[e.BytesRecorded / 2];
            int index = 0;
            for (int i = 0; i < e.BytesRecorded; i += 2)
            {
                audioValues[index++] = BitConverter.ToInt16(e.Buffer, i) / 32768f;

            }

            // the aggregator will handle the rest!
            micProvider?.Read(audioValues, 0, index);
        }
        /// <summary>
        /// Stops both sources; the null checks let one call end whichever mode was running. The
        /// writers are closed in OnRecordingStopped, after the last buffer has been written.
        /// </summary>
        private void StopRecording()
        {
            captureDevice?.StopRecording();
            waveIn?.StopRecording();
        }

        /// <summary>
        /// Shared by both capture sources: closes the stopped source's writer, which completes the
        /// WAV header, and releases the device; reports only stops caused by an exception.
        /// </summary>
        private void OnRecordingStopped(object sender, StoppedEventArgs e)
        {
            if (sender == captureDevice)
            {
                FinalizeWaveFile();
                captureDevice = null;
            }
            if (sender == waveIn)
            {
                micwriter?.Dispose();
                micwriter = null;
                waveIn = null;
            }
            ((IWaveIn)sender).Dispose();
            if (e.Exception != null)
            {
                MessageBox.Show(String.Format("A problem was encountered during recording {0}",
                                              e.Exception.Message));
            }
        }

        /// <summary>
        /// 生成文件名，如：录44kHz立体声20141204 18-42-06.wav
        /// </summary>
        /// <returns></returns>
        private string GetFileName()
        {
            string leadfix = "录";
            string Rate = string.Format("{0}kHz", captureDevice.WaveFormat.SampleRate / 1000);
            string Channel = (captureDevice.WaveFormat.Channels == 1 ? "单声道" : "立体声");

            mp3FileName = string.Format("{0}mp3 {1} {2} {3:yyy-MM-dd HH-mm-ss}.mp3", leadfix, Rate, Channel, DateTime.Now);

            return string.Format("{0}{1}{2}{3:yyyMMdd HH-mm-ss}.wav", leadfix, Rate, Channel, DateTime.Now);
        }
        /// <summary>
        /// Same naming scheme as GetFileName with a microphone prefix, taking its rate and channels
        /// from waveIn.
        /// </summary>
        private string GetMicFileName()
        {
            string leadfix = "麦克风";
            string Rate = string.Format("{0}kHz", waveIn.WaveFormat.SampleRate / 1000);
            string Channel = (waveIn.WaveFormat.Channels == 1 ? "单声道" : "立体声");

            mp3FileName = string.Format("{0}mp3 {1} {2} {3:yyy-MM-dd HH-mm-ss}.mp3", leadfix, Rate, Channel, DateTime.Now);

            return string.Format("{0}{1}{2}{3:yyyMMdd HH-mm-ss}.wav", leadfix, Rate, Channel, DateTime.Now);
        }

       

        private void FinalizeWaveFile()
        {
            writer?.Dispose();
            writer = null;
        }
        /// <summary>
        /// Starts Media Foundation, encodes the WAV at 192000 bits per second and shuts it down,
        /// also after a failure, whose message is shown.
        /// </summary>
        public static void ConvertWAVtoMP3(string sourceFile, string desFile)
        {
            try
            {
                NAudio.MediaFoundation.MediaFoundationApi.Startup();
                using (WaveFileReader reader = new WaveFileReader(sourceFile))
                {
                    MediaFoundationEncoder.EncodeToMp3(reader, desFile, 192000);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                NAudio.MediaFoundation.MediaFoundationApi.Shutdown();
            }
        }

        /// <summary>
        /// Starts loopback capture directly, without the folder check, timer or button changes done
        /// by the toolbar handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StartLoopbackRecording();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StopRecording();
        }

        /// <summary>
        /// Samples the endpoint peak on each call; five calls fill lastPeak, and the sixth takes
        /// the largest of those five and its own reading and draws one symmetric column. Example:
        /// buffered 0.2, 0.5, 0.1, 0.3, 0.4 and a new 0.35 give 0.5; with a 209-pixel panel the
        /// centre is 104 and the column spans 51.75 to 156.25.
        /// </summary>
        private void DrawOscillogram()
        {
            float fMax = GetVoicePeakValue();
            if (peakCount < 5)
            {
                lastPeak[peakCount++] = fMax;
            }
            else
            {
                peakCount = 0;
                for (int i = 0; i < 5; i++)
                {
                    if (fMax < lastPeak[i]) fMax = lastPeak[i];
                }

                Graphics graphics = Graphics.FromImage(bmpDraw);

                // When the cursor reaches the right edge the bitmap is cleared and the grid (every
                // 30 px across, every 25 px down) redrawn, and drawing restarts at column 0.
                if (currPosition >= MaxArrayLength)
                {
                    currPosition = 0;
                    graphics.FillRectangle(new SolidBrush(Color.FromArgb(2, 2, 0)), 0, 0, panel_draw.Width, panel_draw.Height);
                    for (int i = 30; i < panel_draw.Width; i = i + 30)
                    {
                        graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(i, 0), new Point(i, panel_draw.Height));
                    }
                    for (int i = 25; i < panel_draw.Height; i = i + 25)
                    {
                        graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(0, i), new Point(panel_draw.Width, i));
                    }
                }
                topPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 - fMax * panel_draw.Height / 2);
                bottomPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 + fMax * panel_draw.Height / 2);
                currPosition++;

                // Each column is a pair of lines from the centre line to its top and bottom
                // points.
                for (int i = LastDrawIndex; i < currPosition; i++)
                {
                    PointF p = new PointF(i, panel_draw.Height / 2);
                    graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, topPoint[i]);
                    graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, bottomPoint[i]);
                }
                LastDrawIndex = currPosition - 1;
                // Copies the bitmap straight to the panel; it is also the panel's BackgroundImage,
                // so repaints show the same picture.
                Graphics g = panel_draw.CreateGraphics();
                g.DrawImage(bmpDraw, 0, 0);
                g.Dispose();
                graphics.Dispose();
            }
        }

        /// <summary>
        /// Draws one column per event from the provider's extremes, y = centre + value * height /
        /// 2. Example: max 0.5 and min -0.5 on a 209-pixel panel give 156.25 and 51.75.
        /// </summary>
        private void DrawMicOscillogram(float max, float min)
        {
            Graphics graphics = Graphics.FromImage(bmpDraw);

            if (currPosition >= MaxArrayLength)
            {
                currPosition = 0;
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(2, 2, 0)), 0, 0, panel_draw.Width, panel_draw.Height);
                for (int i = 30; i < panel_draw.Width; i = i + 30)
                {
                    graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(i, 0), new Point(i, panel_draw.Height));
                }
                for (int i = 25; i < panel_draw.Height; i = i + 25)
                {
                    graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(0, i), new Point(panel_draw.Width, i));
                }
            }
            topPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 + max * panel_draw.Height / 2);
            bottomPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 + min * panel_draw.Height / 2);
            currPosition++;

            for (int i = LastDrawIndex; i < currPosition; i++)
            {
                PointF p = new PointF(i, panel_draw.Height / 2);
                graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, topPoint[i]);
                graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, bottomPoint[i]);
            }
            LastDrawIndex = currPosition - 1;
            Graphics g = panel_draw.CreateGraphics();
            g.DrawImage(bmpDraw, 0, 0);
            g.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Same drawing as DrawMicOscillogram, fed by the playback provider; it shares the column
        /// cursor and bitmap with the recording traces.
        /// </summary>
        private void DrawPlayOscillogram(float max, float min)
        {
            Graphics graphics = Graphics.FromImage(bmpDraw);

            if (currPosition >= MaxArrayLength)
            {
                currPosition = 0;
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(2, 2, 0)), 0, 0, panel_draw.Width, panel_draw.Height);
                for (int i = 30; i < panel_draw.Width; i = i + 30)
                {
                    graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(i, 0), new Point(i, panel_draw.Height));
                }
                for (int i = 25; i < panel_draw.Height; i = i + 25)
                {
                    graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(0, i), new Point(panel_draw.Width, i));
                }
            }
            topPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 + max * panel_draw.Height / 2);
            bottomPoint[currPosition] = new PointF(currPosition, panel_draw.Height / 2 + min * panel_draw.Height / 2);
            currPosition++;

            for (int i = LastDrawIndex; i < currPosition; i++)
            {
                PointF p = new PointF(i, panel_draw.Height / 2);
                graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, topPoint[i]);
                graphics.DrawLine(new Pen(Color.FromArgb(75, 243, 166), 2), p, bottomPoint[i]);
            }
            LastDrawIndex = currPosition - 1;
            Graphics g = panel_draw.CreateGraphics();
            g.DrawImage(bmpDraw, 0, 0);
            g.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// timer1 runs on the UI thread; the value shown is the count before this tick's increment,
        /// so the first tick shows 00:00.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            this.Invoke(
               new SetControlValue(ShowTime),
                   new object[] { TimeCount });
            TimeCount++;

        }

        /// <summary>
        /// Only minutes and seconds are shown, so 3725 seconds (1 h 2 min 5 s) displays as 02:05.
        /// </summary>
        private void ShowTime(long t)
        {
            TimeSpan ts = new TimeSpan(0, 0, (int)t);
            toolStripLabel_rec.Text = string.Format("{0:00}:{1:00}", ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// Needs a folder from the configuration or the path dialog; otherwise only a prompt is
        /// shown and nothing starts.
        /// </summary>
        private void toolStripButton_startrec_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(outputFolder))
            {
                MessageBox.Show("请选择目录", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                StartLoopbackRecording();
                TimeCount = 0;
                timer1.Start();
                // Set after capture starts, so provider events raised before this point draw
                // nothing.
                bRunRecord = true;
                toolStripButton_startrec.Enabled = false;
                toolStripButton_stop.Enabled = true;
                toolStripButton_mic.Enabled = false;
                toolStripButton_path.Enabled = false;
                toolStripButton_play.Enabled = false;
                toolStripButton_pause.Enabled = false;
                toolStripButton_playstop.Enabled = false;
                toolStripButton_exchange.Enabled = false;
            }
       }

        /// <summary>
        /// Stops capture, stops the timer and re-enables every button, then reloads the list so the
        /// new WAV appears first.
        /// </summary>
        private void toolStripButton_stop_Click(object sender, EventArgs e)
        {
            StopRecording();

            if (timer1.Enabled)
                timer1.Stop();
            bRunRecord = false;
            toolStripButton_startrec.Enabled = true;
            toolStripButton_stop.Enabled = true;
            toolStripButton_mic.Enabled = true;
            toolStripButton_path.Enabled = true;
            toolStripButton_play.Enabled = true;
            toolStripButton_pause.Enabled = true;
            toolStripButton_playstop.Enabled = true;
            toolStripButton_exchange.Enabled = true;
            InitCombox();
        }
        /// <summary>
        /// Clearing bRunRecord first stops the draw handlers from queuing more Invoke calls; the
        /// 100 ms pause lets callbacks already running finish before capture is stopped.
        /// </summary>
        private void MusicSnap_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bRunRecord)
            {
                bRunRecord = false;
                Thread.Sleep(100);
                toolStripButton_stop_Click(null, null);
            }
            if (_bRunPlay)
            {
                StopAction();
                Thread.Sleep(100);
                _bRunPlay = false;
            }
            DisposeAll();
        }
        /// <summary>
        /// Converts the bitmap to gray, erodes it with a 4x4 rectangle, then applies an inverted
        /// Otsu threshold (with the Otsu flag the 100 is replaced by a computed level). Contours
        /// come from a two-level hierarchy; boxes with a side of 2 pixels or less are dropped, so a
        /// 3x10 box is kept and a 2x10 one is not. It returns the original image stacked above a
        /// drawing of the kept contours in red.
        /// </summary>
        public static Bitmap FindBundingBox(Bitmap bitmap, out Bitmap graybtm, out List<System.Drawing.Rectangle> rects)
        {
            Image<Bgr, Byte> img = new Image<Bgr, Byte>(bitmap);
            Image<Gray, Byte> gray = new Image<Gray, Byte>(img.Width, img.Height);
            Image<Bgr, Byte> drawing = new Image<Bgr, Byte>(img.Width, img.Height);
            Image<Gray, Byte> hierarchy = new Image<Gray, byte>(img.Width, img.Height);

            CvInvoke.CvtColor(img, gray, Emgu.CV.CvEnum.ColorConversion.Bgra2Gray);
            Mat elem = CvInvoke.GetStructuringElement(Emgu.CV.CvEnum.ElementShape.Rectangle, new System.Drawing.Size(4, 4), new System.Drawing.Point(1, 1));
            CvInvoke.Erode(gray, gray, elem, new System.Drawing.Point(0, 2), 1, Emgu.CV.CvEnum.BorderType.Reflect101, new MCvScalar());

            //Otsu阈值化
            CvInvoke.Threshold(gray, gray, 100, 255, Emgu.CV.CvEnum.ThresholdType.BinaryInv | Emgu.CV.CvEnum.ThresholdType.Otsu);
            graybtm = gray.ToBitmap();
            VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint();//轮廓
            CvInvoke.FindContours(gray, contours, hierarchy, Emgu.CV.CvEnum.RetrType.Ccomp, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);

            MCvScalar color = new MCvScalar(0, 0, 255);

            System.Console.WriteLine(contours.Size);
            rects = new List<System.Drawing.Rectangle>();
            for (int i = 0; i < contours.Size; i++)
            {
                System.Drawing.Rectangle contourBox = CvInvoke.BoundingRectangle(contours[i]);
                if (contourBox.Height <= 2 || contourBox.Width <= 2) continue;

                rects.Add(contourBox);

                CvInvoke.DrawContours(drawing, contours, i, color, 1, Emgu.CV.CvEnum.LineType.EightConnected, null, int.MaxValue, new System.Drawing.Point());
            }
            return img.ConcateVertical(drawing).ToBitmap();
        }
        /// <summary>
        /// Euclidean distance; (0,0) to (3,4) gives 5.
        /// </summary>
        private double Point2PointDist(System.Drawing.Point a, System.Drawing.Point b)
        {
            return Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
        }
        /// <summary>
        /// Works on a clone, so the source is unchanged. The three strided loops together cover
        /// every byte, so on a three-channel 8-bit image each channel value v becomes 255 - v, such
        /// as 200 to 55.
        /// </summary>
        private Mat inverseColor(Mat srcImage)
        {
            Mat outputImage = srcImage.Clone();
            byte[] data = outputImage.GetData();
            for (int i = 0; i < data.Length; i += 3)
                data[i] = (byte)(255 - data[i]);
            for (int i = 1; i < data.Length; i += 3)
                data[i] = (byte)(255 - data[i]);
            for (int i = 2; i < data.Length; i += 3)
                data[i] = (byte)(255 - data[i]);
            outputImage.SetTo(data);
            return outputImage;
        }

        /// <summary>
        /// Mirror of the loopback start for the microphone; both start buttons are disabled until
        /// the recording is stopped.
        /// </summary>
        private void toolStripButton_mic_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(outputFolder))
            {
                MessageBox.Show("请选择目录", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                StartMicRecording();
                TimeCount = 0;
                timer1.Start();
                bRunRecord = true;
                toolStripButton_startrec.Enabled = false;
                toolStripButton_stop.Enabled = true;
                toolStripButton_mic.Enabled = false;
                toolStripButton_path.Enabled = false;
                toolStripButton_play.Enabled = false;
                toolStripButton_pause.Enabled = false;
                toolStripButton_playstop.Enabled = false;
                toolStripButton_exchange.Enabled = false;
            }
            
        }

        private void pictureBox_refresh_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_refresh.BackgroundImage = Properties.Resources.refresh_focus;
        }

        private void pictureBox_refresh_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_refresh.BackgroundImage = Properties.Resources.refresh;
        }

        private void pictureBox_refresh_Click(object sender, EventArgs e)
        {
            InitCombox();
        }

        /// <summary>
        /// Paints the background and grid into bmpDraw once and makes it the panel's background
        /// before the first recording.
        /// </summary>
        private void MusicSnap_Load(object sender, EventArgs e)
        {
            Graphics graphics = Graphics.FromImage(bmpDraw);
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(2, 2, 0)), 0, 0, panel_draw.Width, panel_draw.Height);
            for (int i = 30; i < panel_draw.Width; i = i + 30)
            {
                graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(i, 0), new Point(i, panel_draw.Height));
            }
            for (int i = 25; i < panel_draw.Height; i = i + 25)
            {
                graphics.DrawLine(new Pen(Color.FromArgb(28, 34, 30), 1), new Point(0, i), new Point(panel_draw.Width, i));
            }
            panel_draw.BackgroundImage = bmpDraw;
            InitCombox();
        }

        /// <summary>
        /// Reloads outputFolder from the exe configuration on each call, setting it to empty when
        /// no DefaultPath exists. With an empty path the list is left untouched; if listing fails
        /// the list ends up cleared and empty.
        /// </summary>
        private void InitCombox()
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string path = "";
            if (cfa.AppSettings.Settings["DefaultPath"] != null)
                path = cfa.AppSettings.Settings["DefaultPath"].Value;
            outputFolder = path;
            if (!path.Equals(""))
            {
                string[] arr = GetLatestFiles(path, 200);
                comboBox_lst.Items.Clear();
                comboBox_lst.Text = "";
                if (arr != null)
                {
                    foreach (string item in arr)
                    {
                        comboBox_lst.Items.Add(item);
                    }
                    if (arr.Length > 0)
                        comboBox_lst.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns up to count full paths of .wav and .mp3 files directly in the folder, newest
        /// creation time first, such as the newest 200 of 250. The suffix test is case-sensitive,
        /// so a name ending in ".WAV" is skipped. Any exception, such as a missing folder, yields
        /// null.
        /// </summary>
        public static string[] GetLatestFiles(string Path, int count)
        {
            string[] retVal;
            try
            {
                var files = Directory.GetFiles(Path, "*.*", SearchOption.TopDirectoryOnly).Where(s => s.EndsWith(".wav") || s.EndsWith(".mp3"));
                var fileArray = files.Select(f => new { f, fi = new System.IO.FileInfo(f) });
                var descendingSortedFiles = fileArray.OrderByDescending(a => a.fi.CreationTime);
                var fileNames = descendingSortedFiles.Select(a => a.fi.FullName);
                // Limit the result set to the count parameter
                retVal = fileNames.Take(count).ToArray();
            }
            catch (Exception)
            {
                retVal = null;
            }

            return retVal;

        }
        /// <summary>
        /// Opens the folder picker at the saved path; the setting is written and the list reloaded
        /// only when the choice differs from the saved value.
        /// </summary>
        private void toolStripButton_path_Click(object sender, EventArgs e)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string path = "";
            if (cfa.AppSettings.Settings["DefaultPath"] != null)
                path = cfa.AppSettings.Settings["DefaultPath"].Value;
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (!path.Equals(""))
                dialog.SelectedPath = path;
            DialogResult drCallback = dialog.ShowDialog();
            if (drCallback == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath))
            {
                outputFolder = dialog.SelectedPath;
                string newpath = outputFolder;
                if (!newpath.Equals(path))
                {
                    path = newpath;
                    // Removing before adding leaves the key holding only the new value.
                    cfa.AppSettings.Settings.Remove("DefaultPath");
                    cfa.AppSettings.Settings.Add("DefaultPath", newpath);
                    cfa.Save();
                    InitCombox();
                }
            }
        }

        /// <summary>
        /// Unlike the recording handlers, this one is not gated by a flag and draws whenever the
        /// playback provider reports.
        /// </summary>
        private void Aggregator_MaximumCalculated(object sender, WaveFormRendererLib.MaxSampleEventArgs e)
        {
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        DrawPlayOscillogram(e.MaxSample, e.MinSample);
                    }));
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Releases any previous device, reader and progress task before building reader, provider
        /// and WaveOutEvent for the selected file.
        /// </summary>
        private void toolStripButton_play_Click(object sender, EventArgs e)
        {
            if (comboBox_lst.SelectedIndex == -1)
                return;

            DisposeAll();
            try
            {
                string sPath = comboBox_lst.SelectedItem.ToString();
                if (!File.Exists(sPath)) throw new FileNotFoundException("所选文件不存在");

                _device = new WaveOutEvent();
                _reader = new AudioFileReader(sPath);
                // Slider values 0 to 100 map to 0.0 to 1.0, so the default 80 plays at 0.8.
                aggregator = new WaveFormRendererLib.PlayerBufferProvider(_reader, 1024) { Volume = sliderVolume.Value / 100f };
                aggregator.MaximumCalculated += Aggregator_MaximumCalculated;
                _device.Init(aggregator);

                TimeSpan span = _reader.TotalTime;
                // The slider works in milliseconds: a 3 min 25.5 s file gives a maximum of 205500.
                sliderProgress.Maximum = (int)span.TotalMilliseconds;
                lblDuration.Text = span.ToString(@"mm\:ss");

                // A new token source must exist before StartUpdateProgress, whose loop polls it.
                _cts = new CancellationTokenSource();
                StartUpdateProgress();
                _device.PlaybackStopped += Device_OnPlaybackStopped;
            }
            catch (Exception ex)
            {
                // On failure everything built so far is released and the method returns before
                // playback starts or buttons change.
                DisposeAll();
                MessageBox.Show(ex.Message);
                return;
            }
            PlayAction();
            _bRunPlay = true;
            toolStripButton_startrec.Enabled = false;
            toolStripButton_stop.Enabled = false;
            toolStripButton_mic.Enabled = false;
            toolStripButton_path.Enabled = false;
            toolStripButton_play.Enabled = true;
            toolStripButton_pause.Enabled = true;
            toolStripButton_playstop.Enabled = true;
            toolStripButton_exchange.Enabled = false;
        }

        private void toolStripButton_pause_Click(object sender, EventArgs e)
        {
            PauseAction();
        }

        private void toolStripButton_playstop_Click(object sender, EventArgs e)
        {
            StopAction();
            _bRunPlay = false;
        }

        private void sliderProgress_MouseDown(object sender, MouseEventArgs e)
        {
            _sliderLock = true;
        }

        /// <summary>
        /// Seeks the reader to the slider position on release, refreshes the label, then unlocks
        /// the slider for automatic updates.
        /// </summary>
        private void sliderProgress_MouseUp(object sender, MouseEventArgs e)
        {
            if (_reader != null)
            {
                _reader.CurrentTime = TimeSpan.FromMilliseconds(sliderProgress.Value);

                UpdateProgress();

                _sliderLock = false;
            }
        }

        /// <summary>
        /// While dragging, only the position label follows the thumb; the seek waits for MouseUp.
        /// </summary>
        private void sliderProgress_ValueChanged(object sender, EventArgs e)
        {
            if (_sliderLock)
            {
                lblPosition.Text = TimeSpan.FromMilliseconds(sliderProgress.Value).ToString(@"mm\:ss");
            }
        }

        private void sliderVolume_ValueChanged(object sender, EventArgs e)
        {
            UpdateVolume();
        }


        /// <summary>
        /// Raised when the device stops, for example at end of file, so the reader is rewound and
        /// the buttons restored.
        /// </summary>
        private void Device_OnPlaybackStopped(object obj, StoppedEventArgs arg)
        {
            StopAction();
        }

        /// <summary>
        /// Background loop that pushes position updates to the UI with BeginInvoke every 100 ms
        /// while playing and checks every 50 ms otherwise; it ends once the token source of its own
        /// playback is cancelled, and polls only that playback's device.
        /// </summary>
        private void StartUpdateProgress()
        {
            CancellationToken token = _cts.Token;
            IWavePlayer device = _device;
            Task.Run(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    if (device.PlaybackState == PlaybackState.Playing)
                    {
                        this.BeginInvoke(new Action(UpdateProgress));
                        Thread.Sleep(100);
                    }
                    else
                    {
                        Thread.Sleep(50);
                    }
                }
            });
        }

        /// <summary>
        /// Used by the stop button, the device's stop event and form close: stops output, rewinds
        /// to the start, resets the slider and re-enables all buttons.
        /// </summary>
        private void StopAction()
        {
            _device?.Stop();
            if (_reader != null)
                _reader.Position = 0;
            UpdateProgress();
            toolStripButton_startrec.Enabled = true;
            toolStripButton_stop.Enabled = true;
            toolStripButton_mic.Enabled = true;
            toolStripButton_path.Enabled = true;
            toolStripButton_play.Enabled = true;
            toolStripButton_pause.Enabled = true;
            toolStripButton_playstop.Enabled = true;
            toolStripButton_exchange.Enabled = true;
        }

        private void PlayAction()
        {
            _device?.Play();
        }

        private void PauseAction()
        {
            _device?.Pause();
        }

        /// <summary>
        /// With no reader the position is zero, so the slider and label reset to 00:00.
        /// </summary>
        private void UpdateProgress()
        {
            TimeSpan position = _reader?.CurrentTime ?? TimeSpan.Zero;
            Console.WriteLine(position);
            if (!_sliderLock)
            {
                sliderProgress.Value = (int)position.TotalMilliseconds;
                lblPosition.Text = position.ToString(@"mm\:ss");
            }
        }

        /// <summary>
        /// Applied at once when a provider exists; otherwise the slider value is used at the next
        /// play.
        /// </summary>
        private void UpdateVolume()
        {
            float volume = sliderVolume.Value / 100f;
            if (aggregator != null)
                aggregator.Volume = volume;
        }

        /// <summary>
        /// The handler is detached before the device is released so StopAction does not run for a
        /// device being torn down.
        /// </summary>
        private void DisposeDevice()
        {
            if (_device != null)
            {
                _device.PlaybackStopped -= Device_OnPlaybackStopped;
                _device.Dispose();
            }
        }

        /// <summary>
        /// Cancels the progress loop first so it stops polling _device before the device is
        /// disposed, and disposes the device before the reader it plays from.
        /// </summary>
        private void DisposeAll()
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
            DisposeDevice();
            _reader?.Dispose();
        }

        private void MusicSnap_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Accepts only a path containing ".wav" after its first character; the output path is the
        /// same path with the extension ".mp3".
        /// </summary>
        private void toolStripButton_exchange_Click(object sender, EventArgs e)
        {
            if (comboBox_lst.SelectedIndex == -1)
                return;
            string sPath = comboBox_lst.SelectedItem.ToString();
            if (sPath.IndexOf(".wav") <= 0)
            {
                MessageBox.Show("待转换的不是生成的wav文件，请选择wav文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //wait cursor
            Cursor = Cursors.WaitCursor;
            toolStripButton_startrec.Enabled = false;
            toolStripButton_stop.Enabled = false;
            toolStripButton_mic.Enabled = false;
            toolStripButton_path.Enabled = false;
            toolStripButton_play.Enabled = false;
            toolStripButton_pause.Enabled = false;
            toolStripButton_playstop.Enabled = false;
            toolStripButton_exchange.Enabled = true;
            // The conversion runs on the UI thread and blocks it until done, hence the wait cursor
            // and the disabled buttons around it.
            ConvertWAVtoMP3(sPath, Path.ChangeExtension(sPath, ".mp3"));
            // Reloads the list so the new MP3, the newest file, appears first.
            InitCombox();
            toolStripButton_startrec.Enabled = true;
            toolStripButton_stop.Enabled = true;
            toolStripButton_mic.Enabled = true;
            toolStripButton_path.Enabled = true;
            toolStripButton_play.Enabled = true;
            toolStripButton_pause.Enabled = true;
            toolStripButton_playstop.Enabled = true;
            toolStripButton_exchange.Enabled = true;
            Cursor = Cursors.Default;
        }
    }
}
