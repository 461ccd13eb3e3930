using System;
using System.Net;

namespace BRANELOR.UDP
{
    /// <summary>
    /// P2P 线路上的一个包，Data 为整个数据报(包头+数据)
    /// </summary>
    class PacketNetWorkMsg
    {
        public byte[] Data;
        public IPEndPoint RemoteIP;
        public int SendTimes;
        public DateTime LastTime;
        public long PackageNo;
        public int PackageIndex;
        public int PackageCount;
        public Commands Command;
        public bool IsRequireReceiveCheck;
        public string PipeNo;
        public string RemoteID;
        public string LocalID;
        public byte cmd;
    }

    class PackageEventArgs : EventArgs
    {
        public byte[] Data { get; set; }
        public IPEndPoint RemoteIP { get; set; }
    }

    class MessageEventArgs : EventArgs
    {
        public Msg Message { get; private set; }

        public MessageEventArgs(Msg message)
        {
            Message = message;
        }
    }

    class HttpMessageEventArgs : EventArgs
    {
        public byte[] Data { get; set; }
        public IPEndPoint RemoteIP { get; set; }
        public string pipeNo { get; set; }
        public string HardWareID { get; set; }
    }
}
