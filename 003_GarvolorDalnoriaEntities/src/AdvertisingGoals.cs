/*
 * Maps each row of the AdvertisingGoals table on the MASPBiz SQL Server connection to an XCode
 * entity object, with one typed property per column, a string indexer over the same columns, and
 * static Field handles in the nested _ class for building query conditions. Static finders look
 * goals up by ID or by advertiser, reading either the database or the entity cache depending on
 * table size. Four related-entity properties load lazily on first read, keyed by AdvertisersID or
 * by this row's own ID. Each records its load attempt in the Dirtys dictionary so the query is not
 * repeated while that entry stays.
 */
#region 实体类
using System;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using System.Web.Mvc;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告目标</summary>
    [Serializable]
    [DataObject]
    [Description("ASS.广告目标")]
    [BindIndex("PK_ADVERTISINGGOALS", true, "ID")]
    [BindIndex("IX_AdvertisingGoals_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AdvertisingGoals", Description = "ASS.广告目标", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AdvertisingGoals : BaseDalnoriaEntity<AdvertisingGoals>, IAdvertisingGoals
    {
        #region 对象操作

        /// <summary>
        /// Backing field for the lazily loaded parent advertiser. [NonSerialized] here and
        /// [XmlIgnore] on the property keep the loaded object out of binary and XML output. The
        /// getter calls Advertisers.FindByID only while the field is null, AdvertisersID is above 0
        /// and Dirtys has no "Advertisers" key, then sets that key, so a lookup that finds nothing
        /// is not retried. Example: AdvertisersID 0 gives null with no query. The setter stores the
        /// object without touching Dirtys or AdvertisersID.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers { get { if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; } return _Advertisers; } set { _Advertisers = value; } }

        /// <summary>
        /// Backing field for the single ADDelineationArea row whose ADTargetID equals this goal's
        /// ID, fetched with ADDelineationArea.Find on first read. Because the key is ID, a goal
        /// whose ID is still 0 never queries and gets null. After one attempt the
        /// "aDDelineationArea" entry in Dirtys blocks further queries, even when no row matched.
        /// </summary>
        [NonSerialized]
        private ADDelineationArea _aDDelineationArea;
        /// <summary>广告圈定地区支票实体属性</summary>
        [XmlIgnore]
        public ADDelineationArea aDDelineationArea { get { if (_aDDelineationArea == null && ID > 0 && !Dirtys.ContainsKey("aDDelineationArea")) { _aDDelineationArea = ADDelineationArea.Find(ADDelineationArea._.ADTargetID, ID); Dirtys["aDDelineationArea"] = true; } return _aDDelineationArea; } set { _aDDelineationArea = value; } }

        /// <summary>
        /// Backing field for every ADSpecificArea row pointing at this goal through ADTargetID,
        /// fetched with FindAll on first read and kept afterwards. It uses the same guard: no query
        /// while ID is 0 and none once the "listaDSpecificArea" marker is set. Rows added to the
        /// table later are therefore not seen by this object unless the list is reassigned through
        /// the setter.
        /// </summary>
        [NonSerialized]
        private List<ADSpecificArea> _listaDSpecificArea;
        /// <summary>特定地区集合实体属性</summary>
        [XmlIgnore]
        public List<ADSpecificArea> listaDSpecificArea { get { if (_listaDSpecificArea == null && ID > 0 && !Dirtys.ContainsKey("listaDSpecificArea")) { _listaDSpecificArea = ADSpecificArea.FindAll(ADSpecificArea._.ADTargetID, ID); Dirtys["listaDSpecificArea"] = true; } return _listaDSpecificArea; } set { _listaDSpecificArea = value; } }

        /// <summary>
        /// Backing field for this goal's ADDeploymentTime rows, loaded like listaDSpecificArea but
        /// under the "listADDeploymentTime" Dirtys key. Reads return the cached list instance
        /// itself, so callers that add or remove items change what later reads return.
        /// </summary>
        [NonSerialized]
        private List<ADDeploymentTime> _listADDeploymentTime;
        /// <summary>广告时间段集合实体属性</summary>
        [XmlIgnore]
        public List<ADDeploymentTime> listADDeploymentTime { get { if (_listADDeploymentTime == null && ID > 0 && !Dirtys.ContainsKey("listADDeploymentTime")) { _listADDeploymentTime = ADDeploymentTime.FindAll(ADDeploymentTime._.ADTargetID, ID); Dirtys["listADDeploymentTime"] = true; } return _listADDeploymentTime; } set { _listADDeploymentTime = value; } }

        /// <summary>根据主键ID查询</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisingGoals FindByID(Int64 id)
        {
            // Above 5000 rows the lookup is sent to the database; at 5000 or fewer it is answered
            // from the entity cache. Example: with 4,800 rows, FindByID(7) searches
            // Meta.Cache.Entities in memory; with 5,200 rows it queries on the ID column.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // Cache branch: searches the cached entity list for the entity whose ID field equals
            // id.
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查询</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisingGoals> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row threshold as FindByID. Larger tables get a query filtered on
            // AdvertisersID, the column the IX_AdvertisingGoals_AdvertisersID index on the class
            // is declared over.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // Cache branch: filters the cached entities in memory and keeps every goal whose
            // AdvertisersID equals advertisersid.
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Builds a WHERE clause string for a free-text search key. A null or empty key leaves the
        /// expression with no conditions added. Otherwise SearchWhereByKeys receives the
        /// expression's builder, and whatever it writes there ends up in the returned string.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // Only renders the expression as text; no query runs here.
            return exp.ToString();
        }
        #endregion

        #region 属性
        /// <summary>
        /// DataObjectField marks this column as the primary key and an identity, not nullable. A
        /// new object holds 0 until a value is assigned, and the lazy-load properties above skip
        /// their queries while it is 0.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Every column setter follows this gate. OnPropertyChanging decides whether the change
            // goes through; if it returns false, the field keeps its old value and
            // OnPropertyChanged is not called. Assigning the same value again still calls
            // OnPropertyChanging.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Links to Advertisers.ID per the BindRelation attribute. The Advertisers property reads
        /// this value only on its first load; an object it already holds stays in place after this
        /// changes.
        /// </summary>
        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        /// <summary>
        /// Bound as non-nullable nvarchar(100). The setter itself checks neither null nor length.
        /// </summary>
        private String _TargetName;
        /// <summary>目标名称</summary>
        [DisplayName("目标名称")]
        [Description("目标名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "TargetName", "目标名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TargetName
        {
            get { return _TargetName; }
            set { if (OnPropertyChanging("TargetName", value)) { _TargetName = value; OnPropertyChanged("TargetName"); } }
        }

        /// <summary>
        /// Stored as a plain int; the setter accepts any Int32, including values outside the
        /// documented codes.
        /// </summary>
        private Int32 _PutInPlatformType;
        /// <summary>0：全部 1：自定义</summary>
        [DisplayName("0：全部1：自定义")]
        [Description("0：全部 1：自定义")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "PutInPlatformType", "0：全部 1：自定义", null, "int", 10, 0, false)]
        public virtual Int32 PutInPlatformType
        {
            get { return _PutInPlatformType; }
            set { if (OnPropertyChanging("PutInPlatformType", value)) { _PutInPlatformType = value; OnPropertyChanged("PutInPlatformType"); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000) per its bindings. This class stores it as one string and never
        /// splits or validates its contents.
        /// </summary>
        private String _PutInPlatformGroupID;
        /// <summary>投放平台集合ID</summary>
        [DisplayName("投放平台集合ID")]
        [Description("投放平台集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(5, "PutInPlatformGroupID", "投放平台集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String PutInPlatformGroupID
        {
            get { return _PutInPlatformGroupID; }
            set { if (OnPropertyChanging("PutInPlatformGroupID", value)) { _PutInPlatformGroupID = value; OnPropertyChanged("PutInPlatformGroupID"); } }
        }

        /// <summary>
        /// Any Int32 is stored. Nothing in this class ties this code to whether aDDelineationArea
        /// or listaDSpecificArea holds rows.
        /// </summary>
        private Int32 _PutInAreaType;
        /// <summary>0：全国  1：特定地理位置 2：圈定地理位置</summary>
        [DisplayName("0：全国1：特定地理位置2：圈定地理位置")]
        [Description("0：全国  1：特定地理位置 2：圈定地理位置")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "PutInAreaType", "0：全国  1：特定地理位置 2：圈定地理位置", null, "int", 10, 0, false)]
        public virtual Int32 PutInAreaType
        {
            get { return _PutInAreaType; }
            set { if (OnPropertyChanging("PutInAreaType", value)) { _PutInAreaType = value; OnPropertyChanged("PutInAreaType"); } }
        }

        /// <summary>
        /// DataObjectField marks this column nullable, but the property is a non-nullable Int32, so
        /// the field cannot hold a null. Through the indexer, Convert.ToInt32 turns null into 0 and
        /// throws InvalidCastException for DBNull.Value.
        /// </summary>
        private Int32 _PutInTimeSectionType;
        /// <summary>0：全天  1：自定义</summary>
        [DisplayName("0：全天1：自定义")]
        [Description("0：全天  1：自定义")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(7, "PutInTimeSectionType", "0：全天  1：自定义", null, "int", 10, 0, false)]
        public virtual Int32 PutInTimeSectionType
        {
            get { return _PutInTimeSectionType; }
            set { if (OnPropertyChanging("PutInTimeSectionType", value)) { _PutInTimeSectionType = value; OnPropertyChanged("PutInTimeSectionType"); } }
        }

        /// <summary>
        /// Same 0/1 pattern as PutInPlatformType; the setter accepts any Int32.
        /// </summary>
        private Int32 _MobileNetWorkType;
        /// <summary>0：全部  1：自定义</summary>
        [DisplayName("0：全部1：自定义")]
        [Description("0：全部  1：自定义")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "MobileNetWorkType", "0：全部  1：自定义", null, "int", 10, 0, false)]
        public virtual Int32 MobileNetWorkType
        {
            get { return _MobileNetWorkType; }
            set { if (OnPropertyChanging("MobileNetWorkType", value)) { _MobileNetWorkType = value; OnPropertyChanged("MobileNetWorkType"); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000), kept as an uninterpreted string like PutInPlatformGroupID.
        /// </summary>
        private String _MobilNetWorkGroupID;
        /// <summary>手机网络集合ID</summary>
        [DisplayName("手机网络集合ID")]
        [Description("手机网络集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "MobilNetWorkGroupID", "手机网络集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String MobilNetWorkGroupID
        {
            get { return _MobilNetWorkGroupID; }
            set { if (OnPropertyChanging("MobilNetWorkGroupID", value)) { _MobilNetWorkGroupID = value; OnPropertyChanged("MobilNetWorkGroupID"); } }
        }

        private Int32 _NewWorkType;
        /// <summary>0：全部  1：自定义</summary>
        [DisplayName("0：全部1：自定义")]
        [Description("0：全部  1：自定义")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "NewWorkType", "0：全部  1：自定义", null, "int", 10, 0, false)]
        public virtual Int32 NewWorkType
        {
            get { return _NewWorkType; }
            set { if (OnPropertyChanging("NewWorkType", value)) { _NewWorkType = value; OnPropertyChanged("NewWorkType"); } }
        }

        private String _NewWorkGroupID;
        /// <summary>网络类型集合ID</summary>
        [DisplayName("网络类型集合ID")]
        [Description("网络类型集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "NewWorkGroupID", "网络类型集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String NewWorkGroupID
        {
            get { return _NewWorkGroupID; }
            set { if (OnPropertyChanging("NewWorkGroupID", value)) { _NewWorkGroupID = value; OnPropertyChanged("NewWorkGroupID"); } }
        }

        /// <summary>
        /// Any Int32 is accepted, not just the three documented codes.
        /// </summary>
        private Int32 _SexID;
        /// <summary>0：全部  1：男 2：女</summary>
        [DisplayName("0：全部1：男2：女")]
        [Description("0：全部  1：男 2：女")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "SexID", "0：全部  1：男 2：女", null, "int", 10, 0, false)]
        public virtual Int32 SexID
        {
            get { return _SexID; }
            set { if (OnPropertyChanging("SexID", value)) { _SexID = value; OnPropertyChanged("SexID"); } }
        }

        private Int32 _SexSectionType;
        /// <summary>0：全部  1：自定义</summary>
        [DisplayName("0：全部1：自定义")]
        [Description("0：全部  1：自定义")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "SexSectionType", "0：全部  1：自定义", null, "int", 10, 0, false)]
        public virtual Int32 SexSectionType
        {
            get { return _SexSectionType; }
            set { if (OnPropertyChanging("SexSectionType", value)) { _SexSectionType = value; OnPropertyChanged("SexSectionType"); } }
        }

        /// <summary>
        /// Nullable nvarchar(1000), stored as given and not parsed here.
        /// </summary>
        private String _SexSectionGroupID;
        /// <summary>年龄段集合ID</summary>
        [DisplayName("年龄段集合ID")]
        [Description("年龄段集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(14, "SexSectionGroupID", "年龄段集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String SexSectionGroupID
        {
            get { return _SexSectionGroupID; }
            set { if (OnPropertyChanging("SexSectionGroupID", value)) { _SexSectionGroupID = value; OnPropertyChanged("SexSectionGroupID"); } }
        }

        /// <summary>
        /// Its column binding carries "1" as the default value. A freshly constructed object still
        /// holds 0 in the field until something assigns it.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Column default is "1", but a new object's field starts as false until assigned.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(16, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Column default is "0". FindByID and FindAllByAdvertisersID do not filter on this flag,
        /// so rows marked deleted are still returned.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(17, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Not nullable. A new object holds DateTime.MinValue until set, and nothing in this class
        /// fills it in.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// Plain bigint with no relation declared on the class.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(19, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(20, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Like CreatedOn, it keeps DateTime.MinValue until assigned; no setter here updates it
        /// automatically.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(22, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(23, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
            // Returns the backing field boxed as Object rather than calling the property getter.
            // Names are matched case-sensitively, so "id" falls through to base[name].
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "TargetName": return _TargetName;
                    case "PutInPlatformType": return _PutInPlatformType;
                    case "PutInPlatformGroupID": return _PutInPlatformGroupID;
                    case "PutInAreaType": return _PutInAreaType;
                    case "PutInTimeSectionType": return _PutInTimeSectionType;
                    case "MobileNetWorkType": return _MobileNetWorkType;
                    case "MobilNetWorkGroupID": return _MobilNetWorkGroupID;
                    case "NewWorkType": return _NewWorkType;
                    case "NewWorkGroupID": return _NewWorkGroupID;
                    case "SexID": return _SexID;
                    case "SexSectionType": return _SexSectionType;
                    case "SexSectionGroupID": return _SexSectionGroupID;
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
                // Writes go straight to the backing fields through Convert, bypassing
                // OnPropertyChanging and OnPropertyChanged. No change notification is raised, and
                // the property-setter gate cannot veto the value.
                switch (name)
                {
                    // Example: "42" becomes 42L and null gives 0. A non-numeric string throws
                    // FormatException, and DBNull.Value throws InvalidCastException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    // Convert.ToString turns null into an empty string, not null, and any other
                    // object into its ToString text.
                    case "TargetName": _TargetName = Convert.ToString(value); break;
                    // Convert.ToInt32 throws OverflowException for a long beyond Int32 range. It
                    // rounds a double half to even, so 2.5 becomes 2.
                    case "PutInPlatformType": _PutInPlatformType = Convert.ToInt32(value); break;
                    case "PutInPlatformGroupID": _PutInPlatformGroupID = Convert.ToString(value); break;
                    case "PutInAreaType": _PutInAreaType = Convert.ToInt32(value); break;
                    case "PutInTimeSectionType": _PutInTimeSectionType = Convert.ToInt32(value); break;
                    case "MobileNetWorkType": _MobileNetWorkType = Convert.ToInt32(value); break;
                    case "MobilNetWorkGroupID": _MobilNetWorkGroupID = Convert.ToString(value); break;
                    case "NewWorkType": _NewWorkType = Convert.ToInt32(value); break;
                    case "NewWorkGroupID": _NewWorkGroupID = Convert.ToString(value); break;
                    case "SexID": _SexID = Convert.ToInt32(value); break;
                    case "SexSectionType": _SexSectionType = Convert.ToInt32(value); break;
                    case "SexSectionGroupID": _SexSectionGroupID = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    // Convert.ToBoolean treats any non-zero number as true. It reads "True" or
                    // "False" strings case-insensitively, but the string "1" throws
                    // FormatException.
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    // Convert.ToDateTime parses strings with the current culture and maps null to
                    // DateTime.MinValue.
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unknown or differently cased names are handed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告目标字段信息的快捷方式</summary>
        public class _
        {
            #region 字段属性名
            /// <summary>
            /// Looks a column up by name in the entity's table metadata. The static Field members
            /// below call it once, when the nested class is first initialised, so each name must
            /// match a column of the bound table. FindByID and FindAllByAdvertisersID pass these
            /// Field objects to Find and FindAll as their conditions.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion

            #region 字段名
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>目标名称</summary>
            public static readonly Field TargetName = FindByName("TargetName");

            /// <summary>0：全部 1：自定义</summary>
            public static readonly Field PutInPlatformType = FindByName("PutInPlatformType");

            /// <summary>投放平台集合ID</summary>
            public static readonly Field PutInPlatformGroupID = FindByName("PutInPlatformGroupID");

            /// <summary>0：全国  1：特定地理位置 2：圈定地理位置</summary>
            public static readonly Field PutInAreaType = FindByName("PutInAreaType");

            /// <summary>0：全天  1：自定义</summary>
            public static readonly Field PutInTimeSectionType = FindByName("PutInTimeSectionType");

            /// <summary>0：全部  1：自定义</summary>
            public static readonly Field MobileNetWorkType = FindByName("MobileNetWorkType");

            /// <summary>手机网络集合ID</summary>
            public static readonly Field MobilNetWorkGroupID = FindByName("MobilNetWorkGroupID");

            /// <summary>0：全部  1：自定义</summary>
            public static readonly Field NewWorkType = FindByName("NewWorkType");

            /// <summary>网络类型集合ID</summary>
            public static readonly Field NewWorkGroupID = FindByName("NewWorkGroupID");

            /// <summary>0：全部  1：男 2：女</summary>
            public static readonly Field SexID = FindByName("SexID");

            /// <summary>0：全部  1：自定义</summary>
            public static readonly Field SexSectionType = FindByName("SexSectionType");

            /// <summary>年龄段集合ID</summary>
            public static readonly Field SexSectionGroupID = FindByName("SexSectionGroupID");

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
            #endregion
        }
        #endregion
    }
}
#endregion
