using System.Resources;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 定义图片大小的类型.
    /// </summary>
    public enum ImageSize
    {
        /// <summary>
        /// 大图片 48x48
        /// </summary>
        Large = 0,

        /// <summary>
        /// 小图标 16x16
        /// </summary>
        Small = 1,
    }
}
