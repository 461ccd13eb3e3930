namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员已购权利查询返回
    /// </summary>
    class TMarketActionReturn
    {
        public int flag;
        public MarketAction[] data;
    }
}
