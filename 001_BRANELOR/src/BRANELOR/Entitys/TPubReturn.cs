namespace BRANELOR.Entitys
{
    /// <summary>
    /// 通用返回：flag 为 1 表示成功，data 为服务端的文本
    /// </summary>
    class TPubReturn
    {
        public int flag;
        public string data;
    }
}
