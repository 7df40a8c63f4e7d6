/*
 * Column names of the raw card-swipe records, used as string keys on their rows.
 */
namespace DALDETRO.Shared.DataEntity
{
    /// <summary>
    /// 刷卡原始数据
    /// </summary>
    public class TRawData
    {
        public const string DeviceID = "DeviceID";
        public const string CardNo = "CardNo";
        public const string AttendDateTime = "AttendDateTime";
        public const string FiscalNo = "FiscalNo";
        public const string State = "State";
    }
}
