namespace Chat2008.Library
{
	/// <summary>
	/// 聊天状态
	/// </summary>
	public enum ChatState : int
	{
		None  = 0,
		Online = 1,
		Hide = 2,
		Offline = 3,
	}
}
