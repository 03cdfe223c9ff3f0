/*
 * Turns stored status codes and date values into Chinese display text. Each method accepts the raw
 * value, an object or an int, converts it through SafeCast and picks a caption. The two platform
 * methods return the text for unknown status on null or on an unmatched code, while the advertiser
 * and date methods return an empty string. The date methods format with the patterns in OssConst
 * and blank out DateTime.MinValue.
 */
using System;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using NewLife.Log;

namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    public class OssFormatInfo
    {
        public static string ADPlatformProviderStatus(object obj)
        {
            string sStatus = string.Empty;
            // Null is checked before SafeCast is called, so it always maps to the unknown text;
            // codes 0 to 4 follow OssEnum.ADPlatformProviderStatus, and anything else, such as 5
            // or -1, falls to the default.
            if (obj == null)
            {
                sStatus = "未知状态";
            }
            else
            {
                switch (SafeCast.SafeCastInt(obj))
                {
                    case 0: sStatus = "未激活"; break;
                    case 1: sStatus = "激活失败"; break;
                    case 2: sStatus = "已启用"; break;
                    case 3: sStatus = "已停用"; break;
                    case 4: sStatus = "已删除"; break;
                    default: sStatus = "未知状态"; break;
                }
            }
            return sStatus;
        }
        public static string ADPlatformKeyStatus(object obj)
        {
            string sStatus = string.Empty;
            if (obj == null)
            {
                sStatus = "未知状态";
            }
            else
            {
                // Only 1 and 2 are key states, so 0, for example, shows as unknown status.
                switch (SafeCast.SafeCastInt(obj))
                {
                    case 1: sStatus = "已停用"; break;
                    case 2: sStatus = "已启用"; break;
                    default: sStatus = "未知状态"; break;
                }
            }
            return sStatus;
        }
        public static string GetAdvertisersStatusInfo(int status)
        {
            string strFormatValue = string.Empty;
            // Casting an int to an enum never fails in C#, so codes outside the five cases,
            // including ALL (-1), match nothing and leave the empty string.
            switch ((OssEnum.AdvertisersUserStatus)status)
            {
                case OssEnum.AdvertisersUserStatus.ActivateFailure:
                    strFormatValue = "激活失败";
                    break;
                case OssEnum.AdvertisersUserStatus.Delete:
                    strFormatValue = "已删除";
                    break;
                case OssEnum.AdvertisersUserStatus.Disabled:
                    strFormatValue = "已停用";
                    break;
                case OssEnum.AdvertisersUserStatus.Enabled:
                    strFormatValue = "已启用";
                    break;
                case OssEnum.AdvertisersUserStatus.NotActivate:
                    strFormatValue = "未激活";
                    break;
            }
            return strFormatValue;
        }
        public static string FormatLongDateTime(object iDateTime)
        {
            string strDateTime = string.Empty;
            if (iDateTime == null)
            {
                return "";
            }
            else
            {
                strDateTime = SafeCast.SafeCastDateTime(iDateTime).ToString(OssConst.DateTimeLongFormat);

                // A DateTime.MinValue renders as this literal under DateTimeLongFormat, so an
                // unset date shows as blank rather than as year 0001.
                if (strDateTime.Equals("0001-01-01 00:00:00"))
                {
                    return "";
                }
                else
                {
                    return strDateTime;
                }

            }
        }
        public static string FormatShortDateTime(object iDateTime)
        {
            string strDateTime = string.Empty;
            if (iDateTime == null)
            {
                return "";
            }
            else
            {
                strDateTime = SafeCast.SafeCastDateTime(iDateTime).ToString(OssConst.DateTimeShortFormat);

                // The same MinValue check, made for the short pattern.
                if (strDateTime.Equals("0001-01-01"))
                {
                    return "";
                }
                else
                {
                    return strDateTime;
                }

            }
        }

        public static DateTime FormatObjToDateTime(object iDateTime)
        {
            // Unlike the two formatters, this passes null straight to SafeCast and makes no
            // MinValue check.
            return SafeCast.SafeCastDateTime(iDateTime);
        }
    }
}
