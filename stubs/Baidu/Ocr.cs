// Stand-in for the Baidu AI OCR SDK's Ocr client: instead of calling the cloud service it runs
// Debian's tesseract (chi_sim+eng) on the image and answers the same JSON shape
// ({"words_result_num":N,"words_result":[{"words":...,"location":{...}}]}).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Stubs;

namespace Baidu.Aip.Ocr
{
    public class Ocr
    {
        private const string CjkClass = "[\u3000-\u303F\u3400-\u4DBF\u4E00-\u9FFF\uF900-\uFAFF\uFF00-\uFFEF]";
        private static readonly Regex CjkChar = new Regex(CjkClass);
        private static readonly Regex CjkGap = new Regex("(?<=" + CjkClass + ")\\s+(?=" + CjkClass + ")");

        public Ocr(string apiKey, string secretKey)
        {
            Timeout = 60000;
        }

        /// <summary>
        /// Milliseconds tesseract may run before it is killed and the call fails.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// One words_result entry per recognised text line, without positions.
        /// </summary>
        public JObject GeneralBasic(byte[] image, Dictionary<string, object> options)
        {
            string text = Recognise(image, "", out int scale);
            var lines = text.Split('\n').Select(CleanLine).Where(l => l.Length > 0).ToList();
            var result = new JArray();
            foreach (string line in lines)
            {
                result.Add(new JObject { ["words"] = line });
            }
            return new JObject { ["words_result_num"] = result.Count, ["words_result"] = result };
        }

        /// <summary>
        /// One words_result entry per recognised text line with its bounding box in the
        /// image's pixels (location: top, left, width, height).
        /// </summary>
        public JObject General(byte[] image, Dictionary<string, object> options)
        {
            string tsv = Recognise(image, " tsv", out int scale);
            var lines = new List<KeyValuePair<string, List<string[]>>>();
            foreach (string row in tsv.Split('\n').Skip(1))
            {
                // level page block par line word left top width height conf text
                string[] f = row.TrimEnd('\r').Split('\t');
                if (f.Length < 12 || f[0] != "5" || f[11].Trim().Length == 0)
                {
                    continue;
                }
                string key = f[1] + "/" + f[2] + "/" + f[3] + "/" + f[4];
                if (lines.Count == 0 || lines[lines.Count - 1].Key != key)
                {
                    lines.Add(new KeyValuePair<string, List<string[]>>(key, new List<string[]>()));
                }
                lines[lines.Count - 1].Value.Add(f);
            }
            var result = new JArray();
            foreach (var line in lines)
            {
                int left = line.Value.Min(f => Int(f[6]));
                int top = line.Value.Min(f => Int(f[7]));
                int right = line.Value.Max(f => Int(f[6]) + Int(f[8]));
                int bottom = line.Value.Max(f => Int(f[7]) + Int(f[9]));
                string words = CleanLine(JoinWords(line.Value, bottom - top));
                var location = new JObject
                {
                    ["top"] = top / scale,
                    ["left"] = left / scale,
                    ["width"] = (right - left) / scale,
                    ["height"] = (bottom - top) / scale
                };
                result.Add(new JObject { ["location"] = location, ["words"] = words });
            }
            return new JObject { ["words_result_num"] = result.Count, ["words_result"] = result };
        }

        /// <summary>
        /// Writes the image (upscaled 2x when it is a small screen crop) to a temporary PNG and
        /// returns tesseract's output for the given output config.
        /// </summary>
        private string Recognise(byte[] image, string config, out int scale)
        {
            string file = Path.Combine(Path.GetTempPath(), "ocr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (var source = Image.FromStream(new MemoryStream(image)))
                {
                    scale = source.Width * source.Height <= 2000000 ? 2 : 1;
                    using (var bitmap = new Bitmap(source.Width * scale, source.Height * scale))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.DrawImage(source, 0, 0, bitmap.Width, bitmap.Height);
                        }
                        bitmap.Save(file, ImageFormat.Png);
                    }
                }
                return ExternalProgram.Run("tesseract", ExternalProgram.Quote(file) + " stdout -l chi_sim+eng" + config, Timeout);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Joins a line's TSV words with spaces, except where a Chinese character touches its
        /// neighbour (a gap under a tenth of the line height), as in "第1行".
        /// </summary>
        private static string JoinWords(List<string[]> words, int lineHeight)
        {
            var text = new StringBuilder(words[0][11].Trim());
            for (int i = 1; i < words.Count; i++)
            {
                string previous = words[i - 1][11].Trim();
                string word = words[i][11].Trim();
                int gap = Int(words[i][6]) - Int(words[i - 1][6]) - Int(words[i - 1][8]);
                bool touchesCjk = CjkChar.IsMatch(previous.Substring(previous.Length - 1)) || CjkChar.IsMatch(word.Substring(0, 1));
                if (!touchesCjk || gap * 10 > lineHeight)
                {
                    text.Append(' ');
                }
                text.Append(word);
            }
            return text.ToString();
        }

        /// <summary>
        /// Trims a line and removes the spaces tesseract puts between two Chinese characters.
        /// </summary>
        private static string CleanLine(string line)
        {
            return CjkGap.Replace(line.Trim(), "");
        }

        private static int Int(string value)
        {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
