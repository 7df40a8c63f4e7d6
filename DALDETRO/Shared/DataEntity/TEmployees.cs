/*
 * Holds only the FiscalNo column name for employee data.
 */
namespace DALDETRO.Shared.DataEntity
{
    /// <summary>
    /// 员工
    /// </summary>
    public class TEmployees
    {
        public const string FiscalNo = "FiscalNo";
    }
}
