namespace DALDETRO.Client.DataProxy.AttendSystem
{
    /// <summary>
    /// 排班类型：手工（第 1 天到第 N 天）、按星期、按粮期（日历）
    /// </summary>
    public enum ScheduleType
    {
        ByManual,
        ByWeek,
        ByPeriod
    }
}
