namespace BRANELOR.Entitys
{
    /// <summary>
    /// 字典项
    /// </summary>
    class Dict
    {
        public string pkid { get; set; }
    }
}
