/*
 * Serializable chat message command carrying the sender's account and the text; both are set only
 * in the constructor and exposed read-only.
 */
using System;

namespace PelsaTec.Chat2010.Library
{
    [Serializable()]
    public class cmdMessage : cmdBase
    {
        private string _Content = string.Empty;
        private string _Sender = string.Empty;

        public string Content
        {
            get { return _Content; }
        }

        public string Sender
        {
            get { return _Sender; }
        }

        public cmdMessage(string sender,string msg)
        {
            _Sender = sender;
            _Content = msg;
        }
    }
}
