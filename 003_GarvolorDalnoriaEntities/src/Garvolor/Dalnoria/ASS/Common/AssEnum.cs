/*
 * The advertiser side's (ASS) enums, nested in AssEnum. The numbers are the ones the ADOrder and
 * Advertisers columns store: ADOrder.OrderStatus 0 under audit, 1 refused, 2 advertising, 3 finished
 * (what the statistics post-back sets), 4 stopped, 5 deleted, below 0 orders not yet handed in;
 * Advertisers.Status 0 not yet activated (a new account), 1 activation failed, 2 enabled, 3 disabled,
 * 4 deleted.
 */
namespace Garvolor.Dalnoria.ASS.Common
{
    public class AssEnum
    {
        /// <summary>Audit states of an ad order (ADOrder.OrderStatus).</summary>
        public enum AdsOrderAuditStatus
        {
            Auditing = 0,
            AuditedRefuse = 1,
            AuditedAccept = 2,
            AdsOrderFinished = 3,
            AdsOrderStoping = 4,
            Deleted = 5,
        }

        /// <summary>States of an ad order (ADOrder.OrderStatus) as the advertiser sees them.</summary>
        public enum OrderStatusEnum
        {
            Draft = -2,
            WaitCheck = -1,
            WaitAudit = 0,
            AuditRefuse = 1,
            Advertising = 2,
            Finished = 3,
            Stopped = 4,
            Deleted = 5,
        }

        /// <summary>States of an advertiser's account (Advertisers.Status).</summary>
        public enum AdvertisersCheckEnum
        {
            Incomplete = 0,
            CheckFailed = 1,
            CheckPassed = 2,
            Disabled = 3,
            Deleted = 4,
        }

        /// <summary>What a logged operation of the advertiser side acted on.</summary>
        public enum OperatingActionObject
        {
            AdsCreativity = 0,
            AdsOrder = 1,
            Advertiser = 2,
            AdvertisersDetail = 3,
        }
    }
}
