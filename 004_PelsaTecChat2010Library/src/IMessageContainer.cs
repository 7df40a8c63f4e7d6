/*
 * Declares a holder that collects message text, exposes its accumulated history, and can be
 * cleared.
 */
using System.Text;

namespace PelsaTec.Chat2010.Library
{
    public interface IMessageContainer
    {
        void AddMessage(string msg);
        /// <summary>
        /// 获取显示历史记录
        /// </summary>
        StringBuilder History { get; }
        void Clear();
    }
}
