/*
 * Runs SQL text against SQL Server through one shared instance, using a connection string held in
 * a static field. SetConnectionString must be called before any query, because the field starts
 * empty and every method opens a new connection from it. Each method runs the text as a command
 * and disposes the connection when its using block ends.
 */
using System.Data.SqlClient;
using System.Data;

namespace Chat2008.SqlProvider
{
    public class SqlHelper
    {
        private static SqlHelper _Instance = null;
        public static SqlHelper Instance
        {
            get 
            {
                // Created on first access. The instance carries no state of its own, because the
                // connection string is static.
                if (_Instance == null)
                    _Instance = new SqlHelper();
                return _Instance;
            }
        }

        private static string _connString = "";

        /// <summary>
        /// 设置数据库连接字符
        /// </summary>
        public static void SetConnectionString(string str)
        {
            _connString = str;
        }

        /// <summary>
        /// 返回SQL Server的连接字符串
        /// </summary>
        public string ConnectionString
        {
            get 
            {
                return _connString;
            }
        }

        /// <summary>
        /// 根据SQL语句返回一个DataSet结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(sql, conn);
                // CommandTimeout is in seconds: 200 here and in GetDataTable, 600 in
                // ExecuteNonQuery.
                command.CommandTimeout = 200;
                DataSet ds = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                // Fill adds one table to the DataSet for each result set the command returns.
                adapter.Fill(ds);

                if (conn.State != System.Data.ConnectionState.Closed) conn.Close();
                return ds;
            }
        }

        public DataTable GetDataTable(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(sql, conn);
                command.CommandTimeout = 200;
                DataTable dt = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                adapter.Fill(dt);
                if (conn.State != System.Data.ConnectionState.Closed) conn.Close();
                return dt;
            }
        }

        /// <summary>
        /// 执行SQL语句,返回受影响的行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(sql, conn);
                command.CommandTimeout = 600;
                // Returns the number of rows affected, or -1 for statements that report no count.
                int ret = command.ExecuteNonQuery();
                if (conn.State != System.Data.ConnectionState.Closed) conn.Close();
                return ret;
            }
        }
    }
}
