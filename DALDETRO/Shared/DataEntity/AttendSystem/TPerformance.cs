/*
 * Names the Performance table and its columns as string constants, so that queries and row access
 * use one spelling.
 */
namespace DALDETRO.Shared.DataEntity.AttendSystem
{
    /// <summary>
    /// 绩效评分：每人每期一条
    /// </summary>
    public class TPerformance
    {
        public const string TableName = "Performance";
        public const string ISID = "ISID";
        public const string DepartNo = "DepartNo";
        public const string FiscalNo = "FiscalNo";
        public const string Period = "Period";
        public const string Grade = "Grade";
    }
}
