// 替身：DevExpress.Skins 皮肤列表与 DevExpress.LookAndFeel 外观（聊天的皮肤菜单用到的成员）
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Skins
{
    /// <summary>
    /// 皮肤：名称，以及导航栏分组标题用的颜色
    /// </summary>
    public class SkinContainer
    {
        internal SkinContainer(string name, Color color) { SkinName = name; Color = color; }

        public string SkinName { get; private set; }
        internal Color Color { get; private set; }
    }

    /// <summary>
    /// 皮肤管理器：固定的几种皮肤
    /// </summary>
    public class SkinManager
    {
        private static readonly SkinManager _default = new SkinManager();
        /// <summary>
        /// Only these five skins are listed here, whereas the DevExpress skin manager lists every
        /// registered skin, normally many more.
        /// </summary>
        private readonly SkinContainer[] _skins =
        {
            new SkinContainer("Blue", Color.LightSteelBlue),
            new SkinContainer("Black", Color.DarkGray),
            new SkinContainer("Caramel", Color.Tan),
            new SkinContainer("Money Twins", Color.LightSkyBlue),
            new SkinContainer("Lilian", Color.Thistle),
        };

        public static SkinManager Default { get { return _default; } }
        public SkinContainer[] Skins { get { return _skins; } }

        internal static Color GetSkinColor(string skinName)
        {
            foreach (SkinContainer s in _default._skins)
                if (s.SkinName == skinName) return s.Color;
            return _default._skins[0].Color;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// 全程序共用的外观；改变皮肤名时引发 StyleChanged
    /// </summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel _default = new UserLookAndFeel();
        private string _skinName = "Blue";

        public static UserLookAndFeel Default { get { return _default; } }
        public event EventHandler StyleChanged;

        public string SkinName
        {
            get { return _skinName; }
            set
            {
                _skinName = value;
                if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 默认外观组件：作用于全程序
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
