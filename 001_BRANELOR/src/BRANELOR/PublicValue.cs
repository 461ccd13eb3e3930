/*
 * Holds process-wide static state (the logged-in member, the feature pack, the work mode and the
 * update time) plus helpers for DES encryption, AutoUpdater.xml bookkeeping and two server
 * queries. All encryption draws its key from the DataKey app setting. GetUpdateList reads the last
 * update time from AutoUpdater.xml, which may replace softupdate.exe along the way. It then posts
 * that time to the server, writes the returned time back, and returns the software names to
 * update. GetFunctions needs member.pkid set first, as after login, and fills gMaketPack from the
 * member's function list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using BRANELOR.Entitys;
using Newtonsoft.Json;

namespace BRANELOR
{
    class PublicValue
    {
        //全局数据变量
        public static Member member = new Member();
        /// <summary>
        /// Filled in by GetFunctions, and keeps its prior values for any function the server does
        /// not list.
        /// </summary>
        public static MarketPack gMaketPack = new MarketPack();
        public static string gSavePicPath = "D:\\ExamCDbs";
        public static int workPattern;							//工作模式（1.收费模式 2.体检模式）
        public static string gProvince;							//体检批次省
        public static string gDbsNo;							//东软编码
        public static string gDbsName;							//东软名称
        public static string gExamType;                         //东软类型
        public static string UpdateTime; 					//软件更新时最后更新时间

        /// <summary>
        /// Read from configuration on every access. A missing setting makes DesEncrypt and
        /// DesDecrypt return null, but makes EncryptString throw.
        /// </summary>
        private static string Key { get { return System.Configuration.ConfigurationManager.AppSettings["DataKey"]; } } //数据交换密钥，取自配置文件

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="inputString">输入字符串</param>
        /// <returns>加密结果(失败返回Null)</returns>
        public static string Encrypt(string inputString)
        {
            // Decrypt does not reverse EncryptString output, because the two schemes use different
            // IVs.
            return DesEncrypt(inputString, Key);
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="inputString">输入字符串</param>
        /// <returns>解密结果(失败返回Null)</returns>
        public static string Decrypt(string inputString)
        {
            return DesDecrypt(inputString, Key);
        }

        /// <summary>
        /// Uses only the first 8 characters of the key, which must encode to exactly 8 UTF-8 bytes.
        /// A shorter key or non-ASCII characters cause an exception that is caught, and null is
        /// returned. The provider's default CBC mode and PKCS7 padding apply.
        /// </summary>
        private static string DesEncrypt(string inputString, string encryptKey)
        {
            byte[] Key = null;
            // This IV must match the one in DesDecrypt byte for byte, or decryption fails.
            byte[] IV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0x8F };

            try
            {
                Key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(inputString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                // PKCS7 always pads to the next 8-byte block. For example, a 5-byte input gives 8
                // cipher bytes, which are 12 Base64 characters.
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string DesDecrypt(string inputString, string decryptKey)
        {
            byte[] Key = null;
            byte[] IV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0x8F };
            // This line runs outside the try, so a null inputString throws instead of returning
            // null.
            byte[] inputByteArray = new byte[inputString.Length];

            try
            {
                Key = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Invalid Base64, or a wrong key that breaks the padding, is caught and yields
                // null.
                inputByteArray = Convert.FromBase64String(inputString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(Key, IV), CryptoStreamMode.Write);

                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                Encoding encoding = new UTF8Encoding();
                return encoding.GetString(ms.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
		/// 加密字符串
        /// </summary>
        /// <param name="sinputString"></param>
        /// <returns></returns>
        public static string EncryptString(string sinputString)
        {
            return EncryptString(sinputString, Key);
        }

        /// <summary>
        /// The ASCII bytes of Skey serve as both key and IV, so Skey must be exactly 8 bytes long.
        /// The Key setter throws otherwise, and nothing here catches it. For example, a 6-character
        /// password gives 6 bytes, which pad to one block and 12 Base64 characters.
        /// </summary>
        private static string EncryptString(string sinputString, string Skey)
        {
            // Despite its name, keyArray holds the plaintext bytes.
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(sinputString);
            DESCryptoServiceProvider rDel = new DESCryptoServiceProvider();
            rDel.Key = ASCIIEncoding.ASCII.GetBytes(Skey);
            rDel.IV = ASCIIEncoding.ASCII.GetBytes(Skey);
            rDel.Mode = CipherMode.CBC;       //CBC、ECB
            rDel.Padding = PaddingMode.PKCS7;//填充模式
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(keyArray, 0, keyArray.Length);
            return Convert.ToBase64String(resultArray);

        }

        /// <summary>
        /// 获取本地更新时间
        /// </summary>
        /// <param name="Dir">软件目录</param>
        /// <returns>返回最后更新时间</returns>
        public static string GetTheLastUpdateTime(string Dir)
        {
            // Returns "" when AutoUpdater.xml is absent. If several UpdateTime nodes are read, the
            // last one wins.
            string dt = "";
            string fileName = Dir + "\\AutoUpdater.xml";
            if (!File.Exists(fileName)) return dt;

            FileStream fs = new FileStream(fileName, FileMode.Open);
            XmlTextReader xtr = new XmlTextReader(fs);
            // With no resolver, external DTDs and entities are not fetched while reading.
            xtr.XmlResolver = null;
            // The rewrite is deferred until the reader and stream are closed, because
            // WriteUpdateXML loads and saves this same file.
            bool update = false;
            while (xtr.Read())
            {
                if (xtr.Name == "UpdateTime")
                {
                    dt = xtr.GetAttribute("Date");
                }
                else if (xtr.Name.Equals("UpdateSoft"))
                {
                    string yesno = xtr.GetAttribute("Question");
                    // The match is case-sensitive, so only "YES" triggers the swap.
                    if (yesno.Equals("YES"))
                    {
                        //升级主更新软件
                        try
                        {
                            // Uses the same delete-copy-delete swap as ProcessUpdate.MvSoftUpdate.
                            // Errors are swallowed, yet update is still set, so Question becomes
                            // "NO" even if the swap failed.
                            File.Delete(Dir + "\\softupdate.exe");
                            File.Copy(Dir + "\\softupdate.exe_u", Dir + "\\softupdate.exe");
                            File.Delete(Dir + "\\softupdate.exe_u");
                        }
                        catch (Exception) { }
                        update = true;
                    }
                }
            }
            xtr.Close();
            fs.Close();
            if (update)
                WriteUpdateXML(Dir);
            return dt;
        }

        /// <summary>
        /// 写最后更新时间XML文件
        /// </summary>
        /// <param name="Dir">软件目录</param>
        /// <param name="dt">更新时间(yyyy-MM-dd HH:mm:ss)</param>
        private static void WriteXML(string Dir, string dt)
        {
            // Only the first UpdateLoadTime child of AutoUpdater/UpdateInfo gets the new Date. A
            // missing UpdateInfo node or a non-element child throws, and GetUpdateList swallows
            // that.
            string filename = Dir + "\\AutoUpdater.xml";
            if (!File.Exists(filename)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlNodeList xl = doc.SelectSingleNode("AutoUpdater/UpdateInfo").ChildNodes;
            foreach (XmlNode xn in xl)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.Name == "UpdateLoadTime")
                {
                    xe.SetAttribute("Date", dt);
                    break;
                }
            }
            doc.Save(filename);
        }

        /// <summary>
        /// Setting Question to "NO" means the next GetTheLastUpdateTime call does not swap
        /// softupdate.exe again.
        /// </summary>
        private static void WriteUpdateXML(string Dir)
        {
            string filename = Dir + "\\AutoUpdater.xml";
            if (!File.Exists(filename)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlNodeList xl = doc.SelectSingleNode("AutoUpdater/UpdateInfo").ChildNodes;
            foreach (XmlNode xn in xl)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.Name == "UpdateSoft")
                {
                    xe.SetAttribute("Question", "NO");
                    break;
                }
            }
            doc.Save(filename);
        }

        /// <summary>
        /// 联系服务端获取软件升级对象集
        /// </summary>
        /// <param name="Dir">软件目录</param>
        /// <returns>软件名列表</returns>
        public static List<string> GetUpdateList(string Dir)
        {
            // The POST sits outside the try, so network errors propagate to Main. Only reply
            // parsing and the XML write are guarded, and those yield an empty list on failure.
            List<string> list = new List<string>();

            //获取本地软件最后升级时间
            string dt = GetTheLastUpdateTime(Dir);

            ESoftUpdate eSoftUpdate = new ESoftUpdate();
            eSoftUpdate.UpdateTime = dt;

            string url = HttpConnect.url + "/member/manager/queryMySoftUpdate.json";
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string json = JsonConvert.SerializeObject(eSoftUpdate);
            dic.Add("actions", json);
            string result = HttpConnect.POST(url, dic);
            try
            {
                TESoftUpdate tESoftUpdate = JsonConvert.DeserializeObject<TESoftUpdate>(result);
                if (tESoftUpdate.flag.Equals(1))
                {
                    // Only the first data entry is used. Its time is stored globally and written
                    // to disk before the names are read, so it persists even if reading the names
                    // then fails.
                    UpdateTime = tESoftUpdate.data[0].UpdateTime;
                    WriteXML(Dir, UpdateTime);
                    for (int i = 0; i < tESoftUpdate.data[0].arrItems.Length; i++)
                    {
                        string s = tESoftUpdate.data[0].arrItems[i].Soft_Name;
                        list.Add(s);
                    }
                }
            }
            catch (Exception) { }

            return list;
        }
        
        /// <summary>
        /// Requires member.pkid to be a numeric string, or int.Parse throws. A reply that fails to
        /// deserialize throws as well, since nothing here catches it.
        /// </summary>
        public static void GetFunctions()
        {
            MemberFunctions memberFunctions = new MemberFunctions();
            memberFunctions.pkid = int.Parse(PublicValue.member.pkid);

            string url = HttpConnect.url + "/member/manager/queryMemberfun.json";
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string json = JsonConvert.SerializeObject(memberFunctions);
            dic.Add("actions", json);
            string result = HttpConnect.POST(url, dic);

            TMemberFunctions t = JsonConvert.DeserializeObject<TMemberFunctions>(result);
            if (t.flag.Equals(1))
            {
                for(int i = 0; i<t.data.Length; i++)
                {					
					// Each recognized class_name records its pkid. Names that are not recognized
					// are ignored.
					if (t.data[i].class_name.Equals("CutBody"))
					{
						PublicValue.gMaketPack.obtain_pkid = t.data[i].pkid;
						// When db_type equals 1542, the feature is enabled and its counts and name
						// are copied whatever over_date says.
						if (t.data[i].db_type == 1542)
						{
							PublicValue.gMaketPack.obtain = 1;
							PublicValue.gMaketPack.obtain_control = t.data[i].control_num;
							PublicValue.gMaketPack.obtain_num = t.data[i].use_num;
							PublicValue.gMaketPack.obtain_name = t.data[i].fun_name;
						}
						else
						{
							// When over_date is 1, only the enable flag is cleared. For example,
							// for CutBody with db_type 0 and over_date 1, obtain becomes 0 while
							// obtain_control keeps its earlier value.
							if (t.data[i].over_date == 1) 
							{
								PublicValue.gMaketPack.obtain = 0;
							}
							else
							{
								PublicValue.gMaketPack.obtain = 1;
								PublicValue.gMaketPack.obtain_control = t.data[i].control_num;
								PublicValue.gMaketPack.obtain_num = t.data[i].use_num;
								PublicValue.gMaketPack.obtain_name = t.data[i].fun_name;
							}
						}
					}					
					else if (t.data[i].class_name.Equals("Translate"))
					{
						PublicValue.gMaketPack.translate_pkid = t.data[i].pkid;
						if (t.data[i].db_type == 1542)
						{
							PublicValue.gMaketPack.translate = 1;
							PublicValue.gMaketPack.translate_control = t.data[i].control_num;
							PublicValue.gMaketPack.translate_num = t.data[i].use_num;
							PublicValue.gMaketPack.translate_name = t.data[i].fun_name;
						}
						else
						{
							if (t.data[i].over_date == 1) 
							{
								PublicValue.gMaketPack.translate = 0;
							}
							else
							{
								PublicValue.gMaketPack.translate = 1;
								PublicValue.gMaketPack.translate_control = t.data[i].control_num;
								PublicValue.gMaketPack.translate_num = t.data[i].use_num;
								PublicValue.gMaketPack.translate_name = t.data[i].fun_name;
							}
						}
					}	
					else if (t.data[i].class_name.Equals("CutBody_DB"))
					{
						PublicValue.gMaketPack.exam_pkid = t.data[i].pkid;
						if (t.data[i].db_type == 1542)
						{
							PublicValue.gMaketPack.exam = 1;
							PublicValue.gMaketPack.exam_control = t.data[i].control_num;
							PublicValue.gMaketPack.exam_num = t.data[i].use_num;
							PublicValue.gMaketPack.exam_name = t.data[i].fun_name;
						}
						else
						{
							if (t.data[i].over_date == 1) 
							{
								PublicValue.gMaketPack.exam = 0;
							}
							else
							{
								PublicValue.gMaketPack.exam = 1;
								PublicValue.gMaketPack.exam_control = t.data[i].control_num;
								PublicValue.gMaketPack.exam_num = t.data[i].use_num;
								PublicValue.gMaketPack.exam_name = t.data[i].fun_name;
							}
						}
					}	
					else if (t.data[i].class_name.Equals("FurtherBody"))
					{
						PublicValue.gMaketPack.exam_pkid = t.data[i].pkid;
						if (t.data[i].db_type == 1542)
						{
							PublicValue.gMaketPack.education = 1;
							PublicValue.gMaketPack.education_control = t.data[i].control_num;
							PublicValue.gMaketPack.education_num = t.data[i].use_num;
							PublicValue.gMaketPack.education_name = t.data[i].fun_name;
						}
						else
						{
							if (t.data[i].over_date == 1) 
							{
								PublicValue.gMaketPack.education = 0;
							}
							else
							{
								PublicValue.gMaketPack.education = 1;
								PublicValue.gMaketPack.education_control = t.data[i].control_num;
								PublicValue.gMaketPack.education_num = t.data[i].use_num;
								PublicValue.gMaketPack.education_name = t.data[i].fun_name;
							}
						}
					}
                }
            }
        }
    }
}
