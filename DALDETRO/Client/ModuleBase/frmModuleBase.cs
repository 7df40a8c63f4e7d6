/*
 * Forms are opened from menu items, function buttons or report entries, and all three routes end
 * in OpenMenuItem. It reads the item's MenuItemTag and creates the form by reflection as a child
 * of this screen's MDI parent. Permission checks match item names against a permitted ToolStrip
 * through ModuleLoader.GetMenuItem. Hidden buttons are tracked so ArrangeButtons lays out only
 * visible ones, again whenever the button container resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALDETRO.Client.ControlLibrary;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 模块主界面的基类：选项卡页上左边是功能按钮，右边是报表列表。
    /// 子类构造函数依次调用 InitializeComponent、设置 _ModuleAssembly、SetMenuTag、LoadButtonImage、
    /// SetButtonRelationShip、LoadBackgroundImage；主窗体再调用 SetSecurity。
    /// </summary>
    public class frmModuleBase : frmBase
    {
        protected XtraTabControl xtraTabControlModule;
        protected XtraTabPage xtraTabPageModule;
        protected ListBoxControl lbReports;
        protected PictureBox pbBackgroundImage;

        /// <summary>
        /// 模块窗体所在的程序集，菜单 Tag 由它建立
        /// </summary>
        protected Assembly _ModuleAssembly;

        // 因权限而隐藏的按钮，排列时跳过
        private readonly List<Control> _HiddenButtons = new List<Control>();

        // 按钮排列：左上角位置与行列间距
        private const int ButtonLeft = 20, ButtonTop = 13, ButtonStepX = 86, ButtonStepY = 98;

        public frmModuleBase()
        {
            // 只建控件，不调用虚方法：此时子类的 InitializeComponent 尚未运行
            xtraTabControlModule = new XtraTabControl();
            xtraTabPageModule = new XtraTabPage();
            lbReports = new ListBoxControl();
            pbBackgroundImage = new PictureBox();

            // Report entries are ToolStripMenuItems, so their Text is shown and the entry itself
            // is what a double-click opens.
            lbReports.DisplayMember = "Text";
            lbReports.DoubleClick += new EventHandler(lbReports_DoubleClick);
            // The picture fills the tab page behind the report list; lbReports, added first, stays
            // in front of it.
            pbBackgroundImage.Dock = DockStyle.Fill;
            pbBackgroundImage.BackgroundImageLayout = ImageLayout.Stretch;

            xtraTabPageModule.Controls.Add(lbReports);
            xtraTabPageModule.Controls.Add(pbBackgroundImage);
            xtraTabControlModule.Dock = DockStyle.Fill;
            xtraTabControlModule.TabPages.Add(xtraTabPageModule);
            this.Controls.Add(xtraTabControlModule);
        }

        #region "由子类实现"
        /// <summary>
        /// 载入背景图；本系统没有背景图片
        /// </summary>
        protected virtual void LoadBackgroundImage() { }

        public virtual void LoadButtonImage() { }

        public virtual void SetMenuTag() { }

        public virtual void SetButtonRelationShip() { }

        /// <summary>
        /// 放功能按钮（MButton）的容器
        /// </summary>
        public virtual Control GetMButtonContainer()
        {
            return null;
        }
        #endregion

        #region "安全管理"
        /// <summary>
        /// 按许可的菜单设置模块菜单：许可菜单里没有的菜单项隐藏
        /// </summary>
        /// <param name="securityInfo">许可的菜单（ToolStrip），菜单项按名称核对</param>
        public virtual void SetSecurity(object securityInfo)
        {
            // Anything other than a ToolStrip, or a module without a main menu, leaves the menu as
            // it is.
            ToolStrip permitted = securityInfo as ToolStrip;
            if (permitted != null && this.MainMenuStrip != null)
                SetMenuSecurity(this.MainMenuStrip.Items, permitted);
        }

        private void SetMenuSecurity(ToolStripItemCollection items, ToolStrip permitted)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null) continue;
                MenuItemTag tag = menuItem.Tag as MenuItemTag;
                // Items without a MenuItemTag and MainMenu headers stay visible. Every other item
                // is available only when an item of the same Name exists anywhere in the permitted
                // menu. Children are checked whether or not their parent is shown.
                if (tag != null && tag.MenuType != MenuType.MainMenu)
                    menuItem.Available = ModuleLoader.GetMenuItem(permitted, menuItem.Name) != null;
                SetMenuSecurity(menuItem.DropDownItems, permitted);
            }
        }

        /// <summary>
        /// 按钮对应的菜单项（按钮 Tag）不在许可菜单里时隐藏按钮，其余按钮重新排列
        /// </summary>
        protected void SetButtonSecurity(Control button, ToolStrip permitted)
        {
            // A button whose Tag is not a menu item, or whose item is absent from the permitted
            // menu, is hidden.
            ToolStripMenuItem menuItem = button.Tag as ToolStripMenuItem;
            bool allowed = menuItem != null && ModuleLoader.GetMenuItem(permitted, menuItem.Name) != null;
            // When the control sits inside an MButton, the MButton is hidden and tracked, because
            // ArrangeButtons positions MButtons.
            Control mButton = button.Parent is MButton ? button.Parent : button;
            mButton.Visible = allowed;
            // Removing and then conditionally re-adding keeps each button listed at most once, so
            // a later call can also show it again.
            _HiddenButtons.Remove(mButton);
            if (!allowed) _HiddenButtons.Add(mButton);
            ArrangeButtons();
        }

        /// <summary>
        /// 报表列表：列出许可菜单中报表菜单下的各项，双击打开
        /// </summary>
        /// <param name="reportMenu">许可菜单中的报表菜单，没有报表权限时为 null</param>
        protected void BindingReports(ToolStripMenuItem reportMenu, ToolStrip permitted)
        {
            lbReports.Items.Clear();
            // The list is cleared first, so a null report menu leaves it empty.
            if (reportMenu == null) return;
            foreach (ToolStripItem item in reportMenu.DropDownItems)
            {
                // Separators and other non-menu items are skipped.
                if (item is ToolStripMenuItem)
                    lbReports.Items.Add(item);
            }
        }
        #endregion

        #region "按钮排列"
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 选项卡控件放到最前，停靠时最后排，填满菜单以外的区域
            xtraTabControlModule.BringToFront();
            Control container = GetMButtonContainer();
            if (container != null)
                container.Resize += new EventHandler(delegate { ArrangeButtons(); });
            ArrangeButtons();
        }

        /// <summary>
        /// 可见的按钮按 SortIndex 从左到右、从上到下排列，一行排到容器宽度为止
        /// </summary>
        private void ArrangeButtons()
        {
            Control container = GetMButtonContainer();
            if (container == null) return;
            // Non-MButton controls and hidden buttons keep their positions; the rest are ordered
            // by SortIndex.
            List<MButton> buttons = container.Controls.OfType<MButton>()
                .Where(b => !_HiddenButtons.Contains(b)).OrderBy(b => b.SortIndex).ToList();
            // Columns = (width - 20 - 80) / 86 + 1, at least 1. Width 400 gives 300/86 = 3, so 4
            // columns, and the fifth button (index 4) lands at (20, 111).
            int columns = Math.Max(1, (container.Width - ButtonLeft - 80) / ButtonStepX + 1);
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Location = new Point(ButtonLeft + i % columns * ButtonStepX, ButtonTop + i / columns * ButtonStepY);
        }
        #endregion

        #region "打开窗体"
        /// <summary>
        /// 按钮单击：打开按钮 Tag（菜单项）所指的窗体
        /// </summary>
        public virtual void OnButtonClick(object sender, EventArgs e)
        {
            Control button = sender as Control;
            // A sender that is not a control, or a Tag that is not a menu item, opens nothing,
            // because OpenMenuItem ignores null.
            if (button != null)
                OpenMenuItem(button.Tag as ToolStripMenuItem);
        }

        /// <summary>
        /// 菜单单击：打开菜单项 MenuItemTag 所指的窗体
        /// </summary>
        public virtual void OnMenuItemClick(object sender, EventArgs e)
        {
            OpenMenuItem(sender as ToolStripMenuItem);
        }

        private void lbReports_DoubleClick(object sender, EventArgs e)
        {
            OpenMenuItem(lbReports.SelectedItem as ToolStripMenuItem);
        }

        /// <summary>
        /// 在 Tag 指定的程序集中按类型名建立窗体，作为主窗体的 MDI 子窗体显示；窗体不存在时提示
        /// </summary>
        private void OpenMenuItem(ToolStripMenuItem menuItem)
        {
            MenuItemTag tag = menuItem == null ? null : menuItem.Tag as MenuItemTag;
            // MainMenu headers and items without a tag open nothing.
            if (tag == null || tag.MenuType == MenuType.MainMenu) return;
            try
            {
                // The type is looked up only in the tag's assembly, so a name from any other
                // assembly is reported as missing.
                Type formType = tag.Assembly == null ? null : tag.Assembly.GetType(tag.FormTypeFullName);
                if (formType == null)
                {
                    Msg.Warning(string.Format("“{0}”的画面（{1}）不在本系统中，无法打开。", menuItem.Text, tag.FormTypeFullName));
                    return;
                }
                // The form needs a parameterless constructor. Construction errors and a type that
                // is not a Form end in the catch and are shown via Msg.ShowException.
                Form form = (Form)Activator.CreateInstance(formType);
                // The form shares this screen's MDI parent, so it opens beside the module; with no
                // MDI parent it becomes a top-level window.
                form.MdiParent = this.MdiParent;
                form.Show();
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
        #endregion
    }
}
