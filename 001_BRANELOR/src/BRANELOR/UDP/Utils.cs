using System;
using System.IO;
using System.Windows.Forms;

namespace BRANELOR.Common
{
    class Utils
    {
        private static readonly object logLock = new object();

        /// <summary>
        /// 写日志到程序目录下的 udp.log
        /// </summary>
        public static void Log(string msg)
        {
            lock (logLock)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "udp.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + msg + Environment.NewLine);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 按小端序写入 64 位整数
        /// </summary>
        public static void Write64(byte[] buffer, int offset, long value)
        {
            BitConverter.GetBytes(value).CopyTo(buffer, offset);
        }
    }
}
