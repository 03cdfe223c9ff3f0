using System;
using System.Linq;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class AdsOrderTests : OssTest
    {
        static ADOrder AddOrder(string name)
        {
            var o = new ADOrder { AdvertisersID = 84900, OrderName = name, OrderStatus = (int)AssEnum.AdsOrderAuditStatus.AuditedAccept, IsEffective = true };
            o.Insert();
            return o;
        }

        [Fact]
        public void StopAndRestartAnOrderRecordWhoDidIt()
        {
            OssHost.Request("127.0.0.71", OssHost.User(84001, "order-admin"));
            var o = AddOrder("订单-停止");
            const string sql = "select OrderStatus, IsEffective, ModifiedBy, ModifiedByName from ADOrder where ID = @p0";

            Assert.Equal(1, AdsOrderBLL.StopAdsOrder(o.ID));
            Assert.Equal(new object[] { (int)AssEnum.AdsOrderAuditStatus.AdsOrderStoping, false, 84001L, "order-admin-name" }, OssHost.Row(sql, o.ID));
            Assert.Equal(1, AdsOrderBLL.RestartAdsOrder(o.ID));
            Assert.Equal(new object[] { (int)AssEnum.AdsOrderAuditStatus.AuditedAccept, true, 84001L, "order-admin-name" }, OssHost.Row(sql, o.ID));
            Assert.Equal((int)AssEnum.AdsOrderAuditStatus.AuditedAccept, AdsOrderBLL.Find(o.ID).OrderStatus);
            Assert.Equal(new object[] { "停止", "重启" }, OssHost.Rows("select ActionType from OSSOperationLog where UserID = 84001 order by ID")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]   // nobody signed in: the save is rolled back
        public void SaveRecordsTheReviewer(bool signedIn)
        {
            OssHost.Request("127.0.0.72", signedIn ? OssHost.User(84002, "order-reviewer") : null);
            var o = AdsOrderBLL.Find(AddOrder("订单-审核-" + signedIn).ID);
            o.AuditReason = "素材合规";
            Assert.Equal(signedIn ? 1 : 0, AdsOrderBLL.Save(ref o));

            var row = OssHost.Row("select AuditReason, ReviewersID, ReviewersName, AuditTime from ADOrder where ID = @p0", o.ID);
            if (!signedIn)
            {
                Assert.Equal(DBNull.Value, row[0]);
                return;
            }
            Assert.Equal(new object[] { "素材合规", 84002L, "order-reviewer-name" }, row.Take(3).ToArray());
            Assert.InRange((DateTime)row[3], DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void CreativeModelPrefixesTheUploadedFilesAndDeleteMarksTheCreative()
        {
            OssHost.Request("127.0.0.73", OssHost.User(84003, "creative-admin"));
            var c = new ADCreative { AdvertisersID = 84900, CreativeName = "创意-1", CreativeType = 2, IsEffective = true };
            c.Insert();
            new ADCreativeClickEffectDetail { ADCreativeID = c.ID, FullScreenIconUrl = "/f1.png||/f2.png", Icon = "/icon.png", AppScreenshot = "" }.Insert();
            new ADCreativeTypeDetail { ADCreativeID = c.ID, ImageUrl = "/img.png", IconUrl = "" }.Insert();

            var m = AdsCreativityPartialBLL.GetCreativeModel(c.ID, "http://127.0.0.1:8081/up");
            Assert.Equal("创意-1", m.ADCreative.CreativeName);
            Assert.Equal(new[] { "http://127.0.0.1:8081/up/f1.png|http://127.0.0.1:8081/up/f2.png", "http://127.0.0.1:8081/up/icon.png", "" },
                new[] { m.ADCreativeClickEffectDetail.FullScreenIconUrl, m.ADCreativeClickEffectDetail.Icon, m.ADCreativeClickEffectDetail.AppScreenshot });
            var t = Assert.Single(m.ADCreativeTypeDetailList);
            Assert.Equal(new[] { "http://127.0.0.1:8081/up/img.png", "" }, new[] { t.ImageUrl, t.IconUrl });

            m.ADCreative.IsEffective = false;
            Assert.Equal(1, AdsCreativityPartialBLL.SaveAudit(m));
            Assert.Equal(1, AdsCreativityPartialBLL.DeleteAdsCreativity(c.ID));
            Assert.Equal(new object[] { false, true, 84003L, "creative-admin-name" },
                OssHost.Row("select IsEffective, DeletionStateCode, ModifiedBy, ModifiedByName from ADCreative where ID = @p0", c.ID));
            Assert.Equal("删除", OssHost.Row("select ActionType from OSSOperationLog where UserID = 84003")[0]);
        }
    }
}
