using DevExpress.XtraNavBar;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 有过连接被点击.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="conn"></param>
    public delegate void OnConnectionClickHandler(NavBarItem sender, ChatConnection conn);


}
