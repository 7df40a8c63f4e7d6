/*
 * Keeps a screen's messages in memory, each prefixed with the local time and two spaces, e.g.
 * "14:05:09  message".
 */
using System;
using System.Collections.Generic;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 画面的消息记录：每条带时间
    /// </summary>
    public class MsgLog
    {
        private readonly List<string> _Lines = new List<string>();

        public IList<string> Lines { get { return _Lines; } }

        public void Add(string message)
        {
            _Lines.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + message);
        }

        /// <summary>
        /// 记下保存开始的时间
        /// </summary>
        public void SaveCurrentTime()
        {
            Add("开始保存");
        }
    }
}
