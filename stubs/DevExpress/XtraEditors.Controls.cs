// 替身：DevExpress.XtraEditors.Controls 中本项目用到的枚举
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// 编辑器与面板的边框样式
    /// </summary>
    public enum BorderStyles
    {
        /// <summary>
        /// DevExpress also has Default, Flat and Style3D; numeric values differ.
        /// </summary>
        Simple,
        HotFlat,
        UltraFlat,
        NoBorder,
        Office2003
    }
}
