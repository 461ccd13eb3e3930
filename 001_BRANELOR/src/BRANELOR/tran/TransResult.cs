namespace BRANELOR.tran
{
    /// <summary>
    /// 翻译接口返回的一行：原文与译文
    /// </summary>
    class TransResult
    {
        public string src { get; set; }
        public string dst { get; set; }
    }
}
