using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace BRANELOR
{
    /// <summary>
    /// 翻译接口客户端：按接口文档提交 q、from、to、appid、salt 和 sign（appid+q+salt+密钥 的 MD5），返回接口的 JSON 文本
    /// </summary>
    class Baidu_Trans_C_Sharp
    {
        public static string srcCode;   //源语言
        public static string dstCode;   //目标语言

        private static string url;
        private static string appId;
        private static string secretKey;

        /// <summary>
        /// 语言代码与名称
        /// </summary>
        private static readonly Dictionary<string, string> names = new Dictionary<string, string>
        {
            { "auto", "自动检测" },
            { "jav", "爪哇语" },
            { "ir", "伊朗语" },
            { "id", "印尼语" },
            { "snd", "信德语" },
            { "syr", "叙利亚语" },
            { "heb", "希伯来语" },
            { "wel", "威尔士语" },
            { "ukr", "乌克兰语" },
            { "tuk", "土库曼语" },
            { "tam", "泰米尔语" },
            { "tr", "土耳其语" },
            { "sco", "苏格兰语" },
            { "twi", "契维语" },
            { "nya", "齐切瓦语" },
            { "nep", "尼泊尔语" },
            { "nor", "挪威语" },
            { "ben", "孟加拉语" },
            { "bur", "缅甸语" },
            { "may", "马来语" },
            { "kin", "卢旺达语" },
            { "lit", "立陶宛语" },
            { "ltz", "卢森堡语" },
            { "lao", "老挝语" },
            { "lat", "拉丁语" },
            { "kur", "库尔德语" },
            { "hrv", "克罗地亚语" },
            { "cat", "加泰罗尼亚语" },
            { "geo", "格鲁吉亚语" },
            { "kon", "刚果语" },
            { "fil", "菲律宾语" },
            { "tso", "聪加语" },
            { "vie", "越南语" },
            { "cht", "繁体中文" },
            { "hu", "匈牙利语" },
            { "swe", "瑞典语" },
            { "slo", "斯洛文尼亚语" },
            { "rom", "罗马尼亚语" },
            { "cs", "捷克语" },
            { "fin", "芬兰语" },
            { "dan", "丹麦语" },
            { "est", "爱沙尼亚语" },
            { "bul", "保加利亚语" },
            { "pl", "波兰语" },
            { "nl", "荷兰语" },
            { "el", "希腊语" },
            { "it", "意大利语" },
            { "de", "德语" },
            { "pt", "葡萄牙语" },
            { "ru", "俄语" },
            { "ara", "阿拉伯语" },
            { "th", "泰语" },
            { "spa", "西班牙语" },
            { "fra", "法语" },
            { "kor", "韩语" },
            { "jp", "日语" },
            { "wyw", "文言文" },
            { "yue", "粤语" },
            { "en", "英语" },
            { "zh", "简体中文" },
        };

        /// <summary>
        /// 初始化：默认自动检测源语言并译为中文，读取接口设置
        /// </summary>
        public static void init()
        {
            srcCode = "auto";
            dstCode = "zh";
            url = ConfigurationManager.AppSettings["TransUrl"];
            appId = ConfigurationManager.AppSettings["TransAppId"];
            secretKey = ConfigurationManager.AppSettings["TransSecret"];
        }

        /// <summary>
        /// 调用翻译接口
        /// </summary>
        /// <param name="q">待翻译文字</param>
        /// <param name="from">源语言代码</param>
        /// <param name="to">目标语言代码</param>
        /// <returns>接口返回的 JSON 文本</returns>
        public static string GetTranslateMessage(string q, string from, string to)
        {
            string salt = new Random().Next(100000, 999999).ToString();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("q", q);
            dic.Add("from", from);
            dic.Add("to", to);
            dic.Add("appid", appId);
            dic.Add("salt", salt);
            dic.Add("sign", EncryptString(appId + q + salt + secretKey));
            return HttpConnect.POST(url, dic);
        }

        /// <summary>
        /// 语言代码对应的名称
        /// </summary>
        public static string GetName(string code)
        {
            string name;
            return code != null && names.TryGetValue(code, out name) ? name : code;
        }

        private static string EncryptString(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in bytes)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
