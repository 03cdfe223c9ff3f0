using System.Linq;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class SearchTests : OssTest
    {
        static bool seeded;

        /// <summary>Conditions are written "column op value" ("between" takes "value,value2") and joined by ';'.</summary>
        [Theory]
        [InlineData("LoginUserName like search-", null, 0, 0, "85001,85002,85003,85004,85005")]
        [InlineData("LoginUserName = search-b;UserID >= 85003", null, 0, 0, "85004,85005")]
        [InlineData("UserID between 85002,85004;LoginIP = 127.0.0.1", "UserID desc", 0, 0, "85004,85002")]
        [InlineData("LoginUserName like search-;UserID-85003 = 0", "UserID", 2, 2, "85003,85004")]   // an unsafe column is left out
        [InlineData("LoginUserName like search-;UserID >= ;UserID = 85001", "UserID", 1, 3, "85001,85002,85003")]   // conditions end at the first empty value
        [InlineData("UserID in 85001,85003,85005;LoginUserName in search-a,x'y", "UserID", 0, 0, "85001,85003")]
        public void SearchFiltersATableNamedByTheCaller(string conditions, string order, int page, int size, string expected)
        {
            OssHost.Init();
            if (!seeded)
                for (int i = 1; i <= 5; i++)
                    OssHost.Rows("insert into OSSLoginLog (UserID, LoginUserName, LoginIP) values (@p0, @p1, @p2)", 85000 + i, i <= 3 ? "search-a" : "search-b", "127.0.0." + (i % 2 + 1));
            seeded = true;

            var where = conditions.Split(';').Select(c => c.Split(new[] { ' ' }, 3))
                .Select(p => new SearchWhereEntity { ColumnName = p[0], Operate = p.Length > 1 ? p[1] : null, ColumnValue = p.Length > 2 && p[1] == "between" ? p[2].Split(',') : new[] { p.Length > 2 ? p[2] : "" } }).ToArray();
            var found = SearchHelper.Search("OSSLoginLog", where, order, page, size);
            Assert.Equal(expected, string.Join(",", found.Select(e => e["UserID"])));
        }
    }
}
