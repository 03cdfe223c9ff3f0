using System.Collections.Generic;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Framework.Common;
using NewLife.Log;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class ExceptionMailTests : OssTest
    {
        sealed class Capture : Logger
        {
            public readonly List<string> Lines = new List<string>();
            protected override void OnWrite(LogLevel level, string format, params object[] args) { Lines.Add(Format(format, args)); }
        }

        [Theory]
        [InlineData(OssEnum.Log.OSS, "订单保存失败", "OSS-系统异常错误v9")]
        [InlineData(OssEnum.Log.ASS, "余额不足", "ASS-系统异常错误v9")]
        [InlineData(OssEnum.Log.MAS, "System.Threading.ThreadAbortException: 线程中止", null)]   // an ended request is neither logged nor mailed
        public void WritesTheErrorToTheLogAndMailsIt(OssEnum.Log system, string error, string subject)
        {
            var log = new Capture();
            var before = XTrace.Log;
            using (var sink = new SmtpSink())
            {
                TestServers.SetAppSetting("SmtpServer", "127.0.0.1:" + sink.Port);
                TestServers.SetAppSetting("EmailFrom", "oss-errors@mail.example");
                TestServers.SetAppSetting("EmailFromPwd", EncryptMan.DESEncrypt("mail-Secret"));
                TestServers.SetAppSetting("ErrExEmailTo", "dev@mail.example");
                TestServers.SetAppSetting("EmailTitleVersion", "v9");
                OssHost.Request("127.0.0.51");
                try
                {
                    XTrace.Log = log;
                    ExceptionLogSendMail.WriteExceptionLogAndSendMail(system, error);
                }
                finally { XTrace.Log = before; }

                if (subject == null)
                {
                    Assert.Empty(sink.Mails);
                    Assert.DoesNotContain(log.Lines, l => l.Contains(error));
                    return;
                }
                Assert.Contains(log.Lines, l => l.Contains(error + "\r\n127.0.0.51"));
                var mail = Assert.Single(sink.Mails);
                Assert.Equal(new object[] { "oss-errors@mail.example", "mail-Secret", "oss-errors@mail.example", "dev@mail.example", subject, error + "\r\n127.0.0.51" },
                    new object[] { mail.User, mail.Password, mail.From, string.Join(",", mail.To), SmtpSink.Subject(mail), SmtpSink.Body(mail) });
            }
        }

        [Fact]
        public void AMailServerThatCannotBeReachedIsNoError()
        {
            int port;
            using (var sink = new SmtpSink()) port = sink.Port;   // a port nothing listens on any more
            TestServers.SetAppSetting("SmtpServer", "127.0.0.1:" + port);
            OssHost.Request("127.0.0.52");
            ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.OSS, "无法发送");
        }
    }
}
