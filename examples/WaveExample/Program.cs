using System;
using System.Windows.Forms;
using BRANELOR;

namespace WaveExample
{
    /// <summary>
    /// 波形控件示例：窗口承载 UserControlWave，载入命令行指定的 WAV 文件，拖选区域时打印所选的像素范围。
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
            form.Shown += delegate { wave.LoadAudio(args[0], 16); };
            Application.Run(form);
        }
    }
}
