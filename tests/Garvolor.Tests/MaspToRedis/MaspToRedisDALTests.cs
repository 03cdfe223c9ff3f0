using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Garvolor.Dalnoria.API.MaspToRedis;
using Garvolor.Dalnoria.API.Model.RedisModel;
using Xunit;

namespace Garvolor.Tests.MaspToRedis
{
    /// <summary>Jobs of MaspToRedisDAL against the SQL Server stand-in (catalog MaspToRedis).</summary>
    public class MaspToRedisDALTests
    {
        static readonly string Conn = TestServers.SqlConn("MaspToRedis");

        static MaspToRedisDAL Dal()
        {
            TestServers.SetAppSetting("MaspToRedisConnStr", Conn);
            TestServers.SetAppSetting("PutInStartTimeDiff", "3");
            return new MaspToRedisDAL();
        }

        // Mono's ConfigurationManager keeps the config it read first, so RefreshSection alone does not
        // show a second change: drop its cached Configuration too.

        static object Scalar(string sql, params object[] args)
        {
            using (var c = new SqlConnection(Conn))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(Scalar(sql, args));
        }

        [Fact]
        public void PlatformProvider_AddReplacesListsAndDeletesWithOrWithoutBackup()
        {
            var dal = Dal();
            Assert.True(dal.AddAdPlatformProvider(new AdPlatformProvider { PlatformProviderID = "91001", Key = "k1", SecretKey = "s1", CallbackSource = "2" }, ECommand.ADD));
            Assert.True(dal.AddAdPlatformProvider(new AdPlatformProvider { PlatformProviderID = "91001", Key = "k2", SecretKey = "s2", ShowPutInPrice = "1.5", CallbackSource = "2", IsRTB = "1" }, ECommand.ADD));
            Assert.True(dal.AddAdPlatformProvider(new AdPlatformProvider { PlatformProviderID = "91000", Key = "k0", SecretKey = "s0", CallbackSource = "1" }, ECommand.ADD));
            Assert.True(dal.ExistAdPlatformProvider(91001, ECommand.ADD));
            Assert.False(dal.ExistAdPlatformProvider(91001, ECommand.DEL));

            var mine = dal.GetAdPlatformProviderList(1000).Where(p => p.PlatformProviderID.StartsWith("910")).ToList();
            Assert.Equal(new[] { "91000", "91001" }, mine.Select(p => p.PlatformProviderID));
            var p1 = mine[1];
            Assert.Equal("k2", p1.Key);
            Assert.Equal("1.5000", p1.ShowPutInPrice);     // decimal(18,4), as SQL Server gives it
            Assert.Equal("0.0000", mine[0].ShowPutInPrice);
            Assert.Equal("1", p1.IsRTB);
            Assert.Equal("0", mine[0].IsRTB);
            Assert.Equal((int)ECommand.ADD, p1.Command);

            Assert.Equal(2, dal.DelAdPlatformProvider(91001, ECommand.ADD, true));   // backup insert + delete
            Assert.Equal(1, Count("select count(0) from AdPlatformProvider_bak where PlatformProviderID=@p0", 91001));
            Assert.Equal(1, dal.DelAdPlatformProvider(91000, ECommand.ADD, false));
            Assert.Equal(0, Count("select count(0) from AdPlatformProvider_bak where PlatformProviderID=@p0", 91000));
            Assert.False(dal.ExistAdPlatformProvider(91001, ECommand.ADD));
        }

        static DAdOrder Order(string id, DateTime start, int adId)
        {
            return new DAdOrder
            {
                OrderID = id, PutInStartTime = start.ToString("yyyy-MM-dd"), PutInEndTime = start.AddDays(4).ToString("yyyy-MM-dd"),
                OrderPrice = 12.5m, PayModelType = 1, PutInModeType = 2, PlatformProviderList = "1,2", AdvertiserId = 7,
                ShowFre = 3, ShowFreDay = 1, ClkFre = 2, ClkFreDay = 3, MaxPrice = 1.2m, AvgPrice = 0.8m, Algo = 1
            };
        }

        static DAd Ad(string orderId, int adId, DateTime day, int spaceType)
        {
            var ad = new DAd
            {
                Id = adId, OrderID = orderId, Price = 0.5m, Json = "{\"a\":1}", Xml = "<x/>", Raidus = 2,
                Tags = new Garvolor.Dalnoria.API.Model.Tags { AdType = new List<int> { 0 }, Area = new List<string> { "北京" }, AdSpaceType = spaceType, AppID = new List<int>() }
            };
            ad.lstAdSchedule.Add(new DAdSchedule { AdId = adId, DaySchedule = day, Hours = "8,9" });
            return ad;
        }

        [Fact]
        public void Order_AddReadReplaceBackupAndDelete()
        {
            var dal = Dal();
            DateTime tomorrow = DateTime.Now.Date.AddDays(1);
            string id = "92001";
            var budgets = new List<DAdToBudgets> { new DAdToBudgets { OrderID = id, DaySchedule = tomorrow, DayBudget = 100.25m } };
            Assert.True(dal.AddOrderInfo(Order(id, tomorrow, 920011), new List<DAd> { Ad(id, 920011, tomorrow, 1) }, budgets, EComm.ADD));

            Assert.True(dal.ExistAdOrder(id));
            Assert.True(dal.ExistAdOrderByDate(id));
            var order = dal.GetOrderList(10000, false).Single(o => o.OrderID == id);
            Assert.Equal(12.5m, order.OrderPrice);
            Assert.Equal(5, order.ShowFreDay);   // ShowFreDay 1: days from start to end
            Assert.Equal(7, order.ClkFreDay);    // ClkFreDay 3: a week
            Assert.Equal(tomorrow, DateTime.Parse(order.PutInStartTime));
            Assert.Contains(dal.GetOrderList(10000, true), o => o.OrderID == id);

            var ad = dal.GetAdList(id, order.OrderIndex).Single();
            Assert.Equal("AdType:1,AdType:2,AdType:3,AdType:4,Area:北京,AdSpaceType:1,AppID:all", ad.TagStr);
            Assert.Equal(2000, ad.Raidus);
            Assert.Equal(100.25m, dal.GetAdToBudgetsList(id, order.OrderIndex).Single().DayBudget);
            var sched = dal.GetAdScheduleList(920011, order.OrderIndex).Single();
            Assert.Equal(tomorrow, sched.DaySchedule);
            Assert.Equal("8,9", sched.Hours);
            Assert.Contains(dal.GetAdScheduleListByNextDay(), s => s.AdId == 920011);
            Assert.True(dal.GetScheduleCountByDay(tomorrow.ToString("yyyy-MM-dd")) >= 1);
            Assert.True(dal.ExistAd(920011, ECommand.ADD));

            // the same order again before it starts replaces the old one
            Assert.True(dal.AddOrderInfo(Order(id, tomorrow, 920011), new List<DAd> { Ad(id, 920011, tomorrow, 1) }, budgets, EComm.ADD));
            var again = dal.GetOrderList(10000, false).Where(o => o.OrderID == id).ToList();
            Assert.Single(again);
            Assert.NotEqual(order.OrderIndex, again[0].OrderIndex);
            Assert.Empty(dal.GetAdList(id, order.OrderIndex));

            int idx = again[0].OrderIndex;
            Assert.True(dal.DelOrderInfo(id, 1, idx));
            Assert.False(dal.ExistAdOrder(id));
            Assert.Empty(dal.GetAdList(id, idx));
            Assert.Empty(dal.GetAdScheduleList(920011, idx));
            Assert.Equal(1, Count("select count(0) from AdOrder_bak where OrderID=@p0 and IndexID=@p1", 92001, idx));
            Assert.Equal(1, Count("select count(0) from Ad_bak where OrderID=@p0 and OrderIndex=@p1", id, idx));
            Assert.Equal(1, Count("select count(0) from AdToBudgets_bak where OrderID=@p0 and OrderIndex=@p1", id, idx));
            Assert.Equal(1, Count("select count(0) from AdSchedule_bak where AdId=@p0 and OrderIndex=@p1", 920011, idx));
        }

        [Fact]
        public void Order_StartedOrderIsKeptAndOutsideDayWindow()
        {
            var dal = Dal();
            string id = "92002";
            DateTime far = DateTime.Now.Date.AddDays(10);
            Assert.True(dal.AddOrderInfo(Order(id, far, 920021), new List<DAd>(), new List<DAdToBudgets>(), EComm.ADD));
            Assert.DoesNotContain(dal.GetOrderList(10000, true), o => o.OrderID == id);   // PutInStartTimeDiff = 3 days
            string old = "92003";
            DateTime past = DateTime.Now.Date.AddDays(-2);
            Assert.True(dal.AddOrderInfo(Order(old, past, 920031), new List<DAd>(), new List<DAdToBudgets>(), EComm.ADD));
            Assert.False(dal.ExistAdOrderByDate(old));
            Assert.True(dal.AddOrderInfo(Order(old, past, 920031), new List<DAd> { Ad(old, 920031, past, 1) }, new List<DAdToBudgets>(), EComm.ADD));
            var orders = dal.GetOrderList(10000, false).Where(o => o.OrderID == old).ToList();
            Assert.Equal(2, orders.Count);   // a started order is not replaced
            Assert.Equal(past, DateTime.Parse(orders[1].PutInStartTime));
            Assert.Equal(2, dal.DelAdScheduleByOrderID(old, orders[1].OrderIndex));   // backup insert + delete
            Assert.Equal(1, dal.DelAdByOrderID(old, orders[1].OrderIndex));
            Assert.Empty(dal.GetAdList(old, orders[1].OrderIndex));
            Assert.Equal(1, Count("select count(0) from AdSchedule_bak where AdId=@p0", 920031));
            var open = Order("92006", far, 0);
            open.PutInEndTime = "";   // no end: runs until 9999-01-01
            Assert.True(dal.AddOrderInfo(open, new List<DAd>(), new List<DAdToBudgets>(), EComm.ADD));
            Assert.Equal(1, Count("select count(0) from AdOrder where OrderID=@p0 and PutInEndTime=@p1", "92006", new DateTime(9999, 1, 1)));
        }

        [Fact]
        public void Order_VideoAndInfoCreativesBecomeTheAdJson()
        {
            var dal = Dal();
            DateTime day = DateTime.Now.Date.AddDays(1);
            string id = "92004";
            var video = new DVideo { adid = "920041", mime = "mp4", duration = "15", url = "http://v" };
            var info = new DInfo { adid = "920042", title = "标题", model = "1" };
            Assert.True(dal.AddOrderInfo(Order(id, day, 0), new List<DAd> { Ad(id, 920041, day, 4), Ad(id, 920042, day, 5) },
                new List<DAdToBudgets>(), new List<DVideo> { video }, new List<DInfo> { info }, EComm.ADD));
            int idx = dal.GetOrderList(10000, false).Single(o => o.OrderID == id).OrderIndex;
            var ads = dal.GetAdList(id, idx);
            Assert.Contains("\"mime\":\"mp4\"", ads.Single(a => a.Id == 920041).Json);
            Assert.Contains("标题", ads.Single(a => a.Id == 920042).Json);

            var ex = Assert.Throws<Exception>(() => dal.AddOrderInfo(Order("92005", day, 0), new List<DAd> { Ad("92005", 920051, day, 4) },
                new List<DAdToBudgets>(), new List<DVideo> { new DVideo { adid = "920051", mime = "mp4" } }, null, EComm.ADD));
            Assert.Equal("视频信息不完整", ex.Message);
            Assert.Throws<Exception>(() => dal.AddOrderInfo(Order("92005", day, 0), new List<DAd> { Ad("92005", 920052, day, 5) },
                new List<DAdToBudgets>(), null, null, EComm.ADD));
        }

        static DspOrder Dsp(string id, DateTime day, decimal avg)
        {
            var o = new DspOrder
            {
                OrderID = id, PutInStartTime = day.ToString("yyyy-MM-dd"), PutInEndTime = day.ToString("yyyy-MM-dd"), AvgPrice = avg,
                CenterName = "c", Long = "116.3", Lat = "39.9", Raidus = 1, Area = new List<string> { "上海" }, Sex = new List<int> { 0 }
            };
            o.lstAdSchedule.Add(new DAdSchedule { DaySchedule = day, Hours = "1" });
            return o;
        }

        [Fact]
        public void DspOrder_BothOverloadsStoreAdsWithOrderTagsAndAvgPrice()
        {
            var dal = Dal();
            DateTime day = DateTime.Now.Date.AddDays(1);
            var ex = Assert.Throws<Exception>(() => dal.AddDspOrderInfo(Dsp("93001", day, 0), new List<DspAd>(), new List<DAdToBudgets>(), EComm.ADD));
            Assert.Equal("广告执行单价[AvgPrice]不能为0", ex.Message);

            Assert.True(dal.AddDspOrderInfo(Dsp("93001", day, 0.7m), new List<DspAd> { new DspAd { Id = 930011, AdSpaceType = 1, ClickEffect = 2, AdType = new List<int> { 3 } } },
                new List<DAdToBudgets> { new DAdToBudgets { OrderID = "93001", DaySchedule = day, DayBudget = 5 } }, EComm.ADD));
            var order = dal.GetOrderList(10000, false).Single(o => o.OrderID == "93001");
            Assert.Equal(1, order.IsDsp);
            var ad = dal.GetAdList("93001", order.OrderIndex).Single();
            Assert.Equal(0.7m, ad.Price);
            Assert.Equal("AdType:3,Area:上海,AdSpaceType:1,Sex:2,Sex:3,ClickEffect:2,AppID:all", ad.TagStr);
            Assert.Equal(day, dal.GetAdScheduleList(930011, order.OrderIndex).Single().DaySchedule);

            Assert.True(dal.AddDspOrderInfo(Dsp("93002", day, 0.9m), new List<DspAd> { new DspAd { Id = 930021, AdSpaceType = 4 } },
                new List<DAdToBudgets>(), new List<DVideo> { new DVideo { adid = "930021", mime = "3gp", duration = "5" } }, null, EComm.ADD));
            int idx = dal.GetOrderList(10000, false).Single(o => o.OrderID == "93002").OrderIndex;
            Assert.Contains("\"mime\":\"3gp\"", dal.GetAdList("93002", idx).Single().Json);
        }

        static IPArea Ip(long start, long end, string city, string remark)
        {
            return new IPArea { StartIp = start, EndIp = end, Province = "省" + city, City = city, StartIp1 = "s" + start, EndIp1 = "e" + end, Remark = remark };
        }

        [Fact]
        public void IpArea_AddFindUpdateAndDelete()
        {
            var dal = Dal();
            int id = dal.AddAreaIP(Ip(1000, 2000, "测试市A", ""));
            int id2 = dal.AddAreaIP(Ip(1500, 1600, "测试市B", "r"));
            Assert.True(id > 0 && id2 == id + 1);
            var a = dal.GetIPAreaByID(id);
            Assert.Equal(1000, a.StartIp);
            Assert.Equal("测试市A", a.City);
            Assert.Null(dal.GetIPAreaByID(-1));
            Assert.Contains(dal.GetIPAreaAll(), x => x.Id == id2);

            Assert.Equal(new[] { id, id2 }, dal.GetIPList(1550, 0).Select(x => x.Id).Where(x => x == id || x == id2));
            Assert.Equal(new[] { id2 }, dal.GetIPList(1550, id).Select(x => x.Id).Where(x => x == id || x == id2));
            Assert.Equal(id, dal.GetIPList("测试市A").Single().Id);
            Assert.Contains("测试市B", dal.GetAllIPCityName());
            Assert.Contains("省测试市B", dal.GetProvince());
            Assert.Contains("测试市A", dal.GetCity());
            Assert.Contains(dal.GetIPByRemark(), x => x.Id == id);
            Assert.DoesNotContain(dal.GetIPByRemark(), x => x.Id == id2);
            Assert.True(dal.ExistIP(1400, 1700, 0));
            Assert.False(dal.ExistIP(1400, 1700, id2));

            Assert.Equal(1, dal.UpdateAreaIP(3000, 4000, id));
            Assert.Equal(3000, dal.GetIPAreaByID(id).StartIp);
            var b = dal.GetIPAreaByID(id2);
            b.City = "测试市C";
            Assert.Equal(1, dal.UpdateAreaIP(b));
            Assert.Equal("测试市C", dal.GetIPAreaByID(id2).City);
            Assert.True(dal.DelIPArea(id2));
            Assert.False(dal.DelIPArea(id2));
        }

        [Fact]
        public void IpArea_OtherTablesAndUnknownIpOnce()
        {
            var dal = Dal();
            Assert.True(dal.AddNewIP(Ip(1, 2, "新", "")));
            Assert.True(dal.AddCZIP(Ip(3, 4, "纯真", "")));
            Assert.Equal(1, Count("select count(0) from IPArea_New where City=@p0", "新"));
            Assert.Equal(1, Count("select count(0) from CZIP where City=@p0", "纯真"));
            Assert.True(dal.AddCZIP_Other(Ip(5, 6, "其他", "")));
            var other = dal.OTher_List().Single(x => x.City == "其他");
            other.EndIp = 60;
            Assert.Equal(1, dal.OTher_Update(other));
            Assert.Equal(60, dal.OTher_List().Single(x => x.Id == other.Id).EndIp);

            dal.AddUnknownIp("10.9.8.7");
            dal.AddUnknownIp("10.9.8.7");
            Assert.Equal(1, Count("select count(0) from UnknownIp where IP=@p0", "10.9.8.7"));
        }

        [Fact]
        public void IpArea_AddUpdateDeleteWriteEditHistory()
        {
            var dal = Dal();
            Assert.True(dal.AddIP(Ip(7000, 8000, "历史市", "")));
            int id = dal.GetIPList("历史市").Single().Id;
            var ip = dal.GetIPAreaByID(id);
            ip.City = "历史市2";
            Assert.True(dal.UpdateIP(ip));
            Assert.True(dal.DelIP(id));
            Assert.Null(dal.GetIPAreaByID(id));
            Assert.Equal("1:历史市,2:历史市2,3:", string.Join(",", Enumerable.Range(1, 3).Select(s =>
                s + ":" + Scalar("select N_City from IpEditHistory where IPAreaId=@p0 and State=@p1", id, s))));
            Assert.Equal("历史市2", Scalar("select City from IpEditHistory where IPAreaId=@p0 and State=3", id));
        }

        [Fact]
        public void IpArea_AddLeavesNoRowWhenItsEditHistoryFails()
        {
            var dal = Dal();
            Scalar("ALTER TABLE IpEditHistory RENAME TO IpEditHistory_off");
            try
            {
                var ex = Assert.Throws<Exception>(() => dal.AddIP(Ip(7100, 7200, "回滚市", "")));
                Assert.StartsWith("添加IP编辑记录失败", ex.Message);
            }
            finally
            {
                Scalar("ALTER TABLE IpEditHistory_off RENAME TO IpEditHistory");
            }
            Assert.Empty(dal.GetIPList("回滚市"));
        }

        [Fact]
        public void SdkVersion_AddReplacesListsAndDeletesWithBackup()
        {
            var dal = Dal();
            var v = new SdkVersionInfo { ADPlatformProviderID = 94001, Client = 1, SDKVersionNumber = "1.2.3", InteractiveMode = "a", IsEnabled = 1 };
            Assert.True(dal.AddSdkVersion(v, ESource.Redis));
            v.InteractiveMode = "b";
            Assert.True(dal.AddSdkVersion(v, ESource.Redis));
            Assert.True(dal.ExistSdkVersion(v, ESource.Redis));
            Assert.False(dal.ExistSdkVersion(v, ESource.Sql));
            var row = dal.GetSdkVersionInfoList(10000).Single(x => x.ADPlatformProviderID == 94001);
            Assert.Equal("b", row.InteractiveMode);
            Assert.Equal(1, row.Source);
            Assert.Equal(2, dal.DelSdkVersion(v, ESource.Redis, true));   // backup insert + delete
            Assert.False(dal.ExistSdkVersion(v, ESource.Redis));
            Assert.Equal(1, Count("select count(0) from SdkVersionManage_bak where ADPlatformProviderID=@p0", 94001));
        }

        [Fact]
        public void PlatformPrice_OnlyTodaysPaidPrices()
        {
            var dal = Dal();
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Scalar("insert into AdPlatformPrice(ADPlatformProviderID,Client,DeviceType,AdSpaceType,PayMode,AdPlatformPrice,PriceDate) values(95001,1,2,3,1,@p0,@p1)", 1.25m, DateTime.Now.Date);
            Scalar("insert into AdPlatformPrice(ADPlatformProviderID,Client,DeviceType,AdSpaceType,PayMode,AdPlatformPrice,PriceDate) values(95002,1,2,3,0,1,@p0)", DateTime.Now.Date);
            Scalar("insert into AdPlatformPrice(ADPlatformProviderID,Client,DeviceType,AdSpaceType,PayMode,AdPlatformPrice,PriceDate) values(95003,1,2,3,2,1,@p0)", DateTime.Now.Date.AddDays(-1));
            var prices = dal.GetAdPlatformPriceList().Where(p => p.ADPlatformProviderID > 95000 && p.ADPlatformProviderID < 95100).ToList();
            var p1 = Assert.Single(prices);
            Assert.Equal(95001, p1.ADPlatformProviderID);
            Assert.Equal(1.25m, p1.AdPlatformPrice);
            Assert.Equal(today, p1.PriceDate);
        }

        [Fact]
        public void ImageSizes_AddReplacesAndDeletes()
        {
            var dal = Dal();
            Assert.True(dal.AddImageSize(new List<string> { "320x50", "640x100", "320x50" }, EAdSpaceType.INSERT));
            Assert.True(dal.AddImageSize(new List<string> { "600x500" }, EAdSpaceType.INSERT));
            Assert.Equal(new[] { "600x500" }, dal.GetImageSizeList().Where(s => s.AdSpaceType == "2").Select(s => s.Size));
            Assert.True(dal.DelAdImageSize(EAdSpaceType.INSERT));
            Assert.DoesNotContain(dal.GetImageSizeList(), s => s.AdSpaceType == "2");
        }

        [Fact]
        public void AdverPrice_AddReplaceDeleteAndClear()
        {
            var dal = Dal();
            Assert.True(dal.AddAdverPrice(new DAdverPrice { AdvertiserID = 96001, CPM_Banner = 1.5m, CPC_Full = 0.25m }));
            Assert.True(dal.AddAdverPrice(new DAdverPrice { AdvertiserID = 96001, CPM_Banner = 2.5m }));
            Assert.True(dal.ExistAdverPrice(96001));
            var p = dal.GetAdverPriceList(10000).Single(x => x.AdvertiserID == 96001);
            Assert.Equal(2.5m, p.CPM_Banner);
            Assert.Equal(1, p.Command);
            Assert.True(dal.DelAdverPrice(96001));
            Assert.Equal(2, dal.GetAdverPriceList(10000).Single(x => x.AdvertiserID == 96001).Command);
            Assert.Equal(1, dal.ClearAdverPrice(96001));
            Assert.False(dal.ExistAdverPrice(96001));
        }

        [Fact]
        public void UnreachableServer_EndsInTheDalsOwnMessage()
        {
            TestServers.SetAppSetting("MaspToRedisConnStr", "Data Source=127.0.0.1,1;Initial Catalog=MaspToRedis;User ID=sa;Password=sa;Pooling=false;Connect Timeout=2");
            var ex = Assert.Throws<Exception>(() => new MaspToRedisDAL().GetAdPlatformProviderList(1));
            Assert.StartsWith("获取查询广告平台商信息失败， 原因：", ex.Message);
        }
    }
}
