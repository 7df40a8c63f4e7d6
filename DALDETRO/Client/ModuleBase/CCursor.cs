/*
 * Switches the application's current mouse cursor between the wait cursor and the default cursor
 * around long-running work.
 */
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 鼠标光标：长时间处理时显示等待光标
    /// </summary>
    public static class CCursor
    {
        public static void ShowWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void ShowDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
