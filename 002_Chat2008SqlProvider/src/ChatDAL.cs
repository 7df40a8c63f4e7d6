/*
 * Data-access calls for chat users. Each call builds SQL text and runs it through the shared
 * SqlHelper instance. Login reads the user row by account, checks the lock flag and the password,
 * and on success copies the account, user name and factory code into the shared Loginer.Current
 * object. String arguments pass through EscapeSqlString, which doubles single quotes before they
 * are placed inside quoted literals.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Chat2008.SqlProvider
{
    public class ChatDAL
    {
        /// <summary>
        /// 得到在线的用户
        /// </summary>
        /// <returns></returns>
        public static DataTable GetOnlineUsers()
        {
            string sql = "usp_GetOnlineUsers";
            return SqlHelper.Instance.GetDataTable(sql);
        }


        public static void UpdateOnlineState(string Account, string NativeIP, int NativePort, int state)
        {
            string sql = "usp_UpdateOnlineState '{0}','{1}',{2},{3}";
            // Example: the account O'Neil becomes 'O''Neil' in the command text, while port and
            // state are inserted unquoted as numbers.
            sql = string.Format(sql, EscapeSqlString(Account), EscapeSqlString(NativeIP), NativePort, state);
            SqlHelper.Instance.ExecuteNonQuery(sql);
        }


        public static int Login(string account, string password)
        {
            string sql = "select * from tb_user where Account='{0}'";
            sql = string.Format(sql, EscapeSqlString(account));
            DataTable dt = SqlHelper.Instance.GetDataTable(sql);
            if (dt == null || dt.Rows.Count == 0)
                return (int)LoginResult.InvalidUserName;

            int LoginR = 0;
            // If several rows match, only the first one is used.
            DataRow row = dt.Rows[0];
            // Only an IsLocked value whose text is exactly "0" leads to the password check; any
            // other value, including DBNull (which gives an empty string), yields UserLocked.
            if (row["IsLocked"].ToString() == "0")
            {                /////判断密码
                if (row["Password"].ToString() == password)
                    LoginR = (int)LoginResult.Success;
                else
                    LoginR = (int)LoginResult.InvalidPassword;
            }
            else
                LoginR = (int)LoginResult.UserLocked;
            if (LoginR == (int)LoginResult.Success)
            {
                Loginer.Current.Account = account;
                Loginer.Current.AccountName = row["UserName"].ToString();
                Loginer.Current.FactoryCode = row["FactoryCode"].ToString();
            }
            return LoginR;
        }

        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
    }
}
