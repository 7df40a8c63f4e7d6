/*
 * Wraps a pending notification's content in a read-only property; the content is fixed at
 * construction and may be null.
 */
using System;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 待处理的通知，Content 为发送人账号
    /// </summary>
    public class NotifyItem
    {
        private object _Content = null;

        public object Content
        {
            get { return _Content; }
        }

        public NotifyItem(NotifyType type, object content)
        {
            _Content = content;
        }
    }
}
