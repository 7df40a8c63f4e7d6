using System.Collections;
using PelsaTec.Chat2010.Library;

namespace Chat2008.Library
{
	/// <summary>
	/// 连接点击委托
	/// </summary>
	public delegate void OnConnectionClickHandler(DevExpress.XtraNavBar.NavBarItem sender, ChatConnection conn);

	/// <summary>
	/// 连接列表接口
	/// 聊天系统中用来显示联系人列表，比如好友，群组等
	/// </summary>
	public interface IConnectionList
	{
		/// <summary>
		/// 增加连接, 如果存在忽略这项，不存在进行增加
		/// </summary>
		/// <param name="connList"></param>
		void AddConnection(IList connList);
		void AddConnection(ChatConnection conn);
        void AddConnection(int position, ChatConnection conn);

		/// <summary>
		/// 删除连接
		/// </summary>
		/// <param name="account"></param>
		void RemoveConnection(string account);

		/// <summary>
		/// 判断是否存在连接
		/// </summary>
		bool IsConnectionExists(string account);

		/// <summary>
		/// 设置状态信息
		/// </summary>
		/// <param name="account"></param>
		/// <param name="state"></param>
		void SetConnectionState(string account, ChatState state);

		/// <summary>
		/// 闪烁
		/// </summary>
		/// <param name="account"></param>
		void FlashConnection(string account);

		/// <summary>
		/// 停止闪烁
		/// </summary>
		/// <param name="account"></param>
		void StopFlash(string account);

		/// <summary>
		/// 获取连接列表
		/// </summary>
		/// <returns></returns>
		IList GetConnections();
        ShowUser ShowUserType { get; set; }

		/// <summary>
		/// 获取选择的连接对象
		/// </summary>
		/// <returns></returns>
		ChatConnection GetSelectedConnection();

        /// <summary>
        /// 根据账户名称获取连接对象
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        ChatConnection GetConnection(string account);

		/// <summary>
		/// 关闭所有窗口
		/// </summary>
		void CloseAll();

        //增加一个参数，是否clear服务端连接列表
        void CloseAll(bool removeUser);

		/// <summary>
		/// 增加新的消息
		/// </summary>
		/// <param name="sender">发送者账户</param>
		/// <param name="message">消息</param>
		/// <returns></returns>
		int AddReceivedMessage(string sender, string message);
	}
}
