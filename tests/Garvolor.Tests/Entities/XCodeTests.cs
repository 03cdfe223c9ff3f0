using System;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    /// <summary>Entities saved, found, paged, counted, updated and deleted through XCode on the SQL Server stand-in.</summary>
    public class XCodeTests
    {
        public XCodeTests()
        {
            TestServers.SetConnectionString("MASPBiz", TestServers.SqlConn("MASPBiz"));
        }

        static ADOrderPaymentDetails Payment(long orderId, string code, long shows)
        {
            var p = new ADOrderPaymentDetails { AdvertisersID = 7, ADOrderID = orderId, ADOrderCreativeCode = code, ShowNum = shows, PutInModelType = 1 };
            Assert.Equal(1, p.Save());
            return p;
        }

        [Fact]
        public void EntityLifecycle()
        {
            var order = new ADOrder { AdvertisersID = 7, OrderName = "xcode-" + Guid.NewGuid().ToString("N"), OrderStatus = 2 };
            order.Save();
            Assert.True(order.ID > 0);
            var code = "XC" + order.ID;
            var first = Payment(order.ID, code, 10);
            var second = Payment(order.ID, code + "b", 20);
            Payment(order.ID, code + "c", 30);
            Assert.True(second.ID > first.ID);

            // by ID (through the entity cache while the table is small), by field, and in Meta.Cache
            var found = ADOrderPaymentDetails.FindByID(first.ID);
            Assert.Equal(code, found.ADOrderCreativeCode);
            Assert.Equal(10, found.ShowNum);
            Assert.Equal(first.ID, ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ADOrderCreativeCode, code).ID);
            Assert.Equal(3, ADOrderPaymentDetails.Meta.Cache.Entities.FindAll(ADOrderPaymentDetails._.ADOrderID, (int)order.ID).Count);

            // paged on the server, and counted
            var where = ADOrderPaymentDetails._.ADOrderID + "=" + order.ID;
            var page = ADOrderPaymentDetails.FindAll(where, "ShowNum desc", null, 1, 1);
            Assert.Equal(20, Assert.Single(page).ShowNum);
            Assert.Equal(new long[] { 30, 20 }, ADOrderPaymentDetails.FindAll(where, "ShowNum desc", null, 0, 2).Select(p => p.ShowNum));
            Assert.Equal(3, ADOrderPaymentDetails.FindCount(where, null, null, 0, 0));

            // updated: the column (decimal(18,2)) keeps two places; the cache sees the change
            found.CostAmount = 1.23456789m;
            Assert.Equal(1, found.Save());
            Assert.Equal(1.23m, ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ID, first.ID).CostAmount);
            Assert.Equal(1.23m, ADOrderPaymentDetails.FindByID(first.ID).CostAmount);

            // deleted; an order's OnDelete deletes its creatives first
            Assert.Equal(1, first.Delete());
            Assert.Null(ADOrderPaymentDetails.FindByID(first.ID));
            var creative = new ADOrderCreative { ADOrderID = order.ID, AdvertisersID = 7, ADOrderCreativeCode = code };
            creative.Save();
            Assert.Single(ADOrderCreative.FindAllByADOrderID(order.ID));
            order.Delete();
            Assert.Empty(ADOrderCreative.FindAllByADOrderID(order.ID));
            Assert.Null(ADOrder.FindByID(order.ID));
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            var before = ADOrderPaymentDetails.Meta.Count;
            long orderId, paymentId;
            ADOrderPaymentDetails.Meta.BeginTrans();
            try
            {
                // another entity of the same connection joins the transaction
                var order = new ADOrder { AdvertisersID = 8, OrderName = "rollback" };
                order.Save();
                orderId = order.ID;
                paymentId = Payment(orderId, "RB" + orderId, 5).ID;
                Assert.NotNull(ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ID, paymentId));
            }
            finally
            {
                ADOrderPaymentDetails.Meta.Rollback();
            }
            Assert.Null(ADOrder.Find(ADOrder._.ID, orderId));
            Assert.Null(ADOrderPaymentDetails.Find(ADOrderPaymentDetails._.ID, paymentId));
            Assert.Null(ADOrderPaymentDetails.Meta.Cache.Entities.Find(ADOrderPaymentDetails._.ID, paymentId));
            Assert.Equal(before, ADOrderPaymentDetails.Meta.Count);
        }
    }
}
