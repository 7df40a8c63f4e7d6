// 替身：DevExpress.XtraTab 的选项卡控件与选项卡页，基于 WinForms TabControl/TabPage
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// 选项卡控件
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>
        /// Empty in this stub, so nothing waits for EndInit; the DevExpress control defers its
        /// layout updates until then.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// 选项卡页
    /// </summary>
    public class XtraTabPage : TabPage
    {
        private readonly XtraTabPageAppearance _appearance;

        public XtraTabPage()
        {
            _appearance = new XtraTabPageAppearance(this);
        }

        public XtraTabPageAppearance Appearance { get { return _appearance; } }

        /// <summary>
        /// 所在的选项卡控件
        /// </summary>
        public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }
    }

    /// <summary>
    /// 选项卡页的外观
    /// </summary>
    public class XtraTabPageAppearance
    {
        private readonly AppearanceObject _pageClient;

        internal XtraTabPageAppearance(Control page)
        {
            _pageClient = new AppearanceObject(page);
        }

        public AppearanceObject PageClient { get { return _pageClient; } }
    }
}
