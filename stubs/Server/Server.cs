// Stand-in for the project's web server (member/manager JSON API), a sign-in service, the translation API and the heartbeat server; runs on 127.0.0.1 for tries and tests.
// This file: start/stop, the in-memory state loaded from the data file, and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private readonly object stateLock = new object();
        private readonly object logLock = new object();
        private readonly Random random = new Random();

        private JObject machineCfg;
        private JObject catalogue;
        private JArray markets;
        private List<JObject> accounts;
        private List<JObject> docs;
        private List<JObject> contents;
        private string transAppId;
        private string transSecret;

        private readonly Dictionary<string, JObject> machines = new Dictionary<string, JObject>();
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();
        private int payCounter;
        private volatile bool stopped;

        /// <summary>Every logged line (HTTP requests, UDP packets, mails); lock it or use LogSnapshot().</summary>
        public readonly List<string> Log = new List<string>();

        /// <summary>Orders opened by addMyPayNo.json: the posted fields plus "payNo".</summary>
        public readonly List<Dictionary<string, string>> PayOrders = new List<Dictionary<string, string>>();

        /// <summary>Paid orders recorded by addMyPayData.json: the posted fields.</summary>
        public readonly List<Dictionary<string, string>> PaidOrders = new List<Dictionary<string, string>>();

        public string DataFile { get; private set; }
        public int HttpPort { get; private set; }
        public int UdpPort { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + HttpPort; } }

        private Server()
        {
        }

        public static Server Start(string dataFile, int httpPort, int udpPort)
        {
            Server s = new Server();
            s.DataFile = Path.GetFullPath(dataFile);
            s.HttpPort = httpPort;
            s.UdpPort = udpPort;
            s.LoadData();
            try
            {
                s.StartHttp();
                s.StartUdp();
            }
            catch
            {
                s.Stop();
                throw;
            }
            s.Write("START http " + s.BaseUrl + " udp 127.0.0.1:" + udpPort + " data " + s.DataFile);
            return s;
        }

        public void Stop()
        {
            lock (stateLock)
            {
                if (stopped)
                {
                    return;
                }
                stopped = true;
            }
            StopHttp();
            StopUdp();
            Write("STOP");
        }

        public List<string> LogSnapshot()
        {
            lock (logLock)
            {
                return new List<string>(Log);
            }
        }

        /// <summary>The last verification code "mailed" to that address, or null.</summary>
        public string LastCaptcha(string mail)
        {
            lock (stateLock)
            {
                string code;
                return captchas.TryGetValue(mail ?? "", out code) ? code : null;
            }
        }

        public List<Dictionary<string, string>> PaidOrdersSnapshot()
        {
            lock (stateLock)
            {
                return new List<Dictionary<string, string>>(PaidOrders);
            }
        }

        /// <summary>A one-line summary of the loaded data, for the console.</summary>
        public string Summary()
        {
            lock (stateLock)
            {
                return "accounts: " + string.Join(", ", accounts.Select(a => (string)a["acct"]))
                    + "; markets: " + string.Join(", ", markets.Select(m => (string)m["market_name"] + " " + (int)m["moneys"] + "元/" + (int)m["times"] + "次"))
                    + "; docs: " + docs.Count(d => (string)d["doc_type"] == "文件") + " 文件, " + docs.Count(d => (string)d["doc_type"] == "试题") + " 试题"
                    + "; trial uses: " + (string)machineCfg["max_nums"] + " (all spent)"
                    + "; translate appid " + transAppId;
            }
        }

        private void Write(string line)
        {
            line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + line.Replace("\r", "\\r").Replace("\n", "\\n");
            lock (logLock)
            {
                Log.Add(line);
                Console.WriteLine(line);
            }
        }

        private void LoadData()
        {
            JObject data = JObject.Parse(File.ReadAllText(DataFile, Encoding.UTF8));
            machineCfg = (JObject)data["machine"] ?? new JObject();
            catalogue = (JObject)data["catalogue"] ?? new JObject();
            markets = (JArray)data["markets"] ?? new JArray();
            accounts = Rows(data["accounts"]);
            docs = Rows(data["docs"]);
            contents = Rows(data["contents"]);
            foreach (JObject a in accounts)
            {
                passwords[Str(a, "pkid")] = Str(a, "pass");
            }
            JObject trans = (JObject)data["translate"] ?? new JObject();
            transAppId = (string)trans["appid"] ?? "";
            transSecret = (string)trans["secret"] ?? "";
        }

        private static List<JObject> Rows(JToken token)
        {
            return token == null ? new List<JObject>() : token.Children<JObject>().ToList();
        }

        private static string Str(JToken o, string name)
        {
            JToken t = o == null ? null : o[name];
            return t == null || t.Type == JTokenType.Null ? "" : t.ToString();
        }
    }
}
