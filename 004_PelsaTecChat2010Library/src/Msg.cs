/*
 * Shows an exception's message in a modal error box, except for a ThreadAbortException or a
 * SocketException with error code Interrupted, which both return without any prompt.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 消息框
    /// </summary>
    public class Msg
    {
        /// <summary>
        /// 显示异常；停止监听引起的线程中止、等待被中断不算错误
        /// </summary>
        public static void ShowException(Exception ex)
        {
            if (ex is ThreadAbortException)
                return;
            if (ex is SocketException && (ex as SocketException).SocketErrorCode == SocketError.Interrupted)
                return;
            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
