/*
 * Holds one contact's identity, network endpoint and state, plus a list of messages that arrived
 * while no chat window was open. Both constructors leave that list in place, and Update refreshes
 * a known contact from fresh data without losing what is queued in it.
 */
using System;
using System.Collections;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 联系人（也用于本机用户）
    /// </summary>
    public class ChatConnection
    {
        /// <summary>
        /// Created once per instance and never replaced, so the ReceivedMessage getter always
        /// returns the same list.
        /// </summary>
        private ArrayList _ReceivedMessage = new ArrayList();

        public ChatConnection()
        {
        }

        public ChatConnection(string displayName, string account, string factoryCode, string ip, int port, ChatState state)
        {
            this.DisplayName = displayName;
            this.Account = account;
            this.FactoryCode = factoryCode;
            this.IP = ip;
            this.Port = port;
            this.ConnectionState = state;
        }

        public string Account { get; set; }

        public string DisplayName { get; set; }

        public string FactoryCode { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }

        public ChatState ConnectionState { get; set; }

        /// <summary>
        /// 未打开聊天窗口时收到的消息
        /// </summary>
        public ArrayList ReceivedMessage
        {
            get { return this._ReceivedMessage; }
        }

        /// <summary>
        /// 用另一个连接的信息更新本连接，保留未读消息
        /// </summary>
        public void Update(ChatConnection conn)
        {
            // Account is not copied, so the receiving object keeps its own key even if the source
            // differs.
            this.DisplayName = conn.DisplayName;
            this.FactoryCode = conn.FactoryCode;
            this.IP = conn.IP;
            this.Port = conn.Port;
            this.ConnectionState = conn.ConnectionState;
        }
    }
}
