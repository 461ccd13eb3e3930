namespace BRANELOR
{
    /// <summary>
    /// 智能匹配查询结果的过滤条件：全部查看、只看规范、只看题库
    /// </summary>
    enum MenuItemFocus
    {
        MenuAll,
        MenuRule,
        MenuBb
    }
}
