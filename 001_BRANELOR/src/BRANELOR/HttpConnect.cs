using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using BRANELOR.Entitys;

namespace BRANELOR
{
    /// <summary>
    /// 与服务端的 HTTP 通信
    /// </summary>
    class HttpConnect
    {
        /// <summary>
        /// 服务端地址，取自配置文件的 HttpUrl
        /// </summary>
        public static string url = ConfigurationManager.AppSettings["HttpUrl"];

        /// <summary>
        /// 以表单方式提交数据，返回服务端的应答文本；请求失败时返回 flag 为 0、data 为错误信息的应答
        /// </summary>
        public static string POST(string url, Dictionary<string, string> dic)
        {
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> item in dic)
            {
                if (body.Length > 0)
                    body.Append("&");
                body.Append(Uri.EscapeDataString(item.Key)).Append("=").Append(Uri.EscapeDataString(item.Value ?? ""));
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                    return client.UploadString(url, "POST", body.ToString());
                }
            }
            catch (Exception ex)
            {
                TPubReturn ret = new TPubReturn();
                ret.flag = 0;
                ret.data = "连接服务器出错：" + ex.Message;
                return JsonConvert.SerializeObject(ret);
            }
        }

        /// <summary>
        /// 规范识别出的文字：去掉其中的空白字符
        /// </summary>
        public static string ToNormalString(string text)
        {
            return Regex.Replace(text, @"\s+", "");
        }
    }
}
