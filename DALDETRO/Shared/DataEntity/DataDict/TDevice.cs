/*
 * Column names for the attendance devices. The ID column is spelled DeviceId here but DeviceID in
 * TRawData, a difference that DataTable column lookups ignore.
 */
namespace DALDETRO.Shared.DataEntity.DataDict
{
    /// <summary>
    /// 考勤机
    /// </summary>
    public class TDevice
    {
        public const string DeviceID = "DeviceId";
        public const string ConnectPort = "ConnectPort";
        public const string ComPort = "ComPort";
        public const string NetAddr = "NetAddr";
        public const string NetPort = "NetPort";
    }
}
