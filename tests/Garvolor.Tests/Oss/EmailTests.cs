using System.Linq;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class EmailTests : OssTest
    {
        const string Queued = "select p.EmailSubject, p.EmailContent, p.EmailType, p.SendStatus, p.CreatedBy, p.CreatedByName, o.EmailToName, o.SendStatus"
            + " from EmailPushSendObject o join EmailPush p on p.ID = o.EmailPushID where o.EmailToAddress = @p0";

        [Theory]
        [InlineData(OssEnum.EmailPlushEnum.ASSRegisterActivate, "mail-register@mail.example", "广告主账号激活",
            "李四您好：您的账号mail-register@mail.example已开通，密码Pw6789，激活码SAFE01", "82001", "mail-admin")]
        [InlineData(OssEnum.EmailPlushEnum.ASSForgetPassword, "mail-forget@mail.example", "找回密码",
            "李四您好：账号mail-forget@mail.example的验证码为SAFE01", "1", "系统自动发送")]
        public void EmailSendQueuesTheTemplateFilledIn(OssEnum.EmailPlushEnum kind, string address, string subject, string content, string by, string byName)
        {
            OssHost.Request("127.0.0.41", OssHost.User(82001, "mail-admin"));
            EmailPlushComon.EmailSend(kind, "李四", address, "Pw6789", "SAFE01");
            Assert.Equal(new object[] { subject, content, 1, 1, by, byName, "李四", 0 }, OssHost.Row(Queued, address));
        }

        [Fact]
        public void EmailSendSDKAuditFillsInTheSdkAndTheReason()
        {
            OssHost.Request("127.0.0.42", OssHost.User(82002, "sdk-admin"));
            EmailPlushComon.EmailSendSDKAudit(OssEnum.EmailPlushEnum.SDKAuditFail, "赵六", "mail-sdk@mail.example", "AdSdk", "2.1.0", "缺少说明");
            Assert.Equal(new object[] { "SDK审核未通过", "赵六您好：账号mail-sdk@mail.example的SDK AdSdk 2.1.0 未通过审核，原因：缺少说明", 1, 1, "82002", "sdk-admin", "赵六", 0 },
                OssHost.Row(Queued, "mail-sdk@mail.example"));
        }

        [Fact]
        public void EmailSendApiDoumentUpdateQueuesOneMailForEveryActivePlatform()
        {
            OssHost.Request("127.0.0.43", OssHost.User(82003, "api-admin"));
            foreach (var p in new[] { "1,0,2", "1,0,2", "1,0,3", "0,0,2", "1,1,2" })
                OssHost.Rows("insert into ADPlatformProvider (LoginEmail, CompanyName, IsEffective, DeletionStateCode, Status) values (@p0, @p1, "
                    + p + ")", "mail-api-" + p + "@mail.example", "平台" + p);
            var active = OssHost.Rows("select LoginEmail, CompanyName from ADPlatformProvider where IsEffective = 1 and DeletionStateCode = 0 and Status = 2")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]).OrderBy(x => x).ToList();

            EmailPlushComon.EmailSendApiDoumentUpdate();

            var push = OssHost.Row("select ID, EmailSubject, EmailContent, CreatedBy from EmailPush where ID = (select max(ID) from EmailPush)");
            Assert.Equal(new object[] { "API文档更新通知", "API文档已更新，请登录查看", "82003" }, push.Skip(1).ToArray());
            var sent = OssHost.Rows("select EmailToAddress, EmailToName from EmailPushSendObject where EmailPushID = @p0", push[0])
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]).OrderBy(x => x).ToList();
            Assert.Contains("mail-api-1,0,2@mail.example|平台1,0,2", sent);
            Assert.Equal(active, sent);
        }

        [Theory]
        [InlineData(OssEnum.EmailPlushEnum.ASSRegisterActivate, true)]
        [InlineData(OssEnum.EmailPlushEnum.ASSFailActivate, false)]   // the template is switched off
        [InlineData(OssEnum.EmailPlushEnum.MASFailActivate, false)]   // there is no template
        [InlineData(OssEnum.EmailPlushEnum.SDKAuditPass, false)]      // not a kind it checks
        public void CheckIfSendEmailWantsAnEffectiveTemplate(OssEnum.EmailPlushEnum kind, bool expected)
        {
            OssHost.Request("127.0.0.44");
            Assert.Equal(expected, EmailPlushComon.CheckIfSendEmail(kind));
            Assert.True(EmailPlushComon.CheckIfSendEmail());
        }
    }
}
