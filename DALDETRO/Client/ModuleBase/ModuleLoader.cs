/*
 * Loads a module's main screen by assembly and type name, and finds menu items by Name anywhere in
 * a menu tree. The search is depth-first over ToolStripMenuItems only, so it returns the first
 * match in item order. Permission checks use it to test whether a permitted menu contains an item.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 载入模块，查找菜单项
    /// </summary>
    public static class ModuleLoader
    {
        /// <summary>
        /// 从程序集载入模块主界面
        /// </summary>
        /// <param name="assemblyName">模块程序集名称，如 DALDETRO.Client.Attend</param>
        /// <param name="typeName">主界面类型全名</param>
        public static frmModuleBase LoadModule(string assemblyName, string typeName)
        {
            Assembly assembly = Assembly.Load(assemblyName);
            // CreateInstance returns null for an unknown type name, so this then returns null
            // instead of throwing.
            return (frmModuleBase)assembly.CreateInstance(typeName, false);
        }

        /// <summary>
        /// 在菜单（包括各级子菜单）中按名称查找菜单项，找不到返回 null
        /// </summary>
        public static ToolStripMenuItem GetMenuItem(ToolStrip menu, string itemName)
        {
            if (menu == null) return null;
            return FindItem(menu.Items, itemName);
        }

        /// <summary>
        /// Each item's own Name is checked before its drop-down children, so a parent wins over a
        /// child with the same name.
        /// </summary>
        private static ToolStripMenuItem FindItem(ToolStripItemCollection items, string itemName)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null) continue;
                if (menuItem.Name == itemName) return menuItem;
                ToolStripMenuItem found = FindItem(menuItem.DropDownItems, itemName);
                if (found != null) return found;
            }
            return null;
        }
    }
}
