using System;
using Garvolor.Dalnoria.API.Model;
using Xunit;

namespace Garvolor.Tests.Model
{
    /// <summary>Validate(out string) of the API request models: a good request passes (with its defaults filled), each bad field is refused.</summary>
    public class RequestValidateTests
    {
        static AdRequest GoodAdRequest()
        {
            return new AdRequest
            {
                Key = "media1", Uuid = "dev-1", Client = "4", Operator = "1", Ip = "10.1.2.3", AdSpaceType = "1",
                Category = "12", Aw = "320", Ah = "50", TimeStamp = "1700000000.25", Sign = "abc", AppId = "app1"
            };
        }

        static AdWapRequest GoodAdWapRequest()
        {
            return new AdWapRequest
            {
                Key = "media1", Uuid = "dev-1", Client = "4", Operator = "1", Ip = "10.1.2.3", AdSpaceType = "1",
                Category = "12", Aw = "320", Ah = "50", AppId = "app1"
            };
        }

        static AdReport GoodAdReport()
        {
            return new AdReport { Key = "media1", StartDate = "2024-01-01", EndDate = "2024-03-31", TimeStamp = "1700000000.5", Sign = "abc" };
        }

        static void Set(object target, string property, string value)
        {
            target.GetType().GetProperty(property).SetValue(target, value, null);
        }

        [Fact]
        public void GoodRequestsPassAndGetTheirDefaults()
        {
            string error;
            var app = GoodAdRequest();
            Assert.True(app.Validate(out error), error);
            Assert.Equal("", error);
            Assert.Equal("3", app.Net);
            Assert.Equal("1", app.DeviceType);
            Assert.Equal("未知", app.Os_version);
            Assert.Equal("未知", app.SdkVersion);
            Assert.Equal("1700000000", app.TimeStamp);

            var wap = GoodAdWapRequest();
            Assert.True(wap.Validate(out error), error);
            Assert.Equal("3", wap.Net);
            Assert.Equal("1", wap.DeviceType);
            Assert.Equal("未知", wap.Os_version);

            var report = GoodAdReport();
            Assert.True(report.Validate(out error), error);
            Assert.Equal("1700000000", report.TimeStamp);

            Assert.True(new AdCallback { Sessionid = "s1", CallbackType = "2" }.Validate(out error), error);
        }

        [Theory]
        [InlineData("Key", "", "缺少参数（key）")]
        [InlineData("Uuid", "", "缺少参数（uuid）")]
        [InlineData("Client", "a", "参数（client）不规范")]
        [InlineData("Client", "10", "参数（client）不规范")]
        [InlineData("Net", "x", "参数（net）不规范")]
        [InlineData("Operator", "", "缺少参数（operator）")]
        [InlineData("Ip", "10.1.2", "ip格式错误（ip）")]
        [InlineData("AdSpaceType", "12", "参数（adspacetype）不规范")]
        [InlineData("Category", "123", "参数（category）不规范")]
        [InlineData("Aw", "wide", "参数（aw）不规范")]
        [InlineData("Ah", "123456", "参数（ah）不规范")]
        [InlineData("TimeStamp", "1700000000123", "参数（timestamp）格式不正确")]
        [InlineData("TimeStamp", "-123456789", "参数（timestamp）格式不正确")]
        [InlineData("Sign", "", "缺少参数（sign）")]
        [InlineData("DeviceType", "phone", "参数（devicetype）不规范")]
        [InlineData("AppId", "", "缺少参数（appid）")]
        [InlineData("AppName", "123456789012345678901234567890123456789012345678901", "参数（appname）不规范")]
        [InlineData("Pw", "0", "参数（pw）不规范")]
        [InlineData("Ph", "123456", "参数（ph）不规范")]
        [InlineData("AdNum", "two", "参数（adnum）不规范")]
        public void AdRequestRefusesBadField(string property, string value, string expected)
        {
            var request = GoodAdRequest();
            Set(request, property, value);
            string error;
            Assert.False(request.Validate(out error));
            Assert.Equal(expected, error);
        }

        [Theory]
        [InlineData("Key", "", "缺少参数（key）")]
        [InlineData("Client", "", "缺少参数（client）")]
        [InlineData("Operator", "x", "参数（operator）不规范")]
        [InlineData("Ip", "", "缺少参数（ip）")]
        [InlineData("Aw", "0", "参数（aw）不规范")]
        [InlineData("Ah", "abc", "参数（ah）不规范")]
        [InlineData("Aw", "100000", "参数（aw）不规范")]
        [InlineData("Category", "", "缺少参数（category）")]
        [InlineData("AppId", "", "缺少参数（appid）")]
        [InlineData("Lat", "123456789012345678901", "参数（lat）不规范")]
        [InlineData("DeviceNum", "123456789012345678901", "参数（devicenum）不规范")]
        public void AdWapRequestRefusesBadField(string property, string value, string expected)
        {
            var request = GoodAdWapRequest();
            Set(request, property, value);
            string error;
            Assert.False(request.Validate(out error));
            Assert.Equal(expected, error);
        }

        [Theory]
        [InlineData("Key", "", "缺少参数（key）")]
        [InlineData("StartDate", "", "缺少参数（startdate）")]
        [InlineData("EndDate", null, "缺少参数（enddate）")]
        [InlineData("TimeStamp", "", "缺少参数（timestamp）")]
        [InlineData("TimeStamp", "170000000", "参数（timestamp）格式不正确")]
        [InlineData("TimeStamp", "abcdefghij", "参数（timestamp）格式不正确")]
        [InlineData("StartDate", "yesterday", "参数（startdate）格式不正确")]
        [InlineData("EndDate", "2023-12-31", "开始日期大于结束日期")]
        [InlineData("EndDate", "2024-04-01", "只能查三个月的报表数据")]
        [InlineData("Sign", "", "缺少参数（sign）")]
        public void AdReportRefusesBadField(string property, string value, string expected)
        {
            var report = GoodAdReport();
            Set(report, property, value);
            string error;
            Assert.False(report.Validate(out error));
            Assert.Equal(expected, error);
        }

        [Theory]
        [InlineData(null, "2", "缺少参数（sessionid）")]
        [InlineData(null, null, "缺少参数（sessionid）")]
        [InlineData("s1", "", "缺少参数（callbacktype）")]
        public void AdCallbackRefusesMissingField(string sessionid, string callbackType, string expected)
        {
            string error;
            Assert.False(new AdCallback { Sessionid = sessionid, CallbackType = callbackType }.Validate(out error));
            Assert.Equal(expected, error);
        }
    }
}
