using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BRANELOR.UDP;
using SolsaRex.查询;

namespace BRANELOR
{
    /// <summary>
    /// 主窗口：打开智能匹配、截图翻译、录音、用户登录和省份选择，并随窗口启动心跳服务
    /// </summary>
    public partial class FormAssistant : Form
    {
        private UdpServices udpServices;

        public FormAssistant()
        {
            InitializeComponent();
        }

        private void FormAssistant_Load(object sender, EventArgs e)
        {
            udpServices = new UdpServices(this);
        }

        /// <summary>
        /// 隐藏主窗口后截取整个屏幕
        /// </summary>
        private Bitmap CaptureScreen()
        {
            Hide();
            Application.DoEvents();
            Thread.Sleep(200);
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return bmp;
        }

        /// <summary>
        /// 在截取的整个屏幕上显示窗体，窗体关闭后主窗口重新显示
        /// </summary>
        private void ShowOverScreen(Form form, Bitmap screen)
        {
            form.BackgroundImage = screen;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = Point.Empty;
            form.Size = screen.Size;
            form.FormClosed += delegate { Show(); form.Dispose(); };
            form.Show();
        }

        private void button_cut_Click(object sender, EventArgs e)
        {
            Bitmap bmp = CaptureScreen();
            ShowOverScreen(new CutBody(bmp.Width, bmp.Height), bmp);
        }

        private void button_translate_Click(object sender, EventArgs e)
        {
            ShowOverScreen(new Translate(), CaptureScreen());
        }

        private void button_music_Click(object sender, EventArgs e)
        {
            using (MusicSnap music = new MusicSnap())
            {
                music.ShowDialog();
            }
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            using (Login login = new Login())
            {
                login.ShowDialog();
            }
        }

        private void button_province_Click(object sender, EventArgs e)
        {
            using (Form host = new Form())
            {
                Province province = new Province();
                province.sendMessage = delegate (string value) { PublicValue.gProvince = value; };
                province.SetText(PublicValue.gProvince);
                host.FormBorderStyle = FormBorderStyle.None;
                host.StartPosition = FormStartPosition.CenterScreen;
                host.ClientSize = province.Size;
                host.Controls.Add(province);
                host.ShowDialog();
            }
        }
    }
}
