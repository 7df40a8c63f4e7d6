/*
 * Plain data holder for one card swipe; the time is split into separate integer parts, with no
 * seconds kept.
 */
namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 一笔刷卡记录：卡号、考勤机（解析时为机号）、时间到分钟
    /// </summary>
    public class AttendCardData
    {
        public string CardNo { get; set; }
        public string DeviceID { get; set; }
        public int IYear { get; set; }
        public int IMonth { get; set; }
        public int IDay { get; set; }
        public int IHour { get; set; }
        public int IMinute { get; set; }
    }
}
