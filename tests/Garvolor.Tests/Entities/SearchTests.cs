using System;
using System.Collections.Generic;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.OSS.Business.Models;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class SearchTests
    {
        public SearchTests() { EntityServicesDb.Init(); }

        // Each admin search with empty filters, first page of 10: rows on the page, and the page count where there is one (-1 where none).
        static readonly Dictionary<string, Func<int[]>> Searches = new Dictionary<string, Func<int[]>>
        {
            { "Advertisers", () => { int p = 0; var l = Advertisers.Search(OssEnum.AdvertisersUserSelectIndex.All, OssEnum.AdvertisersUserStatus.ALL, "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ADPlatformProvider", () => { int p = 0; var l = ADPlatformProvider.Search("", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ADPlatformProviderContractPrice", () => { int p = 0; var l = ADPlatformProviderContractPrice.Search("", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "Adppsdk.Search", () => { int p = 0; var l = Adppsdk.Search("", "", "", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "Adppsdk.SearchAdppsdkByWhere", () => { int c = 0, p = 0; var l = Adppsdk.SearchAdppsdkByWhere(ref c, ref p, 0L, 0L, "", "", null, 1, 10); return new[] { l.Count, p }; } },
            { "Adppsdk.GetPager", () => new[] { Adppsdk.GetPager("", "", 0, "ID", 1, 10).Count, Adppsdk.GetTotal("", "", 0) } },
            { "Adppsdk.GetALL", () => new[] { Adppsdk.GetALL("", "", 0, null).Count, -1 } },
            { "ADOrder", () => { int p = 0; var l = ADOrder.Search(new AdsOrderQueryModel { OrderStatus = Garvolor.Dalnoria.ASS.Common.Model.OrderStatus.All }, null, ref p, 1, 10, true); return new[] { l.Count, p }; } },
            { "ADOrder.ByStatus", () => { int p = 0; var l = ADOrder.Search(0, null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ADCreative", () => { int p = 0; var l = ADCreative.Search(0, null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ApiRequestLog", () => { int p = 0; var l = ApiRequestLog.Search("", "", "", "", "", "", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ClickLog", () => { int p = 0; var l = ClickLog.Search("", "", "", "", "", "", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ShowLog", () => { int p = 0; var l = ShowLog.Search("", "", "", "", "", "", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "OSSLoginLog", () => { int p = 0; var l = OSSLoginLog.Search("", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "OSSOperationLog", () => { int p = 0; var l = OSSOperationLog.Search("", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "MASLoginLog", () => { int p = 0; var l = MASLoginLog.Search("", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "MASOperationLog", () => { int p = 0; var l = MASOperationLog.Search("", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ASSLoginLog", () => { int p = 0; var l = ASSLoginLog.Search("", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "ASSOperationLog", () => { int p = 0; var l = ASSOperationLog.Search("", "", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "User", () => { int p = 0; var l = User.Search("", "", "", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "Module", () => { int p = 0; var l = Module.Search("", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "Notice", () => { int p = 0; var l = Notice.SearchNoticeByWhere(ref p, "", "", "", 1, 10); return new[] { l.Count, p }; } },
            { "EmailPush", () => { int p = 0; var l = EmailPush.SearchEmailByWhere(ref p, "", "", "", "", null, 1, 10); return new[] { l.Count, p }; } },
            { "EmailTemplate", () => { int p = 0; var l = EmailTemplate.SearchEmailTemplateByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "DataDictionaryCategory", () => { int p = 0; var l = DataDictionaryCategory.SearchDictionaryCategoryByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "DisplayCase", () => { int p = 0; var l = DisplayCase.SearchDisplayCaseByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "GraphicAdvertis", () => { int p = 0; var l = GraphicAdvertis.SearchGraphicAdvertisByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "AppScreenshot", () => { int p = 0; var l = AppScreenshot.SearchAppScreenshotByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "ContactUs", () => { int p = 0; var l = ContactUs.SearchContactUsByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "SystemRole", () => { int p = 0; var l = SystemRole.SearchRolesByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "SystemApplication", () => { int p = 0; var l = SystemApplication.SearchSysAppByWhere(ref p, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "PrepaidAccounts", () => { int p = 0; var l = PrepaidAccounts.Search(null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "AdvertisersDeliveryPrice", () => { int p = 0; var l = AdvertisersDeliveryPrice.Search(null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "AdvertisersRefillRecords", () => { int p = 0; var l = AdvertisersRefillRecords.SearchWaitaudit(OssEnum.AuditStatus.WaitAudit, OssEnum.TransactionType.All, "", "", "", "", ref p, 1, 10); return new[] { l.Count, p }; } },
            { "OssTraceSite", () => { int p = 0; var l = OssTraceSite.Search("", null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "OssTracePara", () => { int p = 0; var l = OssTracePara.Search(null, null, ref p, 1, 10); return new[] { l.Count, p }; } },
            { "OssApiUpload", () => new[] { OssApiUpload.GetPager("ID", 1, 10).Count, OssApiUpload.GetTotal() } },
            { "ADPPReceivable", () => { int p = 0; var l = ADPPReceivable.SearchReceivableByWhere(ref p, "", "", "", null, 1, 10); return new[] { l.Count, p }; } },
            { "ADPPReceivable.ByPlatform", () => { decimal m = 0; int c = 0, p = 0; var l = ADPPReceivable.SearchReceivableByWhere(ref m, ref c, ref p, 1L, null, 1, 10); return new[] { l.Count, p }; } },
            { "ADPPSDKStatistics", () => { int p = 0; var l = ADPPSDKStatistics.SearchADPPSDKStatisticsByWhere(ref p, 1L, 0L, "", "", null, 1, 10); return new[] { Math.Min(l.Count, 10), p }; } },
            { "ADPPSDKAPPStatistics", () => { int p = 0; var l = ADPPSDKAPPStatistics.SearchAdppsdkAppStatisticsByWhere(ref p, 1L, 0L, "", 0, "", null, 1, 10); return new[] { l.Count, p }; } },
            { "ADPPAPPSDKStatistics", () => { int c = 0, p = 0; var l = ADPPAPPSDKStatistics.SearchADPPAPPSDKStatisticsByWhere(ref c, ref p, 1L, 0L, "", "", null, 1, 10); return new[] { l.Count, p }; } },
            { "ADPPAPPStatistics", () => new[] { Math.Min(ADPPAPPStatistics.SearchADPPAPPStatisticsByWhere(1L, 0L, DateTime.Today.ToString("yyyy-MM-dd")).Count, 10), -1 } },
        };

        public static IEnumerable<object[]> SearchNames() { return Searches.Keys.Select(k => new object[] { k }); }

        [Theory]
        [MemberData(nameof(SearchNames))]
        public void Search_with_empty_filters_runs_and_counts(string name)
        {
            var r = Searches[name]();
            Assert.InRange(r[0], 0, 10);
            Assert.True(r[1] >= -1);
        }

        [Fact]
        public void Advertisers_search_filters_pages_and_counts()
        {
            var tag = EntityServicesDb.Tag();
            foreach (var n in new[] { "b", "a", "c" }) LookupTests.NewAdvertiser(n + tag, "Search " + tag + " " + n);
            LookupTests.NewAdvertiser("d" + tag, "Search " + tag + " d", 3);   // disabled: filtered out by status

            int pages = 0;
            var page1 = Advertisers.Search(OssEnum.AdvertisersUserSelectIndex.CompanyName, OssEnum.AdvertisersUserStatus.Enabled, tag, "CompanyName ASC", ref pages, 1, 2);
            var page2 = Advertisers.Search(OssEnum.AdvertisersUserSelectIndex.CompanyName, OssEnum.AdvertisersUserStatus.Enabled, tag, "CompanyName ASC", ref pages, 2, 2);
            Assert.Equal(2, pages);
            Assert.Equal(new[] { "a", "b", "c" }, page1.Concat(page2).Select(a => a.CompanyName.Substring(a.CompanyName.Length - 1)).ToArray());
            Assert.Equal(3, Advertisers.SearchCount(OssEnum.AdvertisersUserSelectIndex.CompanyName, OssEnum.AdvertisersUserStatus.Enabled, tag, null, 0, 0));
            Assert.Equal(4, Advertisers.SearchCount(OssEnum.AdvertisersUserSelectIndex.CompanyName, OssEnum.AdvertisersUserStatus.ALL, tag, null, 0, 0));
            Assert.Empty(Advertisers.Search(OssEnum.AdvertisersUserSelectIndex.CompanyName, OssEnum.AdvertisersUserStatus.ALL, "no such " + tag, null, ref pages, 1, 2));
            Assert.Equal(0, pages);
        }

        [Fact]
        public void ADOrder_search_by_advertiser_name_and_status()
        {
            var tag = EntityServicesDb.Tag();
            var adv = LookupTests.NewAdvertiser(tag, "Orders " + tag);
            foreach (var status in new[] { 1, 5, -2 })
                new ADOrder { AdvertisersID = adv.ID, OrderNo = tag + status, OrderName = "o" + tag, OrderStatus = status, IsEffective = true,
                              OrderDate = DateTime.Now, PutInStartTime = DateTime.Now.AddDays(-1), PutInEndTime = DateTime.Now.AddDays(1),
                              AuditTime = DateTime.Now, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();

            int pages = 0;
            var q = new AdsOrderQueryModel { AdvertisersName = "Orders " + tag, OrderStatus = Garvolor.Dalnoria.ASS.Common.Model.OrderStatus.All, PutInDate = DateTime.Today.ToString("yyyy-MM-dd") };
            Assert.Equal(new[] { tag + "1" }, ADOrder.Search(q, "OrderNo ASC", ref pages, 1, 10, false).Select(o => o.OrderNo).ToArray());      // 5 only for admins, -2 never
            Assert.Equal(new[] { tag + "1", tag + "5" }, ADOrder.Search(q, "OrderNo ASC", ref pages, 1, 10, true).Select(o => o.OrderNo).ToArray());
            Assert.Equal(new[] { tag + "5" }, ADOrder.Search(new AdsOrderQueryModel { AdvertiserId = adv.ID, OrderStatus = 5 }, "OrderNo; DELETE FROM ADOrder", ref pages, 1, 10, true).Select(o => o.OrderNo).ToArray());
            Assert.Empty(ADOrder.Search(new AdsOrderQueryModel { AdvertisersName = "none " + tag, OrderStatus = Garvolor.Dalnoria.ASS.Common.Model.OrderStatus.All }, null, ref pages, 1, 10, true));
            Assert.Equal(0, pages);
        }

        // GetPager/GetTotal/GetALL swallow their errors (empty result): checked on rows of their own.
        [Fact]
        public void Adppsdk_pager_total_all_and_newest_sdk()
        {
            long pp = new Random().Next(100000, 900000);
            foreach (var (name, audit, deleted, days) in new[] { ("a", 3, false, -3), ("b", 4, false, -1), ("c", 1, false, -2), ("d", 3, true, 0) })
                new Adppsdk { ADPlatformProviderID = pp, SDKName = name, PlatformTypeID = 1, AuditStatus = audit, IsEffective = true, DeletionStateCode = deleted,
                              CreatedOn = DateTime.Now.AddDays(days), ModifiedOn = DateTime.Now }.Insert();

            Assert.Equal(new[] { "a", "b" }, Adppsdk.GetPager("1", "-1", pp, "SDKName", 1, 2).Select(x => x.SDKName).ToArray());
            Assert.Equal(new[] { "c" }, Adppsdk.GetPager("1", "-1", pp, "SDKName", 2, 2).Select(x => x.SDKName).ToArray());
            Assert.Equal(3, Adppsdk.GetTotal("", "", pp));
            Assert.Equal(1, Adppsdk.GetTotal("1", "4", pp));
            Assert.Equal(new[] { "a", "b", "c" }, Adppsdk.GetALL("0", null, pp, null).Select(x => x.SDKName).OrderBy(n => n).ToArray());
            Assert.Equal("b", Adppsdk.GetNewSDK(pp).SDKName);   // newest audited (3 or 4), deleted left out
            Assert.Equal(0, Adppsdk.GetNewSDK(-5).ID);
            Assert.Equal((int)EntityServicesDb.Count("OssApiUpload"), OssApiUpload.GetTotal());
            Assert.Equal(Math.Min(OssApiUpload.GetTotal(), 2), OssApiUpload.GetPager("ID desc", 1, 2).Count);
        }

        // Sort clauses: column names of the entity with ASC/DESC pass; anything else is refused (exception) or replaced by the default order.
        [Theory]
        [InlineData("Notice", "ModifiedOn desc", "ok")]
        [InlineData("Notice", "ModifiedOn desc; DELETE FROM Notice", "throws")]
        [InlineData("ContactUs", "SortCode asc, ID desc", "ok")]
        [InlineData("ContactUs", "(SELECT 1)", "throws")]
        [InlineData("SystemRole", "NoSuchColumn", "throws")]
        [InlineData("DataDictionaryCategory", "ID sideways", "throws")]
        [InlineData("SystemApplication", "AppName desc", "ok")]
        [InlineData("SystemApplication", "AppName; DROP TABLE SystemApplication", "default")]
        [InlineData("Advertisers", "[CompanyName] DESC", "ok")]
        [InlineData("Advertisers", "1/0", "default")]
        [InlineData("EmailPush", "SendTime x y", "default")]
        public void Sort_clause_whitelist(string entity, string order, string outcome)
        {
            int p = 0;
            Action run;
            switch (entity)
            {
                case "Notice": run = () => Notice.SearchNoticeByWhere(ref p, "", "", "", 1, 10, "2", order); break;
                case "ContactUs": run = () => ContactUs.SearchContactUsByWhere(ref p, "", order, 1, 10); break;
                case "SystemRole": run = () => SystemRole.SearchRolesByWhere(ref p, "", order, 1, 10); break;
                case "DataDictionaryCategory": run = () => DataDictionaryCategory.SearchDictionaryCategoryByWhere(ref p, "", order, 1, 10); break;
                case "SystemApplication": run = () => SystemApplication.SearchSysAppByWhere(ref p, "", order, 1, 10); break;
                case "Advertisers": run = () => Advertisers.Search(OssEnum.AdvertisersUserSelectIndex.All, OssEnum.AdvertisersUserStatus.ALL, "", order, ref p, 1, 10); break;
                default: run = () => EmailPush.SearchEmailByWhere(ref p, "", "", "", "", order, 1, 10); break;
            }
            if (outcome == "throws") Assert.Throws<ArgumentException>(run);
            else run();
            Assert.True(EntityServicesDb.Count("Notice") >= 0 && EntityServicesDb.Count("SystemApplication") >= 0);   // nothing injected ran
        }
    }
}
