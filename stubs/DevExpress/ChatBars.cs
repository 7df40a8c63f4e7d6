// 替身：DevExpress.XtraBars 菜单项（聊天的皮肤菜单用到的成员），基于 WinForms 菜单项
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Carries only Item in this stub; the DevExpress arguments also give the clicked Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// 菜单管理器；这里只作为菜单项的归属
    /// </summary>
    public class BarManager : Component
    {
    }

    /// <summary>
    /// 菜单项：Caption 即菜单文字
    /// </summary>
    public class BarItem : ToolStripMenuItem
    {
        public BarItem(BarManager manager, string caption) : base(caption) { Manager = manager; }

        public BarManager Manager { get; private set; }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// 按钮项：单击引发 ItemClick
    /// </summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }

        public event ItemClickEventHandler ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    /// <summary>
    /// 子菜单：ItemLinks 中的项显示为下拉菜单
    /// </summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { ItemLinks = new BarItemLinkCollection(this); }

        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class BarItemLinkCollection
    {
        private readonly BarSubItem _owner;

        internal BarItemLinkCollection(BarSubItem owner) { _owner = owner; }

        /// <summary>
        /// Returns nothing here, where DevExpress ItemLinks.Add returns the new BarItemLink.
        /// </summary>
        public void Add(BarItem item) { _owner.DropDownItems.Add(item); }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>
    /// 皮肤辅助类；聊天只引用此命名空间，不用其成员
    /// </summary>
    public class SkinHelper
    {
    }
}
