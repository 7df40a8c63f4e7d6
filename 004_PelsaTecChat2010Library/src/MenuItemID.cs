namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 定义菜单ID，用于菜单组件的标识.
    /// </summary>
    public enum MenuItemID
    {
        /// <summary>
        /// 显示详细信息
        /// </summary>
        ShowConnectionInfo=0,

        /// <summary>
        /// 发送消息
        /// </summary>
        SendMessage=1,

        /// <summary>
        /// 添加好友
        /// </summary>
        AddFriend=3
    }
}
