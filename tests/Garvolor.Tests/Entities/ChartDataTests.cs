using System;
using System.Collections.Generic;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    /// <summary>Chart data of the advertiser pages: series strings and detail rows computed from the statistics tables.</summary>
    public class ChartDataTests
    {
        static readonly DateTime D1 = new DateTime(2025, 3, 1), D2 = new DateTime(2025, 3, 2);

        public ChartDataTests() { StatsDb.Use(); }

        static void Report(long adv, long order, long creative, DateTime day, int show, int click, decimal showCost, decimal clickCost)
        {
            StatsDb.Exec("INSERT INTO AdvertisesDetailDataReport (AdvertisersID, ADOrderID, ADCreativeID, AdBroadcastDate, ShowNum, ClickNum, ShowCost, ClickCost, IndependentAudienceNum, CostAmount) " +
                         "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 1, @p8)", adv, order, creative, day, show, click, showCost, clickCost, showCost + clickCost);
        }

        [Theory]
        [InlineData("ShowNum", "[15,7]", 22)]
        [InlineData("ClickNum", "[3,0]", 3)]
        [InlineData("ClickCost", "[4,0]", 4)]
        public void DailyReportGivesOneSeriesPointPerDayAndItsTotal(string type, string data, int total)
        {
            StatsDb.Exec("DELETE FROM AdvertisesDetailDataReport WHERE AdvertisersID = 9101");
            Report(9101, 1, 91011, D1, 10, 1, 2, 1);
            Report(9101, 1, 91011, D1, 5, 2, 1, 3);
            Report(9101, 1, 91011, D2, 7, 0, 1, 0);
            int counts = 0;
            Assert.Equal("['2025/03/01','2025/03/02']", AdvertisesDetailDataReport.GetX(9101, 91011, D1, D2, ref counts).ToString());
            Assert.Equal(2, counts);
            decimal sum = 0;
            Assert.Equal("[{ name:[''],data:" + data + "}]", AdvertisesDetailDataReport.GetData(9101, type, 91011, D1, D2, ref sum).ToString());
            Assert.Equal(total, sum);
            var days = AdvertisesDetailDataReport.GetDetailData(1, 9101, 91011, D1, D2);
            Assert.Equal(new long[] { 15, 7 }, days.OrderBy(d => d.AdBroadcastDate).Select(d => d.ShowNum).ToArray());
            Assert.Equal(8, days.Sum(d => d.CostAmount));
            Report(9101, 1, 91011, D1.AddDays(-3), 1, 1, 1, 1);     // outside the period
            Assert.Equal(22, AdvertisesDetailDataReport.GetDetailData(0, 9101, 1, 91011, D1, D2).Single().ShowNum);
        }

        [Fact]
        public void OrderReportNamesOneSeriesPerCreativeAndAnEmptyChartWithoutData()
        {
            Report(9102, 92, 91021, D1, 4, 1, 1, 1);
            Report(9102, 92, 91021, D2, 6, 1, 1, 1);
            var creatives = new List<ADOrderCreative> { new ADOrderCreative { ID = 91021, CreativeName = "甲" }, new ADOrderCreative { ID = 91022, CreativeName = "乙" } };
            decimal total = 0;
            Assert.Equal("[{ name:'甲',data:[4,6]},{ name:'乙',data:[]}]",
                AdvertisesDetailDataReport.GetData(9102, "ShowNum", 92, 0, D1, D2, ref total, creatives).ToString());
            Assert.Equal(10, total);
            int counts = 0;
            Assert.Equal("['03-01']", AdvertisesDetailDataReport.GetX(9102, 92, 91021, D1, D1, ref counts).ToString());
            Assert.Equal("[{ name:[''],data:[]}]",
                AdvertisesDetailDataReport.GetData(9102, "ShowNum", 92, 91021, D1.AddYears(1), D2.AddYears(1), ref total, creatives.Take(1).ToList()).ToString());
            Assert.Equal("", AdvertisesDetailDataReport.GetX(9102, 92, 91021, D1.AddYears(1), D2.AddYears(1), ref counts).ToString());
            Assert.Equal(0, counts);
        }

        [Fact]
        public void WithoutAnOrderTheDeletedOrdersDoNotCount()
        {
            StatsDb.Exec("INSERT INTO ADOrder (ID, AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) VALUES (91101, 9110, 2, 1, 0), (91102, 9110, 3, 0, 1)");
            StatsDb.Exec("INSERT INTO ADOrderCreative (ID, ADOrderID, AdvertisersID, CreativeName) VALUES (91103, 91101, 9110, 'a'), (91104, 91102, 9110, 'b')");
            Report(9110, 91101, 91103, D1, 4, 1, 1, 1);
            Report(9110, 91102, 91104, D2, 6, 1, 1, 1);
            int counts = 0;
            Assert.Equal("['03-01']", AdvertisesDetailDataReport.GetX(9110, 0, 0, D1, D2, ref counts).ToString());
        }

        [Fact]
        public void WithoutACreativeOnlyTheAuditedCreativesCount()
        {
            int audited = ADCreative.GetTotal(1, 1), all = ADCreative.GetTotal(0, 0);
            StatsDb.Exec("INSERT INTO ADCreative (ID, AdvertisersID, CreativeName, SortCode, IsEffective, DeletionStateCode, AuditStatus) VALUES " +
                         "(91081, 9108, '已审', 2, 1, 0, 1), (91082, 9108, '未审', 1, 1, 0, 0)");
            Report(9108, 98, 91081, D1, 4, 1, 1, 1);
            Report(9108, 98, 91082, D2, 6, 1, 1, 1);
            Assert.Equal(new long[] { 91081 }, ADCreative.GetAll(9108).Select(c => c.ID).ToArray());
            Assert.Equal(new[] { audited + 1, all + 2 }, new[] { ADCreative.GetTotal(1, 1), ADCreative.GetTotal(0, 0) });
            int counts = 0;
            Assert.Equal("['2025/03/01']", AdvertisesDetailDataReport.GetX(9108, 0, D1, D2, ref counts).ToString());
        }

        [Fact]
        public void HourReportGroupsByDayAndHourNewestDayFirst()
        {
            foreach (var r in new[] { Tuple.Create(D1, "10", 3), Tuple.Create(D1, "10", 4), Tuple.Create(D1, "11", 5), Tuple.Create(D2, "10", 6) })
                StatsDb.Exec("INSERT INTO AdvertisesDetailDataHourReport (AdvertisersID, ADOrderID, ADCreativeID, AdBroadcastDate, AdReportTime, ShowNum, ClickNum, IndependentAudienceNum, CostAmount) VALUES (9103, 93, 91031, @p0, @p1, @p2, 1, 1, 0.5)", r.Item1, r.Item2, r.Item3);
            Func<AdvertisesDetailDataHourReport, string> text = r => r.AdBroadcastDate.ToString("MM-dd") + " " + r.AdReportTime + ":" + r.ShowNum;
            var rows = AdvertisesDetailDataHourReport.GetDetailData(1, 9103, 93, 0, D1, D2);
            Assert.Equal("03-02 10:6", text(rows[0]));
            Assert.Equal(new[] { "03-01 10:7", "03-01 11:5" }, rows.Skip(1).Select(text).OrderBy(t => t).ToArray());
            Assert.Equal(18, AdvertisesDetailDataHourReport.GetDetailData(0, 9103, 93, 0, D1, D2).Single().ShowNum);
        }

        [Fact]
        public void AudienceChartHasTheThreeNamedSeries()
        {
            StatsDb.Exec("INSERT INTO AudienceAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, IndependentAudience, NewAudience, CumulativeAudience) VALUES (9104, 94, 91041, @p0, 5, 2, 10), (9104, 94, 91041, @p1, 3, 1, 11), (9104, 94, 91042, @p1, 1, 1, 1)", D1, D2);
            Assert.Equal("[{ name:'独立受众',data:[5,3]},{ name:'新增受众',data:[2,1]},{ name:'累计受众',data:[10,11]}]",
                AudienceAnalysis.GetData(9104, 94, 91041, D1, D2).ToString());
            Assert.Equal("[{ name:'独立受众',data:[]},{ name:'新增受众',data:[]},{ name:'累计受众',data:[]}]",
                AudienceAnalysis.GetData(9104, 94, 0, D1, D2).ToString());     // no creative of the order
            StatsDb.Exec("INSERT INTO ADOrderCreative (ID, ADOrderID, AdvertisersID, CreativeName) VALUES (91041, 94, 9104, 'a'), (91042, 94, 9104, 'b')");
            Assert.Equal("[{ name:'独立受众',data:[5,4]},{ name:'新增受众',data:[2,2]},{ name:'累计受众',data:[10,12]}]",
                AudienceAnalysis.GetData(9104, 94, 0, D1, D2).ToString());
        }

        [Fact]
        public void ApplicationTopTenTotalAndSumOfAnOrder()
        {
            StatsDb.Exec("INSERT INTO AudienceApplicationAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, ApplicationKey, ApplicationName, DistributNum) VALUES (9105, 95, 91051, @p0, 'k1', '应用一', 3), (9105, 95, 91052, @p1, 'k1', '应用一', 4), (9105, 95, 91051, @p1, 'k2', '应用二', 9)", D1, D2);
            var top = AudienceApplicationAnalysis.GetTop10Data(9105, 95, 0, D1, D2);
            Assert.Equal(new[] { "应用二:9/16", "应用一:7/16" }, top.Select(a => a.ApplicationName + ":" + a.DistributNum + "/" + a.ID).ToArray());
            Assert.Equal("应用一", AudienceApplicationAnalysis.GetPager(9105, 95, 0, D1, D2, 2, 1).Single().ApplicationName);
            Assert.Equal(2, AudienceApplicationAnalysis.GetTotal(9105, 95, 0, D1, D2));
            Assert.Equal(12, AudienceApplicationAnalysis.GetSum(9105, 95, 91051, D1, D2));
            Assert.Empty(AudienceApplicationAnalysis.GetTop10Data(9105, 0, 0, D1, D2));
            Assert.Equal(0, AudienceApplicationAnalysis.GetTotal(9105, 0, 0, D1, D2));
        }

        [Theory]
        [InlineData(1, "'测试甲省','测试乙省','测试丙省'")]
        [InlineData(2, "10,6,1")]
        [InlineData(3, "'116.4,39.9','114.5,38.0',")]
        [InlineData(4, "2,0,0")]
        public void AreaDataTakesCoordinatesFromTheRowsOrElseFromTheProvinceTable(int type, string expected)
        {
            StatsDb.Exec("DELETE FROM AudienceAreaAnalysis WHERE AdvertisersID = 9106");
            StatsDb.Exec("INSERT INTO AudienceAreaAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, ProvinceName, Longitude, Dimensions, DistributNumCPM, DistributNumCPC) VALUES " +
                         "(9106, 96, 91061, @p0, '测试甲省', '116.4', '39.9', 4, 2), (9106, 96, 91061, @p0, '测试甲省', '116.4', '39.9', 6, 0), (9106, 96, 91061, @p0, '测试乙省', NULL, NULL, 6, 0), (9106, 96, 91061, @p0, '测试丙省', NULL, NULL, 1, 0)", D1);
            StatsDb.Exec("DELETE FROM BaseProvince WHERE Name = '测试乙省'");
            StatsDb.Exec("INSERT INTO BaseProvince (Name, Longitude, Dimensions, IsEffective, DeletionStateCode) VALUES ('测试乙省', '114.5', '38.0', 1, 0)");
            Assert.Equal(expected, string.Join(",", AudienceAreaAnalysis.GetData(9106, 96, 91061, D1, D2, type)));
            Assert.Equal(3, AudienceAreaAnalysis.GetList(9106, 96, 91061, D1, D2).Count);
        }

        [Fact]
        public void NetworkPieGivesSharesInPercentAndNothingWithoutAnOrder()
        {
            StatsDb.Exec("INSERT INTO AudienceNetworkAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, NetworkManner, NetworkMannerName, DistributNum) VALUES (9107, 97, 91071, @p0, 1, 'WIFI', 2), (9107, 97, 91072, @p0, 1, 'WIFI', 1), (9107, 97, 91071, @p0, 2, '3G', 1)", D1);
            Assert.Equal("[{type: 'pie',data: [['WIFI',75],['3G',25]]}]", AudienceNetworkAnalysis.GetDataPie(9107, 97, 0, D1, D2).ToString());
            Assert.Equal("[{type: 'pie',data: [['WIFI',66.7],['3G',33.3]]}]", AudienceNetworkAnalysis.GetDataPie(9107, 97, 91071, D1, D2).ToString());
            Assert.Equal("", AudienceNetworkAnalysis.GetDataPie(9107, 0, 0, D1, D2).ToString());
            StatsDb.Exec("INSERT INTO AudienceNetworkAnalysisISP (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, ISPID, ISPName, DistributNum) VALUES (9107, 97, 91071, @p0, 1, '移动', 5), (9107, 97, 91071, @p0, 2, '联通', 8)", D1);
            Assert.Equal(new[] { "联通:8/13", "移动:5/13" }, AudienceNetworkAnalysisISP.GetTop10Data(9107, 97, 0, D1, D2).Select(a => a.ISPName + ":" + a.DistributNum + "/" + a.ID).ToArray());
        }

        [Fact]
        public void TerminalPagesTopTenAndCounts()
        {
            StatsDb.Exec("INSERT INTO AudiencTerminalAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, TerminalKey, TerminalName, DistributNum) VALUES (9108, 98, 91081, @p0, 't1', '小米', 5), (9108, 98, 91081, @p0, 't2', '华为', 9), (9108, 98, 91081, @p0, 't3', '苹果', 7)", D1);
            StatsDb.Exec("INSERT INTO AudiencTerminalAnalysis (AdvertisersID, ADOrderID, ADCreativeID, ADBroadcastDate, TerminalKey, TerminalName, DistributNum) VALUES (9108, 98, 91081, @p0, 't4', '三星', 50)", D1.AddDays(-10));
            Assert.Equal("[42.9,33.3,23.8]", AudiencTerminalAnalysis.GetResult(9108, 91081, D1, D2).ToString());   // shares of the period's total
            Assert.Equal("苹果", AudiencTerminalAnalysis.GetPager(9108, 91081, D1, D2, 2, 1).Single().TerminalName);
            Assert.Equal("小米", AudiencTerminalAnalysis.GetPager(9108, 98, 91081, D1, D2, 2, 2).Single().TerminalName);
            Assert.Empty(AudiencTerminalAnalysis.GetPager(9108, 0, 0, D1, D2, 1, 10));
            Assert.Equal(new[] { "华为", "苹果", "小米" }, AudiencTerminalAnalysis.GetTop10Data(9108, 98, 0, D1, D2).Select(t => t.TerminalName).ToArray());
            Assert.Equal(3, AudiencTerminalAnalysis.GetTotal(9108, 91081, D1, D2));
            Assert.Equal(21, AudiencTerminalAnalysis.GetSum(9108, 98, 91081, D1, D2));
            Assert.Equal(0, AudiencTerminalAnalysis.GetSum(9108, 98, 91081, D1.AddYears(1), D2.AddYears(1)));
        }

        [Fact]
        public void TrendAndCreativeSummariesAddUpTheRows()
        {
            StatsDb.Exec("INSERT INTO ADDataTrend (AdvertisersID, ADOrderID, CumulativeAudience, TodayShowNum, TodayClickNum, TodayCostAmount, YesterdayShowNum, CumulativeCostAmount) VALUES (9109, 1, 10, 100, 3, 1.5, 80, 20), (9109, 2, 5, 50, 1, 1, 40, 10)");
            var trend = ADDataTrend.FindRecords(9109);
            Assert.Equal(new object[] { 15L, 150L, 4L, 2.5m, 120L, 30m }, new object[] { trend.CumulativeAudience, trend.TodayShowNum, trend.TodayClickNum, trend.TodayCostAmount, trend.YesterdayShowNum, trend.CumulativeCostAmount });
            Assert.Equal(0, ADDataTrend.FindRecords(9199).TodayShowNum);
            int before = Convert.ToInt32(AdvertisersDetailInfo.GetData()["CreativeTotal"]);
            StatsDb.Exec("INSERT INTO AdvertisersDetailInfo (AdvertisersID, CreativeTotal, PassAuditCreativeNum) VALUES (9109, 3, 2)");
            Assert.Equal(before + 3, Convert.ToInt32(AdvertisersDetailInfo.GetData()["CreativeTotal"]));
        }
    }
}
