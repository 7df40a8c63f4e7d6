namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public static class RALREVANLoginer
    {
        private static readonly LoginUser _LoginInfo = new LoginUser();

        /// <summary>
        /// 当前登录的用户；SECURITY 为维护用户
        /// </summary>
        public static LoginUser LoginInfo { get { return _LoginInfo; } }
    }

    /// <summary>
    /// 登录用户
    /// </summary>
    public class LoginUser
    {
        public string UserID { get; set; }
    }
}
