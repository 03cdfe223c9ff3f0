using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel.DataAnnotations;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>应用截图</summary>
    [Serializable]
    [DataObject]
    [Description("应用截图")]
    [BindIndex("PK_APPSCREENSHOT", true, "ID")]
    [BindIndex("IX_AppScreenshot_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_AppScreenshot_ADCreativeID", false, "ADCreativeID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AppScreenshot", Description = "应用截图", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AppScreenshot : BaseDalnoriaEntity<AppScreenshot>, IAppScreenshot
    {
        #region 扩展属性﻿
        [NonSerialized]
        ADCreative _ADCreative;
        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            set { _ADCreative = value; }
        }
        [NonSerialized]
        Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AppScreenshot FindByID(Int64 id)
        {
            // 实体缓存
            if (Meta.Count > 5000) return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AppScreenshot> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // 实体缓存
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AppScreenshot> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // 实体缓存
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion
        #region 扩展查询
        /// <summary>构造全文检索条件</summary>
        /// <param name="key">全文检索条件</param>
        /// <returns>查询条件</returns>
        static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        /// <summary>查询应用截图列表</summary>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="where">创意名称关键字</param>
        /// <param name="orderWhere">排序</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pagesize">每页大小</param>
        /// <returns></returns>
        public static EntityList<AppScreenshot> SearchAppScreenshotByWhere(ref Int32 totalPageCount, string @where, string orderWhere = null, int pageIndex = 1, int pagesize = 1)
        {
            var sb = new StringBuilder();
            sb.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);


            if (!string.IsNullOrEmpty(@where))
            {
                sb.AppendFormat(" and {0} like '%{1}%' ", _.CreateiveName, SafeSql(@where));
            }

            // 总记录数
            var totalCount = FindCount(sb.ToString(), null, null, 0, 0);
            // 总页数
            totalPageCount = GetPageCount(totalCount, pagesize);
            return FindAll(sb.ToString(), FormatOrder(orderWhere), null, (pageIndex - 1) * pagesize, pagesize);
        }

        /// <summary>按实体字段整理排序子句，字段不存在或方向无效时使用默认排序</summary>
        /// <param name="orderWhere">排序</param>
        /// <returns></returns>
        private static String FormatOrder(String orderWhere)
        {
            if (String.IsNullOrEmpty(orderWhere)) return orderWhere;

            var sb = new StringBuilder();
            foreach (var item in orderWhere.Split(','))
            {
                var parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2) return null;
                if (Meta.Table.FindByName(parts[0]) == null) return null;

                String dir = null;
                if (parts.Length == 2)
                {
                    dir = parts[1].ToUpperInvariant();
                    if (dir != "ASC" && dir != "DESC") return null;
                }

                if (sb.Length > 0) sb.Append(",");
                sb.Append(parts[0]);
                if (dir != null) sb.Append(" ").Append(dir);
            }
            return sb.ToString();
        }

        /// <summary>检查应用截图是否存在</summary>
        /// <param name="name">应用截图名称</param>
        /// <param name="id">为了编辑，看看有没有这么一条重复的数据</param>
        /// <returns>是否存在同名数据</returns>
        public static Boolean CheckExists(string name, long id)
        {
            AppScreenshot appScreenshot = Meta.Cache.Entities.Find(p => !p.DeletionStateCode && p.CreateiveName == name);
            if (appScreenshot != null)
            {
                if (appScreenshot.ID != id)
                {
                    return true;
                }
            }

            return false;
        }


        #endregion

        #region 属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>广告创意ID</summary>
        [DisplayName("广告创意ID")]
        [Description("广告创意ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(3, "ADCreativeID", "广告创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        private String _CreateiveName;
        /// <summary>创意名称</summary>
        [DisplayName("创意名称")]
        [Description("创意名称")]
        [Required(ErrorMessage = "名称不能为空！")]
        [StringLength(100, ErrorMessage = "最大为100个字符!")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "CreateiveName", "创意名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CreateiveName
        {
            get { return _CreateiveName; }
            set { if (OnPropertyChanging("CreateiveName", value)) { _CreateiveName = value; OnPropertyChanged("CreateiveName"); } }
        }

        private String _CreativeScreenshotPath;
        /// <summary>创意截图地址</summary>
        [DisplayName("创意截图地址")]
        [Description("创意截图地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(5, "CreativeScreenshotPath", "创意截图地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String CreativeScreenshotPath
        {
            get { return _CreativeScreenshotPath; }
            set { if (OnPropertyChanging("CreativeScreenshotPath", value)) { _CreativeScreenshotPath = value; OnPropertyChanged("CreativeScreenshotPath"); } }
        }

        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "SortCode", "排序号", null, "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(9, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(11, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(14, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "CreateiveName": return _CreateiveName;
                    case "CreativeScreenshotPath": return _CreativeScreenshotPath;
                    case "SortCode": return _SortCode;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "CreateiveName": _CreateiveName = Convert.ToString(value); break;
                    case "CreativeScreenshotPath": _CreativeScreenshotPath = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得应用截图字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>创意名称</summary>
            public static readonly Field CreateiveName = FindByName("CreateiveName");

            /// <summary>创意截图地址</summary>
            public static readonly Field CreativeScreenshotPath = FindByName("CreativeScreenshotPath");

            /// <summary>排序号</summary>
            public static readonly Field SortCode = FindByName("SortCode");

            /// <summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            /// <summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            /// <summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            /// <summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            /// <summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            /// <summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            /// <summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            /// <summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
