// 替身：S 系列舒特考勤机的串口接口 Suityou（下载刷卡记录到 KQREC.TXT、检测考勤机）。
// 考勤画面不带命名空间地使用它，所以放在画面引用的 DALDETRO.Client.ControlLibrary 中；
// 考勤机的刷卡记录在程序目录的 Terminals\S<机号>.txt（见 TerminalLog）。
using System.IO;
using System.Text;
using System.Windows.Forms;
using Terminals;

namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 舒特考勤机：机号 N 的记录文件 Terminals\SN.txt 存在即表示该考勤机接在串口上
    /// </summary>
    public static class Suityou
    {
        /// <summary>
        /// 经串口 comPort 下载机号 connectPort 的全部刷卡记录，写成程序目录下的 KQREC.TXT
        /// （每行“机号,卡号,yyyy-MM-dd HH:mm”，时间到分钟），然后清空考勤机中的记录
        /// </summary>
        public static void DownloadsData(int connectPort, int comPort)
        {
            string file = TerminalLog.FileOf("S", connectPort);
            StringBuilder text = new StringBuilder();
            var punches = TerminalLog.Read(file);
            if (punches != null)
                foreach (var punch in punches)
                    text.AppendLine(connectPort + "," + punch.Key + "," + punch.Value.ToString("yyyy-MM-dd HH:mm"));
            File.WriteAllText(Path.Combine(Application.StartupPath, "KQREC.TXT"), text.ToString());
            if (punches != null) TerminalLog.Clear(file);
        }

        /// <summary>
        /// 机号 connectPort 的考勤机是否应答
        /// </summary>
        public static bool CheckDeviceUsage(int connectPort)
        {
            return File.Exists(TerminalLog.FileOf("S", connectPort));
        }
    }
}
