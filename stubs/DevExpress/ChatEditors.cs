// 替身：DevExpress.XtraEditors.ComboBoxEdit（聊天 SkinTools.LoadSkin 用到的成员），基于 WinForms ComboBox
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 下拉框：Properties.Items 即下拉项
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly ComboBoxEditProperties _properties;

        public ComboBoxEdit() { _properties = new ComboBoxEditProperties(this); }

        public ComboBoxEditProperties Properties { get { return _properties; } }
    }

    public class ComboBoxEditProperties
    {
        private readonly ComboBox _owner;

        internal ComboBoxEditProperties(ComboBox owner) { _owner = owner; }

        /// <summary>
        /// Gives the WinForms item list itself, not a DevExpress ComboBoxItemCollection.
        /// </summary>
        public ComboBox.ObjectCollection Items { get { return _owner.Items; } }
    }
}
