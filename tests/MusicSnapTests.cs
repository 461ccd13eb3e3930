using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRANELOR;
using NAudio.Wave;
using WaveFormRendererLib;
using Xunit;

namespace Tests
{
    public class MusicSnapTests
    {
        private static void SetDefaultPath(string path)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfa.AppSettings.Settings.Remove("DefaultPath");
            cfa.AppSettings.Settings.Add("DefaultPath", path);
            cfa.Save();
        }

        private static void Click(MusicSnap snap, string button)
        {
            Ui.Get<ToolStripButton>(snap, button).PerformClick();
        }

        private static string Record(MusicSnap snap, string button)
        {
            ComboBox list = Ui.Get<ComboBox>(snap, "comboBox_lst");
            Click(snap, button);
            Ui.Pump(2500);
            // neither source can be started again while one records
            Assert.False(Ui.Get<ToolStripButton>(snap, "toolStripButton_startrec").Enabled);
            Assert.False(Ui.Get<ToolStripButton>(snap, "toolStripButton_mic").Enabled);
            Click(snap, "toolStripButton_stop");
            return (string)list.Items[0];
        }

        /// <summary>
        /// Whether the level trace's colour stands anywhere on the drawing.
        /// </summary>
        private static bool Drawn(Bitmap level)
        {
            for (int x = 0; x < level.Width; x++)
                for (int y = 0; y < level.Height; y++)
                    if (level.GetPixel(x, y).ToArgb() == Color.FromArgb(75, 243, 166).ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void Recorder_RecordsBothSourcesPlaysAndConverts()
        {
            Ui.Run(() =>
            {
                string dir = StartTests.TempDir();
                using (Dialogs d = new Dialogs())
                using (MusicSnap snap = new MusicSnap())
                {
                    SetDefaultPath("");
                    snap.Show();
                    Click(snap, "toolStripButton_startrec");
                    Assert.Equal("请选择目录", d.Last);

                    SetDefaultPath(dir);
                    Ui.Call(snap, "pictureBox_refresh_Click", null, EventArgs.Empty);
                    string loopback = Record(snap, "toolStripButton_startrec");
                    Assert.StartsWith(Path.Combine(dir, "录44kHz立体声"), loopback);
                    Assert.True(Drawn(Ui.Get<Bitmap>(snap, "bmpDraw")));

                    string mic = Record(snap, "toolStripButton_mic");
                    Assert.StartsWith(Path.Combine(dir, "麦克风16kHz单声道"), mic);
                    foreach (string wav in new[] { loopback, mic })
                    {
                        using (WaveFileReader reader = new WaveFileReader(wav))
                            Assert.InRange(reader.TotalTime.TotalSeconds, 1.5, 3.5);
                    }

                    ComboBox list = Ui.Get<ComboBox>(snap, "comboBox_lst");
                    Assert.Equal(mic, list.Items[0]);
                    TrackBar progress = Ui.Get<TrackBar>(snap, "sliderProgress");
                    Click(snap, "toolStripButton_play");
                    Assert.True(Ui.WaitFor(() => progress.Value > 0));
                    Assert.True(Ui.WaitFor(() => progress.Value == 0 && Ui.Get<ToolStripButton>(snap, "toolStripButton_startrec").Enabled));

                    File.Delete(loopback);
                    list.SelectedItem = loopback;
                    Click(snap, "toolStripButton_play");
                    Assert.Equal("所选文件不存在", d.Last);
                    list.SelectedItem = mic;

                    Click(snap, "toolStripButton_exchange");
                    string mp3 = Path.ChangeExtension(mic, ".mp3");
                    Assert.Equal(mp3, list.Items[0]);
                    using (AudioFileReader reader = new AudioFileReader(mp3))
                        Assert.InRange(reader.TotalTime.TotalSeconds, 1.5, 3.6);

                    Click(snap, "toolStripButton_exchange");
                    Assert.Contains("请选择wav文件", d.Last);
                }
            });
        }

        [Fact]
        public void WaveControl_LoadsAFileAndReportsTheDraggedRange()
        {
            Ui.Run(() =>
            {
                string wav = Path.Combine(StartTests.TempDir(), "tone.wav");
                using (WaveFileWriter writer = new WaveFileWriter(wav, new WaveFormat(8000, 16, 1)))
                {
                    for (int i = 0; i < 8000; i++)
                        writer.WriteSample(i < 4000 ? 0f : (float)Math.Sin(i / 10.0) * 0.5f);
                }
                using (Form host = new Form())
                {
                    UserControlWave wave = new UserControlWave();
                    wave.Dock = DockStyle.Fill;
                    host.Size = new Size(600, 300);
                    host.Controls.Add(wave);
                    host.Show();
                    int start = -1, end = -1;
                    wave.OnSelectedAudioArea = (s, e) => { start = s; end = e; };
                    wave.LoadAudio(wav, 16);

                    Panel main = Ui.Get<Panel>(wave, "panel_main");
                    Ui.Call(main, "OnMouseDown", Ui.Mouse(MouseButtons.Left, 50, 20));
                    Ui.Call(main, "OnMouseMove", Ui.Mouse(MouseButtons.Left, 100, 20));
                    Ui.Call(main, "OnMouseMove", Ui.Mouse(MouseButtons.Left, 150, 20));
                    Ui.Call(main, "OnMouseUp", Ui.Mouse(MouseButtons.Left, 150, 20));
                    Assert.Equal(50, start);
                    Assert.Equal(150, end);

                    Ui.Call(main, "OnMouseDown", Ui.Mouse(MouseButtons.Left, 200, 20));
                    Ui.Call(main, "OnMouseMove", Ui.Mouse(MouseButtons.Left, 120, 20));
                    Ui.Call(main, "OnMouseUp", Ui.Mouse(MouseButtons.Left, 120, 20));
                    Assert.Equal(120, start);
                    Assert.Equal(200, end);

                    // going back over a rightward highlight repaints that strip with the audio under
                    // it: at x 460, in the loud second half, a peak line in the grid colour
                    Ui.Call(main, "OnMouseDown", Ui.Mouse(MouseButtons.Left, 350, 20));
                    Ui.Call(main, "OnMouseMove", Ui.Mouse(MouseButtons.Left, 500, 20));
                    Ui.Call(main, "OnMouseMove", Ui.Mouse(MouseButtons.Left, 420, 20));
                    using (Bitmap shot = new Bitmap(1, 1))
                    {
                        using (Graphics g = Graphics.FromImage(shot))
                            g.CopyFromScreen(main.PointToScreen(new Point(460, 100)), Point.Empty, new Size(1, 1));
                        Assert.Equal(Color.FromArgb(18, 59, 40).ToArgb(), shot.GetPixel(0, 0).ToArgb());
                    }
                    Ui.Call(main, "OnMouseUp", Ui.Mouse(MouseButtons.Left, 420, 20));

                    // a render with no height to draw in fails and lets the next peak through, whose
                    // image is set on the UI thread
                    System.Threading.Thread shownOn = null;
                    main.BackgroundImageChanged += delegate { shownOn = System.Threading.Thread.CurrentThread; };
                    host.ClientSize = new Size(600, 20);
                    Ui.Pump(200);
                    wave.Dispatch(new PeakInfo(-0.5f, 0.5f));
                    Assert.True(Ui.WaitFor(() => !Ui.Get<bool>(wave, "bRun")));
                    host.ClientSize = new Size(600, 300);
                    Ui.Pump(200);
                    wave.Dispatch(new PeakInfo(-0.5f, 0.5f));
                    Assert.True(Ui.WaitFor(() => main.BackgroundImage != null));
                    Assert.Same(System.Threading.Thread.CurrentThread, shownOn);
                }
            });
        }
    }
}
