/*
 * Main chat window: the constructor only builds the contact list, menus and a notification timer,
 * and the ChatClientLib is created when the form is first shown. Shown starts the message
 * listener, loads users and announces this user online; contact events, the skin and the timer are
 * set up only if all of that succeeds. The timer polls pending notifications every 500 ms, and
 * closing the form logs out and stops the listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using PelsaTec.Chat2010.Library;
using ixmedex.Chat2010.SqlProvider;

namespace Chat2010.Client
{
    /// <summary>
    /// 主窗口：联系人列表、皮肤菜单、查看方式、新消息
    /// </summary>
    public class frmMain : frmBase
    {
        /// <summary>
        /// Stays null if starting the listener fails, which FormClosing checks before logging out.
        /// </summary>
        private ChatClientLib _lib = null;
        private ucConnections ucConnections1;
        private ToolStripMenuItem menuNotify;
        private Timer timerNotify;

        public frmMain()
        {
            ucConnections1 = new ucConnections();
            ucConnections1.Dock = DockStyle.Fill;
            BarSubItem barSkin = new BarSubItem(null, "皮肤(&K)");
            SkinTools.LoadSkin(barSkin);
            ToolStripMenuItem menuView = new ToolStripMenuItem("查看(&V)");
            menuView.DropDownItems.Add("全部用户(&A)", null, delegate { _lib.LoadUserList(ShowUser.All); });
            menuView.DropDownItems.Add("按部门分组(&G)", null, delegate { _lib.LoadUserList(ShowUser.ByGroup); });
            menuNotify = new ToolStripMenuItem();
            menuNotify.ForeColor = Color.Red;
            menuNotify.Visible = false;
            // Hidden until the timer finds pending notifications; clicking it lets the library
            // process them.
            menuNotify.Click += delegate { _lib.ProcessNotify(); };
            MenuStrip menuStrip1 = new MenuStrip();
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuView, barSkin, menuNotify });
            timerNotify = new Timer();
            // Ticks twice a second; the timer starts only at the end of a successful Shown, since
            // each tick reads _lib.
            timerNotify.Interval = 500;
            timerNotify.Tick += new EventHandler(timerNotify_Tick);

            this.Controls.Add(ucConnections1);
            this.Controls.Add(menuStrip1);
            this.MainMenuStrip = menuStrip1;
            this.ClientSize = new Size(240, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Loginer.Current.AccountName + "(" + Loginer.Current.Account + ")";
            this.Shown += new EventHandler(frmMain_Shown);
            this.FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
        }

        /// <summary>
        /// 启动监听 → 加载在线用户 → 通知他们本人上线
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                ChatClientLib lib = new ChatClientLib(ucConnections1);
                //监听本机地址，端口取第一个空闲的
                string ip = ChatCommon.GetNativeIP().ToString();
                int port = ChatCommon.GetFirstAvailablePort();
                // The listener starts before the online notice goes out, because that notice
                // carries this ip and port.
                lib.StartMessageServer(ip, port);
                // Assigned only after the listener is running, so FormClosing never tries to stop
                // a listener that did not start.
                _lib = lib;
                _lib.LoadUserList(ShowUser.All);
                _lib.SendToAllClient(new cmdNotifyOnline(Loginer.Current.Account, Loginer.Current.AccountName, Loginer.Current.FactoryCode, ip, port));
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
                // Any startup failure closes the main window, which ends Application.Run; for the
                // exceptions Msg.ShowException ignores, the window closes without a message.
                this.Close();
                return;
            }

            // Contact events are wired only after startup succeeded, since both handlers call
            // _lib.
            ucConnections1.OnConnectionClick += new OnConnectionClickHandler(ucConnections1_OnConnectionClick);
            ucConnections1.OnMenuItemClick += new ToolStripItemClickedEventHandler(ucConnections1_OnMenuItemClick);
            SkinTools.SetSkin(SystemConfig.CurrentConfig.SkinName);
            timerNotify.Start();
        }

        private void ucConnections1_OnConnectionClick(NavBarItem sender, ChatConnection conn)
        {
            _lib.ShowSendMsgForm(conn);
        }

        private void ucConnections1_OnMenuItemClick(object sender, ToolStripItemClickedEventArgs e)
        {
            ChatConnection conn = ucConnections1.GetSelectedConnection();
            // A menu click with no contact selected does nothing.
            if (conn == null)
                return;

            //菜单关闭后再打开窗口
            MenuItemID id = (MenuItemID)int.Parse(e.ClickedItem.Tag.ToString());
            // The id comes from the item's Tag, which must hold the numeric MenuItemID as text;
            // ids other than these two are ignored.
            if (id == MenuItemID.ShowConnectionInfo)
                this.BeginInvoke(new MethodInvoker(delegate { _lib.ShowConnection(conn); }));
            else if (id == MenuItemID.SendMessage)
                this.BeginInvoke(new MethodInvoker(delegate { _lib.ShowSendMsgForm(conn); }));
        }

        //有待处理的通知时显示 "新消息(n)"
        private void timerNotify_Tick(object sender, EventArgs e)
        {
            // For example, 3 pending items show "新消息(3)"; a count of zero hides the item.
            int count = _lib.NotifyList.Count;
            menuNotify.Text = "新消息(" + count + ")";
            menuNotify.Visible = count > 0;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_lib == null)
                return;
            // The timer stops first so no tick reads the library while it logs out and shuts down.
            timerNotify.Stop();
            _lib.Logout();
            _lib.StopMessageServer();
        }
    }
}
