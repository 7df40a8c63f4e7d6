/*
 * These tests exercise the chat client against the test MsgCenter database, with ucConnections
 * hosted in a shown form and the login identity set in the constructor. Peer stands in for another
 * client's listening port: it accepts one connection, reads until the sender closes it, and
 * decodes the bytes with ChatCommon. Tests that start a message server through StartAsZhang send
 * commands to it with ChatClientLib.SendToClient and then poll with WaitFor, which pumps the
 * message loop so the resulting control updates can run. ClearOnline resets the online rows of
 * accounts "zhang" and "li" so that login conflict checks start from a known state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using ixmedex.Chat2010.SqlProvider;
using PelsaTec.Chat2010.Library;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 聊天客户端：经由程序实际用到的类完成各项工作
    /// </summary>
    public class ChatClientTests : IDisposable
    {
        private readonly Form _host = new Form();
        /// <summary>
        /// Shared by the tests: each ChatClientLib is built on it, and the connections that
        /// commands add or remove show up as items in its NavBarControl.
        /// </summary>
        private readonly ucConnections _uc = new ucConnections();

        public ChatClientTests()
        {
            // Points SqlHelper at the test database before any ChatDAL call is made.
            SqlHelper.SetConnectionString(TestDb.Connection("MsgCenter"));
            Loginer.Current.Account = "zhang";
            Loginer.Current.AccountName = "张三";
            Loginer.Current.FactoryCode = "F01";
            // A fresh instance replaces the static current settings, so values written by an
            // earlier test are not inherited.
            SystemConfig.CurrentConfig = new SystemConfig();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "history"));
            _uc.Dock = DockStyle.Fill;
            _host.Controls.Add(_uc);
            _host.Show();
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it. This also closes
            // windows the tests opened, such as chat and error forms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Close();
            _host.Dispose();
        }

        /// <summary>
        /// Polls up to 250 times, 20 ms apart, for about 5 seconds in all, pumping messages each
        /// time. It returns a final evaluation so the caller can assert on it.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 250 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        private static void ClearOnline()
        {
            // Empty address, port 0 and state 0 mark the account as offline.
            ChatDAL.UpdateOnlineState("zhang", "", 0, 0);
            ChatDAL.UpdateOnlineState("li", "", 0, 0);
        }

        private NavBarControl NavBar
        {
            get { return _uc.Controls.OfType<NavBarControl>().Single(); }
        }

        private NavBarItem ItemOf(string account)
        {
            // Finds the nav item whose Tag is the connection for that account, or returns null
            // once it has been removed.
            for (int i = 0; i < NavBar.Items.Count; i++)
            {
                ChatConnection conn = NavBar.Items[i].Tag as ChatConnection;
                if (conn != null && conn.Account == account) return NavBar.Items[i];
            }
            return null;
        }

        private static frmSendMessage OpenWindowWith(string account)
        {
            // Returns null when no chat window with that partner is open, and throws if two are
            // open.
            return Application.OpenForms.OfType<frmSendMessage>().SingleOrDefault(f => f.TargetConnection.Account == account);
        }

        private static string ShownText(Form form)
        {
            // Only TextBox controls placed directly on the form are read, joined with newlines.
            return string.Join("\n", form.Controls.OfType<TextBox>().Select(t => t.Text));
        }

        /// <summary>
        /// 模拟另一个客户端的监听端口：收一条命令
        /// </summary>
        private class Peer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port; the Port property reads it back after
            /// Start.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public Peer() { _listener.Start(); }

            public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

            public ChatConnection Connection(string name, string account, string factory)
            {
                return new ChatConnection(name, account, factory, "127.0.0.1", Port, ChatState.Online);
            }

            public object Receive()
            {
                // Fails if nobody connects within WaitFor's roughly 5 seconds.
                Assert.True(WaitFor(() => _listener.Pending()));
                using (Socket sk = _listener.AcceptSocket())
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[4096];
                    int n;
                    while ((n = sk.Receive(buffer)) > 0) ms.Write(buffer, 0, n);
                    byte[] frame = ms.ToArray();
                    // The bytes must be recognised as a serialised object before they are decoded.
                    Assert.True(ChatCommon.IsObjectStream(frame));
                    return ChatCommon.GetObject(frame);
                }
            }

            public void Dispose() { _listener.Stop(); }
        }

        private ChatClientLib StartAsZhang(out int port)
        {
            // The login must succeed first, which is why callers clear the online state
            // beforehand.
            Assert.Equal((int)LoginResult.Success, ChatDAL.Login("zhang", "123"));
            ChatClientLib lib = new ChatClientLib(_uc);
            // The server takes the first free port found, and the port is handed back so tests can
            // address this client.
            port = ChatCommon.GetFirstAvailablePort();
            lib.StartMessageServer("127.0.0.1", port);
            return lib;
        }

        [Fact]
        public void SignInFromSettingsIsRefusedWhileOnlineAndAllowedAfterSignOut()
        {
            ClearOnline();
            // The settings are written and then read back with SqlHelper emptied in between, so
            // the connection used below comes only from the saved settings.
            SystemConfig.CurrentConfig.ConnectionString = TestDb.Connection("MsgCenter");
            SystemConfig.WriteSettings(SystemConfig.CurrentConfig);
            SqlHelper.SetConnectionString("");
            SystemConfig.ReadSettings();
            SqlHelper.SetConnectionString(SystemConfig.CurrentConfig.ConnectionString);

            int port;
            ChatClientLib lib = StartAsZhang(out port);
            using (Peer li = new Peer())
            {
                // A second login for an account that is already online is refused with
                // LoginConflict.
                Assert.Equal((int)LoginResult.LoginConflict, ChatDAL.Login("zhang", "123"));
                // Account "li" is added as a contact so that logging out has someone to notify.
                _uc.AddConnection(li.Connection("李四", "li", "F02"));

                lib.Logout();
                lib.StopMessageServer();

                // Logging out sends cmdExit from "zhang" to the contact and empties the contact
                // list, and afterwards logging in works again.
                cmdExit exit = Assert.IsType<cmdExit>(li.Receive());
                Assert.Equal("zhang", exit.Sender);
                Assert.Empty(_uc.GetConnections());
                Assert.Equal((int)LoginResult.Success, ChatDAL.Login("zhang", "123"));
            }
        }

        [Fact]
        public void MainWindowListensOnNativeAddressListsSelfFirstGroupsByFactoryAndAnnounces()
        {
            ClearOnline();
            string ip = ChatCommon.GetNativeIP().ToString();
            using (Peer li = new Peer())
            {
                // Account "li" is registered as online at the peer's port, so the main window's
                // announcement reaches it.
                ChatDAL.UpdateOnlineState("li", "127.0.0.1", li.Port, 1);
                Assert.Equal((int)LoginResult.Success, ChatDAL.Login("zhang", "123"));
                Chat2010.Client.frmMain main = new Chat2010.Client.frmMain();
                try
                {
                    main.Show();
                    // Showing the main window both starts its listener and announces it to online
                    // users.
                    cmdNotifyOnline notify = Assert.IsType<cmdNotifyOnline>(li.Receive());
                    Assert.Equal("zhang", notify.Sender);
                    Assert.Equal(ip, notify.IP);
                    // The announced port must be an active TCP listener on the machine's own
                    // address.
                    Assert.Contains(new IPEndPoint(IPAddress.Parse(ip), notify.Port),
                        System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners());
                    // The online row stores the same address and port that were announced.
                    System.Data.DataRow me = ChatDAL.GetOnlineUsers().Select("Account='zhang'").Single();
                    Assert.Equal(ip, me["NativeIP"]);
                    Assert.Equal(notify.Port, me["NativePort"]);

                    NavBarControl nav = main.Controls.OfType<ucConnections>().Single().Controls.OfType<NavBarControl>().Single();
                    NavBarGroup all = nav.Groups.Cast<NavBarGroup>().Single();
                    // One group holds both users, with the caption ending in a space, and the
                    // user's own entry is listed first.
                    Assert.Equal("用户列表 (2) ", all.Caption);
                    Assert.Equal("zhang", ((ChatConnection)all.ItemLinks[0].Item.Tag).Account);
                    // Other users are captioned as name(factory).
                    Assert.Equal("李四(F02)", all.ItemLinks[1].Item.Caption);

                    ToolStripMenuItem view = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                    // The second View menu entry groups users by factory, giving one group per
                    // factory with its own count.
                    view.DropDownItems[1].PerformClick();
                    Assert.Equal(new[] { "用户列表 (1) 部门:F02", "用户列表 (1) 部门:F01" },
                        nav.Groups.Cast<NavBarGroup>().Select(g => g.Caption).ToArray());
                }
                finally
                {
                    main.Close();
                    // Resetting in finally keeps both accounts from being left online for later
                    // tests.
                    ClearOnline();
                }
            }
        }

        [Fact]
        public void NotifyOnlineAddsContactAndExitRemovesIt()
        {
            ClearOnline();
            int port;
            ChatClientLib lib = StartAsZhang(out port);
            try
            {
                // The connection points to this client's own server, so SendToClient delivers
                // commands back to it.
                ChatConnection me = new ChatConnection("", "", "", "127.0.0.1", port, ChatState.Online);
                //坏数据报错后继续监听
                using (TcpClient bad = new TcpClient("127.0.0.1", port))
                    bad.Client.Send(new byte[] { 255, 255, 255, 255, 255, 1, 2, 3 });
                Assert.True(WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "错误")));
                Form error = Application.OpenForms.Cast<Form>().Single(f => f.Text == "错误");
                // Invoke runs Close on the thread that owns the error form.
                error.Invoke(new Action(error.Close));

                //按部门分组时，设计时的分组没有部门
                _uc.ShowUserType = ShowUser.ByGroup;
                // The port carried in cmdNotifyOnline, 6100, becomes the port of the new
                // connection.
                lib.SendToClient(me, new cmdNotifyOnline("li", "李四", "F02", "127.0.0.1", 6100));
                Assert.True(WaitFor(() => _uc.IsConnectionExists("li")));
                Assert.Equal(6100, _uc.GetConnection("li").Port);
                Assert.NotNull(ItemOf("li"));

                lib.SendToClient(me, new cmdExit("li"));
                Assert.True(WaitFor(() => !_uc.IsConnectionExists("li")));
                // cmdExit removes both the connection and its nav item.
                Assert.Null(ItemOf("li"));
            }
            finally
            {
                lib.StopMessageServer();
            }
        }

        [Fact]
        public void ReceivedMessageIsQueuedAndFlashedUntilOpenedThenGoesToTheOpenWindow()
        {
            ClearOnline();
            //每次不同的内容：窗口里还有以前保存的聊天记录
            string id = Guid.NewGuid().ToString("N");
            int port;
            ChatClientLib lib = StartAsZhang(out port);
            try
            {
                ChatConnection me = new ChatConnection("", "", "", "127.0.0.1", port, ChatState.Online);
                _uc.AddConnection(new ChatConnection("李四", "li", "F02", "127.0.0.1", 6101, ChatState.Online));

                //没有聊天窗口：排队、闪烁、加入通知
                lib.SendToClient(me, new cmdMessage("li", "在吗" + id));
                // With no window open, the message is queued once in NotifyList and kept in the
                // connection's ReceivedMessage.
                Assert.True(WaitFor(() => lib.NotifyList.Count == 1));
                Assert.Equal("在吗" + id, _uc.GetConnection("li").ReceivedMessage[0]);
                // The item is flashing, so its colour is polled until it happens to be DodgerBlue.
                Assert.True(WaitFor(() => ItemOf("li").Appearance.ForeColor == System.Drawing.Color.DodgerBlue));

                //处理通知：打开窗口，显示该消息，停止闪烁
                lib.ProcessNotify();
                frmSendMessage window = OpenWindowWith("li");
                Assert.NotNull(window);
                Assert.Empty(lib.NotifyList);
                Assert.Empty(_uc.GetConnection("li").ReceivedMessage);
                Assert.Contains("在吗" + id, ShownText(window));
                Assert.Equal(System.Drawing.Color.Black, ItemOf("li").Appearance.ForeColor);

                //窗口开着：消息直接显示在窗口
                lib.SendToClient(me, new cmdMessage("li", "下午开会" + id));
                // With the window open, the message goes straight into it and nothing is queued.
                Assert.True(WaitFor(() => ShownText(window).Contains("下午开会" + id)));
                Assert.Empty(lib.NotifyList);

                //窗口关了：又排队
                window.Close();
                // After the window closes, a new message is queued again.
                lib.SendToClient(me, new cmdMessage("li", "收到请回复" + id));
                Assert.True(WaitFor(() => lib.NotifyList.Count == 1));
            }
            finally
            {
                lib.StopMessageServer();
            }
        }

        [Fact]
        public void SendMessageReachesPeerAsCmdMessageAndIsRecorded()
        {
            // No server is started here; the client only sends, using its CurrentConnection as the
            // sender.
            ChatClientLib lib = new ChatClientLib(_uc);
            using (Peer li = new Peer())
            {
                string text = "你好 " + Guid.NewGuid();
                IMessageForm window = frmSendMessage.Execute(lib, lib.CurrentConnection, li.Connection("李四", "li", "F02"));
                window.SendMessage(text);

                // The peer receives a cmdMessage whose sender is the logged-in account, and the
                // text is also stored in history.
                cmdMessage msg = Assert.IsType<cmdMessage>(li.Receive());
                Assert.Equal("zhang", msg.Sender);
                Assert.Equal(text, msg.Content);
                Assert.Contains(MessageHistory.Instance.GetMessages("zhang", "li", true), r => r["Content"].ToString() == text);
            }
        }

        [Fact]
        public void LongMessageArrivingInSeveralPartsIsReceivedWhole()
        {
            ClearOnline();
            // 1 MiB of random bytes becomes 1,398,104 Base64 characters, far more than one
            // 4096-byte read, so the server must join several parts.
            byte[] random = new byte[1 << 20];
            new Random().NextBytes(random);
            string text = Convert.ToBase64String(random);
            int port;
            ChatClientLib lib = StartAsZhang(out port);
            try
            {
                _uc.AddConnection(new ChatConnection("李四", "li", "F02", "127.0.0.1", 6101, ChatState.Online));
                lib.SendToClient(new ChatConnection("", "", "", "127.0.0.1", port, ChatState.Online), new cmdMessage("li", text));
                Assert.True(WaitFor(() => lib.NotifyList.Count == 1));
                Assert.Equal(text, _uc.GetConnection("li").ReceivedMessage[0]);
            }
            finally
            {
                lib.StopMessageServer();
            }
        }

        [Fact]
        public void HistoryIsSavedReadBackAndShownAsToday()
        {
            string text = "历史 " + Guid.NewGuid();
            // Today's messages are at 09:00:00 to 09:00:02; the extra one is at 09:00 yesterday.
            DateTime at = DateTime.Today.AddHours(9);
            MessageHistory.Instance.AddMessage("li", "李四", "zhang", "张三", text + "昨天", at.AddDays(-1));
            for (int i = 0; i < 3; i++)
            {
                // Even i, that is 0 and 2, are sent by "zhang" to "li"; i = 1 goes the other way.
                if (i % 2 == 0)
                    MessageHistory.Instance.AddMessage("zhang", "张三", "li", "李四", text + i, at.AddSeconds(i));
                else
                    MessageHistory.Instance.AddMessage("li", "李四", "zhang", "张三", text + i, at.AddSeconds(i));
            }
            // After saving, new MessageHistory instances read the messages back from storage
            // rather than from memory.
            MessageHistory.Instance.SaveHistory();

            // Passing true keeps only today's rows and false includes yesterday's. The prefix
            // filter ignores rows left by other tests, and order follows time.
            Assert.Equal(new[] { text + 0, text + 1, text + 2 }, new MessageHistory().GetMessages("zhang", "li", true)
                .Select(r => r["Content"].ToString()).Where(c => c.StartsWith(text)).ToArray());
            Assert.Equal(new[] { text + "昨天", text + 0, text + 1, text + 2 }, new MessageHistory().GetMessages("zhang", "li", false)
                .Select(r => r["Content"].ToString()).Where(c => c.StartsWith(text)).ToArray());
            string shown = new ChatClientLib(_uc).LoadHistory("zhang", "li");
            // Each entry is written as sender name, two spaces, HH:mm:ss, then a newline and the
            // content. For example, text+1 from "李四" appears at 09:00:01.
            Assert.Contains("李四  " + at.AddSeconds(1).ToString("HH:mm:ss") + Environment.NewLine + text + 1, shown);
            // A partner with no shared messages gets none of this text.
            Assert.DoesNotContain(text, new ChatClientLib(_uc).LoadHistory("zhang", "wang"));
        }

        [Fact]
        public void SettingsAreWrittenReadBackAndRestored()
        {
            SystemConfig.CurrentConfig.SkinName = "Caramel";
            SystemConfig.CurrentConfig.AllowRunMultiInstance = true;
            SystemConfig.WriteSettings(SystemConfig.CurrentConfig);
            SystemConfig.CurrentConfig = null;
            SystemConfig.ReadSettings();
            Assert.Equal("Caramel", SystemConfig.CurrentConfig.SkinName);
            Assert.True(SystemConfig.CurrentConfig.AllowRunMultiInstance);

            // RestoreDefault brings back the "Blue" skin and an empty connection string.
            SystemConfig.RestoreDefault();
            SystemConfig.ReadSettings();
            Assert.Equal("Blue", SystemConfig.CurrentConfig.SkinName);
            Assert.Equal("", SystemConfig.CurrentConfig.ConnectionString);

            // Reading CurrentClientConfig recreates the client config file when it is missing.
            File.Delete(ConfigTool.GetClientConfigPath());
            Assert.NotNull(ConfigTool.CurrentClientConfig);
            Assert.True(File.Exists(ConfigTool.GetClientConfigPath()));
            Assert.NotNull(ConfigTool.CurrentServerConfig);
        }

        [Fact]
        public void SkinMenuSetsLookAndFeelOfOpenWindowsAndSavesIt()
        {
            frmBase window = new frmBase();
            window.Show();
            BarSubItem menu = new BarSubItem(null, "皮肤");
            // LoadSkin fills the menu with one button per skin.
            SkinTools.LoadSkin(menu);

            menu.DropDownItems.OfType<BarButtonItem>().Single(i => i.Caption == "Lilian").PerformClick();

            // A click applies the skin to windows already open and also saves it in the settings.
            Assert.Equal("Lilian", window.DefaultLookAndFeel.LookAndFeel.SkinName);
            SystemConfig.ReadSettings();
            Assert.Equal("Lilian", SystemConfig.CurrentConfig.SkinName);
        }

        [Fact]
        public void Md5OfKnownInput()
        {
            // The MD5 of "123" is returned as 32 lowercase hex digits.
            Assert.Equal("202cb962ac59075b964b07152d234b70", CommonArithmetic.GenerateMD5Hash("123"));
        }
    }
}
