using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.AssCommon;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class OperationLogTests : OssTest
    {
        [Theory]
        [InlineData(OssEnum.Log.OSS, "OSSLoginLog", "UserID", "LoginUserName", "OSSOperationLog", "UserID", "LoginUserName")]
        [InlineData(OssEnum.Log.MAS, "MASLoginLog", "ADPlatformProviderID", "ADPlatformProviderName", "MASOperationLog", "ADPlatformProviderID", "ADPlatformProviderName")]
        [InlineData(OssEnum.Log.ASS, "ASSLoginLog", "AdvertisersID", "AdvertisersName", "ASSOperationLog", "AdvertisersID", "AdvertisersName")]
        public void LoginAndOperationLogsGoToTheSystemsTablesWithTheClientIP(OssEnum.Log system, string loginTable, string loginId, string loginName, string opTable, string opId, string opName)
        {
            OssHost.Request("127.0.0.31");
            long id = 81000 + (int)system;
            CreateUserOpertionLog.UserLogOn(system, id, "log-" + system);
            CreateUserOpertionLog.UserOperationLog(system, OssEnum.actionType.Audit, "审核订单", id, "log-" + system);

            Assert.Equal("127.0.0.31", OssHost.Row("select LoginIP from " + loginTable + " where " + loginId + " = @p0 and " + loginName + " = @p1", id, "log-" + system)[0]);
            Assert.Equal(new object[] { "审核", "审核订单", "127.0.0.31" },
                OssHost.Row("select ActionType, OperationDetail, OperationIP from " + opTable + " where " + opId + " = @p0 and " + opName + " = @p1", id, "log-" + system));
        }

        [Fact]
        public void AddOperatingLogWritesTheSignedInUsersOperationWithItsCaption()
        {
            OssHost.Request("127.0.0.32", OssHost.User(81101, "log-admin"));
            OSS_LogASS.AddOperatingLog(OssEnum.actionType.Stop, AssEnum.OperatingActionObject.AdsOrder, 55);

            string obj = ASSEnumConvert.GetOperatingActionObjectValue(AssEnum.OperatingActionObject.AdsOrder);
            Assert.Equal(new object[] { "停止", "log-admin-停止-" + obj + "-" + obj + "标识ID为：[55]", "log-admin", "127.0.0.32" },
                OssHost.Row("select ActionType, OperationDetail, LoginUserName, OperationIP from OSSOperationLog where UserID = 81101"));
        }
    }
}
