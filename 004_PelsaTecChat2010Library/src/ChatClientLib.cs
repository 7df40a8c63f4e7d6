/*
 * Runs a peer-to-peer chat client. It listens on a local TCP port for serialized command objects
 * from other clients, and it sends commands to peers by opening one short-lived TCP connection per
 * message. A received message goes to the open message form for its sender if one is registered.
 * Otherwise it is queued on the connection list and in NotifyList until ProcessNotify or
 * ShowSendMsgForm displays it. Online and offline state is written through ChatDAL when the server
 * starts or stops, and LoadUserList rebuilds the peer list from that data. StopMessageServer
 * expects StartMessageServer to have run first, because it uses the listener and thread that
 * StartMessageServer creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using System.IO;
using ixmedex.Chat2010.SqlProvider;

namespace PelsaTec.Chat2010.Library
{
    public class ChatClientLib
    {
        #region - Private Members -

        /// <summary>
        /// Set from the machine's native IP in the constructor and replaced by StartMessageServer.
        /// CurrentConnection keeps the constructor-time address and port even after that change.
        /// </summary>
        private IPAddress _LocalServerIP;
        private IConnectionList _ConnectionList = null;
        private ChatConnection _CurrentConnection = null;

        /// <summary>
        /// Open message forms, one looked up per peer account by GetSendMsgProxy. AddSendMsgProxy
        /// skips an instance that is already present, and RemoveSendMsgProxy takes it out.
        /// </summary>
        private IList _SendMsgProxyList = new System.Collections.ArrayList();
        /// <summary>
        /// Holds NotifyItem entries pushed by DoAnalyzeObject for messages that have no open form.
        /// ProcessNotify consumes them from the end, so the newest is handled first.
        /// </summary>
        private System.Collections.ArrayList _NotifyList = new System.Collections.ArrayList();

        private System.Net.Sockets.TcpListener _ServerListener = null;

        private Thread _ServerListenerThread = null;
        /// <summary>
        /// Loop condition of the listener thread. It is cleared by StopMessageServer, or when the
        /// thread sees an abort whose state is "101".
        /// </summary>
        private bool _ServerRunning = false;
        /// <summary>
        /// Default port used by the constructor until StartMessageServer supplies another one.
        /// </summary>
        private int _LocalServerPort = 5858;

        #endregion

        #region - Constructor -

        public ChatClientLib(IConnectionList Connections)
        {
            // Loginer.Current must already be set, because the current connection is built from
            // its account data.
            this._LocalServerIP = ChatCommon.GetNativeIP();
            this._ConnectionList = Connections;
            this._CurrentConnection = new ChatConnection(Loginer.Current.AccountName, Loginer.Current.Account, Loginer.Current.FactoryCode, this._LocalServerIP.ToString(), this._LocalServerPort, ChatState.Online);
        }

        #endregion

        #region - Public Properties -


        public System.Collections.ArrayList NotifyList
        {
            get { return this._NotifyList; }
        }

        /// <summary>
        /// 获取用户的连接列表
        /// </summary>
        public IConnectionList Connections
        {
            get { return this._ConnectionList; }
            set { this._ConnectionList = value; }
        }

        /// <summary>
        /// 获取当前的聊天的连接
        /// </summary>
        public ChatConnection CurrentConnection
        {
            get { return this._CurrentConnection; }
        }
        #endregion
        #region - Public Mehtod -

        /// <summary>
        /// 启动消息服务器.
        /// </summary>
        /// <param name="localServerIp"></param>
        /// <param name="localServerPort"></param>
        public void StartMessageServer(string localServerIp, int localServerPort)
        {
            // Further calls while the server is running return without rebinding the port.
            if (this._ServerRunning)
                return;

            this._LocalServerIP = IPAddress.Parse(localServerIp);
            this._LocalServerPort = localServerPort;
            this._ServerListener = new TcpListener(this._LocalServerIP, this._LocalServerPort);
            // Allows a backlog of up to 255 pending connections while the listener thread handles
            // one at a time.
            this._ServerListener.Start(255);

            //设置监听状态.
            this._ServerRunning = true;
            this._ServerListenerThread = new Thread(new ThreadStart(DoStartServerListener));
            // A background thread does not keep the process alive after the UI exits.
            this._ServerListenerThread.IsBackground = true;
            this._ServerListenerThread.Start();

            //插入或者更新上线用户信息
            UpdateOnlineState(1);
        }

        /// <summary>
        /// 停止服务器
        /// </summary>
        public void StopMessageServer()
        {
            // The flag is cleared before the listener stops, so that a blocked AcceptSocket
            // failing with an exception does not lead to another pass of the loop.
            this._ServerRunning = false;
            this._ServerListener.Stop();

            // The abort state "101" is the value the catch block in DoStartServerListener tests in
            // order to end the loop.
            this._ServerListenerThread.Abort("101");
            this._ServerListenerThread = null;

            //更新用户状态为下线状态
            this.UpdateOnlineState(0);
        }


        /// <summary>
        /// 开始监听线程.
        /// </summary>
        private void DoStartServerListener()
        {
            // Each pass handles exactly one inbound connection: one command is read until the peer
            // closes, processed, and then the socket is closed.
            while (this._ServerRunning)
            {
                Socket sk = null;
                try
                {
                    if (this._ServerListener == null)
                        return;

                    //阻断当前线程，等待客户连接.
                    sk = this._ServerListener.AcceptSocket();

                    if (sk == null)
                        continue;

                    //判断数据是否正常. 读到对方关闭连接为止, 数据可能分几段到达.
                    MemoryStream ms = new MemoryStream();
                    // Receive returns 0 once the sender shuts down, so the whole command is
                    // gathered across partial reads. This matches SendToClient, which sends the
                    // buffer and then closes.
                    byte[] buffer = new byte[sk.ReceiveBufferSize];
                    int bytesRead;
                    while ((bytesRead = sk.Receive(buffer)) > 0)
                        ms.Write(buffer, 0, bytesRead);
                    byte[] recv = ms.ToArray();
                    // A connection that closes without sending any bytes is ignored.
                    if (recv.Length <= 0)
                        continue;

                    //判断是对象
                    if (ChatCommon.IsObjectStream(recv))
                    {
                        // Only data accepted by ChatCommon.IsObjectStream is deserialized;
                        // anything else is closed unread.
                        DoAnalyzeObject(recv);
                        sk.Close();
                    }
                    else
                        sk.Close();
                }
                catch (Exception ex)
                {
                    //一个连接出错不结束监听
                    Msg.ShowException(ex);
                    // The runtime rethrows ThreadAbortException at the end of this catch block, so
                    // an abort ends the thread after the finally block has closed the socket.
                    if (ex is ThreadAbortException)
                    {
                        if ((ex as ThreadAbortException).ExceptionState.ToString() == "101")
                            this._ServerRunning = false;
                    }
                }
                finally
                {
                    // Also closes the socket on the error paths that skip the explicit Close
                    // calls.
                    if (sk != null)
                        sk.Close();
                }
            }
        }


        /// <summary>
        /// 根据账号获取用户头像,暂时无法获取真实头像.
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        private Image GetUserPhoto(string account)
        {
            // Returns the same bundled icon whatever account is passed.
            return ChatCommon.GetImage("chat_woman.ico");
        }

        /// <summary>
        /// 发送消息给指定的客户端. 暂时用同步方式吧
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="message"></param>
        public void SendToClient(ChatConnection conn, cmdBase message)
        {
            // Synchronous and one connection per message. If the client is not connected after
            // TryConnect, nothing is sent and no error is raised here. Closing in finally marks
            // the end of the message for the receiver's read loop.
            TcpClient tc = new TcpClient();
            try
            {
                ChatCommon.TryConnect(tc, conn.IP, conn.Port);
                byte[] buffer = ChatCommon.GetObjectArray(message);
                if (tc.Connected)
                    tc.Client.Send(buffer);
            }
            finally
            {
                tc.Close();
            }
        }


        /// <summary>
        /// 解析字节数组.
        /// </summary>
        private void DoAnalyzeObject(byte[] buffer)
        {
            // Dispatches on three command types: message, online notice and exit. Any other object
            // is ignored.
            object cmd = ChatCommon.GetObject(buffer);

            if (cmd is cmdMessage)
            {
                //表示消息
                cmdMessage message = cmd as cmdMessage;
                IMessageForm proxy = GetSendMsgProxy(message.Sender);
                // With no form open, the text is queued on the sender's connection, the entry
                // flashes, and a notify item is pushed for ProcessNotify to open later.
                if (proxy == null)
                {
                    //没有消息代理，则直接写入该用户的历史记录.
                    this._ConnectionList.AddReceivedMessage(message.Sender, message.Content);
                    this._ConnectionList.FlashConnection(message.Sender);
                    this._NotifyList.Add(new NotifyItem(NotifyType.Message, message.Sender));
                }
                else
                {
                    // With an open form, the message is shown directly and is not queued.
                    proxy.ShowMessage(ShowMessageType.ShowMessage, message.Content, true);
                }
            }
            else if (cmd is cmdNotifyOnline)
            {
                //表示上线通知.
                cmdNotifyOnline notify = cmd as cmdNotifyOnline;
                // The sender's advertised IP and port become the address SendToClient will use to
                // reach it.
                ChatConnection conn = new ChatConnection(notify.NickName, notify.Sender, notify.FactoryCode, notify.IP, notify.Port, ChatState.Online);
                this._ConnectionList.AddConnection(conn);
            }
            else if (cmd is cmdExit)
            {
                //表示下线通知
                this._ConnectionList.RemoveConnection((cmd as cmdExit).Sender);
            }
        }

        /// <summary>
        /// 通知显示发送窗口.
        /// </summary>
        public void ShowSendMsgForm(ChatConnection conn)
        {
            // Reuses the form already open for this account, or creates one through
            // frmSendMessage.Execute and registers it.
            IMessageForm proxy = GetSendMsgProxy(conn.Account);
            if (proxy == null)
            {
                proxy = frmSendMessage.Execute(this, this.CurrentConnection, conn);
                AddSendMsgProxy(proxy);
            }

            // Shows only the oldest queued message per call. With two queued, the first call shows
            // one and the count drops to 1 so flashing continues; the second call empties the
            // queue and calls StopFlash.
            if (conn.ReceivedMessage.Count > 0)
            {
                proxy.ShowMessage(ShowMessageType.ShowMessage, conn.ReceivedMessage[0].ToString(), true);
                conn.ReceivedMessage.RemoveAt(0);
                if (conn.ReceivedMessage.Count <= 0)
                    this._ConnectionList.StopFlash(conn.Account);
            }
            else
                proxy.ShowMessage(ShowMessageType.SendMessage, "", true);
        }

        /// <summary>
        /// 增加一个委托给类,用来发送消息
        /// </summary>
        /// <param name="proxy"></param>
        public void AddSendMsgProxy(IMessageForm proxy)
        {
            // IndexOf compares with Equals, so the same form instance is registered only once.
            if (this._SendMsgProxyList.IndexOf(proxy) < 0)
                this._SendMsgProxyList.Add(proxy);
        }

        /// <summary>
        /// 判断委托是否已经存在
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        private IMessageForm GetSendMsgProxy(string account)
        {
            // Linear search that returns the first form whose TargetConnection account matches, or
            // null.
            for (int i = 0; i <= this._SendMsgProxyList.Count - 1; i++)
            {
                IMessageForm proxy = this._SendMsgProxyList[i] as IMessageForm;
                if (proxy.TargetConnection.Account == account) return proxy;
            }
            return null;
        }


        /// <summary>
        /// Adds the connection only when its account is not already in the list.
        /// </summary>
        private void AddClient(ChatConnection client)
        {
            if (this._ConnectionList.GetConnection(client.Account) == null)
                this._ConnectionList.AddConnection(client);
        }

        /// <summary>
        /// 登出方法.
        /// </summary>
        public void Logout()
        {
            // Takes the list from GetConnections from the front, removing each entry after
            // handling it, and stops when it is empty. The own account is dropped without being
            // messaged, and every other entry receives the exit command whatever its state.
            cmdExit exit = new cmdExit(Loginer.Current.Account);
            IList connections = this._ConnectionList.GetConnections();
            while (connections.Count > 0)
            {
                ChatConnection conn = (ChatConnection)connections[0];
                if (conn.Account == this._CurrentConnection.Account)
                {
                    connections.Remove(conn);
                    continue;
                }

                //通知用户已下线
                SendToClient(conn, exit);
                connections.Remove(conn);
            }

            this._ConnectionList.CloseAll();
            // Writes any history rows added since the last save before the session ends.
            MessageHistory.Instance.SaveHistory();
        }


        /// <summary>
        /// 通知所有用户上线和下线
        /// </summary>
        /// <param name="message"></param>
        public void SendToAllClient(cmdBase message)
        {
            // Skips the own account and any peer whose state is not Online.
            IList connections = this._ConnectionList.GetConnections();
            foreach (ChatConnection conn in connections)
            {
                //自已除外
                if (conn.Account == Loginer.Current.Account)
                    continue;

                if (conn.ConnectionState != ChatState.Online)
                    continue;

                SendToClient(conn, message);
            }
        }


        /// <summary>
        /// 处理用户通知
        /// </summary>
        public void ProcessNotify()
        {
            // NotifyList must not be empty, since index Count-1 would be -1. The item is removed
            // even when its account is no longer in the connection list.
            NotifyItem item = this._NotifyList[this._NotifyList.Count - 1] as NotifyItem;
            string account = item.Content.ToString();
            ChatConnection conn = this._ConnectionList.GetConnection(account);
            if (conn != null)
                ShowSendMsgForm(conn);
            this._NotifyList.RemoveAt(this._NotifyList.Count - 1);
        }

        /// <summary>
        /// Once removed, messages from that account go back to the queue-and-notify path in
        /// DoAnalyzeObject.
        /// </summary>
        public void RemoveSendMsgProxy(IMessageForm frmSendMessage)
        {
            this._SendMsgProxyList.Remove(frmSendMessage);
        }

        /// <summary>
        /// 显示用户详细信息
        /// </summary>
        /// <param name="conn"></param>
        public void ShowConnection(ChatConnection conn)
        {
            frmConnectionInfo.ShowConnection(conn);
        }

        /// <summary>
        /// 加载在线用户列表
        /// </summary>
        public void LoadUserList(ShowUser type)
        {
            // Clears the list, then rebuilds it from ChatDAL's online users: the own account is
            // inserted at position 0 and the others are appended in table order.
            DataTable dt = ChatDAL.GetOnlineUsers();
            this._ConnectionList.CloseAll();
            this._ConnectionList.ShowUserType = type;
            foreach (DataRow row in dt.Rows)
            {
                ChatConnection conn = CreateChatConnection(row);

                //当前用户排在列表的第一位.
                if (row["Account"].ToString() == Loginer.Current.Account)
                    this._ConnectionList.AddConnection(0, conn);
                else
                    this._ConnectionList.AddConnection(conn);
            }
        }

        /// <summary>
        /// Every row is marked Online. int.Parse throws if NativePort is not integer text.
        /// </summary>
        private ChatConnection CreateChatConnection(DataRow row)
        {
            ChatConnection conn = new ChatConnection();
            conn.Account = row["Account"].ToString();
            conn.ConnectionState = ChatState.Online;
            conn.DisplayName = row["AccountName"].ToString();
            conn.IP = row["NativeIP"].ToString();
            conn.Port = int.Parse(row["NativePort"].ToString());
            conn.FactoryCode = row["FactoryCode"].ToString();
            return conn;

        }

        /// <summary>
        ///  更新 "在线状态" 信息 和 "客户端监听地址" 信息
        /// </summary>
        /// <param name="state">是否上线: 0 为下线  1 为上线</param>
        public void UpdateOnlineState(int state)
        {
            // Publishes the current _LocalServerIP and port, so after StartMessageServer the
            // address passed there is the one peers will see.
            ChatDAL.UpdateOnlineState(Loginer.Current.Account, this._LocalServerIP.ToString(), this._LocalServerPort, state);
        }

        /// <summary>
        /// 加载历史消息
        /// </summary>
        /// <param name="fromUser"></param>
        /// <param name="toUser"></param>
        /// <returns></returns>
        public string LoadHistory(string fromUser, string toUser)
        {
            // Only today's messages in both directions, ordered by date and then time. Each
            // message yields a "name  time" header line followed by its content line.
            DataRow[] rows = MessageHistory.Instance.GetMessages(fromUser, toUser, true);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in rows)
            {
                sb.AppendLine(row["FromUserName"].ToString() + "  " + row["ReceiveTime"].ToString());
                sb.AppendLine(row["Content"].ToString());
            }
            return sb.ToString();
        }

        #endregion
    }
}
