namespace BRANELOR.Entitys
{
    /// <summary>
    /// 充值套餐
    /// </summary>
    class Market
    {
        public string pkid { get; set; }
        public string status { get; set; }
        public string market_name { get; set; }
        public string db_type { get; set; }
        public string db_type_name { get; set; }
        public int moneys { get; set; }
        public int times { get; set; }
        public string dt_length { get; set; }
        public string pic_no { get; set; }
        public string notes { get; set; }
    }
}
