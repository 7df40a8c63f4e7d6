/*
 * Serves attendance lookup tables (departments, employees, pay periods and shifts) from static
 * fields. Each getter fills its field with one query on first access and returns it unchanged
 * afterwards. Those fields are assigned only inside the getters, so later database changes are not
 * seen for the life of the process. Every caller shares the same DataTable instance, so one
 * caller's edits to it are visible to all. Only the unconfirmed daily results are queried fresh on
 * each call.
 */
using System.Data;
using System.Data.SqlClient;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client.DataProxy.AttendSystem
{
    /// <summary>
    /// 考勤的字典数据与查询；字典数据首次读取后缓存
    /// </summary>
    public static class AttendProxy
    {
        private static DataTable _HrPeriodData;
        private static DataTable _ShiftData;
        private static DataTable _DepartmentData;
        private static DataTable _EmployeeBaseData;

        /// <summary>
        /// 部门：DepartNo、DepartName
        /// </summary>
        public static DataTable DepartmentData
        {
            get
            {
                if (_DepartmentData == null)
                    _DepartmentData = SqlData.Fill("SELECT DepartNo, DepartName FROM dbo.Department ORDER BY DepartNo").Tables[0];
                return _DepartmentData;
            }
        }

        /// <summary>
        /// 员工：FiscalNo、WorkerName、DepartNo
        /// </summary>
        public static DataTable EmployeeBaseData
        {
            get
            {
                if (_EmployeeBaseData == null)
                    _EmployeeBaseData = SqlData.Fill("SELECT FiscalNo, WorkerName, DepartNo FROM dbo.Employees ORDER BY FiscalNo").Tables[0];
                return _EmployeeBaseData;
            }
        }

        /// <summary>
        /// 粮期：Period、FromDate、ToDate，按粮期先后排列（排班日历按行序前往上一期、下一期）
        /// </summary>
        public static DataTable HrPeriodData
        {
            get
            {
                if (_HrPeriodData == null)
                    _HrPeriodData = SqlData.Fill("SELECT Period, FromDate, ToDate FROM dbo.HrPeriod ORDER BY Period").Tables[0];
                return _HrPeriodData;
            }
        }

        /// <summary>
        /// 班次：ShiftCode、Note
        /// </summary>
        public static DataTable ShiftData
        {
            get
            {
                if (_ShiftData == null)
                    _ShiftData = SqlData.Fill("SELECT ShiftCode, Note FROM dbo.Shift ORDER BY ShiftCode").Tables[0];
                return _ShiftData;
            }
        }

        /// <summary>
        /// 某粮期尚未确认的每日考勤结果（fiscalNo 不为空时只取该员工）；没有时返回 null，由调用者提示
        /// </summary>
        public static DataSet GetUnconfirmedAttendData(string period, string fiscalNo)
        {
            string sql = "SELECT FiscalNo, AttendDate, ShiftCode, Leave1_On, Leave1_Off, Leave2_On, Leave2_Off, Leave3_On, Leave3_Off,"
                + " Over1_On, Over1_Off, Over2_On, Over2_Off FROM dbo.AttendDaily WHERE Period = @Period AND FlagConfirm = 'N'";
            SqlParameter[] parameters = { new SqlParameter("@Period", period) };
            // A null or empty fiscalNo keeps the query period-wide. Otherwise the parameter array
            // is rebuilt with both parameters, because SqlData.Fill takes them as one array.
            if (!string.IsNullOrEmpty(fiscalNo))
            {
                sql += " AND FiscalNo = @FiscalNo";
                parameters = new SqlParameter[] { parameters[0], new SqlParameter("@FiscalNo", fiscalNo) };
            }
            DataSet ds = SqlData.Fill(sql + " ORDER BY FiscalNo, AttendDate", parameters);
            // A period with no unconfirmed rows gives null rather than an empty set, so callers
            // must test for null before reading Tables[0].
            return ds.Tables[0].Rows.Count > 0 ? ds : null;
        }

    }
}
