using System;
using System.Linq;
using Garvolor.Dalnoria.OSS.AssCommon;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Xunit;

namespace Garvolor.Tests.Oss
{
    public class AssStructTests : OssTest
    {
        [Fact]
        public void PickListsComeFromTheDataDictionaryInValueOrder()
        {
            OssHost.Init();
            // before AssStruct is first used: its static constructor loads the icons that are in force
            Entities.StatsDb.Exec("INSERT INTO GraphicAdvertis (IconName, IconAddress, IsEffective, DeletionStateCode) VALUES ('图标甲', '/icons/a.png', 1, 0), ('图标乙', '/icons/b.png', 1, 1)");
            long icon = Convert.ToInt64(OssHost.Row("select ID from GraphicAdvertis where IconName = '图标甲'")[0]);
            Func<System.Collections.Generic.List<AssStruct.AudiencePlatform>, string> show = l => string.Join(",", l.Select(p => p.Id + ":" + p.Value + ":" + p.Name + ":" + p.ControlName));
            Assert.Equal("1:1:Android:listAudiencePlatformSet,2:2:iOS:listAudiencePlatformSet,3:3:Windows Phone:listAudiencePlatformSet,10:10:其他:listAudiencePlatformSet", show(AssStruct.listAudiencePlatformSet));
            Assert.Equal("1:1:中国移动:listPhoneOperatorsSet,2:2:中国联通:listPhoneOperatorsSet,3:3:中国电信:listPhoneOperatorsSet", show(AssStruct.listPhoneOperatorsSet));
            Assert.Equal("1:1:WIFI:listPhoneNetworkSet,2:2:2G:listPhoneNetworkSet,3:3:3G:listPhoneNetworkSet", show(AssStruct.listPhoneNetworkSet));
            Assert.Equal("1:1:18岁以下:listAgesSet,2:2:18-30岁:listAgesSet,3:3:30岁以上:listAgesSet", show(AssStruct.listAgesSet));
            Assert.Equal("1:1:全国:listAudienceAddressSet,2:2:特定地理位置:listAudienceAddressSet,3:3:圈定地理位置:listAudienceAddressSet", show(AssStruct.listAudienceAddressSet));
            var icons = show(AssStruct.listCreativeTypeIcon).Split(',');   // other tests' icons may be in force too
            Assert.Contains(icon + ":/icons/a.png:图标甲:", icons);
            Assert.DoesNotContain(icons, i => i.Contains("图标乙"));

            var price = AssStruct.DefaultDeliveryPrice;   // the seeded default row, unless a test made another one the default
            var row = OssHost.Row("select ID, PriceConfigurationItems, ShowAmountPutInPrice from AdvertisersDeliveryPrice where IsDefault = 1 order by ID");
            Assert.Equal(new object[] { Convert.ToInt64(row[0]), row[1], Convert.ToDecimal(row[2]) }, new object[] { price.ID, price.PriceConfigurationItems, price.ShowAmountPutInPrice });
            Assert.True(price.IsDefault);
        }

        [Theory]
        [InlineData(null, "未知状态", "未知状态", -1, "")]
        [InlineData(0, "未激活", "未知状态", 0, "未激活")]
        [InlineData(2, "已启用", "已启用", 2, "已启用")]
        [InlineData("1", "激活失败", "已停用", 3, "已停用")]
        [InlineData(5, "未知状态", "未知状态", 5, "")]
        public void StatusCaptions(object code, string provider, string key, int advertiser, string advertiserText)
        {
            Assert.Equal(new[] { provider, key, advertiserText },
                new[] { OssFormatInfo.ADPlatformProviderStatus(code), OssFormatInfo.ADPlatformKeyStatus(code), OssFormatInfo.GetAdvertisersStatusInfo(advertiser) });
        }

        [Theory]
        [InlineData("2015-03-04 05:06:07", "2015-03-04 05:06:07", "2015-03-04")]
        [InlineData("0001-01-01", "", "")]
        [InlineData(null, "", "")]
        public void DatesShowInTheBackOfficeFormat(string value, string longText, string shortText)
        {
            object v = value == null ? null : (object)DateTime.Parse(value);
            Assert.Equal(new[] { longText, shortText }, new[] { OssFormatInfo.FormatLongDateTime(v), OssFormatInfo.FormatShortDateTime(v) });
        }

        [Theory]
        [InlineData(45, 10, 5)]
        [InlineData(40, 10, 4)]
        [InlineData(0, 10, 0)]
        public void PagingRoundsAPartPageUp(int items, int perPage, int pages)
        {
            Assert.Equal(pages, new PagingInfo { TotalItems = items, ItemsPerPage = perPage, CurrentPage = 1 }.TotalPages);
        }
    }
}
