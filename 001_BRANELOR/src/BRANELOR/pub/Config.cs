using System.Configuration;

namespace pub
{
    /// <summary>
    /// 支付接口的设置，取自配置文件
    /// </summary>
    class Config
    {
        public static string serverUrl = ConfigurationManager.AppSettings["PayServerUrl"];
        public static string appId = ConfigurationManager.AppSettings["PayAppId"];
        public static string merchant_private_key = ConfigurationManager.AppSettings["PayMerchantPrivateKey"];
        public static string alipay_public_key = ConfigurationManager.AppSettings["PayPublicKey"];
        public static string version = ConfigurationManager.AppSettings["PayVersion"];
        public static string sign_type = ConfigurationManager.AppSettings["PaySignType"];
        public static string charset = ConfigurationManager.AppSettings["PayCharset"];
    }
}
