// Stand-in for the project's web server (member/manager JSON API), a sign-in service, the translation API and the heartbeat server; runs on 127.0.0.1 for tries and tests.
// This file: the UDP heartbeat server. Packet: [0] PacketType, [1] AskType, [2..33] ID (GBK, NUL padded),
// [34..36] SeqCode, [37] cmdId, [38..39] data length (little-endian), [40..] data (GBK).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServer
{
    /// <summary>One packet received on the heartbeat port.</summary>
    public class ReceivedPacket
    {
        public byte PacketType { get; set; }
        public byte AskType { get; set; }
        public string ID { get; set; }
        public string SeqCode { get; set; }
        public byte CmdId { get; set; }
        public string Data { get; set; }
        public IPEndPoint Remote { get; set; }

        public override string ToString()
        {
            return "type=" + PacketType + " ask=" + AskType + " id=" + ID + " seq=" + SeqCode
                + " cmd=0x" + CmdId.ToString("X2") + " data=" + Data + " from " + Remote;
        }
    }

    public partial class Server
    {
        /// <summary>The server's own ID in the packets it starts.</summary>
        public const string ServerId = "STANDIN";

        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");

        private UdpClient udp;
        private Thread udpThread;
        private int seqCounter;

        /// <summary>Every packet received on the UDP port; lock it or use ReceivedSnapshot().</summary>
        public readonly List<ReceivedPacket> Received = new List<ReceivedPacket>();

        /// <summary>Where the client's login packet came from; null until one arrives.</summary>
        public IPEndPoint ClientEndPoint { get; private set; }

        public List<ReceivedPacket> ReceivedSnapshot()
        {
            lock (Received)
            {
                return new List<ReceivedPacket>(Received);
            }
        }

        private void StartUdp()
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, UdpPort));
            udpThread = new Thread(UdpLoop);
            udpThread.IsBackground = true;
            udpThread.Start();
        }

        private void StopUdp()
        {
            if (udp != null)
            {
                udp.Close();
            }
        }

        private void UdpLoop()
        {
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] bytes;
                try
                {
                    bytes = udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    if (stopped)
                    {
                        return;
                    }
                    continue; // e.g. ICMP port unreachable after sending to a client that left
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    OnPacket(bytes, remote);
                }
                catch (Exception ex)
                {
                    Write("UDP error " + ex.Message);
                }
            }
        }

        private void OnPacket(byte[] b, IPEndPoint remote)
        {
            if (b.Length < 40)
            {
                Write("UDP short packet (" + b.Length + " bytes) from " + remote + ": " + BitConverter.ToString(b));
                return;
            }
            int len = Math.Min(b[38] | (b[39] << 8), b.Length - 40);
            ReceivedPacket p = new ReceivedPacket
            {
                PacketType = b[0],
                AskType = b[1],
                ID = Gbk.GetString(b, 2, 32).TrimEnd('\0'),
                SeqCode = Gbk.GetString(b, 34, 3).TrimEnd('\0'),
                CmdId = b[37],
                Data = Gbk.GetString(b, 40, len).TrimEnd('\0'),
                Remote = remote
            };
            lock (Received)
            {
                Received.Add(p);
            }
            if (p.PacketType == 0 && p.CmdId == 0x09)
            {
                string[] v = (p.Data + "||||||||").Split('|');
                Write("UDP login " + p + " | mobile=" + v[0] + " natType=" + v[1] + " device=" + v[2] + " memory=" + v[3]
                    + " os=" + v[4] + " screen=" + v[5] + "x" + v[6] + " platform=" + v[7]);
                ClientEndPoint = remote;
                Send(remote, Build(0x03, 0x01, p.ID, p.SeqCode, 0x09, ""), "login ack");
            }
            else if (p.PacketType == 1)
            {
                Write("UDP heartbeat " + p);
                Send(remote, Build(0x01, 0x01, p.ID, p.SeqCode, 0x00, ""), "heartbeat reply");
            }
            else if (p.PacketType == 4 && p.AskType == 1)
            {
                Write("UDP request answered " + p);
            }
            else
            {
                Write("UDP packet " + p);
            }
        }

        /// <summary>Sends the client a request (PacketType 4, AskType 0), e.g. 0x10; the client answers with AskType 1.</summary>
        public void SendRequest(byte cmdId)
        {
            SendToClient(Build(0x04, 0x00, ServerId, NextSeq(), cmdId, ""), "request cmd=0x" + cmdId.ToString("X2"));
        }

        /// <summary>Sends the client a remote command (PacketType 2, AskType 0), e.g. 0x53.</summary>
        public void SendCommand(byte cmdId, string data)
        {
            SendToClient(Build(0x02, 0x00, ServerId, NextSeq(), cmdId, data ?? ""), "command cmd=0x" + cmdId.ToString("X2") + " data=" + data);
        }

        private void SendToClient(byte[] packet, string what)
        {
            IPEndPoint client = ClientEndPoint;
            if (client == null)
            {
                Write("UDP cannot send " + what + ": no client has logged in yet");
                return;
            }
            Send(client, packet, what);
        }

        private void Send(IPEndPoint to, byte[] packet, string what)
        {
            udp.Send(packet, packet.Length, to);
            Write("UDP sent " + what + " seq=" + Gbk.GetString(packet, 34, 3) + " to " + to);
        }

        private string NextSeq()
        {
            return (900 + Interlocked.Increment(ref seqCounter) % 100).ToString();
        }

        private static byte[] Build(byte type, byte ask, string id, string seq, byte cmdId, string data)
        {
            byte[] d = Gbk.GetBytes(data);
            byte[] p = new byte[40 + d.Length];
            p[0] = type;
            p[1] = ask;
            byte[] idBytes = Gbk.GetBytes(id ?? "");
            Array.Copy(idBytes, 0, p, 2, Math.Min(32, idBytes.Length));
            byte[] seqBytes = Encoding.ASCII.GetBytes((seq ?? "").PadRight(3, '0'));
            Array.Copy(seqBytes, 0, p, 34, 3);
            p[37] = cmdId;
            p[38] = (byte)(d.Length & 0xFF);
            p[39] = (byte)((d.Length >> 8) & 0xFF);
            Array.Copy(d, 0, p, 40, d.Length);
            return p;
        }
    }
}
