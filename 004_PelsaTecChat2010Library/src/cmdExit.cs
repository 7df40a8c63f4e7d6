/*
 * Serializable command naming the account that is leaving; the sender is set only in the
 * constructor and is read-only.
 */
using System;

namespace PelsaTec.Chat2010.Library
{
    [Serializable()]
    public class cmdExit : cmdBase
    {
        private string _sender = string.Empty;

        public string Sender
        {
            get { return _sender; }  
        }

        public cmdExit(string sender)
        {
            _sender = sender;
        }
    }
}
