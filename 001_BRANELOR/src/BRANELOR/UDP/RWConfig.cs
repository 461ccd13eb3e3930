using System;
using System.Configuration;

namespace CaptureTeacherAssistant
{
    /// <summary>
    /// 心跳、NAT 与 P2P 服务器的地址及本机的编号，取自配置文件
    /// </summary>
    class RWConfig
    {
        public static ConfigPackage cpkg = Read();

        private static ConfigPackage Read()
        {
            ConfigPackage p = new ConfigPackage();
            p.ServIP = ConfigurationManager.AppSettings["ServIP"];
            p.ServPort = Convert.ToUInt32(ConfigurationManager.AppSettings["ServPort"]);
            p.NATServIP = ConfigurationManager.AppSettings["NATServIP"];
            p.NATServPort = Convert.ToUInt32(ConfigurationManager.AppSettings["NATServPort"]);
            p.P2PServIP = ConfigurationManager.AppSettings["P2PServIP"];
            p.P2PServPort = Convert.ToUInt32(ConfigurationManager.AppSettings["P2PServPort"]);
            // 协议中编号占 32 字节、手机号占 12 字节，不足以 \0 补齐
            p.ID = ConfigurationManager.AppSettings["ID"].PadRight(32, '\0');
            p.mobile = ConfigurationManager.AppSettings["mobile"].PadRight(12, '\0');
            return p;
        }
    }

    class ConfigPackage
    {
        public string ServIP;
        public uint ServPort;
        public string NATServIP;
        public uint NATServPort;
        public string P2PServIP;
        public uint P2PServPort;
        public string ID;
        public string mobile;
    }
}
