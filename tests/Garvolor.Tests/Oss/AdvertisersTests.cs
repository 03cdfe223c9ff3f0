using System;
using System.Text.RegularExpressions;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Framework.Common;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class AdvertisersTests : OssTest
    {
        [Fact]
        public void CreateAdvertisersOpensAnIncompleteAccountAndMailsItsActivation()
        {
            OssHost.Request("127.0.0.61", OssHost.User(83001, "adv-admin"));
            var a = new Advertisers { LoginAccountEmail = "adv-new@mail.example", ResponsibilityPersonal = "王五", CompanyName = "甲公司", Status = (int)AssEnum.AdvertisersCheckEnum.Incomplete };
            Assert.True(AdvertisersBLL.CreateAdvertisers(a, true));

            var row = OssHost.Row("select SafeCode, ExpiredTime, Pwd, CreatedBy, CreatedByName, Status from Advertisers where ID = @p0", a.ID);
            Assert.Matches("^[0-9a-f]{32}$", (string)row[0]);
            Assert.InRange((DateTime)row[1], DateTime.Now.AddDays(3).AddMinutes(-1), DateTime.Now.AddDays(3));
            string password = EncryptMan.DESDecrypt((string)row[2]);
            Assert.Matches("^[0-9A-Za-z]{6}$", password);
            Assert.Equal(new object[] { "83001", "adv-admin", (int)AssEnum.AdvertisersCheckEnum.Incomplete }, new[] { row[3], row[4], row[5] });
            Assert.Equal(1, OssHost.Rows("select ID from AdvertisersDetailInfo where AdvertisersID = @p0", a.ID).Rows.Count);
            Assert.Equal("王五您好：您的账号adv-new@mail.example已开通，密码" + password + "，激活码" + row[0],
                OssHost.Row("select p.EmailContent from EmailPushSendObject o join EmailPush p on p.ID = o.EmailPushID where o.EmailToAddress = 'adv-new@mail.example'")[0]);
            Assert.Equal(2, OssHost.Rows("select ID from OSSOperationLog where UserID = 83001 and ActionType = '添加'").Rows.Count);

            // once the account is no longer incomplete, saving it again only updates it
            a.Status = (int)AssEnum.AdvertisersCheckEnum.CheckPassed;
            a.CompanyName = "乙公司";
            Assert.True(AdvertisersBLL.CreateAdvertisers(a, true));
            Assert.Equal(new[] { row[0], row[2], "乙公司" }, OssHost.Row("select SafeCode, Pwd, CompanyName from Advertisers where ID = @p0", a.ID));
            Assert.Equal(1, OssHost.Rows("select ID from OSSOperationLog where UserID = 83001 and ActionType = '修改'").Rows.Count);
            Assert.False(AdvertisersBLL.CreateAdvertisers(null, true));
        }

        [Fact]
        public void AdsNumberCountsLiveOrdersAndBalanceComesFromTheDetail()
        {
            OssHost.Request("127.0.0.62", OssHost.User(83002, "adv-count"));
            long adv = 83900;
            foreach (var s in new[] { AssEnum.OrderStatusEnum.Advertising, AssEnum.OrderStatusEnum.Draft, AssEnum.OrderStatusEnum.WaitAudit, AssEnum.OrderStatusEnum.WaitCheck })
                OssHost.Rows("insert into ADOrder (AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) values (@p0, @p1, 1, 0)", adv, (int)s);
            OssHost.Rows("insert into ADOrder (AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) values (@p0, @p1, 1, 0)", adv, (int)AssEnum.OrderStatusEnum.Finished);
            OssHost.Rows("insert into ADOrder (AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) values (@p0, @p1, 1, 1)", adv, (int)AssEnum.OrderStatusEnum.Draft);
            OssHost.Rows("insert into ADOrder (AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) values (@p0, @p1, 0, 0)", adv, (int)AssEnum.OrderStatusEnum.Draft);
            OssHost.Rows("insert into ADOrder (AdvertisersID, OrderStatus, IsEffective, DeletionStateCode) values (@p0, @p1, 1, 0)", adv + 1, (int)AssEnum.OrderStatusEnum.Draft);
            Assert.Equal(4, AdvertisersBLL.SelectAdsNumberById(adv));

            new AdvertisersDetailInfo { AdvertisersID = adv, AccountBalance = 123.45m }.Insert();
            Assert.Equal(123.45m, AdvertisersBLL.SelectAdvertisersBalanceById(adv));
            Assert.Equal(0m, AdvertisersBLL.SelectAdvertisersBalanceById(adv + 1));
            Assert.Equal(0m, AdvertisersBLL.SelectAdvertisersBalanceById(0));
        }
    }
}
