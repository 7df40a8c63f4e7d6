// 替身：DevExpress.XtraEditors.Mask 编辑器的掩码设置（只作记录，不做掩码）
namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None }

    /// <summary>
    /// Only None here; DevExpress also offers numeric, date-time and regular-expression masks.
    /// </summary>
    public enum MaskType { None }

    /// <summary>
    /// 掩码设置，只作记录
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
