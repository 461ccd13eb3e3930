namespace BRANELOR.Entitys
{
    /// <summary>
    /// 验证码、注册与登录请求
    /// </summary>
    class Captcha
    {
        public string pkid { get; set; }
        public string mailno { get; set; }
        public string pass { get; set; }
        public string captchano { get; set; }
        public string action_type { get; set; }
        public string mch_no { get; set; }
    }
}
