/*
 * Contract for a chat window that SetConnection binds to sender and target connections; it sends
 * text and shows typed messages.
 */
using PelsaTec.Chat2010.Library;

namespace ixmedex.Chat2010.Library {
    public interface IMessageForm{
        void SetConnection(ChatConnection from, ChatConnection to);
        void SendMessage(string msg);
        ChatConnection TargetConnection { get; }
        ChatConnection SenderConnection { get; }
        void ShowMessage(ShowMessageType type, string msg, bool flashWindow);
    }
}
