using System.Collections;

namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 考勤机数据文件的解析
    /// </summary>
    public interface IAttendData
    {
        /// <summary>
        /// 读取数据文件，返回 AttendCardData 列表（DeviceID 为机号）
        /// </summary>
        ArrayList DoAttendFileData(string fileName);
    }
}
