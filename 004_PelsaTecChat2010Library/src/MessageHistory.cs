/*
 * Keeps a per-account chat log in a DataTable saved as XML under a history folder beside the
 * executable. TMessageHistory names its seven string columns. The singleton loads the logged-in
 * account's file on first use, or starts an empty table. AddMessage appends rows and saves once
 * more than three unsaved additions exist, and SaveHistory writes only when the table has pending
 * changes. GetMessages selects one conversation in both directions.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ixmedex.Chat2010.SqlProvider;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 定义消息记录的列名
    /// </summary>
    public class TMessageHistory
    {
        /// <summary>
        /// 发送人账号
        /// </summary>
        public const string FromUser = "FromUser";

        /// <summary>
        /// 发送人姓名
        /// </summary>
        public const string FromUserName = "FromUserName";

        /// <summary>
        /// 接收人账号
        /// </summary>
        public const string ToUser = "ToUser";

        /// <summary>
        /// 接收人姓名
        /// </summary>
        public const string ToUserName = "ToUserName";

        /// <summary>
        /// 消息内容
        /// </summary>
        public const string Content = "Content";

        /// <summary>
        /// 消息接收日期
        /// </summary>
        public const string ReceiveDate = "ReceiveDate";

        /// <summary>
        /// 消息接收时间
        /// </summary>
        public const string ReceiveTime = "ReceiveTime";
    }

    /// <summary>
    /// 记录消息历史记录
    /// </summary>
    public class MessageHistory
    {
        /// <summary>
        /// After each save, the rows are accepted, so GetChanges reports only rows added since the
        /// last write.
        /// </summary>
        private DataTable _LocalHistory = null;
        private string _xmlFile = "";

        public static MessageHistory Instance
        {
            get
            {
                // Creation is not synchronized. The account is read at construction, so the log
                // file is tied to whoever was logged in at first access.
                if (_Instance == null)
                    _Instance = new MessageHistory();

                return _Instance;
            }
        }
        private static MessageHistory _Instance = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MessageHistory()
        {
            // The file name includes the account, so each user keeps a separate log.
            _xmlFile = Application.StartupPath + "\\\\history\\msg_" + Loginer.Current.Account + ".dat";
            if (File.Exists(_xmlFile))
                LoadData();
            else
            {
                // A new table has no rows, so the SaveHistory call that follows finds no changes
                // and writes nothing; the file appears only once rows exist.
                _LocalHistory = CreateTable();
                SaveHistory();
            }
        }

        /// <summary>
        /// 获取所有的消息记录
        /// </summary>
        public DataTable LocalHistory
        {
            get { return this._LocalHistory; }
        }

        public int Count
        {
            get { return this._LocalHistory.Rows.Count; }
        }

        /// <summary>
        /// 从本地加载数据
        /// </summary>
        private void LoadData()
        {
            _LocalHistory = CreateTable();
            _LocalHistory.ReadXml(_xmlFile);
        }

        /// <summary>
        ///  保存历史记录
        /// </summary>
        public void SaveHistory()
        {
            // Skips saving when no file path has been set.
            if (_xmlFile == "")
                return;

            // The whole table is written, not just the changes. AcceptChanges then resets the
            // tracking, so the next save happens only after new edits.
            DataTable changes = _LocalHistory.GetChanges();
            if (changes != null && changes.Rows.Count > 0)
            {
                _LocalHistory.WriteXml(_xmlFile);
                _LocalHistory.AcceptChanges();
            }
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <returns></returns>
        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();
            dt.TableName = "tb_MessageHistory";
            dt.Columns.Add(new DataColumn(TMessageHistory.FromUser, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.FromUserName, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.ToUser, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.ToUserName, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.Content, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.ReceiveDate, typeof(String)));
            dt.Columns.Add(new DataColumn(TMessageHistory.ReceiveTime, typeof(String)));
            return dt;
        }

        /// <summary>
        /// 添加一个信息
        /// </summary>
        /// <param name="fromUser"></param>
        /// <param name="fromUserName"></param>
        /// <param name="toUser"></param>
        /// <param name="toUserName"></param>
        /// <param name="message"></param>
        /// <param name="date"></param>
        public void AddMessage(string fromUser, string fromUserName, string toUser, string toUserName, string message, DateTime date)
        {
            DataRow row = this._LocalHistory.NewRow();
            row[TMessageHistory.FromUser] = fromUser;
            row[TMessageHistory.FromUserName] = fromUserName;
            row[TMessageHistory.ToUser] = toUser;
            row[TMessageHistory.ToUserName] = toUserName;
            row[TMessageHistory.Content] = message;
            // Fixed-width, zero-padded text (date as yyyyMMdd, time as HH:mm:ss, e.g. 14:05:09)
            // sorts in chronological order when compared as strings.
            row[TMessageHistory.ReceiveDate] = date.ToString("yyyyMMdd");
            row[TMessageHistory.ReceiveTime] = date.ToString("HH:mm:ss");
            this._LocalHistory.Rows.Add(row);
            // Counts rows added since the last save. Additions one to three stay in memory; the
            // fourth triggers a write and acceptance, which brings the count back to zero.
            if (this._LocalHistory.GetChanges(DataRowState.Added).Rows.Count > 3)
            {
                SaveHistory();
            }
        }

        /// <summary>
        /// 返回指定对象的会话列表
        /// </summary>
        /// <param name="fromUser"></param>
        /// <param name="toUser"></param>
        /// <returns></returns>
        public DataRow[] GetMessages(string fromUser, string toUser, bool onlyToday)
        {
            string today = DateTime.Today.ToString("yyyyMMdd");
            string from = EscapeFilter(fromUser);
            string to = EscapeFilter(toUser);
            // For users a and b, this matches rows sent a to b or b to a.
            string filter = string.Format("((FromUser='{0}' and ToUser='{1}') or (FromUser='{2}' and ToUser='{3}'))", from, to, to, from);
            if (onlyToday)
                filter += string.Format(" and ReceiveDate='{0}'", today);
            // Sorting on the two string columns gives chronological order because of their
            // fixed-width formats.
            return this._LocalHistory.Select(filter, TMessageHistory.ReceiveDate + "," + TMessageHistory.ReceiveTime);
        }

        private static string EscapeFilter(string value)
        {
            // Doubles single quotes so that a value like it's stays one literal inside the filter
            // expression.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
