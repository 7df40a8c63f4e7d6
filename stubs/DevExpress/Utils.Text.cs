// 替身：DevExpress.Utils 中文字对齐、格式与编辑方式的类型
namespace DevExpress.Utils
{
    /// <summary>
    /// DevExpress also defines Near, which is missing here.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }

    public enum WordWrap { Wrap }

    public enum FormatType { DateTime, Custom }

    public enum EditorShowMode { MouseUp }

    /// <summary>
    /// 文字选项，只作记录
    /// </summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// 显示格式：FormatString 用于显示的文字（如 0.00、yyyy-MM-dd）
    /// </summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}
