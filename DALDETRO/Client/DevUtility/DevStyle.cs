/*
 * Sets the background colour of a DevExpress editor to mark its role: the normal window colour for
 * editable input, AliceBlue for key fields.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace DALDETRO.Client.DevUtility
{
    /// <summary>
    /// 编辑器的统一外观
    /// </summary>
    public static class DevStyle
    {
        /// <summary>
        /// true：普通输入框的样子；false：关键字段（不可改）的样子，浅蓝底色
        /// </summary>
        public static void SetEditorStyle(BaseEdit editor, bool value)
        {
            editor.BackColor = value ? SystemColors.Window : Color.AliceBlue;
        }
    }
}
