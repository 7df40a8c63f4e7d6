/*
 * Shows modal message boxes with fixed captions and icons. Every helper calls the public ShowBox
 * delegate, which starts as the (text, caption, buttons, icon) overload of MessageBox.Show, so
 * replacing that delegate redirects all of them.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DALDETRO.Shared.Common
{
    /// <summary>
    /// 模式消息框
    /// </summary>
    public static class Msg
    {
        /// <summary>
        /// 显示消息框的方法；测试可换成记录消息、给出回答的方法
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> ShowBox = MessageBox.Show;

        /// <summary>
        /// The loop stops at the first exception that is not a TargetInvocationException, or that
        /// has no inner exception, and shows that exception's message.
        /// </summary>
        public static void ShowException(Exception ex)
        {
            // 反射创建窗体时的异常包在 TargetInvocationException 里，显示真正的原因
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            ShowBox(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string message)
        {
            ShowBox(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string message)
        {
            ShowBox(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInformation(string message)
        {
            ShowBox(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 是/否询问，选“是”返回 true
        /// </summary>
        public static bool AskQuestion(string message)
        {
            // Any result other than Yes gives false, including whatever a replacement ShowBox
            // returns.
            return ShowBox(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
