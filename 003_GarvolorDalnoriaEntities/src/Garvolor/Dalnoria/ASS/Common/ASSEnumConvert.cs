/*
 * Captions of the advertiser side's enums, as the operation log writes them (the twin of OSSEnumConvert).
 */
namespace Garvolor.Dalnoria.ASS.Common
{
    public class ASSEnumConvert
    {
        public static string GetOperatingActionObjectValue(AssEnum.OperatingActionObject operatingActionObject)
        {
            string strResult = string.Empty;
            switch (operatingActionObject)
            {
                case AssEnum.OperatingActionObject.AdsCreativity:
                    strResult = "广告创意";
                    break;
                case AssEnum.OperatingActionObject.AdsOrder:
                    strResult = "广告订单";
                    break;
                case AssEnum.OperatingActionObject.Advertiser:
                    strResult = "广告主";
                    break;
                case AssEnum.OperatingActionObject.AdvertisersDetail:
                    strResult = "广告主详情";
                    break;
                default:
                    strResult = string.Empty;
                    break;
            }
            return strResult;
        }
    }
}
