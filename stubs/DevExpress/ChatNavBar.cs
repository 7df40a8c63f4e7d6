// 替身：DevExpress.XtraNavBar 导航栏（聊天的联系人列表用到的成员），基于 WinForms 自绘
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>
    /// Has only NavigationPane in this stub, whereas the DevExpress enum also has other views such
    /// as ExplorerBar; the stub never reads PaintStyleKind.
    /// </summary>
    public enum NavBarViewKind { NavigationPane }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarHitInfo
    {
        public NavBarHitInfo(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
    }

    /// <summary>
    /// ExpandedWidth is stored but never read by this stub, so it does not size the pane as it does
    /// in DevExpress.
    /// </summary>
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>
    /// 导航项；标题、图标改变时重画所属控件
    /// </summary>
    public class NavBarItem
    {
        internal NavBarControl Owner;
        private string _caption;
        private int _smallImageIndex = -1;
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public string Name { get; set; }
        public object Tag { get; set; }
        public int LargeImageIndex { get; set; }
        public AppearanceObject Appearance { get { return _appearance; } }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; if (Owner != null) Owner.Changed(); }
        }

        public int SmallImageIndex
        {
            get { return _smallImageIndex; }
            set { _smallImageIndex = value; if (Owner != null) Owner.Changed(); }
        }
    }

    /// <summary>
    /// 分组；链接增删后引发 ItemChanged
    /// </summary>
    public class NavBarGroup
    {
        internal NavBarControl Owner;
        private string _caption;

        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Expanded { get; set; }
        public int LargeImageIndex { get; set; }
        public NavBarItemLinkCollection ItemLinks { get; private set; }
        public NavBarItemLink SelectedLink { get; set; }
        public event EventHandler ItemChanged;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; if (Owner != null) Owner.Changed(); }
        }

        internal void OnItemChanged()
        {
            if (ItemChanged != null) ItemChanged(this, EventArgs.Empty);
            if (Owner != null) Owner.Changed();
        }
    }

    public class NavBarItemLinkCollection
    {
        private readonly NavBarGroup _group;
        private readonly List<NavBarItemLink> _links = new List<NavBarItemLink>();

        internal NavBarItemLinkCollection(NavBarGroup group) { _group = group; }

        public int Count { get { return _links.Count; } }
        public NavBarItemLink this[int index] { get { return _links[index]; } }

        public NavBarItemLink Add(NavBarItem item) { return Insert(_links.Count, item); }

        public NavBarItemLink Insert(int index, NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(item);
            _links.Insert(Math.Min(Math.Max(index, 0), _links.Count), link);
            _group.OnItemChanged();
            return link;
        }

        public void Remove(NavBarItem item)
        {
            NavBarItemLink link = _links.Find(l => l.Item == item);
            if (link == null) return;
            _links.Remove(link);
            if (_group.SelectedLink == link) _group.SelectedLink = null;
            _group.OnItemChanged();
        }

        internal NavBarItemLink[] ToArray() { return _links.ToArray(); }
    }

    public class NavBarGroupCollection : IEnumerable
    {
        private readonly NavBarControl _owner;
        private readonly List<NavBarGroup> _groups = new List<NavBarGroup>();

        internal NavBarGroupCollection(NavBarControl owner) { _owner = owner; }

        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }

        public NavBarGroup Add() { return Add(new NavBarGroup()); }

        private NavBarGroup Add(NavBarGroup group)
        {
            group.Owner = _owner;
            _groups.Add(group);
            // 没有活动分组时，新分组成为活动分组
            if (_owner.ActiveGroup == null) _owner.ActiveGroup = group;
            _owner.Changed();
            return group;
        }

        public void Clear()
        {
            _groups.Clear();
            _owner.ActiveGroup = null;
            _owner.Changed();
        }

        public IEnumerator GetEnumerator() { return _groups.GetEnumerator(); }

        internal NavBarGroup[] ToArray() { return _groups.ToArray(); }
    }

    public class NavBarItemCollection
    {
        private readonly NavBarControl _owner;
        private readonly List<NavBarItem> _items = new List<NavBarItem>();

        internal NavBarItemCollection(NavBarControl owner) { _owner = owner; }

        public int Count { get { return _items.Count; } }
        public NavBarItem this[int index] { get { return _items[index]; } }

        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) { i.Owner = _owner; _items.Add(i); } }

        public NavBarItem Add()
        {
            NavBarItem item = new NavBarItem();
            AddRange(new NavBarItem[] { item });
            return item;
        }

        // 同时删除各分组中该项的链接
        public void Remove(NavBarItem item)
        {
            _items.Remove(item);
            foreach (NavBarGroup g in _owner.Groups.ToArray()) g.ItemLinks.Remove(item);
            _owner.Changed();
        }

        public void Clear()
        {
            _items.Clear();
            _owner.Changed();
        }
    }

    /// <summary>
    /// 导航栏：各分组依次画出标题和链接；左键单击链接引发 LinkClicked
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int GroupHeight = 24, LinkHeight = 22;
        private int _updateCount;
        private readonly NavPaneOptions _optionsNavPane = new NavPaneOptions();

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            UserLookAndFeel.Default.StyleChanged += OnStyleChanged;
        }

        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; private set; }
        public NavBarGroup ActiveGroup { get; set; }
        public bool AllowSelectedLink { get; set; }
        public bool EachGroupHasSelectedLink { get; set; }
        public string ContentButtonHint { get; set; }
        public ImageList LargeImages { get; set; }
        public ImageList SmallImages { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public NavPaneOptions OptionsNavPane { get { return _optionsNavPane; } }
        public event NavBarLinkEventHandler LinkClicked;

        public NavBarItemLink SelectedLink
        {
            get { return ActiveGroup == null ? null : ActiveGroup.SelectedLink; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void BeginUpdate() { _updateCount++; }

        // 容许多调的 EndUpdate：计数不小于 0
        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            Changed();
        }

        internal void Changed()
        {
            if (_updateCount > 0 || !IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
            else Invalidate();
        }

        private void OnStyleChanged(object sender, EventArgs e) { Changed(); }

        protected override void Dispose(bool disposing)
        {
            UserLookAndFeel.Default.StyleChanged -= OnStyleChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Looks only at Y and finds only links: a point on a group caption or below the last link
        /// gives a null Link. The DevExpress hit info also reports group captions and other areas.
        /// </summary>
        public NavBarHitInfo CalcHitInfo(Point pt)
        {
            int y = 0;
            foreach (NavBarGroup g in Groups.ToArray())
            {
                y += GroupHeight;
                foreach (NavBarItemLink link in g.ItemLinks.ToArray())
                {
                    if (pt.Y >= y && pt.Y < y + LinkHeight) return new NavBarHitInfo(link);
                    y += LinkHeight;
                }
            }
            return new NavBarHitInfo(null);
        }

        private NavBarGroup GroupOf(NavBarItemLink link)
        {
            foreach (NavBarGroup g in Groups.ToArray())
                if (Array.IndexOf(g.ItemLinks.ToArray(), link) >= 0) return g;
            return null;
        }

        /// <summary>
        /// Reacts only to links. A click on a group caption neither activates nor expands that
        /// group, as it would in DevExpress.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            NavBarItemLink link = CalcHitInfo(e.Location).Link;
            NavBarGroup g = link == null ? null : GroupOf(link);
            if (g != null)
            {
                ActiveGroup = g;
                if (AllowSelectedLink) g.SelectedLink = link;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            NavBarItemLink link = CalcHitInfo(e.Location).Link;
            if (e.Button == MouseButtons.Left && link != null && LinkClicked != null)
                LinkClicked(this, new NavBarLinkEventArgs(link));
        }

        /// <summary>
        /// Draws plain bands and text, using only one skin color from SkinManager.GetSkinColor.
        /// LargeImages, OptionsNavPane and every item appearance setting except ForeColor are
        /// ignored, whereas DevExpress paints through its view and skin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Color band = SkinManager.GetSkinColor(UserLookAndFeel.Default.SkinName);
            int y = 0;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (SolidBrush bandBrush = new SolidBrush(band))
            {
                foreach (NavBarGroup g in Groups.ToArray())
                {
                    Rectangle head = new Rectangle(0, y, Width, GroupHeight);
                    e.Graphics.FillRectangle(bandBrush, head);
                    TextRenderer.DrawText(e.Graphics, g.Caption, bold, new Rectangle(6, y, Width - 6, GroupHeight), Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    y += GroupHeight;
                    foreach (NavBarItemLink link in g.ItemLinks.ToArray())
                    {
                        NavBarItem item = link.Item;
                        if (link == g.SelectedLink)
                            e.Graphics.FillRectangle(Brushes.Gainsboro, 0, y, Width, LinkHeight);
                        if (SmallImages != null && item.SmallImageIndex >= 0 && item.SmallImageIndex < SmallImages.Images.Count)
                            e.Graphics.DrawImage(SmallImages.Images[item.SmallImageIndex], 6, y + 3);
                        Color fore = item.Appearance.ForeColor.IsEmpty ? Color.Black : item.Appearance.ForeColor;
                        TextRenderer.DrawText(e.Graphics, item.Caption, Font, new Rectangle(26, y, Width - 26, LinkHeight), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                        y += LinkHeight;
                    }
                }
            }
        }
    }
}
