/*
 * Compares local versions of the main executable and softupdate.exe with a server-supplied list,
 * downloads changed files over SFTP with an "_u" suffix, and then installs them. GetSoftVersions
 * reports the two entries, with codes "1" and "3". IsUpdateSoft matches them against versinfo,
 * whose middle elements are "code|version" strings and whose last element is the SFTP host.
 * softupdate.exe is swapped in place during the loop, and the main-program hand-off runs after it,
 * because that step ends this process.
 */
using System;
using System.Reflection;
using BRANELOR.UDP;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using softupdate;

namespace BRANELOR
{
    class ProcessUpdate
    {
        /// <summary>
        /// A value type, so copies stored in the ArrayList are boxed. svcName is never set in
        /// GetSoftVersions and stays null.
        /// </summary>
        struct SoftVersion
        {
            public string code;
            public string ver;
            public string name;
            public string svcName;
            public bool updateFlag;
        }

        public static ArrayList GetSoftVersions()
        {
            ArrayList softVersion = new ArrayList();
            SoftVersion v1 = new SoftVersion();
            v1.code = "1";
            v1.ver = AssemblyFileVersion.ToString();
            v1.name = "云思助手.exe";
            v1.updateFlag = false;
            softVersion.Add(v1);
            SoftVersion v2 = new SoftVersion();
            v2.code = "3";
            // If softupdate.exe is missing, GetVersionInfo throws, and nothing here catches it.
            v2.ver = AssemblyFileVersionExt(Application.StartupPath + "\\softupdate.exe").ToString();
            v2.name = "softupdate.exe";
            v2.updateFlag = false;
            softVersion.Add(v2);
            return softVersion;
        }

        public static Version AssemblyVersion
        {
            get { return Assembly.GetEntryAssembly().GetName().Version; }
        }

        public static Version AssemblyFileVersion
        {
            // The Version constructor throws when the file has no FileVersion or it is not in
            // dotted numeric form.
            get { return new Version(FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion); }
        }

        public static Version AssemblyFileVersionExt(string fileName)
        {
            return new Version(FileVersionInfo.GetVersionInfo(fileName).FileVersion);
        }

        public static string AssemblyInformationalVersion
        {
            get { return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion; }
        }

        public static void IsUpdateSoft(string[] versinfo)
        {
            ArrayList softVersion = ProcessUpdate.GetSoftVersions();
            ArrayList update = new ArrayList();
            //获取操作系统
            //操作系统版本
            string osver = GetSystemInfo.GetOsVersion();
            //获取操作系统是32位还是64位的(64或32)
            int osbit = GetSystemInfo.GetOSBit();
            //连接升级FTP
            SFTPHelper sftp = null;
            //查找需要升级的程序
            foreach (SoftVersion v in softVersion)
            {
                for (int i = 1; i < versinfo.Length - 1; i++)
                {
                    string[] filevers = versinfo[i].Split('|');
                    // Each entry needs a '|' and a second field, or filevers[1] throws
                    // IndexOutOfRangeException.
                    if (filevers[0].Equals(v.code))
                    {
                        if (!filevers[1].Equals(v.ver))
                        {
                            // The SFTP connection is opened lazily, at most once, and only when
                            // some file differs.
                            if (sftp == null)
                                sftp = new SFTPHelper(versinfo[versinfo.Length - 1], "22", "sftp_user", "<SFTP_PASSWORD>");
                            // The remote path is chosen by OS version and bitness. The download
                            // lands beside the executable as name + "_u", which is where
                            // MvSoftUpdate and the updater expect it.
                            sftp.Get("/home/sftp_user/ftp/" + osver + "/" + osbit + "/" + v.name, Application.StartupPath + "\\" + v.name + "_u");
                            SoftVersion f = new SoftVersion();
                            f.code = v.code;
                            f.name = v.name;
                            f.svcName = v.svcName;
                            // The queued entry keeps the local version string, not the server's.
                            f.ver = v.ver;
                            f.updateFlag = true;
                            update.Add(f);
                        }
                        // Only the first server entry with a matching code is considered.
                        break;
                    }
                }
            }
            //升级软件：先换更新程序，主程序的更新最后启动（它会退出本进程）
            bool updateMain = false;
            foreach (SoftVersion f in update)
            {
                if (f.code.Equals("1"))
                {
                    updateMain = true;
                }
                else if (f.code.Equals("3"))
                {
                    MvSoftUpdate();
                }
            }
            if (updateMain)
                MvMain();
        }

        private static void MvMain()
        {
            try
            {
                // If Process.Start throws, the exception is swallowed, Exit is skipped, and the
                // current process keeps running.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\softupdate.exe", "云思助手");
                System.Environment.Exit(0);
            }
            catch (Exception) { }
        }

        private static void MvSoftUpdate()
        {
            try
            {
                // Errors at any step are swallowed, and a failure after the first Delete leaves no
                // softupdate.exe in place.
                File.Delete(Application.StartupPath + "\\softupdate.exe");
                File.Copy(Application.StartupPath + "\\softupdate.exe_u", Application.StartupPath + "\\softupdate.exe");
                File.Delete(Application.StartupPath + "\\softupdate.exe_u");
            }
            catch (Exception) { }
        }
    }
}
