namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 定义系统消息通知的类型. 比如有新消息，有请求，系统自动切换到固定的菜单.
    /// </summary>
    public enum NotifyType
    {
        None = 0,

        /// <summary>
        /// 有新的消息.
        /// </summary>
        Message = 1,

        /// <summary>
        /// 系统信息.
        /// </summary>
        Information = 2
    }
}
