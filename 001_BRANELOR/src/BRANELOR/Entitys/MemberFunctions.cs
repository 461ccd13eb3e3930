namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员功能权限
    /// </summary>
    class MemberFunctions
    {
        public int pkid { get; set; }
        public string class_name { get; set; }
        public string fun_name { get; set; }
        public int db_type { get; set; }
        public int over_date { get; set; }
        public int control_num { get; set; }
        public int use_num { get; set; }
    }
}
