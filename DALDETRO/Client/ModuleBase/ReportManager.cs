/*
 * Finds the report forms' assembly by name. It returns null instead of throwing when that
 * assembly's file cannot be found.
 */
using System.IO;
using System.Reflection;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 报表
    /// </summary>
    public static class ReportManager
    {
        /// <summary>
        /// 报表窗体（DALDETRO.Client.Report.*）所在的程序集；没有该程序集时返回 null
        /// </summary>
        public static Assembly GetDefaultReportAssembly()
        {
            try
            {
                return Assembly.Load("DALDETRO.Client.Report");
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }
    }
}
