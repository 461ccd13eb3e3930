using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRANELOR;
using BRANELOR.UDP;
using CaptureTeacherAssistant;
using StandInServer;
using Xunit;

namespace Tests
{
    public class HeartbeatTests
    {
        private static UdpServices Started()
        {
            UdpServices udp = Ui.Get<UdpServices>(Ui.Main(1), "udpServices");
            Assert.True(Ui.WaitFor(() => Ui.Get<bool>(udp, "bIsLogined"), 20000));
            return udp;
        }

        private static byte[] StsPacket(byte type, byte cmd, string data)
        {
            byte[] body = Encoding.GetEncoding("GBK").GetBytes(data);
            byte[] packet = new byte[40 + body.Length];
            packet[0] = type;
            Encoding.ASCII.GetBytes("STANDIN").CopyTo(packet, 2);
            Encoding.ASCII.GetBytes("777").CopyTo(packet, 34);
            packet[37] = cmd;
            BitConverter.GetBytes((ushort)body.Length).CopyTo(packet, 38);
            body.CopyTo(packet, 40);
            return packet;
        }

        [Fact]
        public void Heartbeat_LogsInAnswersRequestsAndRaisesRemoteCommands()
        {
            Ui.Run(() =>
            {
                UdpServices udp = Started();
                ReceivedPacket login = Stand.Server.ReceivedSnapshot().First(p => p.PacketType == 0 && p.CmdId == 0x09);
                string[] fields = login.Data.Split('|');
                Assert.Equal("BRANELOR-CLIENT-0001", login.ID);
                Assert.Equal("13800000000", fields[0].TrimEnd('\0'));
                Assert.Equal(GetSystemInfo.GetUserName(), fields[2]);
                Assert.EndsWith("G", fields[3]);
                Assert.Equal(GetSystemInfo.GetSystemName(), fields[4]);
                Assert.Equal(Screen.PrimaryScreen.Bounds.Width.ToString(), fields[5]);
                Assert.Equal(Screen.PrimaryScreen.Bounds.Height.ToString(), fields[6]);
                Assert.NotEqual(IPAddress.Loopback, login.Remote.Address);

                // offline, a heartbeat goes out after 5 s; the answer puts the client back online
                Ui.Set(typeof(UdpServices), "OnlineFlag", 2);
                Ui.Set(typeof(UdpServices), "startTime", UdpServices.GetStamp(DateTime.Now) - 6000);
                int beats = Stand.Server.ReceivedSnapshot().Count(p => p.PacketType == 1);
                udp.SendHeartBeat();
                Assert.True(Ui.WaitFor(() => Stand.Server.ReceivedSnapshot().Count(p => p.PacketType == 1) > beats));
                Assert.True(Ui.WaitFor(() => Ui.Get<int>(typeof(UdpServices), "OnlineFlag") == 1));

                HttpMessageEventArgs command = null;
                udp.httpMessageReceived += (s, e) => command = e;
                Stand.Server.SendRequest(0x10);
                Assert.True(Ui.WaitFor(() => Stand.Server.ReceivedSnapshot().Any(p => p.PacketType == 4 && p.AskType == 1 && p.CmdId == 0x10)));
                Stand.Server.SendCommand(0x53, "");
                Assert.True(Ui.WaitFor(() => command != null));
                Assert.Equal("DAYS", Encoding.GetEncoding("GBK").GetString(command.Data));
                Assert.Equal("STANDIN", command.HardWareID);

                // the address broadcast from the heartbeat server's host moves the heartbeat and NAT
                // servers; one from another host is ignored
                using (UdpClient other = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.5"), 0)))
                using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                using (UdpClient moved = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
                {
                    byte[] move = StsPacket(0x03, 0x63, "127.0.0.2|127.0.0.3");
                    other.Send(move, move.Length, Stand.Server.ClientEndPoint);
                    Ui.Pump(500);
                    Assert.Equal("127.0.0.1", RWConfig.cpkg.ServIP);
                    server.Send(move, move.Length, Stand.Server.ClientEndPoint);
                    Assert.True(Ui.WaitFor(() => RWConfig.cpkg.ServIP == "127.0.0.2"));
                    Assert.Equal("127.0.0.3", RWConfig.cpkg.NATServIP);
                    byte[] back = StsPacket(0x03, 0x63, "127.0.0.1|127.0.0.1");
                    moved.Send(back, back.Length, Stand.Server.ClientEndPoint);
                    Assert.True(Ui.WaitFor(() => RWConfig.cpkg.ServIP == "127.0.0.1"));
                }
            });
        }

        [Fact]
        public void Sockets_PortsInUseAreSkippedAndASendErrorRebootsOnlyOnANewAddress()
        {
            Ui.Run(() =>
            {
                UdpServices udp = Started();
                using (UdpClient taken = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                {
                    int port = ((IPEndPoint)taken.Client.LocalEndPoint).Port;
                    Assert.NotEqual(port, (int)Ui.Call(typeof(UdpServices), "getValidatePort", port));
                }

                // with a server address by name, not by IP, every send fails; on the same local
                // address the sockets stay
                object socket = Ui.Get<object>(typeof(UdpServices), "SocketSTS");
                Ui.Set(typeof(UdpServices), "RemotePoint", new DnsEndPoint("localhost", 18000));
                udp.SendSTSMsg(Ui.Get<DataPackage>(typeof(UdpServices), "dataPkg"));
                Assert.Same(socket, Ui.Get<object>(typeof(UdpServices), "SocketSTS"));

                // on a new local address the send thread's failed login reboots the service, and
                // the new send thread is the only one
                Thread sender = Ui.Get<Thread>(udp, "thread_send");
                Ui.Set(typeof(UdpServices), "ipLocal", IPAddress.Parse("127.0.0.9"));
                Ui.Set(udp, "bIsLogined", false);
                Assert.True(Ui.WaitFor(() => Ui.Get<Thread>(udp, "thread_send") != sender));
                Assert.True(Ui.WaitFor(() => !sender.IsAlive, 5000));
                Assert.NotSame(socket, Ui.Get<object>(typeof(UdpServices), "SocketSTS"));
                Assert.True(Ui.WaitFor(() => Ui.Get<bool>(udp, "bIsLogined"), 20000));
            });
        }

        [Fact]
        public void P2P_AcknowledgesEachPacketAndRaisesEachMessageOnce()
        {
            Ui.Run(() =>
            {
                UdpServices udp = Started();
                IPEndPoint client = new IPEndPoint(Ui.Get<IPAddress>(typeof(UdpServices), "ipLocal"), UdpServices.routeCache.localPort);
                int raised = 0;
                Msg received = null;
                udp.MessageReceived += (s, e) => { raised++; received = e.Message; };

                using (UdpClient peer = new UdpClient(new IPEndPoint(client.Address, 0)))
                {
                    peer.Client.ReceiveTimeout = 5000;
                    Msg big = new Msg(client, null, Commands.CMD_NETWORK);
                    big.PipeNo = "321";
                    big.PackageNo = Msg.GetPackageNo();
                    big.IsRequireReceive = true;
                    big.LocalID = "PEER";
                    big.RemoteID = "BRANELOR-CLIENT-0001";
                    big.cmd = 0x15;
                    big.Data = Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray();
                    var packets = MessagePacker.BuildNetworkMessage(big);
                    Assert.Equal(3, packets.Count);
                    foreach (PacketNetWorkMsg packet in packets)
                    {
                        peer.Send(packet.Data, packet.Data.Length, client);
                        IPEndPoint from = null;
                        PacketNetWorkMsg ack = MessagePacker.Parse(peer.Receive(ref from), from);
                        Assert.False(ack.IsRequireReceiveCheck);
                        Assert.Equal(big.PackageNo, ack.PackageNo);
                        Assert.Equal(packet.PackageIndex, ack.PackageIndex);
                    }
                    Assert.True(Ui.WaitFor(() => raised == 1));
                    Assert.Equal(big.Data, received.Data);
                    Assert.Equal("PEER", received.LocalID);

                    Msg small = new Msg(client, null, Commands.CMD_NETWORK);
                    small.PipeNo = "322";
                    small.PackageNo = Msg.GetPackageNo();
                    small.IsRequireReceive = true;
                    small.cmd = 0x15;
                    small.Data = Encoding.UTF8.GetBytes("你好");
                    byte[] once = MessagePacker.BuildNetworkMessage(small)[0].Data;
                    for (int i = 0; i < 2; i++)
                    {
                        peer.Send(once, once.Length, client);
                        IPEndPoint from = null;
                        peer.Receive(ref from);
                    }
                    Assert.True(Ui.WaitFor(() => raised == 2));
                    Ui.Pump(500);
                    Assert.Equal(2, raised);
                    Assert.Equal("你好", Encoding.UTF8.GetString(received.Data));

                    // a repeated request is answered again with the kept reply of its own pipe
                    IPEndPoint peerAt = new IPEndPoint(client.Address, ((IPEndPoint)peer.Client.LocalEndPoint).Port);
                    foreach (string pipe in new[] { "321", "322" })
                    {
                        Msg reply = new Msg(peerAt, client, Commands.CMD_NETWORK);
                        reply.PipeNo = pipe;
                        reply.PackageNo = Msg.GetPackageNo();
                        reply.cmd = 0x15;
                        reply.Data = Encoding.UTF8.GetBytes("reply " + pipe);
                        udp.ACK2AT(0x15, reply);
                        IPEndPoint from = null;
                        peer.Receive(ref from);
                    }
                    IPEndPoint at = null;
                    peer.Send(once, once.Length, client);
                    peer.Receive(ref at);
                    PacketNetWorkMsg again = MessagePacker.Parse(peer.Receive(ref at), at);
                    Assert.Equal("322", again.PipeNo);
                }
            });
        }
    }
}
