namespace Chat2008.Library
{
    ///<summary>
    /// 连接列表中应该显示的连接
    ///</summary>
    public enum ShowUser : int
    {
        ByGroup,
        All
    }

	/// <summary>
	/// 菜单Item ID
	/// </summary>
	public enum MenuItemID : int
	{
		ShowConnectionInfo = 0,
		SendMessage = 1, 
		AddFriend = 3,
	}

	/// <summary>
    /// 通知类型
	/// </summary>
	public enum NotifyType : int
	{
		None = 0,
		Message = 1,
		Information = 2,
	}

	/// <summary>
	/// 图片大小
	/// </summary>
	public enum ImageSize : int
	{
		Large = 0,
		Small = 1,
	}
}
