namespace BRANELOR.Entitys
{
    /// <summary>
    /// 本机的使用次数与各功能的权限
    /// </summary>
    class MarketPack
    {
        public int useNum;
        public int maxNum;
        public int ext;
        public int obtain_pkid;
        public int obtain;
        public int obtain_control;
        public int obtain_num;
        public string obtain_name;
        public int translate_pkid;
        public int translate;
        public int translate_control;
        public int translate_num;
        public string translate_name;
        public int exam_pkid;
        public int exam;
        public int exam_control;
        public int exam_num;
        public string exam_name;
        public int education;
        public int education_control;
        public int education_num;
        public string education_name;
    }
}
