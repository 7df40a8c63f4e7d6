/*
 * Loads, edits, saves, clones, locks and deletes attendance rules. Each rule is a header row keyed
 * by RuleCode plus detail rows whose columns are the individual settings. The editor holds one
 * DataSet with both tables under fixed names. AddSummary, SaveBusiness and CloneBusiness change
 * that DataSet in place rather than replacing it, because editors and grids stay bound to the same
 * DataTable objects. Lock checks always query the stored FlagLock by RuleCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using DALDETRO.Shared.DataEntity.AttendSystem;

namespace DALDETRO.Client.DataProxy
{
    /// <summary>
    /// 考勤规则：表头 AttendRule、明细 AttendRuleDetail（每项设置一列）与设置定义 AttendDefItems
    /// </summary>
    public class RuleProxy
    {
        private const string FlagLock = "FlagLock";

        /// <summary>
        /// 设置定义：ItemFieldName、ItemName、ItemSQLType、ItemDefault
        /// </summary>
        public DataTable BingdingVDetailCategory()
        {
            // ItemIndex fixes the order in which the settings are listed.
            return SqlData.Fill("SELECT ItemFieldName, ItemName, ItemSQLType, ItemDefault FROM dbo.AttendDefItems ORDER BY ItemIndex").Tables[0];
        }

        /// <summary>
        /// 规则列表；sql 为 " and …" 形式的附加条件
        /// </summary>
        public DataTable GetSummaryBySql(string sql)
        {
            return SqlData.Fill("SELECT RuleCode, Note, FlagLock FROM dbo." + TRule.TableName + " WHERE 1=1" + sql + " ORDER BY RuleCode").Tables[0];
        }

        public bool CheckNoExists(string code, string businessName)
        {
            // True means the code is already taken.
            return SqlData.Fill("SELECT RuleCode FROM dbo." + TRule.TableName + " WHERE RuleCode = @RuleCode",
                new SqlParameter("@RuleCode", code)).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 明细表没有行时加一行，各设置列填入定义的默认值
        /// </summary>
        public DataTable InsertDefaultToTable(DataTable detail, DataTable itemDefs)
        {
            // A detail table that already has rows is returned untouched, so defaults never
            // overwrite loaded settings.
            if (detail.Rows.Count > 0) return detail;
            DataRow row = detail.NewRow();
            detail.Rows.Add(row);
            foreach (DataRow def in itemDefs.Rows)
            {
                string field = ConvertEx.ToString(def[TdefItems.ItemFieldName]);
                string value = ConvertEx.ToString(def[TdefItems.ItemDefault]);
                if (detail.Columns.Contains(field))
                    row[field] = value.Length == 0 ? (object)DBNull.Value : value;
            }
            return detail;
        }

        /// <summary>
        /// 一条规则：总是含表头（0 或 1 行）与明细两个表
        /// </summary>
        public DataSet GetBusinessByKey(string ruleCode)
        {
            SqlParameter[] key = { new SqlParameter("@RuleCode", ruleCode) };
            DataSet ds = SqlData.Fill("SELECT RuleCode, Note, FlagLock FROM dbo." + TRule.TableName + " WHERE RuleCode = @RuleCode", key);
            ds.Tables[0].TableName = TRule.TableName;
            // The detail comes from a second Fill, so Move must detach it from that DataSet before
            // it can join this one.
            DataTable detail = SqlData.Fill("SELECT * FROM dbo." + TRuleDetail.TableName + " WHERE RuleCode = @RuleCode",
                new SqlParameter("@RuleCode", ruleCode)).Tables[0];
            ds.Tables.Add(Move(detail, TRuleDetail.TableName));
            return ds;
        }

        /// <summary>
        /// 规则状态图：锁定或正常
        /// </summary>
        public Image GetBusinessStateImage(DataRow summaryRow)
        {
            return Globals.GetImage(IsLocked(summaryRow) ? "48_Locked.png" : "48_Normal.png");
        }

        /// <summary>
        /// 锁定规则，并改写该行的锁定标志
        /// </summary>
        public void FlagLockBusiness(DataRow summaryRow)
        {
            SqlData.Execute("UPDATE dbo." + TRule.TableName + " SET FlagLock = 'Y' WHERE RuleCode = @RuleCode", Key(summaryRow));
            summaryRow[FlagLock] = "Y";
            summaryRow.AcceptChanges();
        }

        /// <summary>
        /// 就地把数据集改为一条新规则：表头一个新行，明细为空（编辑器绑定的仍是这些表）
        /// </summary>
        public void AddSummary(DataSet business)
        {
            // Missing tables are created from schema-only queries, so the editor has both tables
            // even before any rule has been loaded.
            if (!business.Tables.Contains(TRule.TableName))
                business.Tables.Add(Move(SqlData.Fill("SELECT RuleCode, Note, FlagLock FROM dbo." + TRule.TableName + " WHERE 1=0").Tables[0], TRule.TableName));
            if (!business.Tables.Contains(TRuleDetail.TableName))
                business.Tables.Add(Move(SqlData.Fill("SELECT * FROM dbo." + TRuleDetail.TableName + " WHERE 1=0").Tables[0], TRuleDetail.TableName));

            DataTable summary = business.Tables[TRule.TableName];
            summary.Clear();
            business.Tables[TRuleDetail.TableName].Clear();
            // The new header row is in Added state, with FlagLock 'N' and no RuleCode yet, which
            // makes SaveBusiness insert it.
            DataRow row = summary.NewRow();
            row[FlagLock] = "N";
            summary.Rows.Add(row);
        }

        /// <summary>
        /// true：规则不能删除（已锁定）
        /// </summary>
        public bool CheckBusinessStateProxy(DataRow summaryRow)
        {
            return IsLocked(summaryRow);
        }

        /// <summary>
        /// 删除列表中该位置的规则（表头与明细）；没有删到时返回 false
        /// </summary>
        public bool DeleteBusiness(DataTable summary, int dataRowIndex)
        {
            // dataRowIndex is a position in summary.Rows; an index outside the table throws before
            // any database work.
            DataRow row = summary.Rows[dataRowIndex];
            using (SqlConnection conn = SqlData.Open())
            using (SqlTransaction tran = conn.BeginTransaction())
            {
                // Detail rows are deleted first, and both deletes share one transaction. The
                // result reflects only the header delete, so it is 0 when the rule was already
                // gone.
                SqlData.Execute(conn, tran, "DELETE FROM dbo." + TRuleDetail.TableName + " WHERE RuleCode = @RuleCode", Key(row));
                int count = SqlData.Execute(conn, tran, "DELETE FROM dbo." + TRule.TableName + " WHERE RuleCode = @RuleCode", Key(row));
                tran.Commit();
                return count > 0;
            }
        }

        public DataRow GetBindRow(DataSet business)
        {
            // Requires the header table to hold a row, as it does after GetBusinessByKey for an
            // existing code or after AddSummary.
            return business.Tables[TRule.TableName].Rows[0];
        }

        public void AssertBusinessEditable(DataRow summaryRow)
        {
            if (IsLocked(summaryRow))
                throw new Exception("该规则已锁定，不能修改。");
        }

        /// <summary>
        /// 按表头的行状态新增或修改表头，再重写明细；成功后数据集就地重新读入
        /// </summary>
        public SaveResult SaveBusiness(DataSet business)
        {
            SaveResult result = new SaveResult();
            DataRow header = business.Tables[TRule.TableName].Rows[0];
            DataTable detail = business.Tables[TRuleDetail.TableName];
            string code = ConvertEx.ToString(header[TRule.RuleCode]);
            try
            {
                using (SqlConnection conn = SqlData.Open())
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    SqlParameter[] values = { new SqlParameter("@RuleCode", code), new SqlParameter("@Note", header[TRule.Note]), new SqlParameter("@FlagLock", header[FlagLock]) };
                    // An Unchanged header is not written, but the details below are still
                    // replaced. The update changes only Note; RuleCode and FlagLock keep their
                    // stored values.
                    if (header.RowState == DataRowState.Added)
                        SqlData.Execute(conn, tran, "INSERT INTO dbo." + TRule.TableName + " (RuleCode, Note, FlagLock) VALUES (@RuleCode, @Note, @FlagLock)", values);
                    else if (header.RowState == DataRowState.Modified)
                        SqlData.Execute(conn, tran, "UPDATE dbo." + TRule.TableName + " SET Note = @Note WHERE RuleCode = @RuleCode", values);

                    // Details are replaced wholesale: all stored rows for the code are deleted,
                    // then every remaining row is inserted, so removed rows disappear and
                    // unchanged rows are rewritten.
                    SqlData.Execute(conn, tran, "DELETE FROM dbo." + TRuleDetail.TableName + " WHERE RuleCode = @RuleCode", new SqlParameter("@RuleCode", code));
                    foreach (DataRow row in detail.Rows)
                    {
                        // Deleted rows are skipped, because their current values can no longer be
                        // read.
                        if (row.RowState == DataRowState.Deleted) continue;
                        // 列名来自明细表本身，值都用参数
                        StringBuilder columns = new StringBuilder("RuleCode");
                        StringBuilder names = new StringBuilder("@RuleCode");
                        List<SqlParameter> parameters = new List<SqlParameter> { new SqlParameter("@RuleCode", code) };
                        foreach (DataColumn column in detail.Columns)
                        {
                            // RuleCode is already the first column, taken from the header, so the
                            // detail's own RuleCode column is skipped in any letter case.
                            if (string.Equals(column.ColumnName, TRule.RuleCode, StringComparison.OrdinalIgnoreCase)) continue;
                            // Names follow the list size, which starts at 1, so columns RuleCode,
                            // LateMin and EarlyMin give @p1 and @p2.
                            string name = "@p" + parameters.Count;
                            columns.Append(", " + column.ColumnName);
                            names.Append(", " + name);
                            // 空值也要带上列的类型
                            SqlParameter p = new SqlParameter(name, column.DataType == typeof(decimal) ? SqlDbType.Decimal
                                : column.DataType == typeof(int) ? SqlDbType.Int : SqlDbType.NVarChar);
                            p.Value = row[column];
                            parameters.Add(p);
                        }
                        SqlData.Execute(conn, tran, "INSERT INTO dbo." + TRuleDetail.TableName + " (" + columns + ") VALUES (" + names + ")", parameters.ToArray());
                    }
                    tran.Commit();
                }
            }
            catch (SqlException ex)
            {
                result.Description = "保存失败：" + ex.Message;
                return result;
            }

            // After commit the rule is read back and copied into the existing tables, so the
            // editor shows what was stored and every row ends Unchanged.
            DataSet saved = GetBusinessByKey(code);
            Reload(business.Tables[TRule.TableName], saved.Tables[TRule.TableName]);
            Reload(detail, saved.Tables[TRuleDetail.TableName]);
            result.Success = true;
            return result;
        }

        /// <summary>
        /// 就地把读入的规则变成一条新规则（未锁定），各行为新增状态
        /// </summary>
        public void CloneBusiness(DataSet business)
        {
            business.Tables[TRule.TableName].Rows[0][FlagLock] = "N";
            foreach (DataTable table in business.Tables)
            {
                // AcceptChanges drops rows marked Deleted and makes the rest Unchanged, which
                // SetAdded requires; each row then saves as an insert.
                table.AcceptChanges();
                foreach (DataRow row in table.Rows) row.SetAdded();
            }
        }

        #region 数据库

        private bool IsLocked(DataRow summaryRow)
        {
            // A null row means nothing is selected in the list; this is reported as an exception
            // with a message for the user.
            if (summaryRow == null) throw new Exception("请先在列表中选择一条规则。");
            DataTable t = SqlData.Fill("SELECT FlagLock FROM dbo." + TRule.TableName + " WHERE RuleCode = @RuleCode", Key(summaryRow)).Tables[0];
            // A rule missing from the table counts as unlocked.
            return t.Rows.Count > 0 && ConvertEx.ToString(t.Rows[0][0]) == "Y";
        }

        private static SqlParameter Key(DataRow row)
        {
            return new SqlParameter("@RuleCode", ConvertEx.ToString(row[TRule.RuleCode]));
        }

        // 行换成读入的内容，表对象不变（编辑器与表格仍绑定它）
        private static void Reload(DataTable target, DataTable source)
        {
            target.Clear();
            // ImportRow copies each row together with its state; AcceptChanges then leaves every
            // reloaded row Unchanged.
            foreach (DataRow row in source.Rows) target.ImportRow(row);
            target.AcceptChanges();
        }

        private static DataTable Move(DataTable table, string name)
        {
            // A DataTable can belong to only one DataSet, so it is detached from the one the
            // adapter filled.
            if (table.DataSet != null) table.DataSet.Tables.Remove(table);
            table.TableName = name;
            return table;
        }

        #endregion
    }
}
