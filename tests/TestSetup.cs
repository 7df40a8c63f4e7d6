using Xunit;

// 测试共用一个数据库，逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class TestDb
    {
        public static string Connection(string catalog)
        {
            return "Data Source=127.0.0.1,1433;Initial Catalog=" + catalog + ";User Id=app;Password=app;Connect Timeout=20";
        }
    }
}
