using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace BRANELOR.UDP
{
    enum Commands
    {
        CMD_NETWORK,
        CMD_BTEST
    }

    /// <summary>
    /// P2P 线路上的一条消息，发送时按大小拆成若干个包
    /// </summary>
    class Msg
    {
        private static long packageNo = System.DateTime.Now.Ticks;

        public IPEndPoint RemoteAddr;
        public IPEndPoint HostAddr;
        public Commands Command;
        public string PipeNo;
        public long PackageNo;
        public bool IsRequireReceive;
        public string LocalID;
        public string RemoteID;
        public byte cmd;
        public byte[] Data;

        public Msg(IPEndPoint remoteAddr, IPEndPoint hostAddr, Commands command)
        {
            RemoteAddr = remoteAddr;
            HostAddr = hostAddr;
            Command = command;
        }

        public static long GetPackageNo()
        {
            return Interlocked.Increment(ref packageNo);
        }
    }

    /// <summary>
    /// 同一通道的同一命令视为同一条消息
    /// </summary>
    class PopupComparer : IEqualityComparer<Msg>
    {
        public static readonly PopupComparer Default = new PopupComparer();

        public bool Equals(Msg x, Msg y)
        {
            return x.PipeNo == y.PipeNo && x.cmd == y.cmd;
        }

        public int GetHashCode(Msg obj)
        {
            return (obj.PipeNo ?? "").GetHashCode() ^ obj.cmd;
        }
    }
}
