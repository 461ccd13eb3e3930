// Stand-in for the project's web server (member/manager JSON API), a sign-in service, the translation API and the heartbeat server; runs on 127.0.0.1 for tries and tests.
// This file: the HTTP side, /member/manager/<name>.json and /api/trans/vip/translate.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public partial class Server
    {
        private const string ApiPrefix = "/member/manager/";
        private const string TransPath = "/api/trans/vip/translate";
        private const string WrongPass = "原密码错误，请重新输入";

        private HttpListener listener;
        private Thread httpThread;

        private void StartHttp()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
            listener.Start();
            httpThread = new Thread(HttpLoop);
            httpThread.IsBackground = true;
            httpThread.Start();
        }

        private void StopHttp()
        {
            if (listener != null)
            {
                try
                {
                    listener.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private void HttpLoop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            int status = 200;
            string reply;
            NameValueCollection f = new NameValueCollection();
            try
            {
                f = ReadFields(ctx.Request);
                if (path == TransPath)
                {
                    reply = Translate(f);
                }
                else if (path.StartsWith(ApiPrefix) && path.EndsWith(".json"))
                {
                    reply = Api(path.Substring(ApiPrefix.Length, path.Length - ApiPrefix.Length - 5), f);
                }
                else
                {
                    reply = null;
                }
                if (reply == null)
                {
                    status = 404;
                    reply = Pub(0, "未知的接口");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                reply = Pub(0, "服务器内部错误：" + ex.Message);
            }
            string fields = string.Join(" ", f.AllKeys.Select(k => k + "=" + f[k]));
            Write("HTTP " + ctx.Request.HttpMethod + " " + path + " " + fields + " -> " + status + " " + Cut(reply, 300));
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception)
            {
            }
        }

        private static NameValueCollection ReadFields(HttpListenerRequest req)
        {
            NameValueCollection f = new NameValueCollection();
            int q = req.RawUrl.IndexOf('?');
            if (q >= 0)
            {
                f.Add(ParseQuery(req.RawUrl.Substring(q + 1)));
            }
            if (req.HasEntityBody)
            {
                string body;
                using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
                {
                    body = r.ReadToEnd();
                }
                NameValueCollection form = ParseQuery(body);
                foreach (string k in form.AllKeys)
                {
                    if (k != null)
                    {
                        f[k] = form[k];
                    }
                }
            }
            return f;
        }

        /// <summary>
        /// Reads UTF-8 form fields (a=1&amp;b=x+y). System.Web's parser is not used: on Mono, loading
        /// it replaces the configuration of the process that hosts the server (the tests).
        /// </summary>
        private static NameValueCollection ParseQuery(string text)
        {
            NameValueCollection f = new NameValueCollection();
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                f.Add(Uri.UnescapeDataString(key.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
            return f;
        }

        /// <summary>Answers one member/manager call, or null for an unknown name.</summary>
        private string Api(string name, NameValueCollection f)
        {
            JObject a = ParseActions(f["actions"]);
            lock (stateLock)
            {
                switch (name)
                {
                    case "addMachineInit": return MachineInit(Str(a, "mch_no"));
                    case "addMachineLogin": return Pub(0, "试用次数已用完，请充值续费后再登录");
                    case "queryMySoftUpdate": return SoftUpdate(Str(a, "UpdateTime"));
                    case "queryMarkets": return Rows(1, markets);
                    case "addMyPayNo": return PayNo(f);
                    case "addMyPayData": return PayData(f);
                    case "queryMemberOldPass":
                        return GetPass(AccountPkid(Str(a, "pkid"))) == Str(a, "pass") ? Pub(1, "原密码正确") : Pub(0, WrongPass);
                    case "addChangePass": return ChangePass(Str(a, "pkid"), Str(a, "pass"), Str(a, "acct"));
                    case "queryContent": return QueryContent(f);
                    case "queryNotifyDoc": return Rows(1, docs.Where(d => Str(d, "pkid") == Str(a, "pkid")));
                    case "queryChapterContent": return ChapterContent(f["notify_pkid"] ?? "");
                    case "queryMemberss":
                        return Rows(1, accounts.Where(m => Str(m, "acct") == Str(a, "acct")).Select(AccountRow));
                    case "addCaptcha": return Captcha(Str(a, "mailno"));
                    case "addMembers": return Register(Str(a, "mailno"), Str(a, "pass"), Str(a, "captchano"));
                    case "addMembersLogin": return MemberLogin(Str(a, "mailno"), Str(a, "pass"));
                    case "addResetPass": return ResetPass(Str(a, "mailno"));
                    default: return null;
                }
            }
        }

        private string MachineInit(string mchNo)
        {
            JObject m;
            if (!machines.TryGetValue(mchNo, out m))
            {
                string max = Str(machineCfg, "max_nums");
                m = new JObject
                {
                    ["pkid"] = (machines.Count + 1).ToString(),
                    ["mch_no"] = mchNo,
                    ["acct_id"] = Str(machineCfg, "acct_id"),
                    ["wechat_id"] = "",
                    ["business"] = "",
                    ["use_nums"] = max,
                    ["max_nums"] = max,
                    ["is_formal"] = "N",
                    ["amounts"] = "0",
                    ["reg_dt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                machines[mchNo] = m;
            }
            // The trial check: every machine is a trial whose uses are all spent, whatever was paid.
            return Rows(1, new[] { m });
        }

        private string SoftUpdate(string sent)
        {
            DateTime latest = DateTime.ParseExact(Str(catalogue, "UpdateTime"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            DateTime local;
            bool known = DateTime.TryParse(sent, CultureInfo.InvariantCulture, DateTimeStyles.None, out local);
            if (known && latest <= local)
            {
                return Rows(0, new JObject[0]);
            }
            JArray items = new JArray();
            foreach (JToken file in (JArray)catalogue["files"] ?? new JArray())
            {
                items.Add(new JObject { ["Soft_Name"] = (string)file });
            }
            return Rows(1, new[] { new JObject { ["UpdateTime"] = Str(catalogue, "UpdateTime"), ["arrItems"] = items } });
        }

        private string PayNo(NameValueCollection f)
        {
            payCounter++;
            string no = "PAY" + DateTime.Now.ToString("yyyyMMddHHmmss") + payCounter.ToString("D3");
            Dictionary<string, string> order = ToDict(f);
            order["payNo"] = no;
            PayOrders.Add(order);
            return Pub(1, no);
        }

        private string PayData(NameValueCollection f)
        {
            // Recorded only; the machine stays a spent trial (see MachineInit).
            PaidOrders.Add(ToDict(f));
            return Pub(1, "支付记录已保存");
        }

        /// <summary>
        /// The account a password call names: an account's own pkid, or a registered machine's
        /// mch_no for the account its acct_id names; null for any other id.
        /// </summary>
        private string AccountPkid(string id)
        {
            JObject machine;
            JObject m = accounts.FirstOrDefault(x => Str(x, "pkid") == id)
                ?? (machines.TryGetValue(id, out machine) ? accounts.FirstOrDefault(x => Str(x, "acct") == Str(machine, "acct_id")) : null);
            return m == null ? null : Str(m, "pkid");
        }

        /// <summary>The account's password, or null for no account (which no sent password equals).</summary>
        private string GetPass(string pkid)
        {
            string pass;
            return pkid != null && passwords.TryGetValue(pkid, out pass) ? pass : null;
        }

        private string ChangePass(string id, string oldPass, string newPass)
        {
            string pkid = AccountPkid(id);
            if (GetPass(pkid) != oldPass)
            {
                return Pub(0, WrongPass);
            }
            passwords[pkid] = newPass;
            return Pub(1, "密码修改成功");
        }

        private string QueryContent(NameValueCollection f)
        {
            string sent = f["content"] ?? "";
            string text = NoSpace(sent);
            string docType = f["doc_type"];
            string notes = f["notes"];
            JArray rows = new JArray();
            if (text.Length == 0)
            {
                return Rows(1, rows);
            }
            foreach (JObject c in contents)
            {
                JObject doc = docs.FirstOrDefault(d => Str(d, "pkid") == Str(c, "notify_pkid"));
                if (!NoSpace(Str(c, "content")).Contains(text))
                {
                    continue;
                }
                if (docType != null && (doc == null || Str(doc, "doc_type") != docType))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(notes) && (doc == null || Str(doc, "notes") != notes))
                {
                    continue;
                }
                JObject row = (JObject)c.DeepClone();
                row["abb_no"] = Str(doc, "abb_no");
                row["txt"] = sent;
                rows.Add(row);
            }
            return Rows(1, rows);
        }

        private string ChapterContent(string notifyPkid)
        {
            JObject doc = docs.FirstOrDefault(d => Str(d, "pkid") == notifyPkid);
            IEnumerable<JObject> rows = contents
                .Where(c => Str(c, "notify_pkid") == notifyPkid)
                .OrderBy(c => { int n; return int.TryParse(Str(c, "seqno"), out n) ? n : int.MaxValue; })
                .Select(c => { JObject r = (JObject)c.DeepClone(); r["abb_no"] = Str(doc, "abb_no"); r["txt"] = ""; return r; });
            return Rows(1, rows);
        }

        private static JObject AccountRow(JObject m)
        {
            return new JObject
            {
                ["pkid"] = Str(m, "pkid"),
                ["acct"] = Str(m, "acct"),
                ["status"] = Str(m, "status"),
                ["valid_act"] = Str(m, "valid_act"),
                ["province"] = Str(m, "province")
            };
        }

        private string Captcha(string mail)
        {
            if (mail.Length == 0)
            {
                return Pub(0, "请输入邮箱");
            }
            string code = random.Next(1000, 10000).ToString();
            captchas[mail] = code;
            Write("MAIL to " + mail + ": 验证码 " + code);
            return Pub(1, "验证码已发送至 " + mail);
        }

        private string Register(string mail, string pass, string code)
        {
            string kept;
            if (code.Length == 0 || !captchas.TryGetValue(mail, out kept) || kept != code)
            {
                return Pub(0, "验证码错误");
            }
            if (accounts.Any(m => Str(m, "acct") == mail))
            {
                return Pub(0, "该邮箱已注册");
            }
            int max = accounts.Select(m => { int n; return int.TryParse(Str(m, "pkid"), out n) ? n : 0; }).DefaultIfEmpty(0).Max();
            string pkid = (max + 1).ToString();
            accounts.Add(new JObject
            {
                ["pkid"] = pkid,
                ["acct"] = mail,
                ["pass"] = pass,
                ["status"] = "1535",
                ["valid_act"] = "",
                ["province"] = ""
            });
            passwords[pkid] = pass;
            captchas.Remove(mail);
            return Pub(1, "注册成功");
        }

        private string MemberLogin(string mail, string pass)
        {
            JObject m = accounts.FirstOrDefault(x => Str(x, "acct") == mail);
            if (m == null || mail.Length == 0 || GetPass(Str(m, "pkid")) != pass)
            {
                return Pub(0, "邮箱或密码错误");
            }
            return Rows(1, new[] { AccountRow(m) });
        }

        private string ResetPass(string mail)
        {
            Write("MAIL to " + mail + ": 密码重置，请按邮件中的链接设置新密码");
            return Pub(1, "密码重置邮件已发送至 " + mail);
        }

        private string Translate(NameValueCollection f)
        {
            string q = f["q"] ?? "";
            string from = f["from"] ?? "";
            string to = f["to"] ?? "";
            string appid = f["appid"] ?? "";
            string salt = f["salt"] ?? "";
            string sign = f["sign"] ?? "";
            if (appid != transAppId || sign != Md5(appid + q + salt + transSecret))
            {
                return Error("54001", "Invalid Sign");
            }
            if (q.Length == 0)
            {
                return Error("54000", "PARAM_FROM_TO_OR_Q_EMPTY");
            }
            if (from == "auto")
            {
                from = q.Any(IsCjk) ? "zh" : "en";
            }
            JArray results = new JArray();
            foreach (string raw in q.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length > 0)
                {
                    results.Add(new JObject { ["src"] = line, ["dst"] = "[" + to + "] " + line });
                }
            }
            return new JObject { ["from"] = from, ["to"] = to, ["trans_result"] = results }.ToString(Formatting.None);
        }

        private static string Error(string code, string msg)
        {
            return new JObject { ["error_code"] = code, ["error_msg"] = msg }.ToString(Formatting.None);
        }

        private static bool IsCjk(char c)
        {
            return (c >= 0x3400 && c <= 0x9FFF) || (c >= 0xF900 && c <= 0xFAFF);
        }

        private static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        private static JObject ParseActions(string actions)
        {
            try
            {
                return string.IsNullOrEmpty(actions) ? new JObject() : JObject.Parse(actions);
            }
            catch (JsonException)
            {
                return new JObject();
            }
        }

        private static string Pub(int flag, string data)
        {
            return new JObject { ["flag"] = flag, ["data"] = data }.ToString(Formatting.None);
        }

        private static string Rows(int flag, IEnumerable<JToken> rows)
        {
            return new JObject { ["flag"] = flag, ["data"] = new JArray(rows.Cast<object>().ToArray()) }.ToString(Formatting.None);
        }

        private static Dictionary<string, string> ToDict(NameValueCollection f)
        {
            return f.AllKeys.Where(k => k != null).ToDictionary(k => k, k => f[k]);
        }

        private static string NoSpace(string s)
        {
            return Regex.Replace(s ?? "", @"\s+", "");
        }

        private static string Cut(string s, int max)
        {
            return s.Length <= max ? s : s.Substring(0, max) + "...";
        }
    }
}
