/*
 * Sends an image to the Baidu AIP OCR client and turns the "words_result" array of the JSON reply
 * into either a list of BaiduData records or one joined string. Each public method builds its own
 * client from API_KEY and SECRET_KEY, with a 6000 ms timeout and the same options (mixed
 * Chinese/English text, paragraph mode). Each one first re-encodes the image as JPEG through
 * imageToByte. execepos calls General and also keeps each item's location box, while execedata and
 * exece call GeneralBasic and keep only the text. Any failure inside is replaced by one generic
 * exception, so the original exception is not passed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using BRANELOR.Entitys;

namespace BRANELOR
{
    class Baidud
    {
        private static String APP_ID = "<BAIDU_APP_ID>";
        /// <summary>
        /// These two values are the credentials that each method passes to the OCR client
        /// constructor.
        /// </summary>
        private static String API_KEY = "<BAIDU_API_KEY>";
        private static String SECRET_KEY = "<BAIDU_SECRET_KEY>";

        /// <summary>
        /// Returns one BaiduData per recognized item, holding the text and its pixel box (top,
        /// left, width, height). If the reply has no properties, or words_result is an empty array,
        /// the list comes back empty. If the reply lacks words_result, ja is null, so ja.Count
        /// throws, and that surfaces as the generic exception.
        /// </summary>
        public static List<BaiduData> execepos(System.Drawing.Image image)
        {
            List<BaiduData> data = new List<BaiduData>();
            try
            {
                // A new client is created on every call, so the three methods share no connection
                // state.
                var client = new Baidu.Aip.Ocr.Ocr(API_KEY, SECRET_KEY);
                client.Timeout = 6000;  // 修改超时时间
                // 增加可选参数
                var op = new Dictionary<string, object>();
                op.Add("language_type", "CHN_ENG");
                op.Add("paragraph", true);

                // General, unlike GeneralBasic, returns a location object per item, which the loop
                // below reads.
                JObject j = client.General(imageToByte(image), op);
                if (j.Count > 0)
                {
                    JArray ja = (JArray)j["words_result"];
                    if (ja.Count > 0)
                    {
                        for (int i = 0; i < ja.Count; i++)
                        {
                            BaiduData baiduData = new BaiduData();
                            baiduData.words = ja[i]["words"].ToString();
                            // int.Parse on the token's text throws for a non-integer value, and
                            // that is turned into the generic exception.
                            baiduData.top = int.Parse((ja[i]["location"]["top"]).ToString());   //数据顶端到图片顶端的距离
                            baiduData.left = int.Parse((ja[i]["location"]["left"]).ToString());   //数据左端到图片左端的距离
                            baiduData.width = int.Parse((ja[i]["location"]["width"]).ToString());  //数据的长度
                            baiduData.height = int.Parse((ja[i]["location"]["height"]).ToString());  //数据的高度
                            data.Add(baiduData);
                            // The break comes after the Add and fires once i reaches 5001, so at
                            // most 5002 items are kept. For example, a reply with 6000 items
                            // yields entries 0 to 5001.
                            if (i > 5000)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("识别出错，错误号:" + "404");
            }
            return data; //返回识别结果
        }

        /// <summary>
        /// Same flow as execepos, but GeneralBasic is called and only words is filled, so the
        /// location fields keep their defaults.
        /// </summary>
        public static List<BaiduData> execedata(System.Drawing.Image image)
        {
            List<BaiduData> data = new List<BaiduData>();
            try
            {
                var client = new Baidu.Aip.Ocr.Ocr(API_KEY, SECRET_KEY);
                client.Timeout = 6000;  // 修改超时时间
                // 增加可选参数
                var op = new Dictionary<string, object>();
                op.Add("language_type", "CHN_ENG");
                op.Add("paragraph", true);

                JObject j = client.GeneralBasic(imageToByte(image), op);
                if (j.Count > 0)
                {
                    JArray ja = (JArray)j["words_result"];
                    if (ja.Count > 0)
                    {
                        for (int i = 0; i < ja.Count; i++)
                        {
                            BaiduData baiduData = new BaiduData();
                            baiduData.words = ja[i]["words"].ToString();
                            data.Add(baiduData);
                            if (i > 5000)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("识别出错，错误号:" + "404");
            }
            return data; //返回识别结果
        }

        /// <summary>
        /// Joins the recognized texts with no separator. For example, items "ab" and "cd" give
        /// "abcd", and an empty result gives "".
        /// </summary>
        public static string exece(System.Drawing.Image image)
        {
            StringBuilder data = new StringBuilder();
            try
            {
                var client = new Baidu.Aip.Ocr.Ocr(API_KEY, SECRET_KEY);
                client.Timeout = 6000;  // 修改超时时间
                // 增加可选参数
                var op = new Dictionary<string, object>();
                op.Add("language_type", "CHN_ENG");
                op.Add("paragraph", true);

                JObject j = client.GeneralBasic(imageToByte(image), op);
                if (j.Count > 0)
                {
                    JArray ja = (JArray)j["words_result"];
                    if (ja.Count > 0)
                    {
                        for (int i = 0; i < ja.Count; i++)
                        {
                            data.Append(ja[i]["words"].ToString());
                            if (i > 5000)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception("识别出错，错误号:" + "404");
            }
            return data.ToString(); //返回识别结果
        }

        /// <summary>
        /// The image is always saved as JPEG, whatever its original format.
        /// </summary>
        private static byte[] imageToByte(System.Drawing.Image _image)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            _image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }

        /// <summary>
        /// ms is not closed here, because Image.FromStream requires its source stream to stay open
        /// for as long as the image is used.
        /// </summary>
        private static System.Drawing.Image byteToImage(byte[] myByte)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream(myByte);
            System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
            return img;
        }
    }
}
