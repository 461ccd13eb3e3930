using System;
using System.Windows.Forms;
using BRANELOR;
using NAudio.Wave;
using WaveFormRendererLib;

namespace WaveExample
{
    /// <summary>
    /// 波形控件示例：窗口承载 UserControlWave，载入命令行指定的 WAV 文件并逐个送入其峰值画出波形，拖选区域时打印所选的像素范围。
    /// 用法：mono WaveExample.exe file.wav
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "UserControlWave - " + args[0];
            form.ClientSize = new System.Drawing.Size(600, 260);
            UserControlWave wave = new UserControlWave();
            wave.Dock = DockStyle.Fill;
            form.Controls.Add(wave);
            wave.OnSelectedAudioArea = (start, end) => Console.WriteLine("selected " + start + " - " + end);
            form.Shown += delegate
            {
                wave.LoadAudio(args[0], 16);
                // The host feeds the peaks: blocks sized as LoadAudio sizes them for the default
                // style (2-pixel peaks, 1-pixel spacers), one a tick, slow enough that Dispatch,
                // which drops a peak while a render runs, takes each one.
                AudioFileReader reader = new AudioFileReader(args[0]);
                long samples = reader.Length / (reader.WaveFormat.BitsPerSample / 8);
                MaxPeakProvider peaks = new MaxPeakProvider();
                peaks.Init(reader, (int)(samples / wave.Width) * 3);
                int count = wave.Width / 3;
                Timer timer = new Timer { Interval = 40 };
                timer.Tick += delegate { if (count-- > 0) wave.Dispatch(peaks.GetNextPeak()); else timer.Stop(); };
                timer.Start();
            };
            Application.Run(form);
        }
    }
}
