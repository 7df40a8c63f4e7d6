/*
 * Gives the data proxies three ways to reach the database. It offers an opened connection for
 * multi-statement transactions and a one-shot query into a new DataSet. It also runs commands
 * either standalone or on a caller's connection and transaction, returning the number of rows
 * affected.
 */
using System.Data;
using System.Data.SqlClient;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client.DataProxy
{
    /// <summary>
    /// 各数据代理共用的数据库访问（连接串取自 FactorySettings）
    /// </summary>
    internal static class SqlData
    {
        /// <summary>
        /// The connection is returned open; the caller owns it and must dispose it.
        /// </summary>
        public static SqlConnection Open()
        {
            SqlConnection conn = new SqlConnection(FactorySettings.CurrentSettings.ConnectionString);
            conn.Open();
            return conn;
        }

        public static DataSet Fill(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(FactorySettings.CurrentSettings.ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                // The adapter opens and closes the connection itself, and each result set becomes
                // Tables[0], Tables[1], and so on.
                adapter.Fill(ds);
                return ds;
            }
        }

        public static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = Open())
                return Execute(conn, null, sql, parameters);
        }

        public static int Execute(SqlConnection conn, SqlTransaction tran, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn, tran))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
