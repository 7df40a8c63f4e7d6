namespace Chat2008.Library
{
	/// <summary>
	/// ShowMessageType 的摘要说明。
	/// </summary>
	public enum ShowMessageType : int
	{
		ShowSenderMessage = 0,
		ShowTargetMessage = 1,
	}
}
