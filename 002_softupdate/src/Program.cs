using System;
using System.Windows.Forms;

namespace softupdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。args[0] 为逗号分隔的待升级文件名。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
