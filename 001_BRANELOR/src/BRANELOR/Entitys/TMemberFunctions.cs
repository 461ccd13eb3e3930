namespace BRANELOR.Entitys
{
    /// <summary>
    /// 会员功能权限查询返回
    /// </summary>
    class TMemberFunctions
    {
        public int flag;
        public MemberFunctions[] data;
    }
}
