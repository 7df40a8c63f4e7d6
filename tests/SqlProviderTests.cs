using System.Data;
using System.Linq;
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
            ChatDAL.UpdateOnlineState("zhang", "127.0.0.1", 6000, 1);
            Assert.Equal((int)LoginResult.LoginConflict, ChatDAL.Login("zhang", "123"));
        }

        [Fact]
        public void OnlineStateListsAndRemovesUser()
        {
            ChatDAL.UpdateOnlineState("zhang", "127.0.0.1", 6001, 1);
            ChatDAL.UpdateOnlineState("zhang", "127.0.0.2", 6002, 1);
            DataRow row = ChatDAL.GetOnlineUsers().Rows.Cast<DataRow>().Single(r => r["Account"].ToString() == "zhang");
            Assert.Equal("张三", row["AccountName"]);
            Assert.Equal("127.0.0.2", row["NativeIP"]);
            Assert.Equal("6002", row["NativePort"].ToString());
            Assert.Equal("F01", row["FactoryCode"]);

            ChatDAL.UpdateOnlineState("zhang", "", 0, 0);
            Assert.DoesNotContain(ChatDAL.GetOnlineUsers().Rows.Cast<DataRow>(), r => r["Account"].ToString() == "zhang");
        }
    }
}
