using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    /// <summary>Export tables of the ad platform statistics: Chinese headers, the rows of the filter and the 小结 (summary) row.</summary>
    public class ExportTableTests
    {
        static readonly DateTime D1 = new DateTime(2025, 4, 1), D2 = new DateTime(2025, 4, 2);
        static bool seeded;

        public ExportTableTests()
        {
            StatsDb.Use();
            if (seeded) return;
            seeded = true;
            StatsDb.Exec("INSERT INTO ADPPSDKAPPStatistics (ADPlatformProviderID, SDKID, StatisticsDate, BillingMode, ADCreativeID, RequestNum, ShowNum, ClickNum, ClickRate, FillRate, AdvertisingRevenue) VALUES " +
                         "(9201, 1, @p0, 1, 11, 200, 100, 4, 0.25, 0.5, 3.25), (9201, 1, @p0, 2, 12, 100, 50, 6, 0.125, 0.5, 1.75), (9201, 1, @p1, 1, 11, 9, 9, 9, 1, 1, 9)", D1, D2);
            StatsDb.Exec("INSERT INTO ADPPAPPSDKStatistics (ADPlatformProviderID, SDKID, StatisticsDate, RequestNum, ShowNum, EffectiveClickNum, ApplicationCount) VALUES " +
                         "(9202, 1, @p0, 10, 8, 2, 3), (9202, 1, @p1, 20, 15, 5, 4), (9202, 1, @p2, 99, 99, 99, 99), (9202, 1, @p3, 1, 1, 1, 1), (9203, 1, @p3, 2, 2, 2, 2), (9203, 1, @p4, 5, 5, 5, 5)",
                         D1, D2, D2.AddDays(3), new DateTime(2031, 1, 1), new DateTime(2031, 1, 2));
            StatsDb.Exec("INSERT INTO ADPPAPPStatistics (ADPlatformProviderID, SDKID, StatisticsDate, ApplicationName, ShowNum, ClickNum, UserNum) VALUES " +
                         "(9204, 1, @p0, '应用A', 5, 1, 2), (9204, 2, @p0, '应用B', 7, 2, 3), (9204, 1, @p1, '应用C', 9, 9, 9)", D1, D2);
            StatsDb.Exec("INSERT INTO ADPPDataOverview (ADPlatformProviderID, SDKID, SDKName, SDKVersionNumber, PlatformTypeID, PlatformTypeName, RequestNum, ShowNum, ClickNum, CumulativeRevenue) VALUES " +
                         "(9205, 1, 'SDK甲', '1.0', 1, 'Android', 10, 8, 2, 1.25), (9205, 2, 'SDK乙', '2.0', 2, 'iOS', 5, 4, 1, 0.5)");
            StatsDb.Exec("INSERT INTO ADPPSDKStatistics (ADPlatformProviderID, SDKID, StatisticsDate, RequestNum, ShowNum, ClickNum, ADNum, ShowIncome, ClickIncome, DayIncome) VALUES " +
                         "(9206, 1, @p0, 10, 8, 2, 1, 0.5, 1, 1.5), (9206, 1, @p1, 20, 10, 3, 2, 1, 2, 3)", D1, D2);
            StatsDb.Exec("INSERT INTO ADPlatformProvider (ID, PlatformName) VALUES (9207, '导出分析平台')");
            StatsDb.Exec("INSERT INTO ADPPSDKDataAnalysis (ADPlatformProviderID, SDKID, AnalysisDate, ADRequestTotal, ADShowTotal, ADClickTotal, MobileTerminalTotal, IncomeTotalAmount) VALUES " +
                         "(9207, 1, @p0, 10, 8, 2, 3, 1.5), (9207, 2, @p1, 20, 10, 4, 5, 2.5)", D1, D2);
        }

        static string Text(object v)
        {
            if (v is decimal || v is double || v is float) return Convert.ToDecimal(v).ToString("0.####", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static string Row(DataRow r) { return string.Join("|", r.ItemArray.Select(Text)); }

        static readonly Dictionary<string, Func<DataTable>> Exports = new Dictionary<string, Func<DataTable>>
        {
            { "SDKAPP", () => ADPPSDKAPPStatistics.GetExportData(9201, 1, D1, 0, 0) },
            { "SDKAPP-CPC", () => ADPPSDKAPPStatistics.GetExportData(9201, 0, D1, 2, 0) },
            { "SDKAPP-none", () => ADPPSDKAPPStatistics.GetExportData(9201, 1, D1.AddDays(30), 0, 0) },
            { "APPSDK", () => ADPPAPPSDKStatistics.GetExportData(9202, 0, D1, D2) },
            { "APPSDK-all", () => ADPPAPPSDKStatistics.GetExportData(0, 0, new DateTime(2031, 1, 1), new DateTime(2031, 1, 2)) },
            { "APP", () => ADPPAPPStatistics.GetExportData(9204, 0, D1) },
            { "OVERVIEW", () => ADPPDataOverview.GetExportData(9205, 0, 0) },
            { "OVERVIEW-ios", () => ADPPDataOverview.GetExportData(9205, 0, 2) },
            { "SDK", () => ADPPSDKStatistics.GetExportData(9206, 0, D1, D2) },
        };

        [Theory]
        [InlineData("SDKAPP", "日期|广告ID|计费模式|请求数(次)|展示数(次)|点击数(次)|填充率|点击率|广告收入(元)", 3, "2025.04.01|11|CPM|200|100|4|50%|25%|3.25", " |小结| |300|150|10|50.00%|3.33%|5")]
        [InlineData("SDKAPP-CPC", "日期|广告ID|计费模式|请求数(次)|展示数(次)|点击数(次)|填充率|点击率|广告收入(元)", 2, "2025.04.01|12|CPC|100|50|6|50%|12.5%|1.75", " |小结| |100|50|6|50.00%|6.00%|1.75")]
        [InlineData("SDKAPP-none", "日期|广告ID|计费模式|请求数(次)|展示数(次)|点击数(次)|填充率|点击率|广告收入(元)", 1, " |小结| ||||0%|0%|", " |小结| ||||0%|0%|")]
        [InlineData("APPSDK", "日期|请求数(次)|展示数(次)|有效点击数(次)|应用个数(个)", 3, "2025.04.01|10|8|2|3", "小结|30|23|7|7")]
        [InlineData("APPSDK-all", "日期|请求数(次)|展示数(次)|有效点击数(次)|应用个数(个)", 3, "2031-01-02|5|5|5|5", "小结|8|8|8|8")]
        [InlineData("APP", "日期|应用名称|展示数(次)|点击数(次)|用户数(个)", 3, "2025.04.01|应用A|5|1|2", "小结| |12|3|5")]
        [InlineData("OVERVIEW", "SDK名称|版本号|系统类型|请求数|展示数|点击数|累计收入(元)", 2, "SDK甲|1.0|Android|10|8|2|1.25", "SDK乙|2.0|iOS|5|4|1|0.5")]
        [InlineData("OVERVIEW-ios", "SDK名称|版本号|系统类型|请求数|展示数|点击数|累计收入(元)", 1, "SDK乙|2.0|iOS|5|4|1|0.5", "SDK乙|2.0|iOS|5|4|1|0.5")]
        [InlineData("SDK", "日期|请求数(次)|展示数(次)|点击数(次)|广告数(次)|展示收入|点击收入|日收入", 3, "2025.04.01|10|8|2|1|0.5|1|1.5", "小结|30|18|5|3|1.5|3|4.5")]
        public void ExportHasChineseHeadersTheFilteredRowsAndTheSummary(string export, string headers, int rows, string first, string last)
        {
            var table = Exports[export]();
            Assert.Equal(headers, string.Join("|", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Assert.Equal(rows, table.Rows.Count);
            Assert.Equal(first, Row(table.Rows[0]));
            Assert.Equal(last, Row(table.Rows[rows - 1]));
        }

        [Theory]
        [InlineData("导出分析", "2025-04-01", "2025-04-02", "9207|导出分析平台|2|30|18|6|8|4")]
        [InlineData("导出分析", "2025-04-02", "", "9207|导出分析平台|1|20|10|4|5|2.5")]
        [InlineData("", "", "2025-04-01", "9207|导出分析平台|1|10|8|2|3|1.5")]
        [InlineData("导出分析", "", "", null)]
        [InlineData("别的平台", "2025-04-01", "2025-04-02", null)]
        public void DataAnalysisSumsEachPlatformOverThePeriod(string name, string start, string end, string expected)
        {
            var table = ADPPSDKDataAnalysis.SearchDataAnalysisByWhere(name, start, end);
            Assert.Equal("ADPlatformProviderID|PlatformName|SDKCount|ADRequestTotal|ADShowTotal|ADClickTotal|MobileTerminalTotal|IncomeTotalAmount",
                string.Join("|", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            Assert.Equal(expected, table.Rows.Cast<DataRow>().Select(Row).FirstOrDefault(r => r.StartsWith("9207|")));
        }
    }
}
