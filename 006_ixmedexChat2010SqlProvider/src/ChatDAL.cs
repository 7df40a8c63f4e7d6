/*
 * Data access for a chat system: it lists online users, records a user's online state and checks
 * login credentials against SQL Server tables. The static methods of ChatDAL send their SQL
 * through the SqlHelper singleton, which opens a new connection for each call. That connection
 * uses one static connection string, so SetConnectionString must run before any query, because the
 * string starts out empty. A successful Login copies the account's details into the Loginer
 * singleton for the rest of the process. LoginResult holds the numeric codes that Login returns.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ixmedex.Chat2010.SqlProvider
{
    public class ChatDAL
    {
        /// <summary>
        /// 获取在线用户
        /// </summary>
        public static DataTable GetOnlineUsers()
        {
            // The command text is only a procedure name. SQL Server runs a procedure named as the
            // first statement of a batch, so no EXEC is needed here.
            string sql = "usp_GetOnlineUsers";
            return SqlHelper.Instance.GetDataTable(sql);
        }

        /// <summary>
        /// 更新在线状态，
        /// </summary>
        public static void UpdateOnlineState(string Account, string NativeIP, int NativePort, int state)
        {
            // A procedure call with positional arguments; the @ names are bound to the parameters
            // created below.
            string sql = "usp_UpdateOnlineState @Account,@NativeIP,@NativePort,@State";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@Account", Account ?? ""),
                new SqlParameter("@NativeIP", NativeIP ?? ""),
                new SqlParameter("@NativePort", NativePort),
                new SqlParameter("@State", state)
            };
            SqlHelper.Instance.ExecuteNonQuery(sql, parameters);
        }
        /// <summary>
        /// 验证帐号是否正确
        /// </summary>
        /// <returns>
        /// 0:验证成功
        /// 1:密码不正确
        /// 2:账号不存在
        /// 3:该账号被锁定
        /// 6:不允许重复登录
        /// </returns>
        public static int Login(string account, string password)
        {
            // Two SELECTs in one round trip give two result sets: table 0 is the user record and
            // table 1 is any online row for the same account.
            string sql = "select * from tb_user where Account=@Account select * from dbo.tb_MsgUserOnline where Account=@Account ";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@Account", account ?? "")
            };
            DataSet ds = SqlHelper.Instance.GetDataSet(sql, parameters);

            // The online check runs first. An account that is already online gets 6 even when its
            // password is wrong.
            if (ds.Tables[1].Rows.Count > 0)
                return (int)LoginResult.LoginConflict;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                return (int)LoginResult.InvalidUserName;
            }
            int result = 0;
            DataRow dr = dt.Rows[0];
            // IsLocked is compared as text. Any value other than "0" counts as locked, including
            // DBNull, whose ToString gives "".
            if (dr["IsLocked"].ToString() == "0")//帐户正常
            {
                // An exact, case-sensitive string match against the stored column text. A null
                // password never matches and returns 1.
                if (dr["Password"].ToString() == password)
                    result = (int)LoginResult.Success;
                else
                    result = (int)LoginResult.InvalidPassword;
            }
            else
            {
                result = (int)LoginResult.UserLocked;
            }  
            // Loginer.Current is changed only on success, so a failed attempt leaves the previous
            // login's values in place.
            if (result == (int)LoginResult.Success)
            {
                Loginer.Current.Account = account;
                Loginer.Current.AccountName = dr["UserName"].ToString();
                Loginer.Current.FactoryCode = dr["FactoryCode"].ToString();
            }
            return result;
        }
    }

    /// <summary>
    /// Holds the most recent successful login for the whole process; the single instance is created
    /// on first access.
    /// </summary>
    public class Loginer
    {
        public static Loginer Current
        {
            get 
            {
                if (_Current == null)
                    _Current = new Loginer();
                return _Current;
            }
        }
        private static Loginer _Current = null;

        public string Account = "";
        public string AccountName = "";
        public string FactoryCode = "";
    }

    public class SqlHelper
    {
        /// <summary>
        /// 单态实例
        /// </summary>
        public static SqlHelper Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new SqlHelper();
                return _Instance;
            }
        }

        private static SqlHelper _Instance = null;
        /// <summary>
        /// Shared by every SqlHelper call. It stays empty until SetConnectionString is called.
        /// </summary>
        private static string _connString = "";
        
        /// <summary>
        /// 设置数据库连接字符
        /// </summary>
        public static void SetConnectionString(string str)
        {
            _connString = str;
        }


        /// <summary>
        /// 获取数据库连接
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _connString;
            }
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            // Each call opens and disposes its own connection. The using block disposes it even
            // when Fill throws, so the Close below only runs on the normal path.
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, cn);
                // Reads wait up to 200 seconds; the ExecuteNonQuery overloads allow 600.
                sqlcmd.CommandTimeout = 200;

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                da.Fill(ds);

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return ds;
            }
        }

        /// <summary>
        /// 获取DataSet(带参数)
        /// </summary>
        public DataSet GetDataSet(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, cn);
                sqlcmd.CommandTimeout = 200;
                // A null array is allowed and means the command has no parameters.
                if (parameters != null)
                    sqlcmd.Parameters.AddRange(parameters);

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                // When a batch returns several result sets, Fill adds one table for each, in
                // order. Login's two SELECTs therefore land in Tables[0] and Tables[1].
                da.Fill(ds);

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return ds;
            }
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, cn);
                sqlcmd.CommandTimeout = 200;

                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(sqlcmd);
                // Filling a single DataTable keeps only the first result set, so a batch with more
                // than one set loses the rest here.
                da.Fill(dt);

                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// sql
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, cn);
                sqlcmd.CommandTimeout = 600;
                // Returns the row count that the server reports, or -1 when none is reported.
                int result = sqlcmd.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return result;
            }
        }

        /// <summary>
        /// sql(带参数)
        /// </summary>
        public int ExecuteNonQuery(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                SqlCommand sqlcmd = new SqlCommand(sql, cn);
                sqlcmd.CommandTimeout = 600;
                // Null is treated the same way as in GetDataSet: the command runs with no
                // parameters.
                if (parameters != null)
                    sqlcmd.Parameters.AddRange(parameters);
                int result = sqlcmd.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();
                return result;
            }
        }

    }//end class

    #region 登录验证
    /// <summary>
    /// 登录返回值
    /// </summary>
    public enum LoginResult
    {
        /// <summary>
        /// 初始状态
        /// </summary>
        None = -1,
        /// <summary>
        /// 验证成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 密码不正确
        /// </summary>
        InvalidPassword = 1,

        /// <summary>
        /// 账号不存在 
        /// </summary>
        InvalidUserName = 2,

        /// <summary>
        /// 该账户被锁定
        /// </summary>
        UserLocked = 3,

        /// <summary>
        /// 帐号验证失败
        /// </summary>
        Failed = 4,

        /// <summary>
        /// 管理员编码错误
        /// </summary>
        FlagAdmin = 5,

        /// <summary>
        /// 不允许重复登录
        /// </summary>
        LoginConflict = 6
    }

    #endregion
}
