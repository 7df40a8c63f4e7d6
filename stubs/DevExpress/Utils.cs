// 替身：DevExpress.Utils 中本项目用到的外观对象，基于 WinForms
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// 外观设置；有宿主控件时，颜色直接作用于该控件
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control _owner;
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private readonly TextOptions _textOptions = new TextOptions();
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;

        public AppearanceObject() { }
        public AppearanceObject(Control owner) { _owner = owner; }

        public AppearanceOptions Options { get { return _options; } }
        public TextOptions TextOptions { get { return _textOptions; } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }

        public Color BackColor
        {
            get { return _backColor; }
            // Options.UseBackColor is left unchanged here, unlike DevExpress, where assigning
            // BackColor turns it on.
            set { _backColor = value; if (_owner != null) _owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; if (_owner != null) _owner.ForeColor = value; }
        }
    }

    /// <summary>
    /// 外观选项，只作记录
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }
}
