/*
 * Holds the order search filters posted from a query form. The dates stay as unparsed strings.
 * OrderStatus and IsEffective become 0 and false when not bound, and only AdvertiserId is
 * nullable, so a missing advertiser can be told apart from one that is set.
 */
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.OSS.Business.OssCommon;

namespace Garvolor.Dalnoria.OSS.Business.Models
{
    public class AdsOrderQueryModel
    {
        public string AdvertisersName { get; set; }
        public string AdsOrderName { get; set; }
        public string AdsOrderNo { get; set; }
        public string OrderDate { get; set; }
        public string PutInDate { get; set; }
        public int OrderStatus { get; set; }
        public long? AdvertiserId { get; set; }
        public bool IsEffective { get; set; }
        public string OrderStartDate { get; set; }
        public string OrderEndDate { get; set; }

    }
}
