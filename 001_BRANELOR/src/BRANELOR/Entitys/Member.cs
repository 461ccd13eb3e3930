namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员（登录账号）
    /// </summary>
    class Member
    {
        public string pkid { get; set; }
        public string acct { get; set; }
        public string pass { get; set; }
        public string status { get; set; }
        public string valid_act { get; set; }
        public string province { get; set; }
        public string machine_pkid { get; set; }
        public string weichat { get; set; }
    }
}
