using System;
using System.Management;

namespace BRANELOR.UDP
{
    /// <summary>
    /// 通过 WMI 读取本机的硬件与系统信息
    /// </summary>
    class GetSystemInfo
    {
        /// <summary>
        /// 读取 WMI 类第一个实例的属性，没有时返回空串
        /// </summary>
        private static string GetWmiValue(string className, string propertyName)
        {
            string value = "";
            using (ManagementClass mc = new ManagementClass(className))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    if (value.Length == 0 && mo[propertyName] != null)
                        value = mo[propertyName].ToString().Trim();
                    mo.Dispose();
                }
            }
            return value;
        }

        /// <summary>
        /// 主板序列号，作为本机的机器码
        /// </summary>
        public static string GetMotherBoardID()
        {
            return GetWmiValue("Win32_BaseBoard", "SerialNumber");
        }

        /// <summary>
        /// 操作系统版本号
        /// </summary>
        public static string GetOsVersion()
        {
            return GetWmiValue("Win32_OperatingSystem", "Version");
        }

        /// <summary>
        /// 操作系统位数(64或32)
        /// </summary>
        public static int GetOSBit()
        {
            return GetWmiValue("Win32_OperatingSystem", "OSArchitecture").StartsWith("64") ? 64 : 32;
        }

        /// <summary>
        /// 登录用户名
        /// </summary>
        public static string GetUserName()
        {
            return GetWmiValue("Win32_ComputerSystem", "UserName");
        }

        /// <summary>
        /// 物理内存总量(字节)
        /// </summary>
        public static string GetTotalPhysicalMemory()
        {
            return GetWmiValue("Win32_ComputerSystem", "TotalPhysicalMemory");
        }

        /// <summary>
        /// 操作系统名称
        /// </summary>
        public static string GetSystemName()
        {
            return GetWmiValue("Win32_OperatingSystem", "Caption");
        }
    }
}
