// Stand-in for the project's web server (member/manager JSON API), a sign-in service, the translation API and the heartbeat server; runs on 127.0.0.1 for tries and tests.
// This file: the console program, `mono StandInServer.exe [--data <path>] [--http <port>] [--udp <port>]`.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            int http = 18080;
            int udp = 18000;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--udp": udp = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("usage: StandInServer.exe [--data <path>] [--http <port>] [--udp <port>]"); return 2;
                }
            }

            Server server = Server.Start(data, http, udp);
            Console.WriteLine("Serving " + server.BaseUrl + "/member/manager/<name>.json and " + server.BaseUrl + "/api/trans/vip/translate");
            Console.WriteLine("Heartbeat on udp 127.0.0.1:" + udp + "; data " + server.DataFile);
            Console.WriteLine(server.Summary());
            Console.WriteLine("Commands: req [cmdIdHex] | cmd <cmdIdHex> [data] | quit");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0)
                {
                    continue;
                }
                try
                {
                    if (w[0] == "quit")
                    {
                        server.Stop();
                        return 0;
                    }
                    else if (w[0] == "req")
                    {
                        server.SendRequest(w.Length > 1 ? Hex(w[1]) : (byte)0x10);
                    }
                    else if (w[0] == "cmd" && w.Length > 1)
                    {
                        server.SendCommand(Hex(w[1]), w.Length > 2 ? w[2] : "");
                    }
                    else
                    {
                        Console.WriteLine("Commands: req [cmdIdHex] | cmd <cmdIdHex> [data] | quit");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }

            // Standard input closed (or /dev/null): keep serving until killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static byte Hex(string s)
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(2);
            }
            return byte.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }
}
