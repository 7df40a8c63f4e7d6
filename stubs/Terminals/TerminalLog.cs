// 替身：考勤机内存中的刷卡记录，改为程序目录下的文件 Terminals\F<网络端口>.txt、Terminals\S<机号>.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Terminals
{
    /// <summary>
    /// 一台考勤机的刷卡记录文件：每行一笔“卡号,yyyy-MM-dd HH:mm:ss”，空行略过；用户或测试可直接编辑
    /// </summary>
    public static class TerminalLog
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 记录文件所在目录：程序目录下的 Terminals
        /// </summary>
        public static string Directory
        {
            get { return Path.Combine(Application.StartupPath, "Terminals"); }
        }

        /// <summary>
        /// 记录文件：F 系列按网络端口，S 系列按机号
        /// </summary>
        public static string FileOf(string series, int number)
        {
            return Path.Combine(Directory, series + number + ".txt");
        }

        /// <summary>
        /// 读出全部记录（卡号, 时间）；文件不存在时为 null
        /// </summary>
        public static List<KeyValuePair<string, DateTime>> Read(string file)
        {
            if (!File.Exists(file)) return null;
            List<KeyValuePair<string, DateTime>> punches = new List<KeyValuePair<string, DateTime>>();
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0) continue;
                string[] fields = line.Split(',');
                DateTime time;
                if (fields.Length != 2 || !DateTime.TryParseExact(fields[1].Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    throw new FormatException(file + " 中的记录格式不对：" + line);
                punches.Add(new KeyValuePair<string, DateTime>(fields[0].Trim(), time));
            }
            return punches;
        }

        /// <summary>
        /// 清空记录（文件留下，表示考勤机仍在）
        /// </summary>
        public static void Clear(string file)
        {
            File.WriteAllText(file, "");
        }
    }
}
