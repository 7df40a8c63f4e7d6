/*
 * Tests ChatDAL login results against the MsgCenter database. The constructor points SqlHelper at
 * that catalog and sets two accounts offline, so an online flag set in one test does not turn a
 * later login into a conflict.
 */
using ixmedex.Chat2010.SqlProvider;
using Xunit;

namespace Tests
{
    public class SqlProviderTests
    {
        public SqlProviderTests()
        {
            SqlHelper.SetConnectionString(TestDb.Connection("MsgCenter"));
            ChatDAL.UpdateOnlineState("zhang", "", 0, 0);
            ChatDAL.UpdateOnlineState("li", "", 0, 0);
        }

        [Fact]
        public void LoginSucceedsAndFillsLoginer()
        {
            Assert.Equal((int)LoginResult.Success, ChatDAL.Login("li", "123"));
            Assert.Equal("li", Loginer.Current.Account);
            Assert.Equal("李四", Loginer.Current.AccountName);
            Assert.Equal("F02", Loginer.Current.FactoryCode);
        }

        [Fact]
        public void LoginRefusals()
        {
            Assert.Equal((int)LoginResult.InvalidPassword, ChatDAL.Login("zhang", "bad"));
            Assert.Equal((int)LoginResult.InvalidUserName, ChatDAL.Login("nobody", "123"));
            Assert.Equal((int)LoginResult.UserLocked, ChatDAL.Login("wang", "123"));
            // Marking the account online makes the next login for it return a conflict.
            ChatDAL.UpdateOnlineState("zhang", "127.0.0.1", 6000, 1);
            Assert.Equal((int)LoginResult.LoginConflict, ChatDAL.Login("zhang", "123"));
        }
    }
}
