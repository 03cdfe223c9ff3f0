using System;
using System.Threading;
using Garvolor.Dalnoria.ASS.API.RedisToAss;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.RedisToAss
{
    public class RedisToAssTests
    {
        static long seed = DateTime.Now.Ticks % 100000000;

        public RedisToAssTests()
        {
            TestServers.SetConnectionString("MASPBiz", TestServers.SqlConn("MASPBiz"));
        }

        static long NewAdvertiser(bool withAccount, decimal available = 0, decimal freeze = 0)
        {
            long id = Interlocked.Increment(ref seed);
            if (withAccount)
                new AdvertisersDetailInfo { AdvertisersID = id, AvailableBalance = available, FreezeBalance = freeze, AccountBalance = available + freeze }.Save();
            return id;
        }

        static ADOrder NewOrder(long advertisersId, decimal total)
        {
            var order = new ADOrder { AdvertisersID = advertisersId, OrderName = "order" + advertisersId, OrderTotalAmount = total, OrderStatus = 2 };
            order.Save();
            return order;
        }

        static ADOrderCreative NewCreative(ADOrder order, int putInModelType, decimal standardPrice, decimal totalPrice)
        {
            var creative = new ADOrderCreative
            {
                ADOrderID = order.ID, AdvertisersID = order.AdvertisersID, ADOrderCreativeCode = "C" + Interlocked.Increment(ref seed),
                PutInModelType = putInModelType, StandardPrice = standardPrice, TotalPrice = totalPrice
            };
            creative.Save();
            return creative;
        }

        static ADOrderPaymentDetails Payment(long creativeId)
        {
            return ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ADOrderCreativeID, creativeId);
        }

        [Fact]
        public void PostbackDataCreatesThePaymentRowFromTheCreativeThenUpdatesIt()
        {
            var creative = NewCreative(NewOrder(NewAdvertiser(false), 100m), 1, 2m, 100m);
            string error;
            Assert.True(new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss().ASSPostbackData(creative.ID, 10, 8, 3, 1, 2, 7, 1, 1, out error), error);
            var row = Payment(creative.ID);
            Assert.Equal(new object[] { creative.ADOrderID, creative.AdvertisersID, creative.ADOrderCreativeCode, 10L, 8L, 3L, 1L, 2L, 7L, 1L },
                new object[] { row.ADOrderID, row.AdvertisersID, row.ADOrderCreativeCode, row.RequestNum, row.ShowNum, row.ClickNum, row.InvalidShowNum, row.InvalidClickNum, row.ChargeShowNum, row.ChargeClickNum });

            Assert.True(new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss().ASSPostbackData(creative.ID, 20, 18, 4, 0, 0, 18, 4, 1, out error), error);
            Assert.Single(ADOrderPaymentDetails.FindAll(ADOrderPaymentDetails._.ADOrderCreativeID, creative.ID));
            Assert.Equal(18L, Payment(creative.ID).ShowNum);
        }

        [Fact]
        public void PostbackForAnUnknownCreativeIsRefused()
        {
            string error;
            var redisToAss = new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss();
            Assert.False(redisToAss.ASSPostbackData(987654321, 1, 1, 1, 0, 0, 1, 1, 1, out error));
            Assert.Equal("未找到指定ID：987654321的创意信息", error);
            Assert.False(redisToAss.ASSRequestPostback(987654321, PostbackType.Show, 1, out error));
            Assert.False(redisToAss.StopAdvertisingByCreativeId(987654321, out error));
        }

        [Theory]
        [InlineData(PostbackType.Request)]
        [InlineData(PostbackType.Show)]
        [InlineData(PostbackType.Click)]
        public void RequestPostbackSetsThatOneNumber(PostbackType type)
        {
            var creative = NewCreative(NewOrder(NewAdvertiser(false), 100m), 1, 2m, 100m);
            string error;
            Assert.True(new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss().ASSRequestPostback(creative.ID, type, 42, out error), error);
            var row = Payment(creative.ID);
            Assert.Equal(new[] { type == PostbackType.Request ? 42L : 0, type == PostbackType.Show ? 42L : 0, type == PostbackType.Click ? 42L : 0 },
                new[] { row.RequestNum, row.ShowNum, row.ClickNum });
        }

        [Fact]
        public void SdkChargeIsInsertedThenUpdatedWithTheDictionaryNames()
        {
            long platform = Interlocked.Increment(ref seed);
            var model = new MasChargeModel { ADPlatformProviderID = platform, Client = 2, DeviceType = 1, AdSpaceType = 3, Request = 5, Impression = 4, Click = 1 };
            string error;
            var redisToAss = new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss();
            Assert.True(redisToAss.PostbackSdkCharge(model, out error), error);
            model.Click = 3;
            Assert.True(redisToAss.PostbackSdkCharge(model, out error), error);

            var rows = MasChargeFromAPI.FindAll(MasChargeFromAPI._.ADPlatformProviderID, platform);
            Assert.Single(rows);
            Assert.Equal(new object[] { "ios", "手机", "全屏", 5L, 4L, 3L },
                new object[] { rows[0].ClientName, rows[0].DeviceName, rows[0].AdSpaceTypeName, rows[0].Request, rows[0].Impression, rows[0].Click });
        }

        [Theory]
        [InlineData(1, 1990, 0, 2.0, 100.0, 3.98, 3.98)]       // CPM: price x shows / 1000, partial thousands kept
        [InlineData(2, 0, 7, 0.5, 100.0, 3.5, 3.5)]            // CPC: price x clicks
        [InlineData(2, 0, 1000, 1.0, 50.0, 1000.0, 50.0)]      // cost above the creative's total: pays the total
        public void StoppingACreativeSettlesIt(int model, long shows, long clicks, double price, double total, double cost, double payment)
        {
            var creative = NewCreative(NewOrder(NewAdvertiser(false), 1000m), model, (decimal)price, (decimal)total);
            var open = NewCreative(ADOrder.Find(ADOrder._.ID, creative.ADOrderID), 1, 1m, 1m); // a second creative, still running, keeps the order open
            string error;
            var redisToAss = new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss();
            Assert.True(redisToAss.ASSRequestPostback(open.ID, PostbackType.Request, 1, out error), error);
            Assert.True(redisToAss.ASSPostbackData(creative.ID, 0, shows, clicks, 0, 0, 0, 0, model, out error), error);
            Assert.True(redisToAss.StopAdvertisingByCreativeId(creative.ID, out error), error);

            var row = Payment(creative.ID);
            Assert.True(row.IsPutinFinished);
            Assert.Equal((decimal)cost, row.CostAmount);
            Assert.Equal((decimal)payment, row.PaymentAmount);
            Assert.Equal(2, ADOrder.Find(ADOrder._.ID, creative.ADOrderID).OrderStatus);
        }

        [Fact]
        public void StoppingTheLastCreativeSettlesTheOrderAndTheAdvertisersBalances()
        {
            long advertiser = NewAdvertiser(true, 400m, 100m);
            var order = NewOrder(advertiser, 100m);
            var first = NewCreative(order, 2, 1m, 50m);
            var second = NewCreative(order, 2, 2m, 50m);
            string error;
            var redisToAss = new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss();
            Assert.True(redisToAss.ASSRequestPostback(first.ID, PostbackType.Click, 10, out error), error);
            Assert.True(redisToAss.ASSRequestPostback(second.ID, PostbackType.Click, 5, out error), error);

            Assert.True(redisToAss.StopAdvertisingByCreativeId(first.ID, out error), error);
            Assert.Equal(2, ADOrder.Find(ADOrder._.ID, order.ID).OrderStatus);
            Assert.True(redisToAss.StopAdvertisingByCreativeId(second.ID, out error), error);

            var settled = ADOrder.Find(ADOrder._.ID, order.ID);
            Assert.Equal(3, settled.OrderStatus);
            Assert.Equal(20m, settled.OrderPaymentAmount);
            var account = AdvertisersDetailInfo.GetAccountcAll(advertiser);
            Assert.Equal(new[] { 480m, 0m, 480m }, new[] { account.AvailableBalance, account.FreezeBalance, account.AccountBalance });
        }

        [Fact]
        public void AnOrderWhoseAdvertiserHasNoAccountIsRolledBack()
        {
            var order = NewOrder(NewAdvertiser(false), 100m);
            var creative = NewCreative(order, 2, 1m, 50m);
            string error;
            var redisToAss = new Garvolor.Dalnoria.ASS.API.RedisToAss.RedisToAss();
            Assert.True(redisToAss.ASSRequestPostback(creative.ID, PostbackType.Click, 10, out error), error);
            Assert.False(redisToAss.StopAdvertisingByCreativeId(creative.ID, out error));
            Assert.Contains("无法结算", error);

            var unchanged = ADOrder.Find(ADOrder._.ID, order.ID);
            Assert.Equal(2, unchanged.OrderStatus);
            Assert.Equal(0m, unchanged.OrderPaymentAmount);
            Assert.True(Payment(creative.ID).IsPutinFinished);
        }
    }
}
