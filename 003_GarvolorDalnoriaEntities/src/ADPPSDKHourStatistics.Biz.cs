/*
 * Adds an hourly-report query to the statistics entity. It builds one SQL string that sums the
 * counters and incomes for one SDK, platform and day, grouped by reporting slot, and loads the
 * rows back as entities through FindAll.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using XCode;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK小时统计报表管理
    /// </summary>
    public partial class ADPPSDKHourStatistics : BaseDalnoriaEntity<ADPPSDKHourStatistics>, IADPPSDKHourStatistics
    {
        /// <summary>
        /// 查询小时统计数据
        /// </summary>
        /// <param name="sdkId">SDKId</param>
        /// <param name="adPlatformId">平台Id</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public static List<ADPPSDKHourStatistics> SearchHourDataByWhere(Int64 sdkId, Int64 adPlatformId, DateTime date)
        {
            // Each aggregate is aliased to the matching property name so FindAll can fill the
            // entities. StatisticsDate comes back as a style-23 day string, which drops the time
            // part.
            var strSql = @"select 
                            convert(varchar,StatisticsDate,23) 'StatisticsDate',
                            ADPlatformProviderID,SDKID,
                            ReportTime,
                            SUM(RequestNum) 'RequestNum',SUM(ShowNum) 'ShowNum',
                            SUM(ClickNum) 'ClickNum',
                            SUM(ADNum) 'ADNum',
                            SUM(ShowIncome) 'ShowIncome',
                            SUM(ClickIncome) 'ClickIncome',SUM(DayIncome) 'DayIncome'
                            from dbo.ADPPSDKHourStatistics";
            // The date is written as yyyyMMdd text, and both sides are compared as style-23 day
            // strings, so the time of day on either value is ignored. The two ids go in as plain
            // numbers.
            strSql += string.Format(CultureInfo.InvariantCulture, " where {0}={1} and {2}={3} and convert(varchar,{4},23)=convert(varchar,convert(datetime,'{5:yyyyMMdd}'),23)"
                                    , _.Sdkid, sdkId, _.ADPlatformProviderID, adPlatformId, _.StatisticsDate, date);
            strSql += " group by convert(varchar,StatisticsDate,23),ReportTime,ADPlatformProviderID,SDKID";
            return FindAll(strSql).ToList();
        }

        private static string SearchWhere(String key)
        {
            var whereExpression = new WhereExpression();
            // A null or empty key leaves the expression with no conditions.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereExpression.Builder, key);
            return whereExpression;
        }
    }
}
