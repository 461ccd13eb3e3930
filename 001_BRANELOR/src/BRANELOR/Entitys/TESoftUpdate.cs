namespace BRANELOR.Entitys
{
    /// <summary>
    /// 软件升级查询返回
    /// </summary>
    class TESoftUpdate
    {
        public int flag;
        public ESoftUpdate[] data;
    }
}
