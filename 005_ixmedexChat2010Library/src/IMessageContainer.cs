/*
 * Contract for holding messages, their accumulated StringBuilder history, and clearing them.
 */
using System.Text;

namespace ixmedex.Chat2010.Library {
    public interface IMessageContainer {
        StringBuilder History { get; }
        void AddMessage(string msg);
        void Clear();
    }
}
