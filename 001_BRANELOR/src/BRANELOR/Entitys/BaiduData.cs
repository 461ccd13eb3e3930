namespace BRANELOR.Entitys
{
    /// <summary>
    /// 文字识别结果：文字及其在图片中的位置
    /// </summary>
    class BaiduData
    {
        public string words { get; set; }
        public int top { get; set; }
        public int left { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}
