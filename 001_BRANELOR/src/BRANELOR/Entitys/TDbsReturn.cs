namespace BRANELOR.Entitys
{
    /// <summary>
    /// 数据集查询返回
    /// </summary>
    class TDbsReturn
    {
        public int flag;
        public object[] data;
    }
}
