using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The update runs as the program does, in processes of its own, against the stand-in server and
    /// the SFTP update server (sshd with /home/updater/ftp, started by .ci/run or stubs/sftp-server.sh).
    /// </summary>
    public class UpdaterTests
    {
        private const string UpdateFolder = "/home/updater/ftp";
        private static readonly byte[] Mark = Encoding.ASCII.GetBytes("UPDATED-IN-TEST");

        /// <summary>
        /// A copy of the program's folder whose AutoUpdater.xml holds the given times.
        /// </summary>
        private static string Install(string updateTime, string loadTime)
        {
            string dir = StartTests.TempDir();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(bin).Where(f => f.EndsWith(".dll") || f.Contains("云思助手.exe") || f.Contains("softupdate.exe")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(dir, "AutoUpdater.xml"),
                "<AutoUpdater><UpdateInfo><UpdateTime Date=\"" + updateTime + "\" /><UpdateLoadTime Date=\"" + loadTime
                + "\" /><UpdateSoft Question=\"NO\" /></UpdateInfo></AutoUpdater>");
            return dir;
        }

        /// <summary>
        /// Puts a changed copy of the program's file, packed as the update host serves it.
        /// </summary>
        private static void Publish(string dir, string file)
        {
            byte[] changed = File.ReadAllBytes(Path.Combine(dir, file)).Concat(Mark).ToArray();
            using (FileStream gz = File.Create(Path.Combine(UpdateFolder, file.Substring(0, file.IndexOf('.')) + ".gz")))
            using (GZipStream zip = new GZipStream(gz, CompressionMode.Compress))
                zip.Write(changed, 0, changed.Length);
        }

        private static bool Marked(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            return bytes.Skip(bytes.Length - Mark.Length).SequenceEqual(Mark);
        }

        private static int Start(string dir, string exe, string args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exe) + "\" " + args);
            start.UseShellExecute = false;
            start.WorkingDirectory = dir;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start).Id;
        }

        /// <summary>
        /// The main program started again from the folder, found by its command line; it is ended.
        /// </summary>
        private static bool Restarted(string dir, int first)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed < TimeSpan.FromSeconds(60))
            {
                foreach (string proc in Directory.GetDirectories("/proc").Where(p => char.IsDigit(Path.GetFileName(p)[0]) && Path.GetFileName(p) != first.ToString()))
                {
                    string cmdline;
                    try { cmdline = File.ReadAllText(Path.Combine(proc, "cmdline")); }
                    catch (Exception) { continue; }
                    if (cmdline.Contains(Path.Combine(dir, "云思助手.exe")))
                    {
                        System.Threading.Thread.Sleep(3000);
                        Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
                        return true;
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
            return false;
        }

        [Fact]
        public void Start_WithANewerCatalogueUpdatesTheProgramAndStartsItAgain()
        {
            Stand.Server.ToString();
            string dir = Install("2026-01-01 00:00:00", "2026-01-01 00:00:00");
            Publish(dir, "云思助手.exe");

            int first = Start(dir, "云思助手.exe", "");

            Assert.True(Restarted(dir, first));
            Assert.True(Marked(Path.Combine(dir, "云思助手.exe")));
            Assert.Equal("2026-08-01 09:00:00", StartTests.Attribute(dir, "UpdateTime", "Date"));
            Assert.Equal("2026-08-01 09:00:00", StartTests.Attribute(dir, "UpdateLoadTime", "Date"));
            Assert.Empty(Directory.GetFiles(dir, "*.gz").Concat(Directory.GetFiles(dir, "*_u")));
        }

        [Fact]
        public void Updater_StartedByHandReplacesItselfThroughTheNextStart()
        {
            Stand.Server.ToString();
            string dir = Install("2026-08-01 09:00:00", "2026-08-01 09:00:00");
            Publish(dir, "softupdate.exe");

            int first = Start(dir, "softupdate.exe", "softupdate.exe");

            // the restarted program applies softupdate.exe_u at its start and clears UpdateSoft
            Assert.True(Restarted(dir, first));
            Assert.True(Marked(Path.Combine(dir, "softupdate.exe")));
            Assert.False(File.Exists(Path.Combine(dir, "softupdate.exe_u")));
            Assert.Equal("NO", StartTests.Attribute(dir, "UpdateSoft", "Question"));
            Assert.Equal("2026-08-01 09:00:00", StartTests.Attribute(dir, "UpdateTime", "Date"));
        }
    }
}
