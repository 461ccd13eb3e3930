using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using BRANELOR.Common;

namespace BRANELOR.UDP
{
    /// <summary>
    /// P2P 包的组包与解包。包头：版本(1) 通道号(3) 包号(8) 命令(4) 包数(2) 包序号(2) 需回复(1)
    /// 对方编号(32) 本方编号(32) 指令(1)，其后为本包的数据。
    /// </summary>
    class MessagePacker
    {
        public const int PackageHeaderLength = 86;
        public const byte VersionHeader = 0x01;
        public const int PackageDataLength = 1024;   //每个包的最大数据长度

        private static readonly Encoding gbk = Encoding.GetEncoding("GBK");
        private static readonly Dictionary<long, PacketNetWorkMsg[]> receivedPackets = new Dictionary<long, PacketNetWorkMsg[]>();

        public static List<PacketNetWorkMsg> BuildNetworkMessage(Msg message)
        {
            byte[] data = message.Data ?? new byte[0];
            int count = Math.Max(1, (data.Length + PackageDataLength - 1) / PackageDataLength);
            List<PacketNetWorkMsg> list = new List<PacketNetWorkMsg>();
            for (int i = 0; i < count; i++)
            {
                int len = Math.Min(PackageDataLength, data.Length - i * PackageDataLength);
                byte[] send = new byte[PackageHeaderLength + len];
                send[0] = VersionHeader;
                Array.Copy(gbk.GetBytes((message.PipeNo ?? "").PadRight(3, '0')), 0, send, 1, 3);
                Utils.Write64(send, 4, message.PackageNo);
                BitConverter.GetBytes((int)message.Command).CopyTo(send, 12);
                BitConverter.GetBytes((ushort)count).CopyTo(send, 16);
                BitConverter.GetBytes((ushort)i).CopyTo(send, 18);
                send[20] = (byte)(message.IsRequireReceive ? 1 : 0);
                Array.Copy(gbk.GetBytes((message.RemoteID ?? "").PadRight(32, '\0')), 0, send, 21, 32);
                Array.Copy(gbk.GetBytes((message.LocalID ?? "").PadRight(32, '\0')), 0, send, 53, 32);
                send[85] = message.cmd;
                Array.Copy(data, i * PackageDataLength, send, PackageHeaderLength, len);
                list.Add(Parse(send, message.RemoteAddr));
            }
            return list;
        }

        /// <summary>
        /// 检查数据报是否为完整的 P2P 包
        /// </summary>
        public static bool Test(byte[] buffer)
        {
            return buffer.Length >= PackageHeaderLength && buffer[0] == VersionHeader;
        }

        public static PacketNetWorkMsg Parse(byte[] buffer, IPEndPoint remoteEndPoint)
        {
            if (!Test(buffer))
                return null;
            PacketNetWorkMsg packet = new PacketNetWorkMsg();
            packet.Data = buffer;
            packet.RemoteIP = remoteEndPoint;
            packet.PipeNo = gbk.GetString(buffer, 1, 3);
            packet.PackageNo = BitConverter.ToInt64(buffer, 4);
            packet.Command = (Commands)BitConverter.ToInt32(buffer, 12);
            packet.PackageCount = BitConverter.ToUInt16(buffer, 16);
            packet.PackageIndex = BitConverter.ToUInt16(buffer, 18);
            packet.IsRequireReceiveCheck = buffer[20] == 1;
            packet.RemoteID = gbk.GetString(buffer, 21, 32);
            packet.LocalID = gbk.GetString(buffer, 53, 32);
            packet.cmd = buffer[85];
            return packet;
        }

        /// <summary>
        /// 收齐一条消息的所有包后合成消息，未收齐时返回 null
        /// </summary>
        public static Msg TryToTranslateMessage(PacketNetWorkMsg packet)
        {
            PacketNetWorkMsg[] packets = new PacketNetWorkMsg[] { packet };
            if (packet.PackageCount > 1)
            {
                lock (receivedPackets)
                {
                    if (!receivedPackets.TryGetValue(packet.PackageNo, out packets))
                    {
                        packets = new PacketNetWorkMsg[packet.PackageCount];
                        receivedPackets.Add(packet.PackageNo, packets);
                    }
                    if (packet.PackageIndex < packets.Length)
                        packets[packet.PackageIndex] = packet;
                    if (Array.IndexOf(packets, null) >= 0)
                        return null;
                    receivedPackets.Remove(packet.PackageNo);
                }
            }

            List<byte> data = new List<byte>();
            foreach (PacketNetWorkMsg p in packets)
            {
                for (int i = PackageHeaderLength; i < p.Data.Length; i++)
                    data.Add(p.Data[i]);
            }
            Msg msg = new Msg(packet.RemoteIP, null, packet.Command);
            msg.PipeNo = packet.PipeNo;
            msg.PackageNo = packet.PackageNo;
            msg.IsRequireReceive = packet.IsRequireReceiveCheck;
            msg.RemoteID = packet.RemoteID.TrimEnd('\0');
            msg.LocalID = packet.LocalID.TrimEnd('\0');
            msg.cmd = packet.cmd;
            msg.Data = data.ToArray();
            return msg;
        }
    }
}
