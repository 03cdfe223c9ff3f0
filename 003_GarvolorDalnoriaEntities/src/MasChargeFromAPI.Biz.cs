/*
 * Adds hand-written behaviour to the MasChargeFromAPI entity whose columns are declared in the
 * other partial: a lazily loaded link to its ADPlatformProvider, and lookups by ID and by
 * ADPlatformProviderID. Both lookups use Meta.Count to choose between a direct query and a search
 * of the entity cache.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>平台商统计数据回发记录
    /// </summary>
    public partial class MasChargeFromAPI : BaseDalnoriaEntity<MasChargeFromAPI>, IMasChargeFromAPI
    {
        #region 对象操作

        /// <summary>
        /// NonSerialized keeps the loaded provider out of binary serialization, and XmlIgnore on
        /// the property keeps it out of XML.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;

        /// <summary>广告平台商
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The "ADPlatformProvider" key in Dirtys marks that a lookup was already tried, so
                // a provider that FindByID does not find is not queried again on each get. An ID
                // of 0 or less skips the lookup and returns whatever was assigned.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigns only the held object; ADPlatformProviderID is left as it is.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        public override void Valid(Boolean isNew)
        {
            // 建议先调用基类方法，基类方法会做一些统一处理
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasChargeFromAPI FindByID(Int64 id)
        {
            // At 1000 or more rows the lookup goes to Find; below that it searches the cached
            // entity list. For example, a Count of 999 uses the cache and 1000 does not.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商查找</summary>
        /// <param name="adplatformproviderid">广告平台商</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasChargeFromAPI> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same threshold as FindByID: 1000 rows or more runs FindAll, fewer filters the entity
            // cache.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion
        #region 高级查询

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        #endregion

        #region 业务
        #endregion
    }
}
