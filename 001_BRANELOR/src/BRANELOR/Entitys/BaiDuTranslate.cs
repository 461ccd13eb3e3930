namespace BRANELOR.Entitys
{
    /// <summary>
    /// 翻译接口返回：出错时 error_code 不为空
    /// </summary>
    class BaiDuTranslate
    {
        public string error_code { get; set; }
        public string error_msg { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public BRANELOR.tran.TransResult[] trans_result { get; set; }
    }
}
