namespace BRANELOR.UDP
{
    /// <summary>
    /// 心跳线路的数据包：类型(1) 应答(1) 编号(32) 序号(3) 命令(1) 长度(2) 数据
    /// </summary>
    struct DataPackage
    {
        public byte PacketType;     //0-登录 1-心跳 2-远程命令 4-请求 5-NAT探测
        public byte AskType;        //0-发出 1-应答
        public string ID;
        public string SeqCode;
        public byte cmdId;
        public ushort nLen;
        public string data;
    }

    /// <summary>
    /// NAT 类型探测的过程记录
    /// </summary>
    struct REQMessage
    {
        public byte flag_step1;
        public byte flag_step2;
        public byte flag_step3;
        public byte flag_step4;
        public byte cycles;
        public byte cmdId;
        public string SeqCode;
        public string localIp;
        public int localPort;
        public string rotueIp;
        public int routePort;
        public int AnotherPort;
    }

    enum NAT_TYPE
    {
        full_con_nat,
        restricted_con_nat,
        port_restricted_con_nat,
        symmetric_nat,
        con_nat
    }

    /// <summary>
    /// P2P 打洞与转发的路由缓存
    /// </summary>
    class PoJoP2PCacheObjects
    {
        public string localIp;
        public int localPort;
        public string HardWareID;
        public string PipeNo;
        public int routeType;
        public string DestHardWareID;
        public string DestIp;
        public int DestlPort;
        public string turnIp;
        public int turnPort;
    }
}
