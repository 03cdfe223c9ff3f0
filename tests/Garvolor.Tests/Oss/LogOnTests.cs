using System;
using System.Web;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Framework.Common;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class LogOnTests : OssTest
    {
        static User AddUser(string account, bool effective = true, bool deleted = false)
        {
            var u = new User
            {
                LoginAccount = account, UserName = "张三", UserPassword = EncryptMan.DESEncrypt("Pwd#123"), LoginNum = 2, OrganizationID = 7,
                Status = 1, IsEffective = effective, DeletionStateCode = deleted, CurrentLoginIP = "127.0.0.20", CurrentLoginTime = new DateTime(2020, 1, 2, 3, 4, 5)
            };
            u.Insert();
            return u;
        }

        [Fact]
        public void LogOnWithTheRightPasswordRecordsTheLoginAndTheSessionHoldsTheUser()
        {
            OssHost.Request("127.0.0.21");
            var u = AddUser("logon-right");
            string status;
            var info = LogOnUtilities.LogOn("logon-right", "Pwd#123", out status);

            Assert.Equal("LogOnSuccess", status);
            Assert.Equal(new object[] { u.ID, "logon-right", "张三", 2, 7L }, new object[] { info.UserID, info.LoginAccount, info.UserName, info.LoginNum, info.OrganizationID });
            var row = OssHost.Row("select LoginNum, CurrentLoginIP, LastIP, LastLoginTtime, CurrentLoginTime from [User] where ID = @p0", u.ID);
            Assert.Equal(new object[] { 3, "127.0.0.21", "127.0.0.20", new DateTime(2020, 1, 2, 3, 4, 5) }, new[] { row[0], row[1], row[2], row[3] });
            Assert.InRange((DateTime)row[4], DateTime.Now.AddMinutes(-1), DateTime.Now);

            Assert.False(LogOnUtilities.UserIsLonOn());
            LogOnUtilities.SetUserSession(info);
            Assert.True(LogOnUtilities.UserIsLonOn());
            Assert.Same(info, LogOnUtilities.GetUserInfoBySession());
            Assert.Equal(600, HttpContext.Current.Session.Timeout);
            LogOnUtilities.Logout();
            Assert.False(LogOnUtilities.UserIsLonOn());
            Assert.Null(LogOnUtilities.GetUserInfoBySession());
        }

        [Theory]
        [InlineData("logon-wrong", "pwd#123", "PasswordError")]
        [InlineData("logon-nobody", "Pwd#123", "UserNoExist")]
        [InlineData("logon-deleted", "Pwd#123", "UserNoExist")]
        [InlineData("logon-disabled", "Pwd#123", "UserAccountDisable")]
        public void LogOnRefusedGivesItsStatusAndRecordsNothing(string account, string password, string expected)
        {
            OssHost.Request("127.0.0.22");
            if (account != "logon-nobody") AddUser(account, account != "logon-disabled", account == "logon-deleted");
            string status;
            Assert.Null(LogOnUtilities.LogOn(account, password, out status));
            Assert.Equal(expected, status);
            Assert.Equal(0, OssHost.Rows("select ID from [User] where LoginAccount = @p0 and (LoginNum <> 2 or CurrentLoginIP <> '127.0.0.20')", account).Rows.Count);
        }
    }
}
