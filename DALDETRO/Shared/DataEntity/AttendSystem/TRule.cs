/*
 * Names the AttendRule table. KeyName and RuleCode hold the same column name, RuleCode.
 */
namespace DALDETRO.Shared.DataEntity.AttendSystem
{
    /// <summary>
    /// 考勤规则（表头）
    /// </summary>
    public class TRule
    {
        public const string TableName = "AttendRule";
        public const string KeyName = "RuleCode";
        public const string RuleCode = "RuleCode";
        public const string Note = "Note";
    }
}
