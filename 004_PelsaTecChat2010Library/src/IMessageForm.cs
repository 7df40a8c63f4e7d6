namespace PelsaTec.Chat2010.Library
{
    public enum ShowMessageType
    {
        ShowMessage = 0,
        SendMessage = 1
    }

    public interface IMessageForm
    {

        void SetConnection(ChatConnection from, ChatConnection to);

        void SendMessage(string msg);

        /// <summary>
        /// 目标客户.
        /// </summary>
        ChatConnection TargetConnection { get; }

        /// <summary>
        /// 获取本机客户.
        /// </summary>
        ChatConnection SenderConnection { get; }
        
        /// <summary>
        /// 显示消息.
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="msg">消息内容</param>
        /// <param name="flashWindow">是否闪烁窗口.</param>
        void ShowMessage(ShowMessageType type, string msg, bool flashWindow);
    }
}
