namespace BRANELOR.Entitys
{
    /// <summary>
    /// 充值套餐查询返回
    /// </summary>
    class TMarketReturn
    {
        public int flag;
        public Market[] data;
    }
}
