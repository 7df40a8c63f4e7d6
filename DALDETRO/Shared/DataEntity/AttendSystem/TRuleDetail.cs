/*
 * Gives only the table name AttendRuleDetail; no column constants are defined here.
 */
namespace DALDETRO.Shared.DataEntity.AttendSystem
{
    /// <summary>
    /// 考勤规则明细：每项设置一列，列名即设置定义的 ItemFieldName
    /// </summary>
    public class TRuleDetail
    {
        public const string TableName = "AttendRuleDetail";
    }
}
