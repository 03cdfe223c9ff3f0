using System;
using System.Globalization;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    /// <summary>The ad platform provider's (MAS) dashboard: pies by system and SDK, the area map, the year trend and the income figures.</summary>
    public class MasDashboardTests
    {
        static bool seeded;

        public MasDashboardTests()
        {
            StatsDb.Use();
            if (seeded) return;
            seeded = true;
            StatsDb.Exec("INSERT INTO MasSdkMonthlyStatistics (ADPlatformProviderID, Client, SDKVersionNumber, Years, Months, ShowNum, ClickNum, Income) VALUES " +
                         "(9301, 1, '1.0', '2025', '01', 100, 5, 12.25), (9301, 1, '2.0', '2025', '01', 50, 1, 0.5), (9301, 2, '1.0', '2025', '01', 30, 2, 3.75), (9301, 1, '1.0', '2025', '02', 20, 1, 1)");
            StatsDb.Exec("INSERT INTO MasAreaStatistics (ADPlatformProviderID, ProvinceName, ShowNum, ClickNum, Income) VALUES (9302, '北京', 10, 1, 2.5), (9302, '上海', 30, 3, 1), (9302, '北京', 5, 0, 1)");
            var now = DateTime.Now;
            StatsDb.Exec("INSERT INTO MasIncomeMonthlyStatistics (ADPlatformProviderID, Years, Months, Income) VALUES (9303, @p0, @p1, 99.5), (9303, @p2, @p3, 10), (9303, @p4, @p5, 5), (9399, @p0, @p1, 1)",
                         now.ToString("yyyy"), now.ToString("MM"), now.AddMonths(-3).ToString("yyyy"), now.AddMonths(-3).ToString("MM"), now.AddMonths(-12).ToString("yyyy"), now.AddMonths(-12).ToString("MM"));
            StatsDb.Exec("INSERT INTO MasIncomeDailyStatistics (ADPlatformProviderID, StatisticsDate, Income) VALUES (9304, @p0, 100.5), (9304, @p1, 1000), (9304, @p2, 50), (9304, @p3, 7)",
                         new DateTime(2025, 4, 1, 10, 0, 0), new DateTime(2025, 4, 1, 20, 0, 0), new DateTime(2025, 4, 15), new DateTime(2025, 5, 1));
            StatsDb.Exec("INSERT INTO ADPPReceivable (ADPlatformProviderID, CycleStartDate, CycleEndDate) VALUES (9304, @p0, @p1)", new DateTime(2025, 4, 10), new DateTime(2025, 4, 30));
            // dates written in the SQL: with a time, without one, with slashes; 2026-03-10 lies in the paid cycle
            StatsDb.Exec("INSERT INTO MasIncomeDailyStatistics (ADPlatformProviderID, StatisticsDate, Income) VALUES (9305, '2026-03-10 00:00:00', 15.5), (9305, '2026/03/11', 4.25)");
            StatsDb.Exec("INSERT INTO ADPPReceivable (ADPlatformProviderID, CycleStartDate, CycleEndDate) VALUES (9305, '2026/03/01', '2026-03-10')");
        }

        [Theory]
        [InlineData("01", "3.75;12.75;0", "30;150;0", "2;6;0")]
        [InlineData("02", "0;1.00;0", "0;20;0", "0;1;0")]
        [InlineData("03", "0;0;0", "0;0;0", "0;0;0")]
        public void SystemPieListsIosAndroidAndWpOfTheMonth(string month, string income, string shows, string clicks)
        {
            Assert.Equal(new[] { income, shows, clicks }, MasAreaStatistics.GetPieZoneSystemDatas(9301, "2025", month));
        }

        [Fact]
        public void SdkPieSortsEachSystemsVersionsAndTotalsThem()
        {
            Assert.Equal(new[] { "1.0:3.75;1.0:13.25,2.0:0.50;", "1.0:30;1.0:120,2.0:50;", "1.0:2;1.0:6,2.0:1;", "3.75,30,2;13.75,170,7;" },
                MasAreaStatistics.GetPieZoneSdkSortedDatas(9301));
            Assert.Equal(new[] { ";;", ";;", ";;", "0.00,0,0;0.00,0,0;0.00,0,0" }, MasAreaStatistics.GetPieZoneSdkSortedDatas(9398));
        }

        [Fact]
        public void AreaMapSortsProvincesAndTotalsThem()
        {
            Assert.Equal(new[] { "北京:3.50,上海:1.00", "上海:30,北京:15", "上海:3,北京:1", "4.50;45;4" }, MasAreaStatistics.GetAreaZoneDatas(9302));
            Assert.Equal(new[] { "", "", "", "0;0;0" }, MasAreaStatistics.GetAreaZoneDatas(9398));
        }

        [Theory]
        [InlineData(9303, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 10, 0, 0, 99.5 })]
        [InlineData(9398, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.0 })]
        public void YearTrendGivesTwelveMonthsUpToThisOne(long platform, double[] income)
        {
            var trend = MasIncomeMonthlyStatistics.GetNearestYearTrendData(platform);
            Assert.Equal(string.Join(",", Enumerable.Range(0, 12).Select(i => DateTime.Now.AddMonths(i - 11).ToString("yyyy-MM"))), trend[0]);
            Assert.Equal(string.Join(",", income.Select(y => y.ToString("0.00", CultureInfo.InvariantCulture))), trend[1]);   // DECIMAL(18,2)
        }

        [Theory]
        [InlineData(9304, "1,100.50", "1,150.50", "1,107.50")]
        [InlineData(9305, "0.00", "0.00", "4.25")]
        [InlineData(9398, "0.00", "0.00", "0.00")]
        public void IncomeOfTheDayTheMonthAndTheUnpaidBalance(long platform, string day, string month, string balance)
        {
            Assert.Equal(day, MasIncomeDailyStatistics.GetDailyIncomeByADPlatformProviderID(platform, "2025-04-01"));
            Assert.Equal(month, MasIncomeDailyStatistics.GetMonthlyIncomeByADPlatformProviderID(platform, "2025-04"));
            Assert.Equal(balance, MasIncomeDailyStatistics.GetAccountBlance(platform));
        }
    }
}
