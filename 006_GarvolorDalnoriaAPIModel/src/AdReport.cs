/*
 * Carries a media report query and checks it before any report is produced. Validate walks the
 * fields in a fixed order (key, both dates present, timestamp, date range, sign) and returns at
 * the first failure with a message in error. It also rewrites TimeStamp in place, so callers
 * reading the property afterwards see the trimmed value.
 */
using System;
using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.Model
{
    public class AdReport
    {
        #region 成员
        /// <summary>
        /// 系统通过此字段控制返回数据格式，目前支持JSON格式和protobuf格式
        /// </summary>
        [DataMember]
        public string Format { get; set; }

        /// <summary>
        /// 时间戳（Unix时间戳）单位秒
        /// </summary>
        [DataMember]
        public string TimeStamp { get; set; }

        /// <summary>
        /// 请求签名（组成参照之前文档中附录介绍）
        /// </summary>
        [DataMember]
        public string Sign { get; set; }

        /// <summary>
        /// 媒体账号ID
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// 报表日期 （从2014-09-01号起，只支持最近三个月数据查询。查询日期必须UTF-8编码，中间已-分开，如2014-09-01）
        /// </summary>
        [DataMember]
        public string StartDate { get; set; }

        /// <summary>
        /// 报表日期  
        /// </summary>
        [DataMember]
        public string EndDate { get; set; }

        /// <summary>
        /// 按日期（date）、国家(country)、省（state）、城市（city）分组，默认按照日期统计
        /// </summary>
        [DataMember]
        public string GroupBy { get; set; }

        #endregion
        #region 方法
        public bool Validate(out string error)
        {
            error = string.Empty;
            if (string.IsNullOrEmpty(Key))
            {
                error = "缺少参数（key）";
                return false;
            }

            if (string.IsNullOrEmpty(StartDate))
            {
                // 缺少参数（startdate）
                error = "缺少参数（startdate）";
                return false;
            }

            if (string.IsNullOrEmpty(EndDate))
            {
                // 缺少参数（enddate）
                error = "缺少参数（enddate）";
                return false;
            }
            
            if (string.IsNullOrEmpty(TimeStamp))
            {
                // 缺少参数（timestamp）
                error = "缺少参数（timestamp）";
                return false;
            }
            // A fractional timestamp is cut at the first dot, e.g. "1234567890.25" becomes
            // "1234567890", and the property keeps that trimmed text.
            if (TimeStamp.IndexOf('.') > -1)
            { TimeStamp = TimeStamp.Substring(0, TimeStamp.IndexOf('.')); }
            // Exactly ten characters are required, so a 13-digit millisecond timestamp fails here.
            if (TimeStamp.Length != 10)
            {
                // 时间戳格式不正确
                error = "参数（timestamp）格式不正确";
                return false;
            }
            long longTimeStamp = 0;
            long.TryParse(TimeStamp, out longTimeStamp);
            // TryParse leaves 0 on failure, so ten letters are rejected here, and so is a
            // ten-character negative such as "-123456789".
            if (longTimeStamp <= 0)
            {
                // 时间戳格式不正确
                error = "参数（timestamp）格式不正确";
                return false;
            }

            DateTime START_DATE;
            // Both dates are read with DateTime.TryParse under the current culture; a string it
            // cannot read is refused.
            if (!DateTime.TryParse(StartDate, out START_DATE))
            {
                error = "参数（startdate）格式不正确";
                return false;
            }
            DateTime END_DATE;
            if (!DateTime.TryParse(EndDate, out END_DATE))
            {
                error = "参数（enddate）格式不正确";
                return false;
            }
            if (START_DATE > END_DATE)
            {
                // 开始日期大于结束日期
                error = "开始日期大于结束日期";
                return false;
            }
            TimeSpan span = END_DATE - START_DATE;
            // The range may be at most 90 days: dates 90 days apart pass and 91 fail. Any
            // time-of-day part makes the span fractional, so 90.5 days also fails.
            if (span.TotalDays > 90)
            {
                // 只能查三个月的报表数据
                error = "只能查三个月的报表数据";
                return false;
            }

            // Only the presence of Sign is checked, and only after every other check has passed.
            if (string.IsNullOrEmpty(Sign))
            {
                // 缺少参数（sign）
                error = "缺少参数（sign）";
                return false;
            }

            return true;
        }
        #endregion
    }
}
