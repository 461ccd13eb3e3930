namespace BRANELOR.Entitys
{
    /// <summary>
    /// 软件升级目录：UpdateTime 为升级时间，arrItems 为待升级的软件
    /// </summary>
    class ESoftUpdate
    {
        public string UpdateTime { get; set; }
        public string Soft_Name { get; set; }
        public ESoftUpdate[] arrItems { get; set; }
    }
}
