/*
 * Shared enums and a click delegate for chat menus, message display, user listing, notifications
 * and image sizes.
 */
using PelsaTec.Chat2010.Library;

namespace ixmedex.Chat2010.Library {
    /// <summary>
    /// Values are explicit; 2 is unassigned.
    /// </summary>
    public enum MenuItemID { ShowConnectionInfo = 0, SendMessage = 1, AddFriend = 3 };
    public delegate void OnConnectionClickHandler(DevExpress.XtraNavBar.NavBarItem sender, ChatConnection conn);
    public enum ShowMessageType { ShowSenderMessage, ShowTargetMessage, SendMessage }
    public enum ShowUser { ByGroup, All } 
    public enum NotifyType { None,Message,  Information };
    public enum ImageSize { Large, Small };
}
