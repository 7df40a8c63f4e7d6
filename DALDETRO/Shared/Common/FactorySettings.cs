/*
 * Holds the client settings in one static current instance. Load reads ConnectionString from the
 * XML file in the program directory and replaces that instance, and reading CurrentSettings before
 * any Load calls Load. AttendPeriod is queried from the database over that connection string on
 * its first read and then cached on the instance.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace DALDETRO.Shared.Common
{
    /// <summary>
    /// 客户端设置，读自程序目录下的设置文件 FactorySettings.xml
    /// </summary>
    public class FactorySettings
    {
        private const string FileName = "FactorySettings.xml";
        private static FactorySettings _CurrentSettings;

        private string _ConnectionString;
        private string _AttendPeriod;

        /// <summary>
        /// 当前设置；尚未载入时读程序目录下的设置文件
        /// </summary>
        public static FactorySettings CurrentSettings
        {
            get
            {
                if (_CurrentSettings == null)
                    Load();
                return _CurrentSettings;
            }
        }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string ConnectionString { get { return _ConnectionString; } }

        /// <summary>
        /// 当前考勤粮期：粮期表中标为当前（FlagCurrent='Y'）的一期，首次读取时从数据库取得
        /// </summary>
        public string AttendPeriod
        {
            get
            {
                if (_AttendPeriod == null)
                {
                    using (SqlConnection conn = new SqlConnection(_ConnectionString))
                    using (SqlCommand cmd = new SqlCommand("SELECT Period FROM dbo.HrPeriod WHERE FlagCurrent = 'Y'", conn))
                    {
                        conn.Open();
                        // No row, or a NULL Period, gives an empty string, which is cached like
                        // any other value, so the query is not repeated. If several rows are
                        // flagged, ExecuteScalar takes the first column of the first row.
                        _AttendPeriod = ConvertEx.ToString(cmd.ExecuteScalar());
                    }
                }
                return _AttendPeriod;
            }
        }

        /// <summary>
        /// 载入程序目录下的设置文件，成为当前设置
        /// </summary>
        public static void Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName));
            FactorySettings settings = new FactorySettings();
            // Without a ConnectionString element, SelectSingleNode returns null and this line
            // throws, so the previous settings stay current.
            settings._ConnectionString = doc.DocumentElement.SelectSingleNode("ConnectionString").InnerText;
            _CurrentSettings = settings;
        }
    }
}
