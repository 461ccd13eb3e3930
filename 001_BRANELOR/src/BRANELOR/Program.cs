/*
 * Entry point that allows a single instance, using a mutex named after the product name. It then
 * either hands off to softupdate.exe or runs the login dialog followed by the main form. Startup
 * asks the server, through PublicValue.GetUpdateList, for pending updates. A non-empty list is
 * joined with commas and passed to the updater, and this process ends without showing any window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRANELOR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool bRet;
            // bRet is true only for the process that created the named mutex, so a second launch
            // takes the else branch.
            System.Threading.Mutex mt = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out bRet);

            if (bRet)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
				
                PublicValue.workPattern = 1;

                List<string> list = PublicValue.GetUpdateList(Application.StartupPath);
                if (list.Count > 0)
                {
                    // For example, {"a.exe", "b.dll"} becomes "a.exe,b.dll".
                    string update = string.Join(",", list.ToArray());
                    System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "softupdate.exe"), update);
                    mt.ReleaseMutex();
                    // No message loop is running yet, so Exit returns and Main simply ends.
                    Application.Exit();
                }
                else
                {
					
                    mchLogin login = new mchLogin();
                    // FormAssistant runs only if login returns OK; otherwise control falls through
                    // to releasing the mutex.
                    if (login.ShowDialog() == DialogResult.OK)
                    {
                        Application.Run(new FormAssistant());
                    }
                    
                    mt.ReleaseMutex();
                   
                }
            }
            else
            {
                MessageBox.Show(null, "有一个和本程序相同的应用程序已经在运行，请不要同时运行多个本程序。\n\n这个程序即将退出。", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
        }
    }
}
