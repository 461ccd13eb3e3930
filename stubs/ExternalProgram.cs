// Shared by the stand-ins that hand their work to a Debian program (tesseract for the OCR
// client, lame for the MP3 encoder): runs it, waits, and returns its standard output.
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace Stubs
{
    internal static class ExternalProgram
    {
        /// <summary>
        /// Runs fileName with arguments and returns its standard output (UTF-8). Throws when the
        /// program cannot start, runs longer than timeoutMs (then it is killed) or exits non-zero.
        /// </summary>
        public static string Run(string fileName, string arguments, int timeoutMs)
        {
            var info = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8
            };
            // tesseract's OpenMP threads make it several times slower on a two-core machine.
            info.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
            using (Process process = Process.Start(info))
            {
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> error = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(timeoutMs <= 0 ? -1 : timeoutMs))
                {
                    process.Kill();
                    throw new TimeoutException(fileName + " did not finish within " + timeoutMs + " ms");
                }
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(fileName + " failed (exit code " + process.ExitCode + "): " + error.Result.Trim());
                }
                return output.Result;
            }
        }

        /// <summary>
        /// Wraps a path in double quotes for an argument line.
        /// </summary>
        public static string Quote(string path)
        {
            return "\"" + path + "\"";
        }
    }
}
