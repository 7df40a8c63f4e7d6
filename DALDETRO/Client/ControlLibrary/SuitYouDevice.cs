/*
 * Converts an attendance export, read line by line, into AttendCardData records holding device ID,
 * card number and a punch time split into year, month, day, hour and minute. The first malformed
 * line throws an exception naming the file and its 1-based line number, so no partial list is
 * returned.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 舒特系列数据文件 KQREC.TXT：每行一笔刷卡，“机号,卡号,yyyy-MM-dd HH:mm”，如 1,1001,2008-01-05 08:31；空行略过
    /// </summary>
    public class SuitYouDevice : IAttendData
    {
        public ArrayList DoAttendFileData(string fileName)
        {
            ArrayList list = new ArrayList();
            string[] lines = File.ReadAllLines(fileName);
            for (int i = 0; i < lines.Length; i++)
            {
                // Whitespace-only lines are skipped, but i still advances, so the line numbers
                // reported in errors match the file.
                if (lines[i].Trim().Length == 0) continue;
                string[] fields = lines[i].Split(',');
                DateTime time;
                // The field count and the exact minute-level pattern must both match, so a time
                // with seconds, such as 08:31:05, or a fourth field fails here.
                if (fields.Length != 3 || !DateTime.TryParseExact(fields[2].Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    throw new Exception(string.Format("{0} 第 {1} 行格式不对：{2}", fileName, i + 1, lines[i]));

                AttendCardData a = new AttendCardData();
                a.DeviceID = fields[0].Trim();
                a.CardNo = fields[1].Trim();
                a.IYear = time.Year;
                a.IMonth = time.Month;
                a.IDay = time.Day;
                a.IHour = time.Hour;
                a.IMinute = time.Minute;
                list.Add(a);
            }
            return list;
        }
    }
}
