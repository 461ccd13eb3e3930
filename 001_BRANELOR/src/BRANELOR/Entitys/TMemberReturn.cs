namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员查询返回
    /// </summary>
    class TMemberReturn
    {
        public int flag;
        public Member[] data;
    }
}
