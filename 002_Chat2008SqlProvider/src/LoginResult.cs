/*
 * Numeric login outcome codes, which ChatDAL.Login returns cast to int.
 */
namespace Chat2008.SqlProvider
{
    public enum LoginResult
    {
        None = -1,
        Success = 0,
        InvalidPassword = 1,
        InvalidUserName = 2,
        UserLocked = 3,
        Failed = 4,
        FlagAdmin = 5//管理员登录
    }
}
