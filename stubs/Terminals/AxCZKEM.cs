// 替身：F 系列指纹考勤机的 ActiveX 控件 Axzkemkeeper.AxCZKEM（网络连接、读出刷卡记录、逐笔取出、清除记录、断开）。
// Mono 的 AxHost 不能承载 ActiveX（建立句柄即抛出异常），所以这里是一个不可见的普通控件；
// 考勤机的刷卡记录在程序目录的 Terminals\F<网络端口>.txt（见 TerminalLog）。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Terminals;

namespace Axzkemkeeper
{
    /// <summary>
    /// 指纹考勤机：本机（127.0.0.1 / localhost）端口 P 上的考勤机，记录文件为 Terminals\FP.txt，文件存在即能连上。
    /// 和真机经网络连接时一样，各方法的机号不起作用，操作的总是连上的考勤机
    /// </summary>
    public class AxCZKEM : Control, ISupportInitialize
    {
        private string _file;
        private Queue<KeyValuePair<string, DateTime>> _records = new Queue<KeyValuePair<string, DateTime>>();

        /// <summary>
        /// 设计器保存的控件状态，不使用
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 连接 ipAddress:port 的考勤机，连上返回 true
        /// </summary>
        public bool Connect_Net(string ipAddress, int port)
        {
            IPAddress address;
            bool local = string.Equals(ipAddress, "localhost", StringComparison.OrdinalIgnoreCase)
                || IPAddress.TryParse(ipAddress, out address) && IPAddress.IsLoopback(address);
            _file = local && File.Exists(TerminalLog.FileOf("F", port)) ? TerminalLog.FileOf("F", port) : null;
            return _file != null;
        }

        /// <summary>
        /// 把全部刷卡记录读入内存；未连接或没有记录时返回 false
        /// </summary>
        public bool ReadAllGLogData(int machineNumber)
        {
            _records.Clear();
            if (_file == null) return false;
            List<KeyValuePair<string, DateTime>> punches = TerminalLog.Read(_file);
            if (punches == null || punches.Count == 0) return false;
            _records = new Queue<KeyValuePair<string, DateTime>>(punches);
            return true;
        }

        /// <summary>
        /// 取出内存中的下一笔记录：登记号、验证方式（1 指纹）、进出状态（0）、时间“yyyy-MM-dd HH:mm:ss”；没有了返回 false
        /// </summary>
        public bool GetGeneralLogDataStr(int machineNumber, ref int enrollNumber, ref int verifyMode, ref int inOutMode, ref string timeStr)
        {
            if (_records.Count == 0) return false;
            KeyValuePair<string, DateTime> punch = _records.Dequeue();
            enrollNumber = int.Parse(punch.Key);
            // verifyMode and inOutMode are always 1 and 0 in this stub, whereas the real control
            // fills them from the verification method and in/out state stored with each record.
            verifyMode = 1;
            inOutMode = 0;
            timeStr = punch.Value.ToString(TerminalLog.TimeFormat);
            return true;
        }

        /// <summary>
        /// 清除考勤机中的全部刷卡记录
        /// </summary>
        public bool ClearGLog(int machineNumber)
        {
            if (_file == null) return false;
            TerminalLog.Clear(_file);
            return true;
        }

        /// <summary>
        /// 断开与考勤机的连接
        /// </summary>
        public void Disconnect()
        {
            _file = null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
