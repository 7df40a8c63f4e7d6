/*
 * Holds what a menu item opens: the form's assembly, the item category and the form's full type
 * name. Instances sit in ToolStripMenuItem.Tag and cannot change after construction.
 */
using System.Reflection;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 菜单项的类别
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// MainMenu items never open a form and are not hidden by menu security. Only MenuItem and
        /// Report entries are opened or filtered.
        /// </summary>
        MainMenu,
        MenuItem,
        Report
    }

    /// <summary>
    /// 菜单项的 Tag：点击时要打开的窗体
    /// </summary>
    public class MenuItemTag
    {
        private readonly Assembly _Assembly;
        private readonly MenuType _MenuType;
        private readonly string _FormTypeFullName;

        /// <param name="assembly">窗体所在的程序集</param>
        /// <param name="type">菜单类别</param>
        /// <param name="menuItemName">菜单项名称（权限按名称核对，这里不保存）</param>
        /// <param name="formTypeFullName">窗体类型全名</param>
        /// <param name="number">编号，本系统不使用</param>
        public MenuItemTag(Assembly assembly, MenuType type, string menuItemName, string formTypeFullName, int number)
        {
            _Assembly = assembly;
            _MenuType = type;
            _FormTypeFullName = formTypeFullName;
        }

        public Assembly Assembly { get { return _Assembly; } }
        public MenuType MenuType { get { return _MenuType; } }
        public string FormTypeFullName { get { return _FormTypeFullName; } }
    }
}
