// Stand-in for System.Management's ManagementClass (WMI, which Mono does not implement): the
// few Win32_* classes the program asks for are answered from this Linux machine's real facts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The instances of the class named in the constructor; an unknown class has none.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            var items = new List<Dictionary<string, object>>();
            switch (path)
            {
                case "Win32_NetworkAdapterConfiguration":
                    items.AddRange(NetworkAdapters());
                    break;
                case "Win32_BaseBoard":
                    items.Add(new Dictionary<string, object>
                    {
                        ["SerialNumber"] = ReadFirst("/etc/machine-id", "/var/lib/dbus/machine-id")
                    });
                    break;
                case "Win32_OperatingSystem":
                    items.Add(new Dictionary<string, object>
                    {
                        ["Caption"] = OsPrettyName(),
                        ["Version"] = Environment.OSVersion.Version.ToString(),
                        ["OSArchitecture"] = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit"
                    });
                    break;
                case "Win32_ComputerSystem":
                    items.Add(new Dictionary<string, object>
                    {
                        ["UserName"] = Environment.UserName,
                        ["TotalPhysicalMemory"] = MemTotalKb() * 1024
                    });
                    break;
            }
            return new ManagementObjectCollection(items.Select(p => new ManagementObject(p)).ToList());
        }

        public void Dispose()
        {
        }

        private static IEnumerable<Dictionary<string, object>> NetworkAdapters()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                var addresses = nic.GetIPProperties().UnicastAddresses
                    .Select(a => a.Address)
                    .OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1)
                    .ToList();
                bool hasIPv4 = addresses.Any(a => a.AddressFamily == AddressFamily.InterNetwork);
                yield return new Dictionary<string, object>
                {
                    ["IPEnabled"] = nic.OperationalStatus == OperationalStatus.Up && hasIPv4,
                    ["ServiceName"] = nic.Name,
                    ["IPAddress"] = addresses.Select(a => a.ToString()).ToArray()
                };
            }
        }

        /// <summary>
        /// The trimmed contents of the first of the files that can be read, or "".
        /// </summary>
        private static string ReadFirst(params string[] files)
        {
            foreach (string file in files)
            {
                try
                {
                    string text = File.ReadAllText(file).Trim();
                    if (text.Length > 0)
                    {
                        return text;
                    }
                }
                catch (Exception)
                {
                }
            }
            return "";
        }

        private static string OsPrettyName()
        {
            foreach (string line in File.ReadAllLines("/etc/os-release"))
            {
                if (line.StartsWith("PRETTY_NAME="))
                {
                    return line.Substring("PRETTY_NAME=".Length).Trim('"');
                }
            }
            return "";
        }

        private static ulong MemTotalKb()
        {
            string line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            return ulong.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
        }
    }
}
