/*
 * Runs the client's UDP side on two sockets. One talks to a heartbeat server for login,
 * keep-alive, NAT-type probes and remote commands; the other carries peer-to-peer or relayed data
 * packets. The constructor picks a local IPv4 address, binds both sockets, starts a background
 * send loop, and arms asynchronous receives whose callbacks re-arm themselves. The send loop
 * repeats a login packet until a login acknowledgement sets bIsLogined, then sends heartbeats and
 * retransmits SendList entries until they are acknowledged or exceed the retry limit. Incoming
 * heartbeat-socket packets are decoded into DataPackage headers and dispatched by packet type and
 * command, updating shared static state such as routeCache and the server endpoints. Data-socket
 * packets go through MessagePacker: requests are acknowledged and raised through MessageReceived,
 * while acknowledgements clear pending sends and set nSendFlag, which blocking senders poll.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRANELOR.Common;
using CaptureTeacherAssistant;
using Microsoft.Win32;

namespace BRANELOR.UDP
{
    /// <summary>
    /// Most of its state is static (sockets, endpoints, dataPkg, routeCache), so every instance
    /// shares one set of sockets and route data, and the last instance constructed or rebooted owns
    /// them.
    /// </summary>
    class UdpServices
    {
        /// <summary>
        /// Serialises building the shared dataPkg with sending it, and guards startTime, between
        /// the send thread and the receive callbacks.
        /// </summary>
        public static object locker = new object();

        /// <summary>
        /// 心跳编码
        /// </summary>
        private static string[] codeSTS = new string[]{
            "001","002","003","004","005","006","007","008",
                    "009","010","011","012","013","014","015","016",
                    "017","018","019","020","021","022","023","024",
        "025","026","027","028","029","030","031","032" };
        /// <summary>
        /// Next slot in codeSTS. GetCurrSTSCode wraps it back to 0 once it reaches 31, so the
        /// sequence codes cycle through the first 31 entries.
        /// </summary>
        protected static int codeSTSIndex = 0;

        /// <summary>
        /// NAT打洞的各种编码
        /// </summary>
        private static string[] codeP2P = new string[]{
            "101","102","103","104","105","106","107","108",
                    "109","110","111","112","113","114","115","116",
                    "117","118","119","120","121","122","123","124",
        "125","126","127","128","129","130","131","132" };
        /// <summary>
        /// Next slot in codeP2P, advanced and wrapped by GetCurrNATCode in the same way as
        /// codeSTSIndex.
        /// </summary>
        protected static int codeP2PIndex = 0;

        /// <summary>
        /// 与心跳服务器通信的端口
        /// </summary>
        private static string STS_Port = "8000";

        /// <summary>
        /// 与P2P服务器通信的端口
        /// </summary>
        private static string P2P_Port = "57002";

        /// <summary>
        /// Sent in the login packet as its width and height fields.
        /// </summary>
        protected static Size clientSize;  //客户端分辨率

        /// <summary>
        /// Heartbeat-line socket: login, heartbeats, NAT probes, and receipt of server commands
        /// through ReceiveSTSAsync.
        /// </summary>
        private static UdpClient SocketSTS;

        /// <summary>
        /// Data socket: peer-to-peer or relayed packets, ACKs to peers, and the replies to
        /// hole-punch requests sent by SendP2PUdpAck.
        /// </summary>
        private static UdpClient SocketP2P;

        /// <summary>
        /// Heartbeat server endpoint. It is built from RWConfig at start-up and on reboot, and
        /// replaced when a 0x63 broadcast arrives from the same host.
        /// </summary>
        private static EndPoint RemotePoint;

        /// <summary>
        /// Second server, used by SendAnotherMsg for NAT probe steps 3 and 4 so that the reply
        /// comes from a different address.
        /// </summary>
        private EndPoint NATRemotePoint;

        /// <summary>
        /// While false, SendHandle sends a login packet on every pass and sends no heartbeat; a
        /// 0x09 ACK sets it and a 0x6F command clears it.
        /// </summary>
        private bool bIsLogined = false;  //客户端是否以及登陆

        /// <summary>
        /// Shared scratch header that LoginPacket and HeartBeat fill before SendSTSMsg encodes it.
        /// DataPackage is a value type, so callers pass a copy.
        /// </summary>
        protected static DataPackage dataPkg;
        /// <summary>
        /// Local address that both sockets are bound to. Send-error handlers compare it with a
        /// fresh lookup to decide whether to rebuild the sockets.
        /// </summary>
        private static IPAddress ipLocal; 

        /// <summary>
        /// Result of the current acknowledged send: 0 while waiting, 1 once every package index has
        /// been acknowledged, 2 after a send failure.
        /// </summary>
        private int nSendFlag;

        private static string DeviceName;

        /// <summary>
        /// Total physical memory in GiB with two decimals, reported in the login packet.
        /// </summary>
        private static string memSize;

        private static string WindowsVersion;

        /// <summary>
        /// Packets that wait for an acknowledgement and are retransmitted by SendHandle. Access is
        /// guarded by lockObj.
        /// </summary>
        private List<PacketNetWorkMsg> SendList;

        /// <summary>
        /// Besides the thread itself, SendHandle compares its own thread with this field to decide
        /// whether to keep looping.
        /// </summary>
        private Thread thread_send;

        /// <summary>
        /// Per-step NAT probe state: NATRouteIpPort sets a step flag to 1, the 0x05 reply handler
        /// sets it to 2, and IsNatRemoteBack polls for that change.
        /// </summary>
        protected REQMessage rEQMessage;

        /// <summary>
        /// Header reused by every NAT probe step and by the resends in IsNatRemoteBack.
        /// </summary>
        private DataPackage natPkg;

        /// <summary>
        /// NAT classification set by SetRotueNatType and sent as an integer in the login data.
        /// </summary>
        private static NAT_TYPE natType;

        /// <summary>
        /// Shared route state for the current peer session: identifiers, direct or relay address,
        /// pipe number and route type, filled by the server's hole-punch commands.
        /// </summary>
        public static PoJoP2PCacheObjects routeCache = new PoJoP2PCacheObjects();

        /// <summary>
        /// Guards SendList against concurrent use by the send loop, the send and receive callbacks,
        /// and callers.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// False during a reboot. Sends are skipped while it is false, and receive callbacks that
        /// complete then do not re-arm.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// A pending packet is dropped and the send reported as failed once its SendTimes counter
        /// reaches this value.
        /// </summary>
        public int MaxResendTimes { get; set; }

        /// <summary>
        /// Milliseconds SendHandle sleeps between passes, which sets the spacing of retransmissions
        /// and login attempts.
        /// </summary>
        public int CheckQueueTimeInterval { get; set; }

        protected Form mainWnd = null; //主窗口
        /// <summary>
        /// Package numbers of recently delivered requests, capped at 100, used to drop duplicates.
        /// </summary>
        private Queue<long> ReceivedQueue = new Queue<long>();
        /// <summary>
        /// Distinct package indices acknowledged for the current multi-package send. It is cleared
        /// at the start of each Send*Msg call.
        /// </summary>
        private Queue<long> ACKQueue = new Queue<long>();
        /// <summary>
        /// Last 16 reply messages sent through ACK2AT, replayed when a peer repeats a request it
        /// already sent.
        /// </summary>
        private Queue<Msg> CmdQueue = new Queue<Msg>();
        /// <summary>
        /// Keys made of hardware ID plus pipe number for the last 5 remote commands, so a repeated
        /// command is not raised twice.
        /// </summary>
        private Queue<string> httpCmdQueue = new Queue<string>();

        /// <summary>
        /// The construction order matters: the local address and sockets must exist before the send
        /// thread starts and before receives are armed.
        /// </summary>
        public UdpServices(Form wnd)
        {
            mainWnd = wnd;
            // 设置本机服务的端口
            int nPort = getValidatePort(Convert.ToInt32(STS_Port));
            IPEndPoint ipep;
            bool started = false;
            // Retries until a local address is found and the heartbeat socket binds. If getValidIP
            // returns null, the IPEndPoint constructor throws and the loop waits 30 seconds.
            while (!started)
            {
                try
                {
                    // 创建 UdpClient 对象
                    ipLocal = getValidIP(getIPAddress());
                    // nPort is the first port at or above 8000 that no TCP or UDP listener is
                    // using, as found by getValidatePort.
                    ipep = new IPEndPoint(ipLocal, nPort);
                    SocketSTS = new UdpClient(ipep);
                    started = true;
                }
                catch (Exception)
                {
                    // The constructor blocks here, so a machine without a usable adapter stalls
                    // its caller until one appears.
                    Thread.Sleep(30000);
                }
            }

           
            // 设置远程 IP 和端口信息
            IPAddress ipAddress = getValidIP(RWConfig.cpkg.ServIP);
            // If the configured server IP does not parse, getValidIP yields null and this
            // constructor throws.
            IPEndPoint ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.ServPort);
            RemotePoint = ep;

            //NAT转换服务器
            ipAddress = getValidIP(RWConfig.cpkg.NATServIP);
            ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.NATServPort);
            NATRemotePoint = ep;

            // 设置本机用于访问网络的端口
            nPort = getValidatePort(Convert.ToInt32(P2P_Port));
            // The data socket also takes the first free port at or above 57002, and routeCache
            // records the port actually bound so hole-punch messages use it as their source.
            ipep = new IPEndPoint(ipLocal, nPort);
            routeCache.localIp = ipLocal.ToString();
            routeCache.localPort = nPort;
            SocketP2P = new UdpClient(ipep);

            SendList = new List<PacketNetWorkMsg>();
            // 初始化参数
            CheckQueueTimeInterval = 2000;
            // 重发次数 +1 默认从0开始
            MaxResendTimes = 10;

            DeviceName = GetSystemInfo.GetUserName();
            // Divides the byte count by 2^30; for example, 8589934592 bytes becomes "8.00G".
            memSize = (Convert.ToDouble(GetSystemInfo.GetTotalPhysicalMemory()) / 1073741824.0).ToString("0.00") + "G";
            WindowsVersion = GetSystemInfo.GetSystemName();
            clientSize = Screen.PrimaryScreen.Bounds.Size;
            // Started before receives are armed. Its first pass sends a login packet because
            // bIsLogined is still false.
            thread_send = new System.Threading.Thread(new ThreadStart(SendHandle));
            thread_send.IsBackground = true;
            thread_send.Start();

            // Starting point for the heartbeat intervals measured in SendHeartBeat.
            startTime = GetStamp(DateTime.Now);

            // SendList is replaced here after the send thread has already started.
            SendList = new List<PacketNetWorkMsg>();
            IsInitialized = true;
            // 开始监听网络.
            try
            {
                // Each callback re-arms its own socket in its finally block, so one BeginReceive
                // per socket keeps reception going.
                SocketSTS.BeginReceive(new AsyncCallback(ReceiveSTSAsync), null);
                SocketP2P.BeginReceive(new AsyncCallback(ReceiveDataAsync), null);
            }
            catch (Exception ex)
            {
                Utils.Log("P2P开始接收网络异常：" + ex.Message);
            }



        }

        /// <summary>
        /// 重启UdpServices
        /// </summary>
        public void RebootUdpServices()
        {
            // Cleared first so that receive callbacks completing on the sockets closed below do
            // not re-arm while IsInitialized is false, and no new sends start.
            IsInitialized = false;
            bIsLogined = false;
            try
            {
                // When the reboot is triggered from the send thread itself, Abort raises
                // ThreadAbortException on this thread.
                thread_send.Abort();
            }
            catch (ThreadAbortException)
            {
                // Cancels that self-abort so the reboot can finish. The old loop then ends because
                // thread_send now names the new thread.
                Thread.ResetAbort();
            }
            try
            {
                // Closing ends pending asynchronous receives; their callbacks log the resulting
                // exception.
                SocketSTS.Close();
            }
            catch (Exception) { }
            try
            {
                SocketP2P.Close();
            }
            catch (Exception) { }
            // 设置本机服务的端口
            ipLocal = getValidIP(getIPAddress());
            // Unlike the constructor, the reboot parses the port string directly, so it binds
            // exactly 8000 and later 57002 without checking whether they are in use.
            int nPort = getValidPort(STS_Port);
            
            // 创建 UdpClient 对象
            IPEndPoint ipep = new IPEndPoint(ipLocal, nPort);
            SocketSTS = new UdpClient(ipep);

            // 设置远程 IP 和端口信息
            IPAddress ipAddress = getValidIP(RWConfig.cpkg.ServIP);
            IPEndPoint ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.ServPort);
            RemotePoint = ep;

            //NAT转换服务器
            ipAddress = getValidIP(RWConfig.cpkg.NATServIP);
            ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.NATServPort);
            NATRemotePoint = ep;

            // 设置本机用于访问网络的端口
            nPort =getValidPort(P2P_Port);
            ipep = new IPEndPoint(ipLocal, nPort);      
            routeCache.localIp = ipLocal.ToString();
            routeCache.localPort = nPort;
            // routeCache gets the new local address and port before the data socket binds, so
            // later hole punches advertise the rebuilt endpoint.
            SocketP2P = new UdpClient(ipep);

            SendList = new List<PacketNetWorkMsg>();
            // 初始化参数
            CheckQueueTimeInterval = 2000;
            // 重发次数 +1 默认从0开始
            MaxResendTimes = 10;

            thread_send = new System.Threading.Thread(new ThreadStart(SendHandle));
            thread_send.IsBackground = true;
            thread_send.Start();

            startTime = GetStamp(DateTime.Now);

            SendList = new List<PacketNetWorkMsg>();
            // Broadcast is enabled on the data socket only in the reboot path.
            SocketP2P.EnableBroadcast = true;
            IsInitialized = true;
            // 开始监听网络.
            SocketSTS.BeginReceive(new AsyncCallback(ReceiveSTSAsync), null);
            // Re-arms reception on the new sockets. Receive callbacks re-arm whichever socket the
            // static fields hold at that time.
            SocketP2P.BeginReceive(new AsyncCallback(ReceiveDataAsync), null);


        }


        /// <summary>
        /// Fills the shared dataPkg as a heartbeat: packet type 1, no payload, next sequence code.
        /// Callers hold locker and send it right after.
        /// </summary>
        public static void HeartBeat()
        {
            dataPkg.PacketType = 1;
            dataPkg.AskType = 0;
            dataPkg.ID = RWConfig.cpkg.ID;
            dataPkg.cmdId = 0x00;
            dataPkg.SeqCode = GetCurrSTSCode();
            // With nLen 0, SendSTSMsg encodes no payload, so whatever is left in dataPkg.data is
            // ignored.
            dataPkg.nLen = 0;

        }

        /// <summary>
        /// Called only after login, from each SendHandle pass. The interval depends on OnlineFlag,
        /// which HandleSTSPacket sets to 1 on every packet from the heartbeat line.
        /// </summary>
        public void SendHeartBeat()
        {
            long curr = GetStamp(DateTime.Now);
            // State 2 is the start-up state: a heartbeat at most every 5 seconds.
            if (OnlineFlag == 2)
            {
                // curr and startTime are millisecond stamps. A pass 4900 ms after the last send
                // returns; one at 5000 ms sends.
                if ((curr - startTime) < 5000)
                {
                    return;
                }
                else
                {
                    lock (locker)
                    {
                        startTime = curr;
                        HeartBeat();
                        SendSTSMsg(dataPkg);
                    }
                }
            }
            else if (OnlineFlag == 0)
            {
                //掉线前，5秒钟发一次心跳
                if ((curr - startTime) < 5000)
                {
                    return;
                }
                else
                {
                    // sendCounts is only ever incremented, so after the third such send overall,
                    // every later send from state 0 moves the flag straight to 2.
                    sendCounts++;
                    lock (locker)
                    {

                        startTime = curr;
                        HeartBeat();
                        SendSTSMsg(dataPkg);
                    }
                }
                // After the count reaches 3, state 2 takes over with the same 5-second interval.
                if (sendCounts >= 3)
                {
                    OnlineFlag = 2;
                }

            }
            else
            {
                //掉线后，30秒钟发一次心跳
                if ((curr - startTime) < 30000)
                {
                    return;
                }
                else
                {
                    // State 1 means a packet arrived recently. The next heartbeat waits 30 seconds
                    // from that packet, because HandleSTSPacket also resets startTime.
                    lock (locker)
                    {
                        startTime = curr;
                        HeartBeat();
                        SendSTSMsg(dataPkg);
                        // Drops to state 0, so the following heartbeats come every 5 seconds until
                        // another packet sets the state back to 1.
                        OnlineFlag = 0;
                    }

                }
            }
        }

        /// <summary>
        /// 计算字符串长度，非ASCII字符按两个字节计
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int len(string str)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            // Each character that ASCII cannot encode becomes '?' (63), which is how non-ASCII
            // characters are detected below.
            byte[] bytes = ascii.GetBytes(str);
            int count = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                // Counts a byte twice when it is '?' but the source character is not a real '?'.
                // For example, "ab" plus two Chinese characters gives 2 + 4 = 6, matching their
                // two-byte GBK form.
                if (bytes[i] == 63 && str[i] != '?')
                {
                    count++;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// 登录包
        /// </summary>
        private static void LoginPacket()
        {
            // Login packet, command 0x09. HandleSTSPacket sets bIsLogined when the ACK with this
            // command arrives.
            dataPkg.PacketType = 0;
            dataPkg.AskType = 0;
            dataPkg.cmdId = 0x09;
            dataPkg.ID = RWConfig.cpkg.ID;
            dataPkg.SeqCode = GetCurrSTSCode();
            // Fields are separated by '|': mobile, NAT type as an integer, device name, memory, OS
            // name, screen width, screen height, then a literal W.
            dataPkg.data = RWConfig.cpkg.mobile + "|" + ((int)natType).ToString() + "|" + DeviceName + "|" + memSize + "|" + WindowsVersion + "|" + clientSize.Width.ToString() + "|" + clientSize.Height.ToString() + "|W";
            // SendSTSMsg copies exactly nLen bytes of the GBK encoding, so this count has to match
            // the encoded length, which len estimates by counting non-ASCII as two bytes.
            dataPkg.nLen = (ushort)len(dataPkg.data);
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 converted to local time, so for DateTime.Now it is roughly
        /// a Unix millisecond stamp. The code here only uses differences between stamps.
        /// </summary>
        public static long GetStamp(DateTime dt)
        {
            TimeSpan ts = dt - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long stamp = Convert.ToInt64(ts.TotalMilliseconds);
            return stamp;

        }

        /// <summary>
        /// Heartbeat state read by SendHeartBeat: 2 at start, 1 after any heartbeat-line packet, 0
        /// after a long-interval heartbeat.
        /// </summary>
        protected static int OnlineFlag = 2;
        /// <summary>
        /// Counts 5-second heartbeats sent in state 0.
        /// </summary>
        private static int sendCounts = 0;
        /// <summary>
        /// Stamp of the last heartbeat sent or packet received, the base for the heartbeat
        /// intervals.
        /// </summary>
        protected static long startTime = 0;
        /// <summary>
        /// 心跳编码
        /// </summary>
        /// <returns></returns>
        public static string GetCurrSTSCode()
        {
            // Post-increment returns the current slot and advances it. Index 30 returns "031", and
            // the next call returns "001" again.
            int index = codeSTSIndex++;
            // No lock is taken here; callers on the send thread and in NAT probing advance the
            // counter independently.
            if (codeSTSIndex >= 31)
                codeSTSIndex = 0;
            return codeSTS[index];

        }
        /// <summary>
        /// 发起打洞的编码
        /// </summary>
        /// <returns></returns>
        public static string GetCurrNATCode()
        {
            // Same wrap rule as GetCurrSTSCode, over the NAT codes "101" to "131".
            int index = codeP2PIndex++;
            if (codeP2PIndex >= 31)
                codeP2PIndex = 0;
            return codeP2P[index];

        }

        #region 私有函数

        private static bool IfIPv4(string ip)
        {
            int a;
            string[] s = ip.Split('.');
            if (s.Length != 4)
                return false;
            for (int i = 0; i < 4; ++i)
            {
                if (!int.TryParse(s[i], out a))
                    return false;
                if (a < 0 || a > 255)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Queries WMI for network adapter configurations and skips adapters whose service name
        /// contains one of the listed substrings. It returns an empty string when nothing
        /// qualifies.
        /// </summary>
        private static string getIPAddressRemoveVisual() //虚拟IP
        {
            string ipaddress = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {

                String serviceName = mo["ServiceName"] as string;
                // Only IP-enabled adapters are considered; the filter below runs on the
                // lower-cased service name.
                if ((bool)mo["IPEnabled"] == true)
                {
                   
                    if (serviceName.ToLower().Contains("vmnetadapter") ||
                     serviceName.ToLower().Contains("ppoe") ||
                     serviceName.ToLower().Contains("bthpan") ||
                     serviceName.ToLower().Contains("tapvpn") ||
                    serviceName.ToLower().Contains("ndisip") ||
                    serviceName.ToLower().Contains("sinforvnic")
                 )
                    {
                        mo.Dispose();
                        continue;
                    }
                    string[] ar = mo["IPAddress"] as string[];
                    if (ar != null)
                    {
                        foreach (string ip in ar)
                        {
                            if (ip != "0.0.0.0")
                            {
                                if (IfIPv4(ip))
                                {
                                    // No break, so a later adapter or address overwrites an
                                    // earlier one, and the last qualifying IPv4 address wins.
                                    ipaddress = ip;
                                }

                            }
                        }
                    }
                }
                mo.Dispose();

            }
            moc.Dispose();
            mc.Dispose();
            return ipaddress;
        }



        /// <summary>
        /// Single entry point for local address lookup, used at start-up, on reboot, and when a
        /// send error checks whether the address has changed.
        /// </summary>
        private static string getIPAddress()
        {
            return getIPAddressRemoveVisual();
        }


        /// <summary>
        /// Parses a port string without checking availability. An empty or non-numeric string
        /// returns -1.
        /// </summary>
        private static int getValidPort(string port)
        {
            int playPort;
            try
            {
                if (port == "")
                {
                    // 如果构建了一个无效的UDP端口，进程无法
                    throw new System.ArgumentException("端口号无效，不能启动DUP");
                }

                // 转换端口数
                playPort = Convert.ToInt32(port);
            }
            catch (Exception)
            {
                // -1 makes any IPEndPoint built from it throw, so an invalid port surfaces at
                // socket creation.
                return -1;
            }
            return playPort;
        }
        /// <summary>
        /// Returns null for any string IPAddress.TryParse rejects, null included. Endpoints built
        /// from that null throw in the IPEndPoint constructor.
        /// </summary>
        public static IPAddress getValidIP(string ip)
        {
            IPAddress ipAddress = null;
            try
            {
                if (!IPAddress.TryParse(ip,out ipAddress))
                {
                    // 如果构建了一个无效的UDP端口，进程无法
                    throw new System.ArgumentException("IP无效，不能启动DUP");
                }               
            }
            catch (Exception)
            {
                return null;
            }
            return ipAddress;
        }


        /// <summary>
        /// 检查端口是否被占用-方案二
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        internal static bool IsPortOccupedFun2(int port)
        {
            // Checks both TCP and UDP listeners, so a port used by either protocol counts as
            // taken.
            bool isOccuped = false; //存储端口是否被占用，默认为false未被占用
            try
            {
                IPGlobalProperties prop = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] tcpConnInfoArray = prop.GetActiveTcpListeners().Concat(prop.GetActiveUdpListeners()).ToArray();
                foreach (var endpoint in tcpConnInfoArray)
                {
                    if (endpoint.Port == port)
                    {
                        isOccuped = true;
                        break;
                    }
                }
            }
            catch (Exception) { }

            return isOccuped;
        }


        /// <summary>
        /// Scans upward from port until a free one is found.
        /// </summary>
        private static int getValidatePort(int port)
        {
            int p = port;
            // The post-increment moves p one past each port tested. With 8000 and 8001 in use, the
            // tests are 8000, 8001, 8002 and p ends at 8003, so p - 1 returns 8002.
            while (IsPortOccupedFun2(p++)) { }
            return p - 1;
        }

        #endregion

        #region 发送数据
        /// <summary>
        /// Single background loop that owns login retries, retransmission and heartbeats; it sleeps
        /// CheckQueueTimeInterval on each pass.
        /// </summary>
        private void SendHandle()
        {
            // A reboot started from this loop starts another send thread, and this one ends.
            while (thread_send == Thread.CurrentThread)
            {
                // Login is repeated on every pass, about every 2 seconds by default, until the
                // 0x09 ACK arrives on the receive side.
                if (false == bIsLogined)
                {
                    lock (locker)
                    {
                        LoginPacket();
                        SendSTSMsg(dataPkg);
                    }
                }
                if (SendList.Count > 0)
                {
                    //  创建一个数组 
                    PacketNetWorkMsg[] arrayToSend = null;
                    // 加锁取出
                    lock (lockObj)
                    {
                        // Works on a snapshot because receive callbacks remove acknowledged
                        // entries from SendList while this loop runs.
                        arrayToSend = SendList.ToArray();
                    }
                    Array.ForEach(arrayToSend, s =>
                    {
                        // 比较是否大于可容忍的重发次数 是的话 
                        if (++s.SendTimes >= MaxResendTimes)
                        {
                            // 报告发包失败
                            PackageEventArgs e = new PackageEventArgs();
                            // Reaching the limit clears all of SendList and ReceivedQueue and sets
                            // nSendFlag to 2, not just this entry, which ends any waiting
                            // SendBTestMsg or SendDataMsg with failure.
                            OnPackageSendFailed(e);
                            lock (lockObj)
                                SendList.Remove(s);
                        }
                        else
                        {

                            // SendTimes rises on every pass, resent or not, so with MaxResendTimes
                            // 10 an entry gets at most 9 retries before it is dropped.
                            Utils.Log("再次~~~~~~~发送的包：" + s.PackageNo.ToString() + " 索引号：" + s.PackageIndex.ToString());
                            // 比较数据包里面是否有未收到回复的包 并且预估超时了
                            if ((DateTime.Now - s.LastTime).TotalMilliseconds >= 1000)
                            {
                                // Only packets whose last send was at least a second ago are
                                // resent. AsyncSendPacket resets LastTime and does not add a
                                // second list entry.
                                AsyncSendPacket(s);
                                Thread.Sleep(30);
                            }
                        }
                    });
                }
                // Sleeping before the heartbeat means a heartbeat check happens at most once per
                // interval.
                Thread.Sleep(CheckQueueTimeInterval);//微调节
                // Heartbeats start only after login; SendHeartBeat itself decides whether enough
                // time has passed.
                if (bIsLogined)
                    SendHeartBeat();
            }
        }

        /// <summary>
        /// Encodes a DataPackage into the 40-byte heartbeat-line header plus nLen payload bytes and
        /// sends it asynchronously to the heartbeat server.
        /// </summary>
        public void SendSTSMsg(DataPackage obj)
        {

            // Layout: [0] packet type, [1] ask type, [2..33] ID, [34..36] sequence code, [37]
            // command, [38..39] payload length, low byte first.
            byte[] DataToSend = new byte[40 + obj.nLen];

            DataToSend[0] = obj.PacketType;
            DataToSend[1] = obj.AskType;
            byte[] ByteKey = Encoding.GetEncoding("GBK").GetBytes(obj.ID);
            // Array.Copy needs at least 32 GBK bytes from the ID and 3 from the sequence code;
            // shorter values throw here, before the try block.
            Array.Copy(ByteKey, 0, DataToSend, 2, 32);
            ByteKey = Encoding.GetEncoding("GBK").GetBytes(obj.SeqCode);
            Array.Copy(ByteKey, 0, DataToSend, 34, 3);
            DataToSend[37] = obj.cmdId;
            // nLen is split little-endian; for example, 300 (0x012C) becomes 0x2C then 0x01.
            DataToSend[38] = (byte)(obj.nLen & 0x00FF);
            DataToSend[39] = (byte)((obj.nLen >> 8) & 0x00FF);

            // Copies exactly nLen bytes, so nLen must not exceed the GBK byte count of data.
            if (obj.nLen > 0)
                Array.Copy(Encoding.GetEncoding("GBK").GetBytes(obj.data), 0, DataToSend, 40, obj.nLen);

            try
            {
                // 开始发送数据
                SocketSTS.BeginSend(DataToSend, DataToSend.Length, (IPEndPoint)RemotePoint
                            , new AsyncCallback(STSSendCallback), null);

            }
            catch (Exception e)
            {

                // A send error triggers a local address lookup, and the sockets are rebuilt only
                // if the address has changed.
                Utils.Log("心跳线路发送异常：" + e.Message);
                var ip1 = getValidIP(getIPAddress());
                // object.Equals handles a null lookup result, so a lost address also counts as a
                // change and triggers a reboot.
                if (!Equals(ip1, ipLocal))
                {
                    RebootUdpServices();
                }
            }

        }

        /// <summary>
        /// Prepares NAT probe step N: fills natPkg with packet type 5 and command N, and marks the
        /// step as sent (flag 1) for IsNatRemoteBack to wait on.
        /// </summary>
        public void NATRouteIpPort(byte step)
        {
            natPkg.PacketType = 0x05;
            natPkg.AskType = 0x00;
            natPkg.ID = RWConfig.cpkg.ID;
            natPkg.SeqCode = GetCurrNATCode();
            natPkg.cmdId = step;
            natPkg.nLen = 0x0000;
           
            switch (step)
            {
                case 0x01:
                    rEQMessage.flag_step1 = 0x01;
                    rEQMessage.localIp = ipLocal.ToString();
                    // Records the configured heartbeat port string parsed as a number, not the
                    // port getValidatePort may have bound.
                    rEQMessage.localPort = getValidPort(STS_Port);
                    break;
                case 0x02:
                    rEQMessage.flag_step2 = 0x01;
                    break;
                case 0x03:
                    rEQMessage.flag_step3 = 0x01;
                    break;
                case 0x04:
                    rEQMessage.flag_step4 = 0x01;
                    break;
            }
            // Resets the retry counter shared by all steps, so each step gets its own full wait.
            rEQMessage.cycles = 0x00;
            rEQMessage.cmdId = natPkg.cmdId;
            rEQMessage.SeqCode = natPkg.SeqCode;
        }

        /// <summary>
        /// Polls for the step's flag to become 2, set by the 0x05 handler on the receive thread,
        /// resending natPkg each time.
        /// </summary>
        private bool IsNatRemoteBack(byte step)
        {
            switch (step)
            {
                case 0x01:
                    // cycles rises before each 300 ms sleep and the loop gives up at 10, so a
                    // silent step waits about 3 seconds with 9 resends after the first send.
                    while (rEQMessage.flag_step1 != 0x02)
                    {
                        rEQMessage.cycles++;
                        Thread.Sleep(300);
                        if (rEQMessage.cycles == 0x0A)
                            return false;
                        // Steps 1 and 2 are resent to the heartbeat server; steps 3 and 4 go to
                        // the second NAT server via SendAnotherMsg.
                        SendNATMsg(natPkg);
                    }
                    break;
                case 0x02:
                    while (rEQMessage.flag_step2 != 0x02)
                    {
                        rEQMessage.cycles++;
                        Thread.Sleep(300);
                        if (rEQMessage.cycles == 0x0A)
                            return false;
                        SendNATMsg(natPkg);
                    }
                    break;
                case 0x03:
                    while (rEQMessage.flag_step3 != 0x02)
                    {
                        rEQMessage.cycles++;
                        Thread.Sleep(300);
                        if (rEQMessage.cycles == 0x0A)
                            return false;
                        SendAnotherMsg(natPkg);
                    }
                    break;
                case 0x04:
                    while (rEQMessage.flag_step4 != 0x02)
                    {
                        rEQMessage.cycles++;
                        Thread.Sleep(300);
                        if (rEQMessage.cycles == 0x0A)
                            return false;
                        SendAnotherMsg(natPkg);
                    }
                    break;
            }
            return true;
        }


        /// <summary>
        /// Classifies the NAT from up to four probes whose replies arrive on the heartbeat socket;
        /// steps 1 and 2 go to the heartbeat server and steps 3 and 4 to the second server.
        /// </summary>
        private void SetRotueNatType()
        {
            //第一步
            NATRouteIpPort(1);
            SendNATMsg(natPkg);
            //是否有返回
            if (!IsNatRemoteBack(0x01))
            {
                // No answer to the first probe is classified as symmetric NAT.
                natType = NAT_TYPE.symmetric_nat;
                return;
            }
            //返回对端是不是与发出去的数据本端端口一样
            if (rEQMessage.localIp.Equals(rEQMessage.rotueIp))
            {
                // The server reported the same IP this machine has locally, so the address is not
                // translated and the type is con_nat.
                natType = NAT_TYPE.con_nat;
                return;
            }

            //第二步
            NATRouteIpPort(2);
            SendNATMsg(natPkg);
            // An answer to step 2 gives full_con_nat; otherwise probing continues with the second
            // server.
            if (IsNatRemoteBack(0x02))
                natType = NAT_TYPE.full_con_nat;
            else//第三步
            {
                NATRouteIpPort(3);
                SendAnotherMsg(natPkg);
                if (IsNatRemoteBack(0x03))
                {
                    // Compares the port seen by the second server with the port the first server
                    // reported. Different ports mean each destination gets its own mapping, which
                    // is classified as symmetric NAT.
                    if (rEQMessage.AnotherPort != rEQMessage.routePort)
                    {
                        natType = NAT_TYPE.symmetric_nat;
                        return;
                    }
                }
                else
                {
                    // Silence from the second server also ends as symmetric NAT.
                    natType = NAT_TYPE.symmetric_nat;
                    return;
                }
                //第四步
                NATRouteIpPort(4);
                SendAnotherMsg(natPkg);
                // Step 4 decides between the two restricted types: no reply gives
                // port_restricted_con_nat, a reply gives restricted_con_nat.
                if (!IsNatRemoteBack(0x04))
                    natType = NAT_TYPE.port_restricted_con_nat;
                else
                {
                    natType = NAT_TYPE.restricted_con_nat;
                }
            }
            
        }

        /// <summary>
        /// Header-only 40-byte packet in the same layout as SendSTSMsg, sent from the heartbeat
        /// socket to the second NAT server. ID and sequence code are encoded with Encoding.Default
        /// rather than GBK.
        /// </summary>
        private void SendAnotherMsg(DataPackage obj)
        {
            int dataLen = 40;

            byte[] DataToSend = new byte[dataLen];

            DataToSend[0] = obj.PacketType;
            DataToSend[1] = obj.AskType;
            byte[] ByteKey = Encoding.Default.GetBytes(obj.ID);
            Array.Copy(ByteKey, 0, DataToSend, 2, 32);
            ByteKey = Encoding.Default.GetBytes(obj.SeqCode);
            Array.Copy(ByteKey, 0, DataToSend, 34, 3);
            DataToSend[37] = obj.cmdId;
            DataToSend[38] = (byte)(obj.nLen & 0x00FF);
            DataToSend[39] = (byte)((obj.nLen >> 8) & 0x00FF);

            try
            {
                // 开始发送数据
                SocketSTS.BeginSend(DataToSend, DataToSend.Length, (IPEndPoint)NATRemotePoint
                                        , new AsyncCallback(STSSendCallback), null);
               
            }
            catch (Exception e)
            {

                // Same recovery rule as SendSTSMsg: the sockets are rebuilt only when the local
                // address has changed.
                Utils.Log("NAT发送异常：" + e.Message);
                var ip1 = getValidIP(getIPAddress());
                if (!Equals(ip1, ipLocal))
                {
                    RebootUdpServices();
                }
            }
        }


        /// <summary>
        /// NAT广播发送函数,DataPackage
        /// </summary>
        /// <param name="obj"></param>
        public void SendNATMsg(DataPackage obj)
        {
            // Header-only 40-byte packet, GBK-encoded, sent to the heartbeat server for NAT probe
            // steps 1 and 2.
            int dataLen = 40;

            byte[] DataToSend = new byte[dataLen];

            DataToSend[0] = obj.PacketType;
            DataToSend[1] = obj.AskType;
            byte[] ByteKey = Encoding.GetEncoding("GBK").GetBytes(obj.ID);
            Array.Copy(ByteKey, 0, DataToSend, 2, 32);
            ByteKey = Encoding.GetEncoding("GBK").GetBytes(obj.SeqCode);
            Array.Copy(ByteKey, 0, DataToSend, 34, 3);
            DataToSend[37] = obj.cmdId;
            DataToSend[38] = (byte)(obj.nLen & 0x00FF);
            DataToSend[39] = (byte)((obj.nLen >> 8) & 0x00FF);

            try
            {
                // 开始发送数据
                SocketSTS.BeginSend(DataToSend, DataToSend.Length, (IPEndPoint)RemotePoint
                                        , new AsyncCallback(STSSendCallback), null);
               
            }
            catch (Exception e)
            {

                Utils.Log("NAT线路发送异常：" + e.Message);
                var ip1 = getValidIP(getIPAddress());
                if (!Equals(ip1, ipLocal))
                {
                    RebootUdpServices();
                }
            }
        }

        //异步回复
        private void STSSendCallback(IAsyncResult param)
        {
            // Completion of every heartbeat-line send. A failure runs the same address-change
            // check and may reboot.
            if (param.IsCompleted)
            {
                try
                {
                    // 结束发送操作.
                    SocketSTS.EndSend(param);
                }
                catch (Exception e)
                {

                    Utils.Log("心跳发送异常：" + e.Message);

                    var ip1 = getValidIP(getIPAddress());
                    if (!Equals(ip1, ipLocal))
                    {
                        RebootUdpServices();
                    }

                }

            }
        }


        /// <summary>
        /// Dispatches one decoded heartbeat-line packet. It runs on the receive callback, and the
        /// next receive is armed only after it returns, so a long wait here stalls the heartbeat
        /// line.
        /// </summary>
        private void HandleSTSPacket(DataPackage obj, IPEndPoint remote)
        {
            // OnSTSReceived decodes a 10240-byte scratch buffer, so data carries trailing NULs
            // that must go before splitting or comparing.
            obj.data = obj.data.TrimEnd('\0');
            // Any packet, of any type, marks the link as alive and restarts the heartbeat timer.
            OnlineFlag = 1;
            lock (locker)
            {
                startTime = GetStamp(DateTime.Now);
            }

            Utils.Log("收到心跳线数据......." + obj.PacketType);

            //心跳信号
            if (obj.PacketType == 0x01)
            {
                // Heartbeat replies carry nothing else to process.
                return;
            }
            //请求
            else if (obj.PacketType == 0x04)
            {
                //主动下线的命令
                if (obj.cmdId == 99)
                {
                    // Command 99 answers with a fresh login packet built under locker, like the
                    // send thread's login.
                    lock (locker)
                    {
                        LoginPacket();
                        SendSTSMsg(dataPkg);
                    }
                }
                else
                {
                    // Other requests are echoed back as an acknowledgement with ask type 1 and no
                    // payload. obj is a copy, so dataPkg is untouched.
                    obj.PacketType = 0x04;
                    obj.AskType = 0x01;
                    obj.ID = RWConfig.cpkg.ID;
                    obj.nLen = 0x0000;
                    SendSTSMsg(obj);
                }              

            }
            //远程命令
            else if (obj.PacketType == 0x02)
            {
                // Remote commands are passed to httpMessageReceived subscribers with the P2P
                // server endpoint as the reply target; cases differ only in payload and side
                // effects.
                switch (obj.cmdId)
                {
                    case 0x54://D36开机
                    case 0x55://D36关
                    case 0x57://D36重启
                        {
                            // Remembers the issuing hardware ID and pipe number in routeCache so
                            // later replies can address this session.
                            routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                            routeCache.PipeNo = obj.SeqCode;
                            // A command with the same hardware ID and pipe number as one of the
                            // last 5 is ignored, which absorbs server retransmissions.
                            if (!httpCmdQueue.Contains(routeCache.HardWareID+routeCache.PipeNo))
                            {
                                httpCmdQueue.Enqueue(routeCache.HardWareID + routeCache.PipeNo);
                                if (httpCmdQueue.Count > 5)
                                    httpCmdQueue.Dequeue();
                            // The event is raised only for new keys; this call sits inside the
                            // duplicate check.
                            OnHttpMessageReceived(new HttpMessageEventArgs
                            {
                                Data = Encoding.GetEncoding("GBK").GetBytes(obj.data),
                                RemoteIP = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort),
                                pipeNo = obj.SeqCode,
                                HardWareID=obj.ID.Trim("\0".ToCharArray())
                            });
                            }
                            break;
                        }
                    case 0x4F:
                    case 0x5A:{
                            routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                             routeCache.PipeNo = obj.SeqCode;
                            if (!httpCmdQueue.Contains(routeCache.HardWareID + routeCache.PipeNo))
                            {
                                httpCmdQueue.Enqueue(routeCache.HardWareID + routeCache.PipeNo);
                                if (httpCmdQueue.Count > 5)
                                    httpCmdQueue.Dequeue();
                                OnHttpMessageReceived(new HttpMessageEventArgs
                                {
                                    Data = Encoding.GetEncoding("GBK").GetBytes(obj.data),
                                    RemoteIP = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort),
                                    pipeNo = obj.SeqCode,
                                    HardWareID=obj.ID.Trim("\0".ToCharArray())
                                });
                            }
                            break;
                        }
                    case 0x53: { 
                            routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                            routeCache.PipeNo = obj.SeqCode;
                            if (!httpCmdQueue.Contains(routeCache.HardWareID + routeCache.PipeNo))
                            {
                                httpCmdQueue.Enqueue(routeCache.HardWareID + routeCache.PipeNo);
                                if (httpCmdQueue.Count > 5)
                                    httpCmdQueue.Dequeue();
                                // The payload is fixed to "DAYS" instead of the received data.
                                OnHttpMessageReceived(new HttpMessageEventArgs
                                {
                                    Data = Encoding.GetEncoding("GBK").GetBytes("DAYS"),
                                    RemoteIP = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort),
                                    pipeNo = obj.SeqCode,
                                    HardWareID = obj.ID.Trim("\0".ToCharArray())
                                });
                            }
                            break;
                        }
                    case 0x44: {
                            // Clears the stored mobile to 12 NULs before raising "UNBIND", so the
                            // next login carries an empty mobile field.
                            RWConfig.cpkg.mobile = "".PadRight(12, '\0');
                            routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                            routeCache.PipeNo = obj.SeqCode;
                            if (!httpCmdQueue.Contains(routeCache.HardWareID + routeCache.PipeNo))
                            {
                                httpCmdQueue.Enqueue(routeCache.HardWareID + routeCache.PipeNo);
                                if (httpCmdQueue.Count > 5)
                                    httpCmdQueue.Dequeue();
                                OnHttpMessageReceived(new HttpMessageEventArgs
                                {
                                    Data = Encoding.GetEncoding("GBK").GetBytes("UNBIND"),
                                    RemoteIP = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort),
                                    pipeNo = obj.SeqCode,
                                    HardWareID = obj.ID.Trim("\0".ToCharArray())
                                });
                            }
                            break;
                        }
                    // These commands and any unknown ones are accepted and ignored.
                    case 0x50:
                    case 0x51:
                    case 0x52:
                    case 0x56:
                    default:
                        break;
                 
                }

            }
            else if (obj.PacketType == 0x05)
            {
                // Replies to NAT probes. Setting a flag to 2 releases the matching wait in
                // IsNatRemoteBack on the probing thread.
                switch (obj.cmdId)
                {
                    case 0x01:
                        {
                            // Step 1 data is "ip|port" as seen by the server; both are needed by
                            // SetRotueNatType.
                            string[] _data = obj.data.Split('|');
                            rEQMessage.rotueIp = _data[0].Trim("\0".ToCharArray());
                            rEQMessage.routePort = Convert.ToInt32(_data[1].Trim("\0".ToCharArray()));
                            rEQMessage.flag_step1 = 0x02;
                            break;
                        }
                    case 0x02:
                        {
                            rEQMessage.flag_step2 = 0x02;
                            break;
                        }
                    case 0x03:
                        {
                            string[] _data = obj.data.Split('|');
                            // Only the port field is kept from step 3, for comparison with the
                            // step 1 port.
                            rEQMessage.AnotherPort = Convert.ToInt32(_data[1].Trim("\0".ToCharArray()));
                            rEQMessage.flag_step3 = 0x02;
                            break;
                        }
                    case 0x04:
                        {
                            rEQMessage.flag_step4 = 0x02;
                            break;
                        }
                }
            }
                //ACK回复
            else
            {
                // Remaining packet types are server ACKs and hole-punch commands, whose data is
                // '|'-separated.
                string[] _data = obj.data.Split('|');
                switch (obj.cmdId)
                {
                    case 0x0A:
                        return;
                    case 0x0B:
                        return;
                    case 0x09:
                        _data = obj.data.Split(',');
                        // Login is confirmed; SendHandle stops sending login packets and starts
                        // heartbeats.
                        bIsLogined = true;
                        return;
                    case 0x63:
                        //收到广播内容，只认当前心跳服务器所在主机发来的
                        if (!remote.Address.Equals(((IPEndPoint)RemotePoint).Address))
                            return;
                        // Field 0 becomes both the heartbeat and P2P server address, field 1 the
                        // NAT server address; ports stay as configured.
                        RWConfig.cpkg.ServIP = _data[0].Trim("\0".ToCharArray());
                        RWConfig.cpkg.P2PServIP = _data[0].Trim("\0".ToCharArray());
                        RWConfig.cpkg.NATServIP = _data[1].Trim("\0".ToCharArray());
                        //服务器地址
                        IPAddress ipAddress = getValidIP(RWConfig.cpkg.ServIP);
                        // Future heartbeats and NAT probes go to the new addresses right away,
                        // without rebinding local sockets.
                        IPEndPoint ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.ServPort);
                        RemotePoint = ep;
                        //NAT转换服务器
                        ipAddress = getValidIP(RWConfig.cpkg.NATServIP);
                        ep = new IPEndPoint(ipAddress, (int)RWConfig.cpkg.NATServPort);
                        NATRemotePoint = ep;
                        return;
                    case 0x0C: //向B发送打洞请求
                        // Data layout is routeType|peer hardware ID|peer IP|peer port, stored in
                        // routeCache for the later hole punch. A non-numeric type or port throws
                        // here.
                        routeCache.routeType = Convert.ToInt32(_data[0]);
                        routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                        routeCache.DestHardWareID = _data[1];
                        routeCache.DestIp = _data[2];
                        routeCache.DestlPort = Convert.ToInt32(_data[3]);
                        routeCache.PipeNo = obj.SeqCode;
                        //发送应答消息
                        obj.AskType = 0x01;
                        // The reply advertises this side's local IP and the P2P_Port constant,
                        // prefixed with the peer's ID.
                        obj.data = routeCache.DestHardWareID + "|" + ipLocal?.ToString() + "|" + P2P_Port;
                        obj.nLen = (ushort)obj.data.Length;
                        // Replies to hole-punch commands go to the P2P server through the data
                        // socket, so the server sees this socket's public mapping.
                        IPEndPoint P2PAC = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort);
                        SendP2PUdpAck(P2PAC, obj);
                        return;
                    case 0x0D: //B接收打洞请求
                        // Same layout as 0x0C. Here this side must punch toward the peer before
                        // answering.
                        routeCache.routeType = Convert.ToInt32(_data[0]);
                        routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                        routeCache.DestHardWareID = _data[1];
                        routeCache.DestIp = _data[2];
                        routeCache.DestlPort = Convert.ToInt32(_data[3]);
                        routeCache.PipeNo = obj.SeqCode;

                        IPEndPoint P2PAM = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort);

                        obj.AskType = 0x01;
                        obj.data = routeCache.DestHardWareID + "|" + ipLocal?.ToString() + "|" + P2P_Port;
                        obj.nLen = (ushort)obj.data.Length;
                        // Route type 0 punches and reports the result, type 1 answers without
                        // punching, and any other type punches and answers with the original
                        // command whatever the result.
                        switch (routeCache.routeType)
                        {
                            case 0://p2p
                                // MakeHole(0x0F) sends through SendMsg, which does not wait for
                                // acknowledgements, so this branch takes the success path once the
                                // packets are handed to the socket.
                                if (MakeHole(0x0F))
                                    SendP2PUdpAck(P2PAM, obj);
                                else
                                {
                                    obj.cmdId = 0x0B;
                                    // Command 0x0B tells the server that punching failed.
                                    SendP2PUdpAck(P2PAM, obj);
                                }
                            
                                break;
                            case 1://p2p
                                SendP2PUdpAck(P2PAM, obj);
                                break;
                            default: //中继服务器
                                MakeHole(0x0F);
                                SendP2PUdpAck(P2PAM, obj);
                                break;
                        }
                        
                        return;
                    case 0x0E: //B接收转联发请求
                        // Relay variant: fields 2 and 3 are the relay host's address, stored as
                        // turnIp and turnPort.
                        routeCache.routeType = Convert.ToInt32(_data[0]);
                        routeCache.HardWareID = obj.ID.Trim("\0".ToCharArray());
                        routeCache.DestHardWareID = _data[1];
                        routeCache.turnIp = _data[2];
                        routeCache.turnPort = Convert.ToInt32(_data[3]);
                        routeCache.PipeNo = obj.SeqCode;


                        IPEndPoint P2PAB = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), (int)RWConfig.cpkg.P2PServPort);

                        obj.AskType = 0x01;
                        obj.data = routeCache.DestHardWareID + "|" + ipLocal?.ToString() + "|" + P2P_Port;
                        obj.nLen = (ushort)obj.data.Length;

                        // Blocks up to about 10 seconds in SendBTestMsg waiting for the relay's
                        // ACK, which arrives on the data socket's own callback and not on this
                        // one.
                        if (MakeHole(0x12))
                        {
                            Utils.Log("B向中继打洞成功，将结果返回给心跳服务器");
                            SendP2PUdpAck(P2PAB, obj);
                        }
                        else
                        {
                            obj.cmdId = 0x0B;
                            SendP2PUdpAck(P2PAB, obj);
                        }
                        return;
                    case 0x6F:
                        // Stores the new mobile padded with NULs to at least 12 characters, then
                        // answers "SUCC" as packet type 3.
                        RWConfig.cpkg.mobile = obj.data.PadRight(12, '\0');
                        obj.AskType = 0x01;
                        obj.PacketType = 0x03;
                        obj.data = "SUCC";
                        obj.nLen = (ushort)obj.data.Length;
                        // Sent to the heartbeat server IP but on the P2P server port.
                        IPEndPoint ip = new IPEndPoint(getValidIP(RWConfig.cpkg.ServIP), (int)RWConfig.cpkg.P2PServPort);
                        SendP2PUdpAck(ip, obj);
                        // Forces a new login so the server receives the updated mobile.
                        bIsLogined = false;
                        return;
                }
            }
            return;
        }
        #endregion

        #region 接收数据

        /// <summary>
        /// Receive callback for the heartbeat socket; it hands each datagram to OnSTSReceived
        /// synchronously.
        /// </summary>
        public void ReceiveSTSAsync(IAsyncResult ar)
        {
            IPEndPoint remoteEndPoint = null;

            byte[] receivedData = null;

            try
            {
                // remoteEndPoint is filled with the sender, which the 0x63 handler checks against
                // the heartbeat server.
                receivedData = SocketSTS.EndReceive(ar, ref remoteEndPoint);

                // An empty datagram is ignored; the finally block still re-arms.
                if (receivedData == null || receivedData.Length == 0)
                {
                    // 如果进程未收到的数据，则退出
                    return;
                }
                else
                    //报告OnSTSReceived 接收数据方法被回调
                    OnSTSReceived(new PackageEventArgs()
                    {
                        Data = receivedData,
                        RemoteIP = remoteEndPoint
                    });

            }
            catch (Exception ex)
            {
                // Decode and dispatch errors are caught here too, because OnSTSReceived runs
                // inside this try. A malformed packet is logged and dropped while reception
                // continues.
                Utils.Log("STS结束接收网络异常：" + ex.Message);
                return;
            }
            finally
            {
                // 开始接收网络		
                if (IsInitialized && SocketSTS != null)
                    SocketSTS.BeginReceive(new AsyncCallback(ReceiveSTSAsync), null);
            }
        }

        /// <summary>
        /// STS线路收到的数据
        /// </summary>
        /// <param name="e"></param>
        private void OnSTSReceived(PackageEventArgs e)
        {
            // Packets shorter than the 40-byte header are dropped.
            if (e.Data.Length < 40)
                return;
            DataPackage obj = default(DataPackage);
            obj.PacketType = e.Data[0];
            obj.AskType = e.Data[1];
            // The scratch buffer is cleared before each copy so that each field decodes with only
            // NULs after its bytes.
            byte[] arr = new byte[10240];
            Array.Clear(arr, 0, 10240);
            Array.Copy(e.Data, 2, arr, 0, 32);
            // The whole 10240-byte buffer is decoded, so ID is a long string padded with NULs;
            // handlers trim it where they use it.
            obj.ID = Encoding.GetEncoding("GBK").GetString(arr);
            Array.Clear(arr, 0, 10240);
            Array.Copy(e.Data, 34, arr, 0, 3);
            obj.SeqCode = Encoding.GetEncoding("GBK").GetString(arr).Trim("\0".ToCharArray());
            obj.cmdId = e.Data[37];
            // Little-endian length: byte 38 is low, byte 39 high. For example, 0x10 and 0x01 give
            // 0x0110 = 272.
            obj.nLen = (ushort)(((e.Data[39] & 0xFF) << 8) + e.Data[38]);

            Array.Clear(arr, 0, 10240);
            // If nLen is larger than the bytes actually received, Array.Copy throws and the packet
            // is dropped in ReceiveSTSAsync's catch.
            Array.Copy(e.Data, 40, arr, 0, obj.nLen);
            obj.data = Encoding.GetEncoding("GBK").GetString(arr);
            HandleSTSPacket(obj, e.RemoteIP);
        }


        /// <summary>
        /// 开始接受转发数据
        /// </summary>
        /// <param name="ar"></param>
        public void ReceiveDataAsync(IAsyncResult ar)
        {
            // Receive callback for the data socket, structured like ReceiveSTSAsync; parsing and
            // event raising happen before re-arming.
            IPEndPoint remoteEndPoint = null;

            byte[] receivedData = null;

            try
            {
                receivedData = SocketP2P.EndReceive(ar, ref remoteEndPoint);

                if (receivedData == null || receivedData.Length == 0)
                {
                    // 如果进程未收到的数据，则退出
                    return;
                }
                else
                {
                    //报告OnPackageReceived 接收数据方法被回调
                    OnPackageReceived(new PackageEventArgs()
                    {
                        Data = receivedData,
                        RemoteIP = remoteEndPoint
                    });
                }
            }
            catch (Exception ex)
            {
                Utils.Log("P2P结束接收网络异常：" + ex.Message);
                return;
            }
            finally
            {
                // 开始接收网络		
                if (IsInitialized && SocketP2P != null)
                {
                    // Re-armed even after a parse error, as long as the service is initialised.
                    SocketP2P.BeginReceive(new AsyncCallback(ReceiveDataAsync), null);
                }
            }
        }
        #endregion

        #region 发送数据点(P2P端口)
        /// <summary>
        /// 给指定地址发送固定长度的UDP数据包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataLen"></param>
        /// <param name="remote"></param>
        public void Send(byte[] data, int dataLen, IPEndPoint remote)
        {
                // Raw synchronous send from the data socket with no retry tracking and no
                // IsInitialized check.
                SocketP2P.Send(data, dataLen, remote);
        }

        private void Send(IPAddress address, int port, byte[] data, int packageNo, int packageIndex)
        {
            // Convenience form that never asks for confirmation.
            this.Send(false, new IPEndPoint(address, port), data, packageNo, packageIndex);
        }

        private void Send(bool receiveConfirm, IPAddress address, int port, byte[] data, int packageNo, int packageIndex)
        {
                this.Send(receiveConfirm, new IPEndPoint(address, port), data, packageNo, packageIndex);
        }

        /// <summary>
        /// Sends synchronously. When receiveConfirm is set, it records the packet with SendTimes 0
        /// so SendHandle retries it until PopSendItemFromList removes it.
        /// </summary>
        private void Send(bool receiveConfirm, IPEndPoint address, byte[] data, int packageNo, int packageIndex)
        {
            if (IsInitialized)
            {
                // 调用Send函数，发送数据
                // 注意：UDP的Send函数是同步发送的
                SocketP2P.Send(data, data.Length, address);
                // 如果需要对方回复的，将送信放入队列
                if (receiveConfirm)
                    PushSendItemToList(new PacketNetWorkMsg()
                    {
                        Data = data,
                        RemoteIP = address,
                        SendTimes = 0,
                        PackageIndex = packageIndex,
                        PackageNo = packageNo
                    });
            }
        }

        /// <summary>
        /// 异步发送数据包
        /// </summary>
        /// <param name="packet"></param>
        public void AsyncSendPacket(PacketNetWorkMsg packet)
        {
            // Asynchronous send from the data socket. Completion and failure are handled in
            // SendCallback.
            if (IsInitialized)
            {
                // packet.Data must be the complete encoded packet, as produced by MessagePacker.
                SocketP2P.BeginSend(
                                    packet.Data,//需要发送
                                    packet.Data.Length, //数据长度
                                    packet.RemoteIP, //终结点 
                                    new AsyncCallback(SendCallback), null
                                    );
                //更新发送时间 在后序如果接收方有应答回来
                //会在数据处理应答函数中 将发送缓存里面的列表条目移除
                packet.LastTime = DateTime.Now;

                // 如果需要对方回复的，将送信放入队列
                if (packet.IsRequireReceiveCheck)
                    PushSendItemToList(packet);
            }
        }

        /// <summary>
        /// 回应包-给直接收到的注册包 C
        /// </summary>
        /// <param name="packet"></param>
        public void SendAckRegPacket(PacketNetWorkMsg packet)
        {

            #region  组包模块
            // Acknowledges a registration packet (cmd 23). The second ID slot carries routeCache's
            // peer ID when one is known, otherwise the sender's own ID.
            byte[] send = new byte[MessagePacker.PackageHeaderLength];
            send[0] = MessagePacker.VersionHeader;
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.PipeNo), 0, send, 1, 3);
            // Header layout: [0] version, [1..3] pipe number, [4..11] package number, [12..15]
            // zero, [16..17] package count, [18..19] package index, [20] zero, [21..52] and
            // [53..84] two 32-byte IDs, [85] command.
            Utils.Write64(send, 4, packet.PackageNo);//设置包号
            BitConverter.GetBytes(0).CopyTo(send, 12);
            // BitConverter writes in machine byte order; the count and index are truncated to 16
            // bits.
            BitConverter.GetBytes((ushort)packet.PackageCount).CopyTo(send, 16);
            BitConverter.GetBytes((ushort)packet.PackageIndex).CopyTo(send, 18);
            send[20] = 0;
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.RemoteID), 0, send, 21, 32);
            // Each ID must encode to at least 32 GBK bytes or Array.Copy throws.
            if(routeCache.DestHardWareID!=null)
               Array.Copy(Encoding.GetEncoding("GBK").GetBytes(routeCache.DestHardWareID), 0, send, 53, 32);//RemoteID
            else
                Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.RemoteID), 0, send, 53, 32);
            // PackageHeaderLength must be at least 86 for this index to fit; only the header is
            // sent, with no payload.
            send[85] = packet.cmd;

            #endregion

            // 开始发送数据
            if (IsInitialized)
                SocketP2P.Send(send, MessagePacker.PackageHeaderLength, packet.RemoteIP);

        }

        /// <summary>
        /// 回应包-给直接收到的包 地址相同
        /// </summary>
        /// <param name="packet"></param>
        public void SendAckPacket(PacketNetWorkMsg packet)
        {

            #region  组包模块
            // Ordinary acknowledgement with the same header layout, echoing the packet's remote
            // and local IDs in that order and sent back to the address the packet came from.
            byte[] send = new byte[MessagePacker.PackageHeaderLength];
            send[0] = MessagePacker.VersionHeader;
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.PipeNo), 0, send, 1, 3);
            Utils.Write64(send, 4, packet.PackageNo);//设置包号
            BitConverter.GetBytes(0).CopyTo(send, 12);
            BitConverter.GetBytes((ushort)packet.PackageCount).CopyTo(send, 16);
            BitConverter.GetBytes((ushort)packet.PackageIndex).CopyTo(send, 18);
            send[20] = 0;
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.RemoteID), 0, send, 21, 32);
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(packet.LocalID), 0, send, 53, 32);
            send[85] = packet.cmd;
            #endregion

            // 开始发送数据
            if (IsInitialized)
                SocketP2P.Send(send, MessagePacker.PackageHeaderLength, packet.RemoteIP);

        }

        /// <summary>
        /// 等待SocketP2P.BeginSend的异步回调函数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private void SendCallback(IAsyncResult param)
        {
            // A failed asynchronous send aborts the whole current transfer through
            // OnPackageSendFailed instead of waiting for retransmission.
            if (param.IsCompleted)
            {
                try
                {
                    // 结束发送操作.
                    SocketP2P.EndSend(param);
                }
                catch (Exception)
                {
                    // 报告发包失败
                    PackageEventArgs e = new PackageEventArgs();
                    OnPackageSendFailed(e);
                }

            }
        }

        public void PushSendItemToList(PacketNetWorkMsg item)
        {
            lock (lockObj)
            {
                // List.Contains uses PacketNetWorkMsg's equality, so resending an entry already in
                // the list does not add it twice.
                if (SendList != null && !SendList.Contains(item))
                    SendList.Add(item);
            }
        }

        /// <summary>
        /// 清空发送队列
        /// </summary>
        public void ClearSendItemFromList()
        {
            lock (lockObj)
            {
                SendList.Clear();
            }
        }

        public void PopSendItemFromList(long packageNo, int packageIndex)
        {
            // Matches on both package number and index, because one message can span several
            // indices.
            lock (lockObj)
            {
                // 找到列表中 丢包序号相同的条目
                Array.ForEach(SendList.Where(s => s.PackageNo.Equals(packageNo) && s.PackageIndex == packageIndex)
                .ToArray()
                , s => SendList.Remove(s));

            }
        }



        /// <summary>
        /// 发送过程出现故障
        /// </summary>
        /// <param name="e"></param>
        private void OnPackageSendFailed(PackageEventArgs e)
        {
            // Aborts the current transfer: no retries remain and the caller's wait sees state 2.
            this.ClearSendItemFromList();
            // Clearing ReceivedQueue forgets recent package numbers, so a repeated request after a
            // failure is delivered again.
            this.ReceivedQueue.Clear();
            nSendFlag = 2;
        }

        /// <summary>
        /// Ticks since 1970-01-01 converted to local time, reduced to milliseconds.
        /// </summary>
        public static long ConvertDateTimeToLong(DateTime dt)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            TimeSpan toNow = dt.Subtract(dtStart);
            long timeStamp = toNow.Ticks;
            // Dropping the last four digits divides by 10000, the number of 100 ns ticks per
            // millisecond; for example, 15000000000000000 ticks becomes 1500000000000.
            timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
            return timeStamp;
        }

        /// <summary>
        /// 异步发送批量包,不要求回复，为数据量大的包发送
        /// </summary>
        /// <param name="message"></param>
        public void AsyncSendLotMsg(Msg message)
        {
            // Splits the message into packages with MessagePacker and sends them one by one;
            // packages that require a receipt are tracked for retry by AsyncSendPacket.
            if (IsInitialized)
            {
                var lstPackages = MessagePacker.BuildNetworkMessage(message);
                foreach (var packet in lstPackages)
                {
                    Utils.Log("******批量发送的包：" + packet.PackageNo.ToString() + " 索引号：" + packet.PackageIndex.ToString());

                    // Sets the first-send time so SendHandle's one-second resend check starts from
                    // now.
                    packet.LastTime = DateTime.Now;

                    AsyncSendPacket(packet);
                    // The 30 ms gap paces the packages, so a 50-package message takes at least 1.5
                    // seconds to hand over.
                    Thread.Sleep(30);
                }
            }
        }

        /// <summary>
        /// Same splitting and pacing as AsyncSendLotMsg. The Send*Msg callers differ only in how
        /// long they wait for acknowledgements.
        /// </summary>
        public void AsyncSendMsg(Msg message)
        {
            if (IsInitialized)
            {
                var lstPackages = MessagePacker.BuildNetworkMessage(message);
                foreach (var packet in lstPackages)
                {
                    Utils.Log("******个体发送的包：" + packet.PackageNo.ToString() + " 索引号：" + packet.PackageIndex.ToString()+" 总包数："+packet.PackageCount.ToString());
                    packet.LastTime = DateTime.Now;
                    AsyncSendPacket(packet);
                    Thread.Sleep(30);

                }
            }
        }

        /// <summary>
        /// 单个包的回复
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="msg"></param>
        public void ACK2AT(byte cmd, Msg msg)
        {
            // Remembers the reply, keyed by PopupComparer, so OnPackageReceived can replay it if
            // the peer repeats the request.
            if (!CmdQueue.Contains(msg, PopupComparer.Default))
            {
                CmdQueue.Enqueue(msg);
                // Keeps only the 16 most recent replies; older ones can no longer be replayed.
                if (CmdQueue.Count > 16)
                    CmdQueue.Dequeue();
            }
            AsyncSendMsg(msg);
        }

        /// <summary>
        /// Handles one datagram from the data socket after ResolveToMessage has sent any ACK or
        /// consumed an acknowledgement.
        /// </summary>
        private void OnPackageReceived(PackageEventArgs e)
        {
            //先解析
            Msg message = ResolveToMessage(e.Data, e.RemoteIP);
            // Null means the data failed the integrity test, or was an acknowledgement, or could
            // not be translated.
            if (message == null)
                return;

            Utils.Log("接收：" + message.PipeNo + " >" + message.PackageNo.ToString() + " >" + message.RemoteID+"指令号："+message.Command.ToString());
            //再处理
            if (message.IsRequireReceive)
            {
                // A first sighting of a package number is delivered to MessageReceived; messages
                // that do not require a receipt are not delivered here.
                if (!ReceivedQueue.Contains(message.PackageNo))
                {
                    ReceivedQueue.Enqueue(message.PackageNo);
                    // Duplicate detection covers only the last 100 package numbers.
                    if (ReceivedQueue.Count > 100)
                        ReceivedQueue.Dequeue();
                    OnMessageReceived(new MessageEventArgs(message));
                }
                else
                {
                    // For a repeated request, the stored reply is sent again, covering the case
                    // where the first reply was lost.
                    if (CmdQueue.Contains(message, PopupComparer.Default))
                    {
                        // The reply is looked up again with the same comparer, so a matching entry
                        // is guaranteed to exist when First runs.
                        ACK2AT(message.cmd, CmdQueue.First(m => PopupComparer.Default.Equals(m, message)));
                    }
                }
            }
            return;
        }


        /// <summary>
        /// 解析收到的数据为消息对象
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="remoteEndPoint"></param>
        /// <returns></returns>
        public Msg ResolveToMessage(byte[] buffer, IPEndPoint remoteEndPoint)
        {
            // Returns null when the buffer is null.
            if (buffer == null || buffer.Length < 0)
                return null;

            Msg ret = null;

            // 测试buffer数据完整性
            if (MessagePacker.Test(buffer))
            {
                // 解析数据包
                PacketNetWorkMsg packet = MessagePacker.Parse(buffer, remoteEndPoint);

                if (packet == null)
                    return null;

                // 判断必须回复
                if (DetermineConfirm(packet))
                {
                    // For these commands no ACK is sent; instead, the sender's actual source port
                    // becomes the peer port for later direct sends, learning the peer's NAT
                    // mapping.
                    if (packet.cmd == 16 || packet.cmd == 19 || packet.cmd == 15
                        || packet.cmd == 17)
                    {
                        routeCache.DestlPort = packet.RemoteIP.Port;
                    }
                    else if (packet.cmd == 23)
                        SendAckRegPacket(packet);
                    else if(packet.cmd == 24)
                    {
                        // Command 24 marks the route as unset (-1), so MakeHole(0x0F) sends
                        // nothing until a new hole-punch command sets a type.
                        routeCache.routeType = -1;
                    }
                    else
                        SendAckPacket(packet);
                }
                else
                {
                    // 从列表中，移除该send对象
                    PopSendItemFromList(packet.PackageNo, packet.PackageIndex);

                    // Reaching this branch means the packet is itself an acknowledgement of one of
                    // our packages.
                    Utils.Log(">>>>>>>>>>收到回复包：" + packet.PackageNo.ToString() + " 索引号：" + packet.PackageIndex.ToString());
                    // Counts each package index once, so duplicate ACKs do not inflate the total.
                    if (!ACKQueue.Contains(packet.PackageIndex))
                    {
                        ACKQueue.Enqueue(packet.PackageIndex);
                        // Once as many distinct indices have been acknowledged as the message has
                        // packages, the transfer counts as complete. For example, with
                        // PackageCount 3, the ACKs for indices 0, 1 and 2 set nSendFlag to 1.
                        if (ACKQueue.Count >= packet.PackageCount)
                        {
                            nSendFlag = 1;
                        }
                    }
                    // Acknowledgements end here and are not translated into messages.
                    return null;
                }

                // 试图转换为消息
                ret = MessagePacker.TryToTranslateMessage(packet);
            }
            return ret;
        }

        /// <summary>
        /// 判断是否需要回复信号
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        private static bool DetermineConfirm(PacketNetWorkMsg packet)
        {
            // A packet that requires a receipt is treated as a request to acknowledge; any other
            // packet is treated as an acknowledgement.
            return packet.IsRequireReceiveCheck;
        }

        /// <summary>
        /// B点端口，发给A点的信息 认证
        /// </summary>
        /// <param name="obj"></param>
        public void SendP2PUdpAck(IPEndPoint remoteServer, DataPackage obj)
        {
            // nLen is recomputed from the character count of data, overriding whatever the caller
            // set.
            obj.nLen = (ushort)obj.data.Length;
            byte[] DataToSend = new byte[40 + obj.nLen];

            DataToSend[0] = obj.PacketType;
            // Ask type is forced to 1, marking the packet as a reply. Encoding.Default is used for
            // all fields.
            DataToSend[1] = 0x01;
            byte[] ByteKey = Encoding.Default.GetBytes(obj.ID);
            Array.Copy(ByteKey, 0, DataToSend, 2, 32);
            ByteKey = Encoding.Default.GetBytes(obj.SeqCode);
            Array.Copy(ByteKey, 0, DataToSend, 34, 3);
            DataToSend[37] = obj.cmdId;
            DataToSend[38] = (byte)(obj.nLen & 0x00FF);
            DataToSend[39] = (byte)((obj.nLen >> 8) & 0x00FF);
            ByteKey = Encoding.Default.GetBytes(obj.data);
            Array.Copy(ByteKey, 0, DataToSend, 40, obj.nLen);

            try
            {
                // 开始发送数据
                SocketP2P.Send(DataToSend, DataToSend.Length, remoteServer);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// B点端口打洞，发送数据
        /// 打洞专用的发送函数，与具体业务无关。
        /// </summary>
        /// <param name="msg">发送对象</param>
        /// <returns></returns>
        public int SendBTestMsg(Msg msg)
        {
            // Resets the acknowledgement state before sending so that ACKs from an earlier
            // transfer cannot complete this one.
            ACKQueue.Clear();
            nSendFlag = 0;
            AsyncSendMsg(msg);
            int t = 0;
            // Polls once a second for up to 10 seconds. It returns 1 when all indices are
            // acknowledged, 2 on failure, and 0 if the wait runs out.
            while (nSendFlag == 0)
            {
                t++;
                Thread.Sleep(1000);
                if (t >= 10)
                {
                    break;
                }
            }
            Utils.Log("打洞状态返回：" + nSendFlag);
            return nSendFlag;
        }

        /// <summary>
        /// P2P端口发送数据，用于大批量的数据发送
        /// </summary>
        /// <param name="msg">发送对象</param>
        /// <returns></returns>
        public int SendDataMsg(Msg msg)
        {
            // Same as SendBTestMsg but with a 20-second limit for larger transfers.
            ACKQueue.Clear();
            nSendFlag = 0;
            AsyncSendLotMsg(msg);
            int t = 0;
            while (nSendFlag == 0)
            {
                t++;
                Thread.Sleep(1000);
                if (t >= 20)
                {
                    break;
                }
            }
            Utils.Log("批量发送图片状态返回：" + nSendFlag);
            return nSendFlag;
        }

        /// <summary>
        /// 普通消息发送。
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int SendMsg(Msg msg)
        {
            // Clears ACKQueue but leaves nSendFlag untouched and does not wait.
            ACKQueue.Clear();
            AsyncSendMsg(msg);
            // Always 0, so callers comparing the result with 2 treat every SendMsg as successful.
            return 0;
        }
        #endregion

        #region 打洞 与 转发
        /// <summary>
        /// Sends a test packet to open a NAT mapping toward the peer (0x0F, direct) or the relay
        /// (0x12). Any other command, or a 0x0F call with a route type other than 0 or 2, returns
        /// false.
        /// </summary>
        public bool MakeHole(byte cmd)
        {
            if (cmd == 0x0F)
            {
                if (routeCache.routeType == 0)//p2p
                {
                    // From this machine's data socket to the peer's public endpoint stored by the
                    // 0x0C or 0x0D handlers. Only the outgoing packet matters here, so no receipt
                    // is requested.
                    Msg msg = new Msg(new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort)
                                    , new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort), Commands.CMD_NETWORK);
                    msg.PipeNo = routeCache.PipeNo;
                    msg.PackageNo = Msg.GetPackageNo();
                    msg.Command = Commands.CMD_BTEST;
                    msg.IsRequireReceive = false;
                    msg.LocalID = routeCache.HardWareID;
                    msg.RemoteID = routeCache.DestHardWareID;
                    msg.cmd = 32;


                    // SendMsg returns 0, so this branch returns true.
                    int t = SendMsg(msg);
                    if (t == 2)
                        return false;
                    else
                        return true;
                }
                else if (routeCache.routeType == 2)
                {
                    Msg msg = new Msg(new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort)
                                                   , new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort), Commands.CMD_NETWORK);
                    msg.PipeNo = routeCache.PipeNo;
                    msg.PackageNo = Msg.GetPackageNo();
                    msg.Command = Commands.CMD_BTEST;

                    msg.IsRequireReceive = false;
                    msg.LocalID = routeCache.HardWareID;
                    msg.RemoteID = routeCache.DestHardWareID;

                    msg.cmd = 32;


                    // Route type 2 sends the same test packet and reports success without
                    // checking.
                    SendMsg(msg);
                    return true;
                }
            }
            else if (cmd == 0x12)
            {
                // The relay path targets turnIp and turnPort from the 0x0E command.
                Msg msg = new Msg(new IPEndPoint(getValidIP(routeCache.turnIp), routeCache.turnPort)//转发机的IP端口
                                                                                                    , new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort), Commands.CMD_NETWORK);
                msg.PipeNo = routeCache.PipeNo;
                msg.PackageNo = Msg.GetPackageNo();
                msg.Command = Commands.CMD_BTEST;
                msg.IsRequireReceive = true;
                // IDs are reversed relative to the direct case: the peer's ID goes in LocalID and
                // this device's in RemoteID.
                msg.LocalID = routeCache.DestHardWareID;
                msg.RemoteID = routeCache.HardWareID;
                msg.cmd = 18;

                // A timeout (0) counts as success here; only an explicit failure (2) returns
                // false.
                int t = SendBTestMsg(msg);
                if (t == 2)
                    return false;
                else
                    return true;
            }
            // Reached for any cmd other than 0x0F or 0x12 and for 0x0F with route types outside 0
            // and 2.
            return false;
        }

        public void SendHoleAck2A(Msg msg)
        {
            // Route type 3 means relayed traffic; any other type sends directly to the peer's
            // stored endpoint.
            if (routeCache.routeType == 3)
            {
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.turnIp), routeCache.turnPort);
                // Relay replies use command 17, which the receiving side treats as a port-learning
                // packet.
                msg.cmd = 17;
            }
            else
            {
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                // The direct path keeps the caller's command and IDs.
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort);
            }
            SendMsg(msg);
        }

        /// <summary>
        /// A发送指令到B
        /// </summary>
        /// <param name="msg"></param>
        public void SendCmdAck2A(Msg msg)
        {
            // Sends a command reply to the peer through the relay (type 3, cmd 19) or directly
            // (cmd 16). It returns silently when the needed route fields are missing.
            if (routeCache.routeType == 3)
            {
                // turnIp or DestHardWareID is null until a hole-punch command has set them.
                if (routeCache.turnIp == null || routeCache.DestHardWareID == null)
                    return;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.turnIp), routeCache.turnPort);
                msg.LocalID = routeCache.HardWareID;
                msg.RemoteID = routeCache.DestHardWareID;
                msg.cmd = 19;
            }
            else
            {
                if (routeCache.DestIp == null || routeCache.DestHardWareID == null)
                    return;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort);
                msg.LocalID = routeCache.DestHardWareID;//方向变化了 将A的ID保存到Destid中
                msg.RemoteID = routeCache.HardWareID;
                // Commands 16 and 19 are among those for which ResolveToMessage records the source
                // port instead of sending an ACK.
                msg.cmd = 16;
            }
            SendMsg(msg);
        }

        /// <summary>
        /// 发送数据包
        /// </summary>
        /// <param name="msg">
        /// 需要进行处理的消息</param>
        public bool SendLotData2A(byte cmd, Msg msg)
        {
            // Bulk send to the peer, directly for 0x15 or through the relay for 0x14. It blocks up
            // to 20 seconds for acknowledgements; any other cmd returns false.
            if (cmd == 0x15)
            {
                if (routeCache.DestIp == null || routeCache.DestHardWareID == null)
                    return false;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort);
                msg.cmd = cmd;
                msg.PipeNo = routeCache.PipeNo;
                msg.PackageNo = Msg.GetPackageNo();
                msg.IsRequireReceive = true;
                msg.LocalID = routeCache.DestHardWareID;//方向变化了 将A的ID保存到Destid中
                msg.RemoteID = routeCache.HardWareID;

                // Returns false only when the transfer reported failure; a timeout still returns
                // true.
                int t = SendDataMsg(msg);
                if (t == 2)
                    return false;
                else
                    return true;
            }
            else if (cmd == 0x14)
            {
                // Relay sends use this device's ID as LocalID, the opposite of the direct branch.
                if (routeCache.turnIp == null || routeCache.DestHardWareID == null)
                    return false;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.turnIp), routeCache.turnPort);
                msg.cmd = cmd;
                msg.PipeNo = routeCache.PipeNo;
                msg.PackageNo = Msg.GetPackageNo();
                msg.IsRequireReceive = true;
                msg.LocalID = routeCache.HardWareID;
                msg.RemoteID = routeCache.DestHardWareID;

                int t = SendDataMsg(msg);
                if (t == 2)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 发送数据到http端口
        /// </summary>
        /// <param name="msg">
        /// 需要进行处理的消息</param>
        public bool SendData2Http(byte cmd, Msg msg)
        {
            // Sends from the data socket to the P2P server host on the fixed port 6769, with both
            // IDs set to this device's ID.
            msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
            msg.RemoteAddr = new IPEndPoint(getValidIP(RWConfig.cpkg.P2PServIP), 6769);
            msg.cmd = cmd;
            msg.PackageNo = Msg.GetPackageNo();
            msg.IsRequireReceive = true;
            msg.LocalID = routeCache.HardWareID;
            msg.RemoteID = routeCache.HardWareID;

            // Uses SendMsg, so the result is true as soon as the packets are handed to the socket.
            int t = SendMsg(msg);
            if (t == 2)
                return false;
            else
                return true;

        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="msg">
        /// 需要进行处理的消息</param>
        public bool SendData2A(byte cmd, Msg msg)
        {
            // Same routing as SendLotData2A but sent through SendMsg without waiting, so any
            // accepted cmd returns true.
            if (cmd == 0x15)
            {
                if (routeCache.DestIp == null || routeCache.DestHardWareID == null)
                    return false;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.DestIp), routeCache.DestlPort);
                msg.cmd = cmd;
                msg.PipeNo = routeCache.PipeNo;
                msg.PackageNo = Msg.GetPackageNo();
                msg.IsRequireReceive = true;
                msg.LocalID = routeCache.DestHardWareID;//方向变化了 将A的ID保存到Destid中
                msg.RemoteID = routeCache.HardWareID;

                int t = SendMsg(msg);
                if (t == 2)
                    return false;
                else
                    return true;
            }
            else if (cmd == 0x14)
            {
                if (routeCache.turnIp == null || routeCache.DestHardWareID == null)
                    return false;
                msg.HostAddr = new IPEndPoint(getValidIP(routeCache.localIp), routeCache.localPort);
                msg.RemoteAddr = new IPEndPoint(getValidIP(routeCache.turnIp), routeCache.turnPort);
                msg.cmd = cmd;
                msg.PipeNo = routeCache.PipeNo;
                msg.PackageNo = Msg.GetPackageNo();
                msg.IsRequireReceive = true;
                msg.LocalID = routeCache.HardWareID;
                msg.RemoteID = routeCache.DestHardWareID;

                int t = SendMsg(msg);
                if (t == 2)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }
        #endregion
        #region event EventHandler
        /// <summary>
        /// Raised from HandleSTSPacket on the heartbeat-line receive callback, a thread-pool
        /// thread, so UI handlers must marshal to the form's thread.
        /// </summary>
        public event EventHandler<HttpMessageEventArgs> httpMessageReceived;

        /// <summary>
        /// Handlers run synchronously inside the receive callback, and the socket is not re-armed
        /// until they return.
        /// </summary>
        protected virtual void OnHttpMessageReceived(HttpMessageEventArgs e)
        {
            if (httpMessageReceived != null)
                httpMessageReceived(this, e);
        }

        /// <summary>
        /// Raised once per new request package number, from the data socket's receive callback.
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageReceived;

        /// <summary>
        /// Runs on the data-socket callback thread; a slow handler delays the processing of later
        /// datagrams, including ACKs.
        /// </summary>
        protected virtual void OnMessageReceived(MessageEventArgs e)
        {
            if (MessageReceived != null)
                MessageReceived(this, e);
        }
        #endregion
    }
}
