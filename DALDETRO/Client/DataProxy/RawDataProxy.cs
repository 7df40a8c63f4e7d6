/*
 * Backs the punch-data import screens with the RawData and Device tables. Raw rows are never
 * edited here: GetMasterByKey only supplies an empty table shaped like RawData, and UpdateMaster
 * inserts every row of one batch in a single transaction. The device-type radio group and the
 * device lookup are filled from Device, filtered by usage. SetDeviceType picks the type that
 * SetDevices then lists devices for.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DALDETRO.Shared.Common;
using DALDETRO.Shared.DataEntity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DALDETRO.Client.DataProxy
{
    /// <summary>
    /// 刷卡原始数据 RawData 与考勤机 Device（系列 DeviceType：S/F，用途 UsageType：Attend/Issue）
    /// </summary>
    public class RawDataProxy
    {
        private static readonly string[] RawColumns = { TRawData.CardNo, TRawData.AttendDateTime, TRawData.DeviceID, TRawData.FiscalNo, TRawData.State };

        /// <summary>
        /// 刷卡数据只经导入写入，这里只给出空表（列名同 TRawData，备份 XML 即用这些名字）
        /// </summary>
        public DataTable GetMasterByKey(string key, string businessName)
        {
            // WHERE 1=0 returns the column schema with no rows.
            DataTable table = SqlData.Fill("SELECT CardNo, AttendDateTime, DeviceID, FiscalNo, State FROM dbo.RawData WHERE 1=0").Tables[0];
            foreach (string name in RawColumns)
                table.Columns[name].ColumnName = name;
            return table;
        }

        /// <summary>
        /// 选中第一个有该用途考勤机的系列；先清空选择，保证选中时重新载入考勤机
        /// </summary>
        public void SetDeviceType(RadioGroup editor, string usageType)
        {
            DataTable types = SqlData.Fill("SELECT DISTINCT DeviceType FROM dbo.Device WHERE UsageType = @UsageType",
                new SqlParameter("@UsageType", usageType)).Tables[0];
            // If no radio item has a device with this usage, the selection stays empty.
            editor.EditValue = "";
            foreach (RadioGroupItem item in editor.Properties.Items)
            {
                // Items are tried in the radio group's own order and the first match wins. For
                // example, with items S then F and devices only of type F, F is selected.
                if (types.Select("DeviceType = '" + item.Value + "'").Length > 0)
                {
                    editor.EditValue = item.Value;
                    return;
                }
            }
        }

        /// <summary>
        /// 该用途、该系列的考勤机列表（DataTable）作为下拉框的数据源
        /// </summary>
        public void SetDevices(LookUpEdit editor, string usageType, string deviceType)
        {
            editor.Properties.DataSource = SqlData.Fill("SELECT DeviceId, Location, Description, ConnectPort, ComPort, NetAddr, NetPort FROM dbo.Device"
                + " WHERE UsageType = @UsageType AND DeviceType = @DeviceType ORDER BY DeviceId",
                new SqlParameter("@UsageType", usageType), new SqlParameter("@DeviceType", deviceType)).Tables[0];
        }

        /// <summary>
        /// 把一个分批文件读回的行全部插入 RawData；值都是文字（XML 没有架构），全部行在一个事务中
        /// </summary>
        public SaveResult UpdateMaster(DataTable data, Actions action, string businessName)
        {
            SaveResult result = new SaveResult();
            try
            {
                using (SqlConnection conn = SqlData.Open())
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    // Every row is inserted whatever its RowState. One failing row rolls back the
                    // whole batch, because Commit is never reached.
                    foreach (DataRow row in data.Rows)
                    {
                        SqlData.Execute(conn, tran, "INSERT INTO dbo.RawData (CardNo, AttendDateTime, DeviceID, FiscalNo, State)"
                            + " VALUES (@CardNo, @AttendDateTime, @DeviceID, @FiscalNo, @State)",
                            new SqlParameter("@CardNo", Value(row, TRawData.CardNo)),
                            new SqlParameter("@AttendDateTime", ConvertEx.ToDateTime(Value(row, TRawData.AttendDateTime))),
                            new SqlParameter("@DeviceID", Value(row, TRawData.DeviceID)),
                            new SqlParameter("@FiscalNo", Value(row, TRawData.FiscalNo)),
                            new SqlParameter("@State", Value(row, TRawData.State)));
                    }
                    tran.Commit();
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Description = "保存失败：" + ex.Message;
            }
            return result;
        }

        // 全为空值的列不会写进 XML，读回时就没有该列
        private static string Value(DataRow row, string column)
        {
            // For example, a batch whose FiscalNo was empty throughout has no FiscalNo column, so
            // each of its rows gets an empty string.
            return row.Table.Columns.Contains(column) ? ConvertEx.ToString(row[column]) : string.Empty;
        }

    }
}
