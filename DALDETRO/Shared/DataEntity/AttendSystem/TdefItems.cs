/*
 * Names four columns of the rule-setting definition table as string constants for row access.
 */
namespace DALDETRO.Shared.DataEntity.AttendSystem
{
    /// <summary>
    /// 规则设置定义表的列
    /// </summary>
    public class TdefItems
    {
        public const string ItemSQLType = "ItemSQLType";
        public const string ItemFieldName = "ItemFieldName";
        public const string ItemName = "ItemName";
        public const string ItemDefault = "ItemDefault";
    }
}
