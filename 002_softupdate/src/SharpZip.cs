using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace softupdate
{
    public class SharpZip
    {
        /// <summary>
        /// 解压 dir + 文件名(不含扩展名) + ".gz" 到 dir + file + "_u"
        /// </summary>
        /// <param name="dir">目录(以分隔符结尾)</param>
        /// <param name="file">升级文件名，如 云思助手.exe</param>
        public static void UnPackFileStream(string dir, string file)
        {
            string gz = dir + file.Substring(0, file.IndexOf(".")) + ".gz";
            using (FileStream input = File.OpenRead(gz))
            using (GZipInputStream zip = new GZipInputStream(input))
            using (FileStream output = File.Create(dir + file + "_u"))
            {
                zip.CopyTo(output);
            }
        }
    }
}
