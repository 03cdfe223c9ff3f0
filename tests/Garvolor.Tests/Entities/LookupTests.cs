using System;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class LookupTests
    {
        public LookupTests() { EntityServicesDb.Init(); }

        internal static Advertisers NewAdvertiser(string tag, string company = null, int status = 2)
        {
            var now = DateTime.Now;
            var a = new Advertisers
            {
                LoginAccountEmail = tag + "@example.com", CompanyName = company ?? "Co " + tag, ResponsibilityPersonal = "P" + tag,
                Pwd = "x", BusinessLicenseUrl = "b", IDCardsUrl = "i", SafeCode = tag, Code = tag,
                RegisterDate = now, LastLoginTtime = now, CurrentLoginTime = now, ExpiredTime = now,
                Status = status, IsEffective = true, DeletionStateCode = false,
                CreatedOn = now, CreatedBy = "1", ModifiedOn = now, ModifiedBy = "1"
            };
            a.Insert();
            return a;
        }

        internal static ADCreative NewCreative(long advertisersId, string name)
        {
            var c = new ADCreative { AdvertisersID = advertisersId, CreativeName = name, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            c.Insert();
            return c;
        }

        [Fact]
        public void FindByID_gives_the_advertiser_and_its_lazy_children()
        {
            var tag = EntityServicesDb.Tag();
            var adv = NewAdvertiser(tag);
            NewCreative(adv.ID, "cr" + tag);
            new ADOrder { AdvertisersID = adv.ID, OrderNo = tag, OrderName = "o" + tag, OrderStatus = 1, IsEffective = true,
                          OrderDate = DateTime.Now, PutInStartTime = DateTime.Now, PutInEndTime = DateTime.Now, AuditTime = DateTime.Now,
                          CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();

            var found = Advertisers.FindByID(adv.ID);
            Assert.Equal("Co " + tag, found.CompanyName);
            Assert.Equal(new[] { "cr" + tag }, found.ADCreatives.Select(c => c.CreativeName).ToArray());
            Assert.Equal(tag, found.ADOrders.Single().OrderNo);
            Assert.Equal(adv.ID, Advertisers.FindByLoginAccountEmail(tag + "@example.com").ID);
            Assert.Equal(adv.ID, Advertisers.FindBySafeCode(tag).ID);
            Assert.Null(Advertisers.FindByID(-1));
        }

        [Fact]
        public void FindByID_reads_the_database_once_the_table_passes_the_cache_threshold()
        {
            var tag = EntityServicesDb.Tag();
            var p = new OssTracePara { ParaName = "p" + tag, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            p.Insert();
            Assert.Equal("p" + tag, OssTracePara.FindByID(p.ID).ParaName);   // entity cache (Meta.Count < 1000)

            // 1000 more rows written past the entities, then one more: only a database lookup can see it.
            EntityServicesDb.Scalar("DECLARE @i int SET @i = 0 WHILE @i < 1000 BEGIN INSERT INTO OssTracePara (ParaName, CreatedOn, ModifiedOn) VALUES ('bulk" + tag + "', GETDATE(), GETDATE()) SET @i = @i + 1 END");
            long id = Convert.ToInt64(EntityServicesDb.Scalar("INSERT INTO OssTracePara (ParaName, CreatedOn, ModifiedOn) VALUES ('raw" + tag + "', GETDATE(), GETDATE()) SELECT SCOPE_IDENTITY()"));

            Assert.True(OssTracePara.Meta.Count >= 1000);
            Assert.Equal("raw" + tag, OssTracePara.FindByID(id).ParaName);
            Assert.Equal("p" + tag, OssTracePara.FindByID(p.ID).ParaName);
        }

        [Fact]
        public void Delete_cascades_to_the_children_of_advertisers_and_platform_providers()
        {
            var tag = EntityServicesDb.Tag();
            var adv = NewAdvertiser(tag);
            NewCreative(adv.ID, "cr" + tag);
            new AdvertisersRefillRecords { AdvertisersID = adv.ID, TransactionNumber = tag, ApplicantsTime = DateTime.Now, AuditDate = DateTime.Now }.Insert();

            var pp = new ADPlatformProvider { LoginEmail = tag + "@pp.example.com", CompanyName = "PP " + tag, Status = 2, IsEffective = true,
                                              RegisterDate = DateTime.Now, LastLoginTtime = DateTime.Now, CurrentLoginTime = DateTime.Now, ExpiredTime = DateTime.Now,
                                              CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            pp.Insert();
            new ADPlatformProviderContractPrice { ADPlatformProviderID = pp.ID, ShowPutInPrice = 1.5m, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();
            new Adppsdk { ADPlatformProviderID = pp.ID, SDKName = "sdk" + tag, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();

            Advertisers.FindByID(adv.ID).Delete();
            ADPlatformProvider.FindByID(pp.ID).Delete();

            Assert.Equal(0, EntityServicesDb.Count("Advertisers WHERE ID = " + adv.ID));
            Assert.Equal(0, EntityServicesDb.Count("ADCreative WHERE AdvertisersID = " + adv.ID));
            Assert.Equal(0, EntityServicesDb.Count("AdvertisersRefillRecords WHERE AdvertisersID = " + adv.ID));
            Assert.Equal(0, EntityServicesDb.Count("ADPlatformProviderContractPrice WHERE ADPlatformProviderID = " + pp.ID));
            Assert.Equal(0, EntityServicesDb.Count("ADPPSDK WHERE ADPlatformProviderID = " + pp.ID));
            Assert.Empty(ADCreative.FindAllByAdvertisersID(adv.ID));
            Assert.Null(ADPlatformProvider.FindByID(pp.ID));
        }
    }
}
