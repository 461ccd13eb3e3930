/*
 * Replaces files of a desktop application in its own folder. The constructor reads the file list
 * from the first command-line argument and the stored update date. The same step resolves the
 * update host to an IP, which is kept in the static ip field. On load the form kills the running
 * main process and starts a background thread. That thread downloads a .gz file for each listed
 * name over SFTP, unpacks it and swaps in the new files. It then writes AutoUpdater.xml, deletes
 * temporary files, launches the main executable and exits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

using System.Windows.Forms;



namespace softupdate
{
    public class Form1 : Form
    {
        /// <summary>
        /// Starts as the configured host name and is replaced by the first resolved address in
        /// GetTheLastUpdateTime; if DNS returns no addresses it keeps the name.
        /// </summary>
        private static string ip = Properties.Settings.Default.UpdateHost;
        private static string exe = "云思助手.exe";
        private static string processName = "云思助手";

        /// <summary>
        /// Comma-separated file names, e.g. "core.dll,main.exe"; each name must contain a dot,
        /// since later paths are cut at its first dot.
        /// </summary>
        string msgs;  //升级文件
        string dt;    //之前升级时间
        public Form1(string[] args)
        {
            InitializeComponent();
            // At least one command-line argument is required, or indexing args throws.
            msgs = args[0];
            // Runs before Form1_Load starts the download thread, so ip is already resolved when
            // the SFTP connection is made.
            dt = GetTheLastUpdateTime(Application.StartupPath);
          
        }

       //获取之前文件升级时间
        private string GetTheLastUpdateTime(string Dir)
        {
            // The host lookup runs even when AutoUpdater.xml is missing, so it happens on every
            // start.
            IPHostEntry hostEntry = Dns.GetHostEntry(Properties.Settings.Default.UpdateHost);
            foreach (IPAddress address in hostEntry.AddressList)
            {
                ip = address.ToString();
                break;
            }
             
            string dt = "";
            string xmlDocFileName = Dir + "\\AutoUpdater.xml";
            // With no AutoUpdater.xml the date is the empty string.
            if (!File.Exists(xmlDocFileName)) return dt;
            FileStream fs = new FileStream(xmlDocFileName, FileMode.Open);
            XmlTextReader xmlReader = new XmlTextReader(fs);
            xmlReader.XmlResolver = null;
            // Stops at the first node named UpdateLoadTime; if there is none, the empty string is
            // returned.
            while (xmlReader.Read())
            {
                if (xmlReader.Name == "UpdateLoadTime")
                {
                    dt = xmlReader.GetAttribute("Date");
                    break;
                }
            }
            xmlReader.Close();
            fs.Close();
            return dt;
        }

        //覆盖升级后的时间
        private void WriteXML(bool haveMySelf)
        {
            string xmlPath = Application.StartupPath + "\\AutoUpdater.xml";
            if (!File.Exists(xmlPath)) return;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            // Requires an AutoUpdater/UpdateInfo element whose children are all elements, since
            // each child is cast to XmlElement.
            XmlNodeList nodes = xmlDoc.SelectSingleNode("AutoUpdater/UpdateInfo").ChildNodes;
            foreach (XmlNode childrenNode in nodes)
            {
                XmlElement element = (XmlElement)childrenNode;
                if (element.Name == "UpdateTime")
                {
                    // Writes back the date value read in the constructor.
                    element.SetAttribute("Date", dt);
                    break;
                }
            }
            // When softupdate.exe was in the list it is not replaced here, so UpdateSoft gets
            // Question="YES" instead.
            if (haveMySelf)
            {
                foreach (XmlNode childrenNode in nodes)
                {
                    XmlElement element = (XmlElement)childrenNode;
                    if (element.Name == "UpdateSoft")
                    {
                        element.SetAttribute("Question", "YES");
                        break;
                    }
                }
            }
            xmlDoc.Save(xmlPath);
        }

        private void SetMaximum(int num)
        {
            // Called from the background thread, so the change is marshalled to the UI thread;
            // Invoke blocks until it is done.
            this.Invoke(new System.Action(() =>
            {
                progressBar_tasks.Maximum = num;
            }));
        }
        private void SetProgressNum(int num)
        {
            this.Invoke(new System.Action(() =>
            {
                progressBar_tasks.Value += num;
            }));
        }

        private void GetFtpTasks(Object exes)
        {
            //下载
            string[] ups = ((string)exes).Split(',');
            // Each file counts three steps (download, unpack, replace), so two files give a
            // maximum of 6, matching the three SetProgressNum(1) calls per file.
            SetMaximum(3*ups.Length);
            SFTPHelper sftp = new SFTPHelper(ip, "22", Properties.Settings.Default.SftpUser, Properties.Settings.Default.SftpPassword);
            for (int i = 0; i < ups.Length; i++)
            {
                // Both paths use the text before the first dot, e.g. "core.dll" downloads
                // /home/updater/ftp/core.gz to StartupPath\core.gz.
                sftp.Get("/home/updater/ftp/" + ups[i].Substring(0, ups[i].IndexOf("."))+".gz", Application.StartupPath+"\\"+ ups[i].Substring(0, ups[i].IndexOf(".")) + ".gz");
                SetProgressNum(1);
            }
            //解压
            for (int i = 0; i < ups.Length; i++)
            {
                // The replacement loop below reads <name>_u from this same folder.
                SharpZip.UnPackFileStream(Application.StartupPath+"\\", ups[i]);
                SetProgressNum(1);
            }

            bool haveMySelf = false;
            for (int i = 0; i < ups.Length; i++)
            {
                if (!ups[i].Equals("softupdate.exe")) {
                    // The old file is deleted first because File.Copy without the overwrite flag
                    // fails when the target exists.
                    File.Delete(Application.StartupPath + "\\" + ups[i]);
                    File.Copy(Application.StartupPath + "\\" + ups[i] + "_u", Application.StartupPath + "\\" + ups[i]);
                }
                else
                    haveMySelf = true;
                SetProgressNum(1);
            }
            WriteXML(haveMySelf);
            for(int i=0;i<ups.Length;i++)
            {
                if (!ups[i].Equals("softupdate.exe"))
                {
                    // Every .gz is removed, but softupdate.exe_u is left in place.
                    File.Delete(Application.StartupPath + "\\" + ups[i].Substring(0, ups[i].IndexOf(".")) + ".gz");
                    File.Delete(Application.StartupPath + "\\" + ups[i]+ "_u");
                }
                else
                    File.Delete(Application.StartupPath + "\\" + ups[i].Substring(0, ups[i].IndexOf(".")) + ".gz");


            }


            // 启动
            Process.Start(Path.Combine(Application.StartupPath, exe));
            Application.Exit();
        }

        /// <summary>
        /// Each process with the main application's name is killed and awaited before the download
        /// thread starts.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //关闭进程
            Process[] myProcesses = Process.GetProcessesByName(processName);
            foreach (Process myProcess in myProcesses)
            {
                myProcess.Kill();
                myProcess.WaitForExit();
            }

            Thread down = new Thread(GetFtpTasks);
            // A background thread does not keep the process alive once the application exits.
            down.IsBackground = true;
            down.Start(msgs);
        }

        #region 创建windows Form时自动生成，请勿修改

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar_tasks;
        /// <summary>
        /// Builds a fixed, topmost, centred dialog with a label and a progress bar docked at the
        /// bottom, and attaches Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar_tasks = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(84, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "正在更新程序...";
            // 
            // progressBar_tasks
            // 
            this.progressBar_tasks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_tasks.Location = new System.Drawing.Point(0, 55);
            this.progressBar_tasks.Name = "progressBar_tasks";
            this.progressBar_tasks.Size = new System.Drawing.Size(397, 23);
            this.progressBar_tasks.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 78);
            this.Controls.Add(this.progressBar_tasks);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }
}
