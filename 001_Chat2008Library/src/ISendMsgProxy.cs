using System.Collections;
using PelsaTec.Chat2010.Library;

namespace Chat2008.Library
{
	/// <summary>
	/// ISendMsgProxy 的摘要说明。
	/// </summary>
	public interface ISendMsgProxy
	{
		/// <summary>
		/// 设置连接信息
		/// </summary>
		/// <param name="from">发送者</param>
		/// <param name="to">接收者</param>
		void SetConnection(ChatConnection from, ChatConnection to);

		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msg">准备发送的消息</param>
		void SendMessage(string msg);
		ChatConnection TargetConnection {get;}
		ChatConnection SenderConnection {get;}
		void ShowMessage(ShowMessageType type, string msg);
		void ShowMessage(ShowMessageType type, ArrayList msgList);
		/// <summary>
		/// 将自己出现聊天窗口最前端，如果被最小化，则展开, 由 ISendMessageForm 实现
		/// </summary>
		void ShowMe();
    }
}
