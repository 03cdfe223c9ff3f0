using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Garvolor.Dalnoria.API.SqlserverToRedis;
using Garvolor.Dalnoria.API.SqlserverToRedis.Code;
using Xunit;

namespace Garvolor.Tests.Program
{
    /// <summary>The ad API test form (TestApiFrm) and the Tanx bid test form (TanxFrm) against the ad API stand-in.</summary>
    public class ApiFormsTests
    {
        static string Text(Control frm, string name) { return Ui.F<Control>(frm, name).Text; }

        static void SetText(Control frm, string name, string value) { Ui.F<Control>(frm, name).Text = value; }

        static void Check(Control frm, params string[] names)
        {
            foreach (var name in new[] { "ckRequest", "ckShow", "ckClick" })
                Ui.F<CheckBox>(frm, name).Checked = names.Contains(name);
        }

        /// <summary>Clicks a button that starts one of the form's threads and runs the message loop until that thread has ended.</summary>
        static void RunThread<TContext>(Control frm, string button)
        {
            var before = Ui.F<MyThread<TContext>>(frm, "m_objThread");
            Ui.F<Button>(frm, button).PerformClick();
            Ui.WaitFor(() =>
            {
                var thread = Ui.F<MyThread<TContext>>(frm, "m_objThread");
                object context = Ui.F<object>(frm, "objContext");
                return thread != null && thread != before && thread.IsOver && (int)context.GetType().GetProperty("ThreadCount").GetValue(context) == 0;
            }, "the form's thread to end");
            Application.DoEvents();
        }

        static int Count(string report, string name)
        {
            return int.Parse(Regex.Match(report, "\"" + name + "\":(\\d+)").Groups[1].Value);
        }

        [Theory]
        [InlineData(true, "3", "3", "3", "0")]
        [InlineData(false, "0", "0", "0", "3")]
        public void ApiTest_SendsRequestsShowsAndClicks(bool rightKey, string requests, string shows, string clicks, string fails)
        {
            Ui.Configure();
            using (var frm = new TestApiFrm())
            {
                frm.Show();
                if (!rightKey) SetText(frm, "txtKey", "wrongkey");
                SetText(frm, "txtFor", "3");
                Check(frm, "ckRequest", "ckShow", "ckClick");
                RunThread<ApiContext>(frm, "btnSubmit");

                Assert.Equal(new[] { requests, shows, clicks, fails },
                    new[] { Text(frm, "lblRequestNum"), Text(frm, "lblShowNum"), Text(frm, "lblClickNum"), Text(frm, "lblFail") });
                Assert.Equal(Ui.Api3Url + "get", Text(frm, "txtRequestUrl"));
                if (rightKey)
                {
                    Assert.Contains("\"status\":\"100\"", Text(frm, "txtRequestResult"));
                    Assert.StartsWith(Ui.Api3Url + "show?impid=", Text(frm, "txtCallbackUrl"));
                    Assert.StartsWith(Ui.Api3Url + "click?impid=", Text(frm, "textBox1"));
                    Assert.Contains("click counted", Text(frm, "txtCallbackResult"));
                }
                else
                {
                    Assert.Equal("状态码：102 | user id/token not valid", Text(frm, "txtCallbackResult"));
                }
            }
        }

        [Fact]
        public void ApiReport_ShowsSignedUrlAndTheCountsOfTheDates()
        {
            Ui.Configure();
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            using (var frm = new TestApiFrm())
            {
                frm.Show();
                SetText(frm, "txtStartDate", today);
                SetText(frm, "txtEndDate", today);
                RunThread<ApiContext>(frm, "btnReport");
                string before = Text(frm, "txtRequestResult");

                SetText(frm, "txtFor", "2");
                Check(frm, "ckRequest", "ckShow");
                RunThread<ApiContext>(frm, "btnSubmit");
                RunThread<ApiContext>(frm, "btnReport");
                string after = Text(frm, "txtRequestResult");

                Assert.Equal(Count(before, "requests") + 2, Count(after, "requests"));
                Assert.Equal(Count(before, "shows") + 2, Count(after, "shows"));
                Assert.Equal(Count(before, "clicks"), Count(after, "clicks"));

                string url = Text(frm, "txtReportUrl");
                Assert.StartsWith(Ui.ApiUrl + "report?format=json&timestamp=", url);
                var query = url.Substring(url.IndexOf('?') + 1).Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
                string sign = query["sign"];
                query.Remove("sign");
                Assert.Equal(Api3Thread.getSignature(query, TestServers.AdApiSecret), sign);
                Assert.Equal(today, query["startdate"]);
            }
        }

        [Fact]
        public void TanxTest_BidsWhenMinPriceAllows_AndRefusesAnEmptyUrl()
        {
            Ui.Configure();
            using (var frm = new TanxFrm())
            {
                frm.Show();
                SetText(frm, "txtW", "320");
                SetText(frm, "txtH", "50");
                SetText(frm, "txtFor", "2");
                Ui.F<CheckBox>(frm, "ckRequest").Checked = true;

                SetText(frm, "txtmin_cpm_price", "50");
                RunThread<TanxContext>(frm, "btnSubmit");
                Assert.Equal("2", Text(frm, "lblRequestNum"));
                Assert.Contains("width:320px;height:50px", Text(frm, "txtRequestResult"));

                SetText(frm, "txtmin_cpm_price", "500");
                RunThread<TanxContext>(frm, "btnSubmit");
                Assert.Matches("^bid=[0-9a-f]{32} 不竞价$", Text(frm, "txtRequestResult"));
                Assert.Single(Ui.F<Tanx.BidRequest>(frm, "objBidRequest").adzinfo);

                SetText(frm, "txtRequestUrl", "");
                Assert.Equal("请输入请求地址", Ui.MessageOf(Ui.F<Button>(frm, "btnSubmit").PerformClick));
            }
        }
    }
}
