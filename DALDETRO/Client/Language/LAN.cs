/*
 * Returns UI text for a control from the ResourceCommon resources embedded in that control's
 * assembly. A ResourceManager is built once per assembly and cached in a shared dictionary under a
 * lock. A missing resource set or entry falls back to the key itself.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace DALDETRO.Client.Language
{
    /// <summary>
    /// 界面文字：按当前界面语言从窗体所在程序集的 ResourceCommon 资源中读取
    /// </summary>
    public static class LAN
    {
        private static readonly Dictionary<Assembly, ResourceManager> _Managers = new Dictionary<Assembly, ResourceManager>();

        /// <summary>
        /// 取“窗体全名.键”的文字；没有这一项时返回键本身
        /// </summary>
        public static string GetMsg(Control owner, string key)
        {
            Assembly assembly = owner.GetType().Assembly;
            ResourceManager manager;
            lock (_Managers)
            {
                if (!_Managers.TryGetValue(assembly, out manager))
                {
                    manager = new ResourceManager(assembly.GetName().Name + ".ResourceCommon", assembly);
                    _Managers.Add(assembly, manager);
                }
            }
            try
            {
                // For a form of type A.B.frmX and key "Title", the name looked up is
                // "A.B.frmX.Title".
                string text = manager.GetString(owner.GetType().FullName + "." + key);
                if (text != null) return text;
            }
            catch (MissingManifestResourceException) { }
            return key;
        }
    }
}
