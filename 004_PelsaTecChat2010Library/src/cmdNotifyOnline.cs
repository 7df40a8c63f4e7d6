/*
 * Immutable announcement of one user going online, carrying account, nickname, factory code and
 * the IP and port that user's listener uses. All values are set once in the constructor and
 * exposed read-only; [Serializable] lets BinaryFormatter carry the private fields, which start as
 * empty strings and 0.
 */
using System;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 上线通知
    /// </summary>
    [Serializable()]
    public class cmdNotifyOnline : cmdBase
    {
        private string _Sender = string.Empty;
        private string _NickName = string.Empty;
        private string _FactoryCode = string.Empty;
        private string _IP = string.Empty;
        private int _Port = 0;

        public string Sender
        {
            get { return _Sender; }
        }

        public string NickName
        {
            get { return _NickName; }
        }

        public string FactoryCode
        {
            get { return _FactoryCode; }
        }

        public string IP
        {
            get { return _IP; }
        }

        public int Port
        {
            get { return _Port; }
        }

        public cmdNotifyOnline(string sender, string nickName, string factoryCode, string ip, int port)
        {
            _Sender = sender;
            _NickName = nickName;
            _FactoryCode = factoryCode;
            _IP = ip;
            _Port = port;
        }
    }
}
