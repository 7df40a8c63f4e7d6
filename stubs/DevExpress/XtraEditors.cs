// 替身：DevExpress.XtraEditors 中本项目用到的控件，基于 WinForms
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 面板：不添加自己的子控件，不绘制 Text
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject _appearance;

        public PanelControl()
        {
            _appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get { return _appearance; } }

        public new BorderStyles BorderStyle
        {
            // Write-only here; every style except NoBorder maps to a single-line border.
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        // 中途出错跳过 EndInit 也不能冻结面板，所以两者都不做事
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// 列表框
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly AppearanceObject _appearance;

        public ListBoxControl()
        {
            _appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get { return _appearance; } }

        public new BorderStyles BorderStyle
        {
            // The value is ignored here: even NoBorder gives a single-line border.
            set { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
