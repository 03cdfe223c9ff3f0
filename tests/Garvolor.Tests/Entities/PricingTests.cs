using System;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class PricingTests
    {
        public PricingTests() { EntityServicesDb.Init(); }

        static AdvertisersDeliveryPrice NewDeliveryPrice(string items, DateTime start, bool isDefault, decimal showPrice)
        {
            var p = new AdvertisersDeliveryPrice
            {
                PriceConfigurationItems = items, ShowAmountPutInPrice = showPrice, TrafficPutInPrice = 0.5m, ShowSexPutInPt = 1.1m, TrafficSexPutInPt = 1.2m,
                ShowPutInPlatFormPt = 1, ShowSpecificGeographicPt = 1, ShowDelineationGeographicPt = 1, ShowPutInDatePt = 1, ShowMobileNetWorkPt = 1,
                ShowNetWorkPutInPt = 1, ShowAgeSectionPutInPt = 1, TrafficPutInPlatFormPt = 1, TrafficSpecificGeographicPt = 1, TrafficDelineationGeographicPt = 1,
                TrafficPutInDatePt = 1, TrafficMobileNetWorkPt = 1, TrafficNetWorkPutInPt = 1, TrafficAgeSectionPutInPt = 1,
                StartTime = start, EndTime = start.AddDays(30), IsDefault = isDefault, SortCode = 1, IsEffective = true, DeletionStateCode = false,
                CreatedOn = DateTime.Now, CreatedBy = 1, CreatedByName = "t", ModifiedOn = DateTime.Now, ModifiedBy = 1, ModifiedByName = "t"
            };
            p.Insert();
            return p;
        }

        [Fact]
        public void Default_delivery_price_is_todays_row_else_the_default_row()
        {
            var tag = EntityServicesDb.Tag();
            NewDeliveryPrice("default" + tag, DateTime.Today.AddDays(-3), true, 9m);
            Assert.True(AdvertisersDeliveryPrice.GetDefaultAdvertisersDeliveryPrice().IsDefault);   // none starts today: a default row

            NewDeliveryPrice("today" + tag, DateTime.Today.AddHours(1), false, 12.34m);
            var today = AdvertisersDeliveryPrice.GetDefaultAdvertisersDeliveryPrice();
            Assert.Equal("today" + tag, today.PriceConfigurationItems);
            Assert.Equal(12.34m, today.ShowAmountPutInPrice);
            Assert.Equal(1.2m, today.TrafficSexPutInPt);
            Assert.Equal(DateTime.Today.AddHours(1), today.StartTime);
            Assert.False(today.IsDefault);
        }

        [Fact]
        public void Ad_price_is_the_latest_one_in_force()
        {
            int space = new Random().Next(1000, 1000000);
            foreach (var (start, end, show) in new[] { (-10, 10, 1m), (-5, 10, 2m), (-1, -1, 3m), (1, 10, 4m) })
                new AssAdPrice { AdSpaceType = space, SalesModeID = 2, ShowPrice = show, ClickPrice = show * 10, StartDate = DateTime.Now.AddDays(start), EndDate = DateTime.Now.AddDays(end) }.Insert();
            var price = AssAdPrice.GetPrice(space, 2);
            Assert.Equal(2m, price.ShowPrice);
            Assert.Equal(20m, price.ClickPrice);
            Assert.Equal(0m, AssAdPrice.GetPrice(space, 3).ShowPrice);   // no price in force: an empty price
        }

        // (The unknown-id branch - rolled back, returns 0 - logs through NewLife's XTrace, which under Mono swaps the
        // process's config system for System.Web's and so loses every connection string of the test run: not run here.)
        [Theory]
        [InlineData(true, 1)]
        public void SetDefaultAPI_leaves_one_default(bool existing, int ret)
        {
            var tag = EntityServicesDb.Tag();
            var old = new OssApiUpload { Version = "old" + tag, IsDefault = true, UploadTime = DateTime.Now, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            old.Insert();
            var neu = new OssApiUpload { Version = "new" + tag, IsDefault = false, UploadTime = DateTime.Now, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            neu.Insert();

            Assert.Equal(ret, OssApiUpload.SetDefaultAPI(existing ? (int)neu.ID : -1));
            Assert.Equal(existing ? 0 : 1, EntityServicesDb.Count("OssApiUpload WHERE IsDefault = 1 AND ID = " + old.ID));
            Assert.Equal(existing ? 1 : 0, EntityServicesDb.Count("OssApiUpload WHERE IsDefault = 1 AND ID = " + neu.ID));
            if (existing) Assert.Equal(1, EntityServicesDb.Count("OssApiUpload WHERE IsDefault = 1"));
        }

        [Fact]
        public void Prepaid_account_sort_codes()
        {
            int b = PrepaidAccounts.GetMaxSortCode() + 100;
            foreach (var (sort, deleted) in new[] { (b + 10, false), (b + 20, true), (b + 30, false), (b + 40, true) })
                new PrepaidAccounts { AccountName = "acc" + sort, SortCode = sort, IsEffective = true, DeletionStateCode = deleted, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();

            Assert.Equal(b + 40, PrepaidAccounts.GetMaxSortCode());
            Assert.Equal(b + 30, PrepaidAccounts.GetEffectiveMaxSortCode());
            Assert.Equal(b + 10, PrepaidAccounts.GetNexSortCode(b + 30));   // next lower, deleted skipped
            Assert.Equal(b + 30, PrepaidAccounts.GetUpSortCode(b + 10));    // next higher, deleted skipped
            Assert.Equal(0, PrepaidAccounts.GetUpSortCode(b + 30));         // none: 0
            Assert.True(PrepaidAccounts.GetEffectiveMinSortCode() <= b + 10);
            Assert.Equal(new[] { b + 30, b + 10 }, PrepaidAccounts.GetAccountcAll().Where(a => a.SortCode >= b).Select(a => a.SortCode).ToArray());
        }

        [Fact]
        public void Sdk_charge_by_sdk_and_creative()
        {
            long sdk = new Random().Next(1000, 1000000);
            new MasSdkChargeFromAPI { ADPlatformProviderID = 1, Sdkid = sdk, Cid = 7, Request = 3, Impression = 2, Click = 1 }.Insert();
            new MasSdkChargeFromAPI { ADPlatformProviderID = 1, Sdkid = sdk, Cid = 8, Request = 30 }.Insert();
            Assert.Equal(3, MasSdkChargeFromAPI.FindBySdkidAndCid(sdk, 7).Request);
            Assert.Equal(30, MasSdkChargeFromAPI.FindBySdkidAndCid(sdk, 8).Request);
            Assert.Null(MasSdkChargeFromAPI.FindBySdkidAndCid(sdk, 9));
        }
    }
}
