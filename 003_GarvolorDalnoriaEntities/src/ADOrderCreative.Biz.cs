/*
 * Adds business behaviour to the ADOrderCreative entity: cascading deletes, lazily loaded related
 * objects, and lookups by key. Related records are fetched on the first read of a property. The
 * Dirtys dictionary then gets a marker key for that property, so each lookup runs at most once per
 * instance, even when it finds nothing. OnDelete reads the two detail-list properties, which
 * triggers their load, and deletes them before the row itself. The lookup methods pick either a
 * direct database query or the entity cache, depending on table size, and GetAll builds a filter
 * string from the nonzero IDs it is given.
 */
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using System.Xml.Serialization;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    public partial class ADOrderCreative : BaseDalnoriaEntity<ADOrderCreative>, IADOrderCreative
    {
        #region 对象操作

        /// <summary>
        /// 删除之前，级联删除创意点击效果明细、创意规格明细
        /// </summary>
        /// <returns></returns>
        protected override int OnDelete()
        {           
            //创意—点击效果明细
            if (ADOrderCreativeClickEffectDetails != null)
                ADOrderCreativeClickEffectDetails.Delete();
            //广告订单—广告创意 - 规格
            if (ADOrderCreativeTypeDetails != null)
                ADOrderCreativeTypeDetails.Delete();
            // The detail rows are deleted before this row so no detail is left pointing at a
            // removed creative. When ID is 0 or less and no list was assigned, both getters return
            // null and nothing extra is deleted.
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cache for the original creative. NonSerialized and XmlIgnore keep this loaded object out
        /// of serialized copies of the entity.
        /// </summary>
        [NonSerialized]
        private ADCreative _OriginalADCreative;
        /// <summary>
        /// 原广告创意对象
        /// </summary>
        [XmlIgnore]
        public ADCreative OriginalADOrder
        {
            get
            {
                // Loads only when nothing is cached, OriginalADCreativeID is positive and the
                // marker is absent. Once marked, a null result is kept and never re-queried. The
                // marker key here is "_OriginalADCreative", not the property name.
                if (_OriginalADCreative == null && OriginalADCreativeID > 0 && !Dirtys.ContainsKey("_OriginalADCreative"))
                {
                    _OriginalADCreative = ADCreative.FindByID(OriginalADCreativeID);
                    Dirtys["_OriginalADCreative"] = true;
                }
                return _OriginalADCreative;
            }
            // Assigning does not touch the marker, so after a load any value set here, including
            // null, is returned as it is.
            set { _OriginalADCreative = value; }
        }

        [NonSerialized]
        private ADOrder _ADOrder;
        /// <summary>
        /// 广告订单对象
        /// </summary>
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // Same load-once rule as above, keyed on ADOrderID and the "ADOrder" marker; an
                // ADOrderID of 0 never queries and returns null.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            set { _ADOrder = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// 广告主
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same load-once rule, keyed on AdvertisersID and the "Advertisers" marker.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderCreativeClickEffectDetail> _ADOrderCreativeClickEffectDetails;
        /// <summary>
        /// 广告创意点击效果属性
        /// </summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeClickEffectDetail> ADOrderCreativeClickEffectDetails
        {
            get
            {
                // A null or empty list triggers the query, but only until the marker is set. An
                // empty first result therefore stays empty, while a non-empty list assigned before
                // the first read skips the query altogether.
                if ((_ADOrderCreativeClickEffectDetails == null || (_ADOrderCreativeClickEffectDetails.Count == 0)) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeClickEffectDetails"))
                {
                    _ADOrderCreativeClickEffectDetails = ADOrderCreativeClickEffectDetail.FindAllByADOrderCreativeID(ID);
                    Dirtys["ADOrderCreativeClickEffectDetails"] = true;
                }
                return _ADOrderCreativeClickEffectDetails;
            }
            set { _ADOrderCreativeClickEffectDetails = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderCreativeTypeDetail> _ADOrderCreativeTypeDetails;
        /// <summary>
        /// 广告创意规格对象
        /// </summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeTypeDetail> ADOrderCreativeTypeDetails
        {
            get
            {
                // Same rule as the click-effect list, using this row's ID as ADOrderCreativeID and
                // its own marker key.
                if ((_ADOrderCreativeTypeDetails == null || _ADOrderCreativeTypeDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeTypeDetails"))
                {
                    _ADOrderCreativeTypeDetails = ADOrderCreativeTypeDetail.FindAllByADOrderCreativeID(ID);
                    Dirtys["ADOrderCreativeTypeDetails"] = true;
                }
                return _ADOrderCreativeTypeDetails;
            }
            set { _ADOrderCreativeTypeDetails = value; }
        }

        /// <summary>
        /// Assets广告订单创意的物料
        /// </summary>
        public EntityList<AssOrderCreativeSchema> AssOrderCreativeSchemas
        {
            get
            {
                // Not cached: every read runs a new query and passes this creative's ID as the
                // ADCreativeID filter.
                return AssOrderCreativeSchema.FindAllByADCreativeID(ID);
            }
        }


        /// <summary>
        /// Assets广告创意的物料大小
        /// </summary>
        public AssADBodyFormat AssADBody
        {
            get
            {
                // Matches both fields at once: ADOrderID equal to this row's ADOrderID, and
                // ADCreativeID equal to this row's ID. Each read queries again.
                return AssADBodyFormat.Find(new string[] { AssADBodyFormat._.ADOrderID, AssADBodyFormat._.ADCreativeID }, new object[] { ADOrderID, ID });
            }
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// 根据主键查找数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderCreative FindByID(Int64 id)
        {
            // With more than 5000 rows the lookup goes to the database; at 5000 or fewer it is
            // served from the entity cache of the whole table.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }
        /// <summary>
        /// 根据广告订单ID查找数据
        /// </summary>
        /// <param name="adorderid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderCreative> FindAllByADOrderID(Int64 adorderid)
        {
            // Same size threshold as FindByID; the cache path filters the in-memory list by
            // ADOrderID.
            if (Meta.Count > 5000) return FindAll(_.ADOrderID, adorderid);

            return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }
        /// <summary>
        /// 根据广告主ID查找数据
        /// </summary>
        /// <param name="advertisersid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderCreative> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same size threshold, filtering on AdvertisersID.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 按关键字查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();
            // A null or empty key leaves the expression without conditions, and the implicit
            // string conversion at the return produces its text.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        public static List<ADOrderCreative> GetAll(int advertisersID, int adOrderID)
        {
            List<ADOrderCreative> entitys = new List<ADOrderCreative>();
            try
            {
                // The always-true 1=1 lets each optional clause begin with "and". A zero ID means
                // no filter on that column; for example (3, 0) gives " 1=1  and AdvertisersID=3 ".
                string where = " 1=1 ";
                if (advertisersID != 0)
                {
                    where += string.Format(" and AdvertisersID={0} ", advertisersID);
                }
                if (adOrderID != 0)
                {
                    where += string.Format(" and ADOrderID={0} ", adOrderID);
                }
                // Results are ordered by ID descending, so the newest rows come first, with no
                // column list and zero paging arguments.
                entitys = FindAll(where, "ID desc", "", 0, 0);
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack intact, so callers
                // see the same failure as without the try block.
                throw;
            }
            return entitys;
        }
        #endregion   

        #region 构造函数
        #endregion
    }
}
