/*
 * Reads and writes performance grades, one row per employee and period, for a list and detail
 * editor. Every read goes through Summary, which appends an " and …" condition to a fixed query
 * and detaches the result so it can join another DataSet. UpdateMaster writes added and modified
 * rows in one transaction, then re-reads exactly those rows by ISID and returns them in
 * SaveResult.Tag. Lock state is always read from the database by ISID, not from the row's FlagLock
 * column, so a lock set elsewhere is honoured.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using DALDETRO.Shared.DataEntity.AttendSystem;

namespace DALDETRO.Client.DataProxy.AttendSystem
{
    /// <summary>
    /// 绩效评分：Performance 表（每人每期一条），带出部门名称与员工姓名
    /// </summary>
    public class PerformanceProxy
    {
        private const string FlagLock = "FlagLock";

        // 列表的各列；查找条件（" and 字段…"）接在 WHERE 1=1 之后，故先在子查询中连好部门与员工
        private const string SummarySql = "SELECT * FROM (SELECT p.ISID, p.DepartNo, d.DepartName, p.FiscalNo, e.WorkerName, p.Period, p.Grade, p.FlagLock"
            + " FROM dbo." + TPerformance.TableName + " p LEFT JOIN dbo.Department d ON d.DepartNo = p.DepartNo"
            + " LEFT JOIN dbo.Employees e ON e.FiscalNo = p.FiscalNo) t WHERE 1=1";

        /// <summary>
        /// 按 ISID 取一条评分；key 为空时得到有各列的空表
        /// </summary>
        public DataTable GetMasterByKey(string key, string businessName)
        {
            return Summary(" and ISID = @ISID", new SqlParameter("@ISID", ConvertEx.ToInt(key)));
        }

        /// <summary>
        /// 评分列表；sql 为 " and …" 形式的附加条件
        /// </summary>
        public DataTable GetSummaryBySql(string sql, string businessName)
        {
            return Summary(sql);
        }

        /// <summary>
        /// 两个日期框预设为当前考勤粮期的起止日期
        /// </summary>
        public void SetHrPeriodToDateEdit(DateEdit from, DateEdit to)
        {
            foreach (DataRow row in AttendProxy.HrPeriodData.Rows)
                if (ConvertEx.ToString(row["Period"]) == FactorySettings.CurrentSettings.AttendPeriod)
                {
                    from.EditValue = row["FromDate"];
                    to.EditValue = row["ToDate"];
                }
        }

        /// <summary>
        /// 明细表导航器的编辑按钮：删除只把该行移出本次评分（不删数据库中的评分），确认写入当前行，取消放弃当前行的修改
        /// </summary>
        public void NavigatorDetail(GridView view, NavigatorButtonType buttonType)
        {
            if (buttonType == NavigatorButtonType.Remove) view.DeleteRow(view.FocusedRowHandle);
            else if (buttonType == NavigatorButtonType.EndEdit) view.UpdateCurrentRow();
            else if (buttonType == NavigatorButtonType.CancelEdit) view.CancelUpdateCurrentRow();
        }

        public void AssertBusinessEditable(DataRow summaryRow)
        {
            // The check queries the database, so it reflects the stored lock even while the grid
            // row still shows 'N'.
            if (IsLocked(summaryRow))
                throw new Exception("该评分已锁定，不能修改。");
        }

        /// <summary>
        /// 列表中该行的评分明细；评分已不存在时为 null
        /// </summary>
        public DataTable AddDetail(DataRow masterRow)
        {
            DataTable detail = Summary(" and ISID = @ISID", Key(masterRow));
            return detail.Rows.Count == 0 ? null : detail;
        }

        /// <summary>
        /// 评分状态图：锁定或正常
        /// </summary>
        public Image GetBusinessStateImage(DataRow summaryRow)
        {
            return Globals.GetImage(IsLocked(summaryRow) ? "48_Locked.png" : "48_Normal.png");
        }

        /// <summary>
        /// 新增状态的行插入，修改状态的行改写评分（已锁定的不改）；成功时 Tag 为含保存后各行（带 ISID）的数据集
        /// </summary>
        public SaveResult UpdateMaster(DataTable data, Actions action, string businessName)
        {
            SaveResult result = new SaveResult();
            // ISIDs of every row written, in processing order; after commit these are used to
            // re-read exactly those rows.
            List<int> keys = new List<int>();
            // Sum of rows affected. An update skipped because the grade is locked adds 0, while
            // its ISID is still listed in keys.
            int count = 0;
            try
            {
                using (SqlConnection conn = SqlData.Open())
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    foreach (DataRow row in data.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            count += SqlData.Execute(conn, tran, "INSERT INTO dbo." + TPerformance.TableName + " (DepartNo, FiscalNo, Period, Grade, FlagLock)"
                                + " VALUES (@DepartNo, @FiscalNo, @Period, @Grade, 'N')", Values(row));
                            // The new ISID is looked up by FiscalNo and Period inside the same
                            // transaction, so the just-inserted row is visible. Values is called
                            // again because a SqlParameter already attached to the insert command
                            // cannot be added to a second command.
                            using (SqlCommand cmd = new SqlCommand("SELECT ISID FROM dbo." + TPerformance.TableName + " WHERE FiscalNo = @FiscalNo AND Period = @Period", conn, tran))
                            {
                                cmd.Parameters.AddRange(Values(row));
                                keys.Add(ConvertEx.ToInt(cmd.ExecuteScalar()));
                            }
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // FlagLock = 'N' in the WHERE clause turns an update of a locked grade
                            // into a no-op instead of an error.
                            count += SqlData.Execute(conn, tran, "UPDATE dbo." + TPerformance.TableName + " SET Grade = @Grade WHERE ISID = @ISID AND FlagLock = 'N'",
                                new SqlParameter("@Grade", SqlDbType.Decimal) { Value = row[TPerformance.Grade] }, Key(row));
                            keys.Add(ConvertEx.ToInt(row[TPerformance.ISID]));
                        }
                    }
                    // If any statement throws, the transaction is disposed without Commit and
                    // everything this call wrote is rolled back.
                    tran.Commit();
                }
            }
            catch (SqlException ex)
            {
                result.Description = "保存失败：" + ex.Message;
                return result;
            }

            // Starting from an empty table with the summary schema means a save with nothing added
            // or modified still returns all columns. Each key is then merged in, so keys {12, 15}
            // give two rows.
            DataTable saved = Summary(" and 1=0");
            foreach (int key in keys)
                saved.Merge(Summary(" and ISID = @ISID", new SqlParameter("@ISID", key)));
            DataSet ds = new DataSet();
            ds.Tables.Add(saved);
            result.Success = true;
            result.Tag = ds;
            result.Description = string.Format("保存成功，共 {0} 条评分。", count);
            return result;
        }

        /// <summary>
        /// 锁定评分，并改写该行的锁定标志
        /// </summary>
        public void FlagLockBusiness(DataRow summaryRow)
        {
            using (SqlConnection conn = SqlData.Open())
                SqlData.Execute(conn, null, "UPDATE dbo." + TPerformance.TableName + " SET FlagLock = 'Y' WHERE ISID = @ISID", Key(summaryRow));
            summaryRow[FlagLock] = "Y";
            // AcceptChanges keeps the local FlagLock change from marking the row Modified, so a
            // later UpdateMaster does not treat it as an edited grade.
            summaryRow.AcceptChanges();
        }

        /// <summary>
        /// 某期要评分的员工（部门、工号为空时不限），带已存的评分与 ISID；尚未评分的 ISID 为空。没有期间时为 null
        /// </summary>
        public DataTable GetEmployeePerformance(string departNo, string fiscalNo, string period)
        {
            if (period == string.Empty) return null;
            List<SqlParameter> parameters = new List<SqlParameter> { new SqlParameter("@Period", period) };
            // The period test sits in the LEFT JOIN's ON clause rather than WHERE. Employees with
            // no grade for that period therefore still appear, with null ISID, Grade and Period,
            // and COALESCE reports them as unlocked.
            string sql = "SELECT p.ISID, e.DepartNo, d.DepartName, e.FiscalNo, e.WorkerName, p.Period, p.Grade, COALESCE(p.FlagLock, 'N') AS FlagLock"
                + " FROM dbo.Employees e LEFT JOIN dbo.Department d ON d.DepartNo = e.DepartNo"
                + " LEFT JOIN dbo." + TPerformance.TableName + " p ON p.FiscalNo = e.FiscalNo AND p.Period = @Period WHERE 1=1";
            if (departNo != string.Empty)
            {
                sql += " AND e.DepartNo = @DepartNo";
                parameters.Add(new SqlParameter("@DepartNo", departNo));
            }
            if (fiscalNo != string.Empty)
            {
                sql += " AND e.FiscalNo = @FiscalNo";
                parameters.Add(new SqlParameter("@FiscalNo", fiscalNo));
            }
            DataTable table = SqlData.Fill(sql + " ORDER BY e.FiscalNo", parameters.ToArray()).Tables[0];
            table.TableName = TPerformance.TableName;
            // 尚未评分的行也带上本期
            foreach (DataRow row in table.Rows) row[TPerformance.Period] = period;
            // AcceptChanges marks every row Unchanged, so the Period filled in above is not
            // counted as a user edit; only rows whose grade is changed afterwards become Modified.
            table.AcceptChanges();
            return table;
        }

        #region 数据库

        private bool IsLocked(DataRow summaryRow)
        {
            // A grade missing from the table counts as unlocked.
            DataTable t = SqlData.Fill("SELECT FlagLock FROM dbo." + TPerformance.TableName + " WHERE ISID = @ISID", Key(summaryRow)).Tables[0];
            return t.Rows.Count > 0 && ConvertEx.ToString(t.Rows[0][0]) == "Y";
        }

        private static SqlParameter Key(DataRow row)
        {
            return new SqlParameter("@ISID", ConvertEx.ToInt(row[TPerformance.ISID]));
        }

        /// <summary>
        /// A new array of new parameters is built on each call, so one row's values can be bound to
        /// more than one command. Grade is typed Decimal so that a DBNull grade still carries a SQL
        /// type.
        /// </summary>
        private static SqlParameter[] Values(DataRow row)
        {
            return new SqlParameter[] {
                new SqlParameter("@DepartNo", ConvertEx.ToString(row[TPerformance.DepartNo])),
                new SqlParameter("@FiscalNo", ConvertEx.ToString(row[TPerformance.FiscalNo])),
                new SqlParameter("@Period", ConvertEx.ToString(row[TPerformance.Period])),
                new SqlParameter("@Grade", SqlDbType.Decimal) { Value = row[TPerformance.Grade] } };
        }

        private static DataTable Summary(string sql, params SqlParameter[] parameters)
        {
            DataSet ds = SqlData.Fill(SummarySql + sql + " ORDER BY Period, DepartNo, FiscalNo", parameters);
            DataTable table = ds.Tables[0];
            // Removing the table from the adapter's DataSet lets callers add it to their own,
            // since a DataTable can belong to only one DataSet.
            ds.Tables.Remove(table);
            table.TableName = TPerformance.TableName;
            return table;
        }

        #endregion
    }
}
