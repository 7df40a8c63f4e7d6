/*
 * Declares the contract the chat client uses to hold and display its peer list, keyed by account
 * string, along with the ShowUser display mode.
 */
using System.Collections.Generic;
using System.Collections;

namespace PelsaTec.Chat2010.Library
{
    public enum ShowUser
    {
        ByGroup =0,
        All=1
    }

    public interface IConnectionList
    {
        void AddConnection(IList connList);

        void AddConnection(ChatConnection conn);

        /// <summary>
        /// LoadUserList passes position 0 to put the current user first.
        /// </summary>
        void AddConnection(int position, ChatConnection conn);

        void RemoveConnection(string account);

        bool IsConnectionExists(string account);

        void FlashConnection(string account);

        void StopFlash(string account);

        void CloseAll();

        int AddReceivedMessage(string sender, string message);

        IList GetConnections();

        ShowUser ShowUserType { get; set; }

        ChatConnection GetSelectedConnection();

        ChatConnection GetConnection(string account);
    }
}
