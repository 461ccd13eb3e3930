using System;
using System.IO;
using Renci.SshNet;

namespace softupdate
{
    /// <summary>
    /// SFTP下载，升级程序与主程序共用
    /// </summary>
    public class SFTPHelper
    {
        private readonly SftpClient sftp;

        public SFTPHelper(string ip, string port, string user, string pwd)
        {
            sftp = new SftpClient(ip, Int32.Parse(port), user, pwd);
        }

        /// <summary>
        /// 下载远程文件到本地
        /// </summary>
        /// <param name="remotePath">远程路径</param>
        /// <param name="localPath">本地路径</param>
        public void Get(string remotePath, string localPath)
        {
            if (!sftp.IsConnected)
                sftp.Connect();
            using (FileStream fs = File.Create(localPath))
            {
                sftp.DownloadFile(remotePath, fs);
            }
        }
    }
}
