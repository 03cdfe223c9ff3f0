/*
 * Holds shared lookup lists of AudiencePlatform option entries for targeting, creative, billing
 * and audit choices, plus plain value structs for prices, tree nodes and session data. The static
 * constructor fills every list once, on first use of the class, by calling each loader in turn.
 * Most lists are hard-coded. Four come from data dictionary categories through
 * LoadStaticDictionaryValue, and one comes from GraphicAdvertis rows. The lists are public static
 * fields, so all callers share the same instances and a change made by one is seen by the others.
 * DefaultDeliveryPrice is the exception and queries the database on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.Business;
using Garvolor.Dalnoria.OSS.Business.BLL;

namespace Garvolor.Dalnoria.OSS.AssCommon
{
    public static class AssStruct
    {
        /// <summary>
        /// Runs once, before the first use of any AssStruct member, so the database reads in the
        /// dictionary and icon loaders happen at that moment. Each loader writes only its own
        /// field, so reordering these calls does not change any list's contents. An exception that
        /// escapes a loader makes the type initializer fail, and every later use of AssStruct in
        /// the process then throws TypeInitializationException. LoadStaticDictionaryValue catches
        /// its own errors; ListCreativeTypeIconSet does not.
        /// </summary>
        static AssStruct()
        {
            ListAudiencePlatformType();
            ListAudiencePlatformSet();
            ListAudienceAddressType();
            ListAudienceAddressSet();
            ListAudienceTimeType();
            ListAudienceTimeSet();
            ListPhoneOperatorsType();
            ListPhoneOperatorsSet();
            ListPhoneNetworkType();
            ListPhoneNetworkSet();
            ListSexType();
            ListSexSet();
            ListAgesType();
            ListAgesSet();
            ListCreativeTypeSet();
            ListCreativeTypeIconSet();
            ListClickEffectTypeSet();
            ListCreativePopupModelTypeSet();
            ListCreativeAppTypeSet();
            ListAdsPutOnTypeSet();
            ListAdsPutOnPatternSet();
            ListPutInRuleTypeSet();
            ListAuditStatusSet();
            ListPutInBillingTypeSet();
            ListAdsCreativityAuditStatusSet();
        }

        /// <summary>
        /// 投放平台类型数据
        /// </summary>
        public static List<AudiencePlatform> listAudiencePlatformType;
        /// <summary>
        /// 投放平台类型数据
        /// </summary>
        static void ListAudiencePlatformType()
        {
            listAudiencePlatformType = new List<AudiencePlatform>();
            // The type lists pair entry 1 (全选, select all) with entry 2 (自定义, custom), and each
            // entry's ControlName is the list's own field name.
            listAudiencePlatformType.Add(new AudiencePlatform(1, "1", "全选", "listAudiencePlatformType"));
            listAudiencePlatformType.Add(new AudiencePlatform(2, "2", "自定义", "listAudiencePlatformType"));
        }

        /// <summary>
        /// 受众平台 手機平台集
        /// </summary>
        public static List<AudiencePlatform> listAudiencePlatformSet;
        /// <summary>
        /// 受众平台 手機平台集
        /// </summary>
        static void ListAudiencePlatformSet()
        {
            // Fills the set from dictionary category "PutInPlatformType", ordered by the numeric
            // item value; if the load fails the set is left empty and no exception escapes.
            LoadStaticDictionaryValue("PutInPlatformType", "listAudiencePlatformSet", out listAudiencePlatformSet);
        }

        /// <summary>
        /// 地理位置类型数据
        /// </summary>
        public static List<AudiencePlatform> listAudienceAddressType;
        /// <summary>
        /// 地理位置类型数据
        /// </summary>
        static void ListAudienceAddressType()
        {
            listAudienceAddressType = new List<AudiencePlatform>();
            // Three address modes: 1 nationwide, 2 specific location, 3 delineated area.
            // listAudienceAddressSet below holds the same three entries and differs only in
            // ControlName.
            listAudienceAddressType.Add(new AudiencePlatform(1, "1", "全国", "listAudienceAddressType"));
            listAudienceAddressType.Add(new AudiencePlatform(2, "2", "特定地理位置", "listAudienceAddressType"));
            listAudienceAddressType.Add(new AudiencePlatform(3, "3", "圈定地理位置", "listAudienceAddressType"));

        }

        /// <summary>
        /// 受众平台 投放区域集
        /// </summary>
        public static List<AudiencePlatform> listAudienceAddressSet;

        /// <summary>
        /// 受众平台 投放区域集
        /// </summary>
        static void ListAudienceAddressSet()
        {
            listAudienceAddressSet = new List<AudiencePlatform>();
            listAudienceAddressSet.Add(new AudiencePlatform(1, "1", "全国", "listAudienceAddressSet"));
            listAudienceAddressSet.Add(new AudiencePlatform(2, "2", "特定地理位置", "listAudienceAddressSet"));
            listAudienceAddressSet.Add(new AudiencePlatform(3, "3", "圈定地理位置", "listAudienceAddressSet"));
        }


        /// <summary>
        /// 投放时段类型数据
        /// </summary>
        public static List<AudiencePlatform> listAudienceTimeType;
        /// <summary>
        /// 投放时段类型数据
        /// </summary>
        static void ListAudienceTimeType()
        {
            listAudienceTimeType = new List<AudiencePlatform>();
            listAudienceTimeType.Add(new AudiencePlatform(1, "1", "全选", "listAudienceTimeType"));
            listAudienceTimeType.Add(new AudiencePlatform(2, "2", "自定义", "listAudienceTimeType"));

        }

        /// <summary>
        /// 受众平台 投放时段集
        /// </summary>
        public static List<AudiencePlatform> listAudienceTimeSet;
        /// <summary>
        /// 受众平台 投放时段集
        /// </summary>
        static void ListAudienceTimeSet()
        {
            listAudienceTimeSet = new List<AudiencePlatform>();
            // Time slots use Id and Value 1 to 4 in time order; the Name is only display text and
            // is not parsed anywhere here.
            listAudienceTimeSet.Add(new AudiencePlatform(1, "1", "8:00-10:00", "listAudienceTimeSet"));
            listAudienceTimeSet.Add(new AudiencePlatform(2, "2", "10:00-12:00", "listAudienceTimeSet"));
            listAudienceTimeSet.Add(new AudiencePlatform(3, "3", "12:00-18:00", "listAudienceTimeSet"));
            listAudienceTimeSet.Add(new AudiencePlatform(4, "4", "18:00-22:00", "listAudienceTimeSet"));
        }

        /// <summary>
        /// 手机运营商类型数据
        /// </summary>
        public static List<AudiencePlatform> listPhoneOperatorsType;
        /// <summary>
        /// 手机运营商类型数据
        /// </summary>
        static void ListPhoneOperatorsType()
        {
            listPhoneOperatorsType = new List<AudiencePlatform>();
            listPhoneOperatorsType.Add(new AudiencePlatform(1, "1", "全选", "listPhoneOperatorsType"));
            listPhoneOperatorsType.Add(new AudiencePlatform(2, "2", "自定义", "listPhoneOperatorsType"));
        }

        /// <summary>
        /// 受众平台 运营商集
        /// </summary>
        public static List<AudiencePlatform> listPhoneOperatorsSet;
        /// <summary>
        /// 受众平台 运营商集
        /// </summary>
        static void ListPhoneOperatorsSet()
        {
            // Loads dictionary category "MobileNetWorkType" into the operators set, with the same
            // ordering and empty-on-failure rule as the other dictionary loads.
            LoadStaticDictionaryValue("MobileNetWorkType", "listPhoneOperatorsSet", out listPhoneOperatorsSet);
        }

        /// <summary>
        /// 联网方式类型数据
        /// </summary>
        public static List<AudiencePlatform> listPhoneNetworkType;
        /// <summary>
        /// 联网方式类型数据
        /// </summary>
        static void ListPhoneNetworkType()
        {
            listPhoneNetworkType = new List<AudiencePlatform>();
            listPhoneNetworkType.Add(new AudiencePlatform(1, "1", "全选", "listPhoneNetworkType"));
            listPhoneNetworkType.Add(new AudiencePlatform(2, "2", "自定义", "listPhoneNetworkType"));
        }

        /// <summary>
        /// 受众平台 联网方式集
        /// </summary>
        public static List<AudiencePlatform> listPhoneNetworkSet;
                /// <summary>
        /// 受众平台 联网方式集
        /// </summary>
        static void ListPhoneNetworkSet()
        {

            // Loads dictionary category "NewWorkType" into the network set.
            LoadStaticDictionaryValue("NewWorkType", "listPhoneNetworkSet", out listPhoneNetworkSet);
        }

        /// <summary>
        /// 性别类型数据
        /// </summary>
        public static List<AudiencePlatform> listSexType;
        /// <summary>
        /// 性别类型数据
        /// </summary>
        static void ListSexType()
        {
            listSexType = new List<AudiencePlatform>();
            listSexType.Add(new AudiencePlatform(1, "1", "全选", "listSexType"));
            listSexType.Add(new AudiencePlatform(2, "2", "自定义", "listSexType"));
        }

        /// <summary>
        /// 性别段 AudiencePlatform性别集
        /// </summary>
        public static List<AudiencePlatform> listSexSet;
        /// <summary>
        /// 性别段 AudiencePlatform性别集
        /// </summary>
        static void ListSexSet()
        {
            // The first entry has Id 1 but Value "-1" (全部, all). Code matching on Value sees -1
            // and code matching on Id sees 1. Entries 2 and 3 (男, 女) keep Id equal to Value.
            listSexSet = new List<AudiencePlatform>(){ new AudiencePlatform(1,"-1","全部","listSexSet")};

            listSexSet.Add(new AudiencePlatform(2, "2", "男", "listSexSet"));
            listSexSet.Add(new AudiencePlatform(3, "3", "女", "listSexSet"));
        }

        /// <summary>
        /// 年龄类型数据
        /// </summary>
        public static List<AudiencePlatform> listAgesType;
        /// <summary>
        /// 年龄类型数据
        /// </summary>
        static void ListAgesType()
        {
            listAgesType = new List<AudiencePlatform>();
            listAgesType.Add(new AudiencePlatform(1, "1", "全选", "listAgesType"));
            listAgesType.Add(new AudiencePlatform(2, "2", "自定义", "listAgesType"));
        }

        /// <summary>
        /// 受众平台 年龄集
        /// </summary>
        public static List<AudiencePlatform> listAgesSet;
        /// <summary>
        /// 受众平台 年龄集
        /// </summary>
        static void ListAgesSet()
        {
            // Loads dictionary category "SexSectionType" into the age set.
            LoadStaticDictionaryValue("SexSectionType", "listAgesSet", out listAgesSet);
        }




        /// <summary>
        /// 受众平台 素材类型
        /// </summary>
        public static List<AudiencePlatform> listCreativeType;
        /// <summary>
        /// 受众平台 素材类型
        /// </summary>
        static void ListCreativeTypeSet()
        {
            listCreativeType = new List<AudiencePlatform>();
            // ControlName names an entity field, ADCreative.CreativeType, rather than this list.
            // Values 1 to 4 are image, image-text, HTML5 and GIF animation.
            listCreativeType.Add(new AudiencePlatform(1, "1", "图片", "ADCreative.CreativeType"));

            listCreativeType.Add(new AudiencePlatform(2, "2", "图文", "ADCreative.CreativeType"));

            listCreativeType.Add(new AudiencePlatform(3, "3", "HTML5", "ADCreative.CreativeType"));

            listCreativeType.Add(new AudiencePlatform(4, "4", "GIF动画", "ADCreative.CreativeType"));
        }

        /// <summary>
        /// 受众平台 图文图标集
        /// </summary>
        public static List<AudiencePlatform> listCreativeTypeIcon;

        /// <summary>
        /// 受众平台 图文图标集
        /// </summary>
        static void ListCreativeTypeIconSet()
        {
            listCreativeTypeIcon = new List<AudiencePlatform>();

            // The column names and the values in the object array are matched by position, so only
            // rows with IsEffective = 1 and DeletionStateCode = 0 are returned; reordering one
            // array without the other changes the filter.
            string[] param = { GraphicAdvertis._.IsEffective, GraphicAdvertis._.DeletionStateCode };
            List<GraphicAdvertis> listGpAgv = GraphicAdvertis.FindAll(param, new object[] { 1, 0 });
            string imgFullPath = string.Empty;
            foreach (GraphicAdvertis item in listGpAgv)
            {
                imgFullPath = item.IconAddress;
                // Unlike the code lists, Id comes from the row ID through SafeCast.SafeCastInt,
                // Value holds the icon address rather than a code, Name is the icon name, and
                // ControlName is empty. Nothing here catches a failing query.
                listCreativeTypeIcon.Add(new AudiencePlatform(SafeCast.SafeCastInt(item.ID), imgFullPath, item.IconName, string.Empty));
            }

        }


        /// <summary>
        /// 受众平台 点击效果类型
        /// </summary>
        public static List<AudiencePlatform> listCreativeClickEffectType;
        /// <summary>
        /// 受众平台 点击效果类型
        /// </summary>
        static void ListClickEffectTypeSet()
        {
            listCreativeClickEffectType = new List<AudiencePlatform>();
            // ControlName points at ADCreativeClickEffectDetail.ClickEffectType. The four effects
            // are open web page, download app, open full-screen image and phone call.
            listCreativeClickEffectType.Add(new AudiencePlatform(1, "1", "打开网页", "ADCreativeClickEffectDetail.ClickEffectType"));

            listCreativeClickEffectType.Add(new AudiencePlatform(2, "2", "下载应用", "ADCreativeClickEffectDetail.ClickEffectType"));

            listCreativeClickEffectType.Add(new AudiencePlatform(3, "3", "打开全屏图片", "ADCreativeClickEffectDetail.ClickEffectType"));

            listCreativeClickEffectType.Add(new AudiencePlatform(4, "4", "打电话", "ADCreativeClickEffectDetail.ClickEffectType"));
        }

        /// <summary>
        /// 受众平台 弹出效果类型
        /// </summary>
        public static List<AudiencePlatform> listCreativePopupModelType;
        /// <summary>
        /// 受众平台 弹出效果类型
        /// </summary>
        static void ListCreativePopupModelTypeSet()
        {
            listCreativePopupModelType = new List<AudiencePlatform>();
            // Popup mode 1 downloads directly and 2 shows an introduction first. This list, the
            // app type list and the billing list set no ControlName.
            listCreativePopupModelType.Add(new AudiencePlatform(1, "1", "直接下载", ""));

            listCreativePopupModelType.Add(new AudiencePlatform(2, "2", "弹出简介", ""));


        }

        /// <summary>
        /// 受众平台  应用类型
        /// </summary>
        public static List<AudiencePlatform> listCreativeAppType;
        /// <summary>
        /// 受众平台 应用类型
        /// </summary>
        static void ListCreativeAppTypeSet()
        {
            listCreativeAppType = new List<AudiencePlatform>();
            listCreativeAppType.Add(new AudiencePlatform(1, "1", "Android", ""));

            listCreativeAppType.Add(new AudiencePlatform(2, "2", "Windows Phone", ""));

            listCreativeAppType.Add(new AudiencePlatform(3, "3", "Iphone", ""));
        }



        /// <summary>
        /// In this list Id and Value differ. Id 1 has Value "3" (In-Apps) and Id 3 has Value "1"
        /// (SMS), while Ids 2, 4 and 5 match their Values. A lookup by one key returns a different
        /// entry than a lookup by the other.
        /// </summary>
        public static List<AudiencePlatform> listAdsPutOnType;
        /// <summary>
        /// 投放广告类型
        /// </summary>
        static void ListAdsPutOnTypeSet()
        {
            listAdsPutOnType = new List<AudiencePlatform>();
            listAdsPutOnType.Add(new AudiencePlatform(1, "3", "In-Apps广告", "PutInType"));
            listAdsPutOnType.Add(new AudiencePlatform(2, "2", "彩信广告", "PutInType"));
            listAdsPutOnType.Add(new AudiencePlatform(3, "1", "短信广告", "PutInType"));
            listAdsPutOnType.Add(new AudiencePlatform(4, "4", "手机报广告", "PutInType"));
            listAdsPutOnType.Add(new AudiencePlatform(5, "5", "手机页面广告", "PutInType"));
        }

        /// <summary>
        /// 投放类型   展示、点击
        /// </summary>
        public static List<AudiencePlatform> listAdsPutOnPattern;
        /// <summary>
        /// 投放类型   展示、点击
        /// </summary>
        static void ListAdsPutOnPatternSet()
        {
            listAdsPutOnPattern = new List<AudiencePlatform>();
            // ControlName "PutInModelType": 1 delivers by impression count and 2 by click count.
            listAdsPutOnPattern.Add(new AudiencePlatform(1, "1", "展示量投放", "PutInModelType"));

            listAdsPutOnPattern.Add(new AudiencePlatform(2, "2", "点击量投放", "PutInModelType"));
        }
        /// <summary>
        /// 计费类型   展示、点击
        /// </summary>
        public static List<AudiencePlatform> listBillingType;
        /// <summary>
        /// 计费类型   展示、点击
        /// </summary>
        static void ListPutInBillingTypeSet()
        {
            listBillingType = new List<AudiencePlatform>();
            // Billing by impression (1) or by click (2).
            listBillingType.Add(new AudiencePlatform(1, "1", "展示", ""));

            listBillingType.Add(new AudiencePlatform(2, "2", "点击", ""));
        }





        /// <summary>
        /// 投放规则类型
        /// </summary>
        public static List<AudiencePlatform> listPutInRuleType;
        /// <summary>
        /// 投放规则类型
        /// </summary>
        static void ListPutInRuleTypeSet()
        {
            listPutInRuleType = new List<AudiencePlatform>();
            // ControlName "PutInRuleType": 1 spreads delivery evenly and 2 delivers as fast as
            // possible.
            listPutInRuleType.Add(new AudiencePlatform(1, "1", "均衡投放", "PutInRuleType"));

            listPutInRuleType.Add(new AudiencePlatform(2, "2", "尽快投放", "PutInRuleType"));
        }


        /// <summary>
        /// 投放计划审核状态
        /// </summary>
        public static List<AudiencePlatform> listAuditStatus;
        /// <summary>
        /// 投放计划审核状态
        /// </summary>
        static void ListAuditStatusSet()
        {
            listAuditStatus = new List<AudiencePlatform>();

            // Plan audit statuses run from -1 (draft) through 0 under review, 1 rejected, 2
            // delivering, 3 finished and 4 stopped to 5 deleted. Id always equals the numeric
            // Value, so this list starts at a negative Id.
            listAuditStatus.Add(new AudiencePlatform(-1, "-1", "草稿", ""));

            listAuditStatus.Add(new AudiencePlatform(0, "0", "审核中", ""));

            listAuditStatus.Add(new AudiencePlatform(1, "1", "审核拒绝", ""));

            listAuditStatus.Add(new AudiencePlatform(2, "2", "正在投放", ""));

            listAuditStatus.Add(new AudiencePlatform(3, "3", "投放结束", ""));

            listAuditStatus.Add(new AudiencePlatform(4, "4", "停止投放", ""));
            listAuditStatus.Add(new AudiencePlatform(5, "5", "已删除", ""));
        }

        /// <summary>
        /// 广告创意审核状态
        /// </summary>
        public static List<AudiencePlatform> listAdsCreativityAuditStatus;
        /// <summary>
        /// 广告创意审核状态
        /// </summary>
        static void ListAdsCreativityAuditStatusSet()
        {
            listAdsCreativityAuditStatus = new List<AudiencePlatform>();
            // Creative audit statuses run from 0 (not reviewed) to 4 (deleted); these codes are
            // separate from the plan statuses above even where numbers overlap.
            listAdsCreativityAuditStatus.Add(new AudiencePlatform(0, "0", "未审核", ""));
            listAdsCreativityAuditStatus.Add(new AudiencePlatform(1, "1", "审核通过", ""));
            listAdsCreativityAuditStatus.Add(new AudiencePlatform(2, "2", "审核未通过", ""));
            listAdsCreativityAuditStatus.Add(new AudiencePlatform(3, "3", "停用", ""));
            listAdsCreativityAuditStatus.Add(new AudiencePlatform(4, "4", "已删除", ""));
        }


        /// <summary>
        /// 加载数据字典数据
        /// </summary>
        /// <param name="DictionaryTypeCode">字典分类code</param>
        static void LoadStaticDictionaryValue(string DictionaryTypeCode, string controlName, out List<AudiencePlatform> list)
        {
            // The out parameter is assigned before the try, so the caller gets a list on every
            // path, whether or not the load succeeds.
            list = new List<AudiencePlatform>();
            try
            {
                // Looks up the category by its code. If the lookup yields null, reading
                // DataDictionaryItems throws, and the catch below turns that into an empty list.
                DataDictionaryCategory dic = DataDictionaryCategory.Find(DataDictionaryCategory._.DictionaryTypeCode, DictionaryTypeCode);
                // This pre-sort on the item value column only decides the order among items whose
                // parsed Ids are equal; the insertion loop below reorders everything by integer
                // Id.
                List<DataDictionaryItem> item = dic.DataDictionaryItems.Sort(DataDictionaryItem._.DictionaryItemValue, true);
                AudiencePlatform temp;
                int i;
                foreach (DataDictionaryItem d in item)
                {
                    // Id is the item value parsed by SafeCast.SafeCastInt and Value is the raw
                    // string, so "07" would give Id 7 with Value "07".
                    temp = new AudiencePlatform(SafeCast.SafeCastInt(d.DictionaryItemValue), d.DictionaryItemValue, d.DictionaryItemName, controlName);
                    i = 0;

                    // Insertion sort on Id, ascending. For parsed values 3, 1, 2 the list goes
                    // [3], then [1,3], then [1,2,3]. The test is strict, so an item whose Id
                    // equals one already present goes after it and keeps the pre-sort order.
                    for (i = 0; i < list.Count; i++)
                    {
                        if (temp.Id < list[i].Id)
                        {
                            list.Insert(i, temp);
                            break;
                        }

                    }
                    // Append only when the loop ran to the end without inserting. After an Insert
                    // the loop breaks with i below the new Count, so this test is false and the
                    // item is not added twice.
                    if (i == list.Count)
                    {
                        list.Add(temp);
                    }

                }
            }
            catch (Exception)
            {
                // Discards any entries added before the failure, so a partly read category never
                // appears; callers see only a full list or an empty one.
                list = new List<AudiencePlatform>();
            }

        }

        #region 投放价格 结构

        /// <summary>
        /// 价格结构
        /// </summary>
        public struct AdvertisersDeliveryPriceStru
        {
            /// <summary>
            /// Value copy of a price configuration: an ID, the configuration items text, one
            /// decimal price per targeting or billing dimension matching the option lists above,
            /// and flags for default, sort order, effectiveness and deletion.
            /// </summary>
            public long ID;
          
            public string PriceConfigurationItems;
            public decimal ShowAmountPutInPrice;
            public decimal TrafficPutInPrice;
            public decimal PutInPlatFormPrice;
            public decimal SpecificGeographicPrice;
            public decimal DelineationGeographicPrice;
            public decimal PutInDatePrice;
            public decimal MobileNetWorkPrice;
            public decimal NetWorkPutInPrice;
            public decimal SexPutInPrice;
            public decimal AgeSectionPutInPrice;
            public bool IsDefault;
            public int SortCode;
            public bool IsEffective;


            public bool DeletionStateCode;

           
            /// <summary>
            /// Takes one argument per field. In the shown argument order, the delineated-geography
            /// price comes right after the specific-geography price.
            /// </summary>
            public AdvertisersDeliveryPriceStru(
            long iD,
          
            string priceConfigurationItems,
            decimal showAmountPutInPrice,
            decimal trafficPutInPrice,
            decimal putInPlatFormPrice,
            decimal specificGeographicPrice,
            decimal delineationGeographicPrice,
            decimal putInDatePrice,
            decimal mobileNetWorkPrice,
            decimal netWorkPutInPrice,
            decimal sexPutInPrice,
            decimal ageSectionPutInPrice,
            bool isDefault,
            int sortCode,
            bool isEffective,
            bool deletionStateCode)
            {
                // Every field is assigned exactly once, in a different order from the
                // declarations. A struct constructor must leave all fields definitely assigned, so
                // a new field needs a matching assignment here.
                ID = iD;
               
                IsDefault = isDefault;
                IsEffective = isEffective;
                MobileNetWorkPrice = mobileNetWorkPrice;
                NetWorkPutInPrice = netWorkPutInPrice;
                PriceConfigurationItems = priceConfigurationItems;
                PutInDatePrice = putInDatePrice;
                PutInPlatFormPrice = putInPlatFormPrice;
                SexPutInPrice = sexPutInPrice;
                ShowAmountPutInPrice = showAmountPutInPrice;
                SortCode = sortCode;
                SpecificGeographicPrice = specificGeographicPrice;
                TrafficPutInPrice = trafficPutInPrice;
                AgeSectionPutInPrice = ageSectionPutInPrice;
                DeletionStateCode = deletionStateCode;
                DelineationGeographicPrice=delineationGeographicPrice;
            }
        }
            /// <summary>
            /// 默认投放价格
            /// </summary>
            public static AdvertisersDeliveryPrice DefaultDeliveryPrice
            {
                get
                {
                    AdvertisersDeliveryPrice r = null;
                    // Queries on every read without caching, so a change to the default row shows
                    // up on the next access. The result is whatever Find returns for IsDefault =
                    // true; with several default rows, Find decides which one comes back.
                    r = AdvertisersDeliveryPrice.Find(AdvertisersDeliveryPrice._.IsDefault, true);

                    return r;
                }
            }

        #endregion
            #region 树结构

            /// <summary>
            /// ztree树结构
            /// </summary>
            public struct ZTreeJson
            {
                /// <summary>
                /// 客户ID
                /// </summary>
                public string Id;

                /// <summary>
                /// 父客户ID
                /// </summary>
                public string Pid;

                /// <summary>
                /// 客户排序值
                /// </summary>
                public int RowId;

                /// <summary>
                /// 客户名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 是否展开
                /// </summary>
                public bool Open;

                /// <summary>
                /// 是否已选中
                /// </summary>
                public bool Checked;

                /// <summary>
                /// 是否生成子节点
                /// </summary>
                public bool IsParent;



                /// <summary>
                /// The checke argument fills Checked, and rowId is taken third but assigned last.
                /// Each of the seven fields is set once, which a struct constructor requires.
                /// </summary>
                public ZTreeJson(string id, string pid,  int rowId, string name, bool open, bool checke, bool isParent)
                {
                    this.Id = id;
                    this.Pid = pid;
                    this.Name = name;
                    this.Open = open;
                    this.Checked = checke;
                    this.IsParent = isParent;
                    this.RowId = rowId;
                }
            }

            #endregion


        


        /// <summary>
        /// 添加策略属性结构体
        /// </summary>
        public struct AudiencePlatform
        {
            /// <summary>
            /// Id is the integer key that LoadStaticDictionaryValue sorts on. Value is the string
            /// code the entry stands for and need not equal Id, as listSexSet and listAdsPutOnType
            /// show.
            /// </summary>
            public int Id;
            public string Value;
            public string Name;
            /// <summary>
            /// Holds the owning list's field name, an entity field name such as
            /// ADCreative.CreativeType, a dictionary-backed list name passed in by the caller, or
            /// an empty string.
            /// </summary>
            public string ControlName;

            public AudiencePlatform(int id, string value, string name, string controlName)
            {
                Id = id;
                Value = value;
                Name = name;
                ControlName = controlName;
            }

        }

        /// <summary>
        /// 用户session 结构体
        /// </summary>
        public struct UserSessionInfo
        {
            /// <summary>
            /// Carries an account's registration details, contact data, credentials (Pwd,
            /// SafeCode), login counters and IPs, expiry time, customer manager ID and status as
            /// plain fields.
            /// </summary>
            public long ID;
            public string LoginAccountEmail;
            public string Pwd;
            public string CompanyName;
            public string BusinessLicenseUrl;
            public string CompanyAddress;
            public string ResponsibilityPersonal;
            public string IDCardsUrl;
            public string Mobile;
            public string Tel;
            public string Tax;
            public string PostCode;
            public string Website;
            public DateTime RegisterDate;
            public int LoginNum;
            public string LastIP;
            public DateTime LastLoginTtime;
            public string CurrentLoginIP;
            public DateTime CurrentLoginTime;
            public string SafeCode;
            public DateTime ExpiredTime;
            public long CustomerManagerID;
            public int Status;
            public UserSessionInfo(
             long id, string loginAccountEmail, string pwd, string companyName, string businessLicenseUrl,
             string companyAddress, string responsibilityPersonal, string iDCardsUrl, string mobile,
             string tel, string tax, string postCode, string website, DateTime registerDate, int loginNum,
            string lastIP, DateTime lastLoginTtime, string currentLoginIP, DateTime currentLoginTime,
            string safeCode, DateTime expiredTime, long customerManagerID, int status)
            {
                // Each argument goes to the field of the same name, in declaration order. The
                // field name LastLoginTtime is matched by the parameter lastLoginTtime.
                ID = id;
                LoginAccountEmail = loginAccountEmail;
                Pwd = pwd;
                CompanyName = companyName;
                BusinessLicenseUrl = businessLicenseUrl;
                CompanyAddress = companyAddress;
                ResponsibilityPersonal = responsibilityPersonal;
                IDCardsUrl = iDCardsUrl;
                Mobile = mobile;
                Tel = tel;
                Tax = tax;
                PostCode = postCode;
                Website = website;
                RegisterDate = registerDate;
                LoginNum = loginNum;
                LastIP = lastIP;
                LastLoginTtime = lastLoginTtime;
                CurrentLoginIP = currentLoginIP;
                CurrentLoginTime = currentLoginTime;
                SafeCode = safeCode;
                ExpiredTime = expiredTime;
                CustomerManagerID = customerManagerID;
                Status = status;
            }
        }




    }
}
