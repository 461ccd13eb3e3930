namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员已购的权利
    /// </summary>
    class MarketAction
    {
        public string pkid { get; set; }
        public string status { get; set; }
        public string market_name { get; set; }
    }
}
