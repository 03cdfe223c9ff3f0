/*
 * Adds lazy navigation to the related creative and advertiser, lookups by primary key and by
 * either foreign key, and a keyword filter builder to the RealTimeBroadcastList entity. Each
 * navigation getter loads its target by ID at most once per instance and records that attempt in
 * Dirtys. Each lookup checks Meta.Count: above 5000 rows it calls Find or FindAll with a field
 * condition, otherwise it searches the list held in Meta.Cache.Entities.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Xml.Serialization;
using Garvolor.Framework.Common;
using NewLife.Reflection;
using XCode;
using XCode.Configuration;
using NewLife.Log;
using Garvolor.Dalnoria.ASS.Common;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>实时播放</summary>
    /// <remarks>每个广告主每个目标每个创意2000条数据</remarks>
    public partial class RealTimeBroadcastList : BaseDalnoriaEntity<RealTimeBroadcastList>, IRealTimeBroadcastList
    {
		#region 关联属性
		[NonSerialized]
		private ADCreative _ADCreative;
		/// <summary>创意</summary>
		[XmlIgnore]
		public ADCreative ADCreative
		{
			get
			{
				// The Dirtys key is set even when FindByID returns null, so a missing creative is
				// looked up only once. After the first access, changing ADCreativeID does not
				// reload it, and an ID of 0 or below never triggers a lookup.
				if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
				{
					_ADCreative = Garvolor.Dalnoria.Entities.ADCreative.FindByID(ADCreativeID);
					Dirtys["ADCreative"] = true;
				}
				return _ADCreative;
			}
			set { _ADCreative = value; }
		}
		[NonSerialized]
		private Advertisers _Advertisers;
		/// <summary>广告主</summary>
		[XmlIgnore]
		public Advertisers Advertisers
		{
			get
			{
				// Same once-only rule as ADCreative, keyed by "Advertisers".
				if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
				{
					_Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
					Dirtys["Advertisers"] = true;
				}
				return _Advertisers;
			}
			set { _Advertisers = value; }
		}
		#endregion
        #region 扩展属性
        #endregion
        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static RealTimeBroadcastList FindByID(Int64 id)
        {
            // With 5001 rows the Find path runs; with exactly 5000 the cached list is searched.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<RealTimeBroadcastList> FindAllByADCreativeID(Int64 adcreativeid)
        {
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<RealTimeBroadcastList> FindAllByAdvertisersID(Int64 advertisersid)
        {
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion
        #region 高级查询
        static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key adds nothing, so the returned expression has no condition.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion
    }
}
