/*
 * Maps one row of the ADOrderGoals table, on the MASPBiz SQL Server connection, to an XCode entity
 * that describes where, when and to whom an ad order is delivered, with its per-show and per-click
 * prices. Persisted columns live in plain backing fields, reached through change-notifying
 * properties, the string indexer and the Field handles in the nested class _. Child rows in three
 * tables keyed by ADOrderGoalsID, and the parent advertiser, load lazily on first read, using the
 * inherited Dirtys dictionary as a once-only load marker. The two display-text properties read
 * those child lists, so reading them can trigger database queries, and OnDelete removes the child
 * rows before the goal row itself.
 */
using System;
using System.ComponentModel;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告订单—投放目标</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单—投放目标")]
    [BindIndex("PK_ADORDERGOALS", true, "ID")]
    [BindIndex("IX_ADOrderGoals_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_ADOrderGoals_ADOrderID", false, "ADOrderID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("ID", true,"ADOrderDelineationArea","ADOrderGoalsID")]
    [BindRelation("ID", true,"ADOrderDeploymentTime","ADOrderGoalsID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindRelation("ID", true, "ADOrderSpecificArea", "ADOrderGoalsID")]
    [BindTable("ADOrderGoals", Description = "广告订单—投放目标", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADOrderGoals : BaseDalnoriaEntity<ADOrderGoals>, IADOrderGoals
    {
        /// <summary>
        /// Holds the last computed or assigned time-range text; [NonSerialized] keeps it out of
        /// binary serialization, so after deserialization it starts as null until a read finds
        /// deployment rows or a value is assigned.
        /// </summary>
        [NonSerialized]
        private String _putInTimeSectionTypeName;
        /// <summary>
        /// Builds a comma-separated list of whole-hour ranges from the deployment time rows;
        /// reading it touches ADOrderDeploymentTimes, which can query the database once for a saved
        /// entity.
        /// </summary>
        [XmlIgnore]
        public String PutInTimeSectionTypeName
        {
            get
            {
                string result = string.Empty;
                // With no deployment rows the cached field is returned unchanged, so the result is
                // whatever was last computed or set, and null if neither happened.
                if (ADOrderDeploymentTimes != null && ADOrderDeploymentTimes.Count > 0)
                {
                    foreach (var item in ADOrderDeploymentTimes)
                    {
                        // Only the first two characters of each start and end time are kept, as
                        // the hour, and minutes are always written as 00: start "08:30" and end
                        // "12:00" give "08:00-12:00,". Each time string must hold at least two
                        // characters, or Substring throws ArgumentOutOfRangeException.
                        result += item.PutInStartTime.Substring(0, 2) + ":00-" + item.PutInEndTime.Substring(0, 2) + ":00,";
                    }
                    // The loop ran at least once, so there is always a trailing comma to drop;
                    // rows for 08–12 and 14–18 yield "08:00-12:00,14:00-18:00".
                    _putInTimeSectionTypeName = result.Substring(0, result.Length - 1);
                }
                return _putInTimeSectionTypeName;
            }
            // An assigned value survives only while there are no deployment rows; the next read
            // overwrites it whenever rows exist.
            set { _putInTimeSectionTypeName = value; }
        }
        /// <summary>
        /// Cache for the area description, also excluded from binary serialization.
        /// </summary>
        [NonSerialized]private String _putInAreaNames;
        /// <summary>
        /// Describes the delivery area as text chosen by PutInAreaType; for types 1, 2 and 3 the
        /// getter recomputes on every read and stores the result in the backing field.
        /// </summary>
        [XmlIgnore]
        public String PutInAreaNames
        {
            get
            {
                string result = string.Empty;
                // Type 1 yields a fixed label with no child lookup.
                if (PutInAreaType == 1)
                {
                    _putInAreaNames = "全中国";
                }
                else if (PutInAreaType == 2)
                {
                    // Type 2 lists the specific-area rows' city names; the null-coalescing empty
                    // list makes the loop run zero times when the lazy loader returns null, as it
                    // can for an unsaved entity.
                    foreach (var item in ADOrderSpecificAreas ?? new EntityList<ADOrderSpecificArea>())
                    {
                        result += item.CityName + ",";
                    }
                    // The length check keeps Substring from getting -1 when there were no rows, so
                    // an empty list gives an empty string instead of an exception; cities A and B
                    // give "A,B".
                    _putInAreaNames = result.Length > 0 ? result.Substring(0, result.Length - 1) : result;
                }
                else if (PutInAreaType == 3)
                {
                    foreach (var item in ADOrderDelineationAreas ?? new EntityList<ADOrderDelineationArea>())
                    {
                        // Type 3 writes each delineation area as its center, the fixed phrase, its
                        // distance and the kilometre unit; entries are appended with no separator,
                        // so two rows run together in one string.
                        result += item.CenterLocation + "中心方圆" + item.Distance + "公里";
                    }
                    _putInAreaNames = result;
                }
                // Any other PutInAreaType value, including 0, skips every branch and returns the
                // stored field unchanged.
                return _putInAreaNames;
            }
            set { _putInAreaNames = value; }
        }

        /// <summary>
        /// Delineation rows for this goal, loaded on demand and excluded from serialization.
        /// </summary>
        [NonSerialized]private EntityList<ADOrderDelineationArea> _ADOrderDelineationAreas;
        [XmlIgnore]
        public EntityList<ADOrderDelineationArea> ADOrderDelineationAreas
        {
            get
            {
                // A null or empty list counts as not loaded, but the Dirtys marker set below stops
                // a second query, so a goal with no rows in the database is queried only once per
                // instance.
                if (_ADOrderDelineationAreas == null||_ADOrderDelineationAreas.Count==0)
                {
                    // ID > 0 skips the query for an unsaved entity, whose rows cannot exist yet;
                    // the getter then returns whatever was assigned, possibly null.
                    if (ID > 0 && !Dirtys.ContainsKey("ADOrderDelineationAreas"))
                    {
                        _ADOrderDelineationAreas = ADOrderDelineationArea.FindAllByADOrderGoalsID(ID);
                        // Marks the load as done under the property name whatever the query
                        // returned, so later reads use the cached list without going to the
                        // database.
                        Dirtys["ADOrderDelineationAreas"] = true;
                    }
                }
                return _ADOrderDelineationAreas;
            }
            // Assigning a non-empty list replaces the cache; assigning null or an empty list on a
            // saved entity not yet marked lets the next read fetch from the database.
            set { _ADOrderDelineationAreas = value; }
        }
        /// <summary>
        /// Deployment time rows, loaded the same once-only way; PutInTimeSectionTypeName and
        /// OnDelete both read this list.
        /// </summary>
        [NonSerialized]private EntityList<ADOrderDeploymentTime> _ADOrderDeploymentTimes;
        [XmlIgnore]
        public EntityList<ADOrderDeploymentTime> ADOrderDeploymentTimes
        {
            get
            {
                // Same rule as the delineation list: query only when the list is empty or null,
                // the entity is saved and no earlier load is marked.
                if (_ADOrderDeploymentTimes == null||_ADOrderDeploymentTimes.Count==0)
                {
                    if (ID > 0 && !Dirtys.ContainsKey("ADOrderDeploymentTimes"))
                    {
                        _ADOrderDeploymentTimes = ADOrderDeploymentTime.FindAllByADOrderGoalsID(ID);
                        // The marker is set after the query, so if the query throws it stays unset
                        // and the next read tries again.
                        Dirtys["ADOrderDeploymentTimes"] = true;
                    }
                }
                return _ADOrderDeploymentTimes;
            }
            set { _ADOrderDeploymentTimes = value; }
        }
        /// <summary>
        /// Parent advertiser cache; unlike the child lists it reloads only when null, never because
        /// a value is empty.
        /// </summary>
        [NonSerialized]private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Loads by AdvertisersID at most once per instance; an ID of 0 or less, or an
                // earlier attempt that found nothing, leaves the result null with no further
                // query. Changing AdvertisersID later does not refresh an object already cached
                // here.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        /// <summary>
        /// Specific-area rows, read by PutInAreaNames for area type 2 and removed by OnDelete.
        /// </summary>
        [NonSerialized]private EntityList<ADOrderSpecificArea> _ADOrderSpecificAreas;
        [XmlIgnore]
        public EntityList<ADOrderSpecificArea> ADOrderSpecificAreas
        {
            get
            {
                if (_ADOrderSpecificAreas == null||_ADOrderSpecificAreas.Count==0)
                {
                    // Same guard as the other child lists: a saved entity and no earlier load
                    // attempt.
                    if (ID > 0 && !Dirtys.ContainsKey("ADOrderSpecificAreas"))
                    {
                        _ADOrderSpecificAreas = ADOrderSpecificArea.FindAllByADOrderGoalsID(ID);
                        Dirtys["ADOrderSpecificAreas"] = true;
                    }
                }
                return _ADOrderSpecificAreas;
            }
            set { _ADOrderSpecificAreas = value; }
        }

        /// <summary>
        /// Deletes the three kinds of child rows keyed by this goal's ID, then the goal row itself.
        /// Reading each property loads the children first if they were not loaded yet; a list
        /// already marked in Dirtys is used as cached, so rows added elsewhere after that load are
        /// not part of the delete.
        /// </summary>
        protected override int OnDelete()
        {
            #region 扩展属性 子关系表
            // The null checks cover an unsaved entity, where the loaders return whatever was
            // assigned, possibly null.
            if (ADOrderDelineationAreas != null)
                ADOrderDelineationAreas.Delete();
            if (ADOrderDeploymentTimes != null)
                ADOrderDeploymentTimes.Delete();
            if (ADOrderSpecificAreas != null)
                ADOrderSpecificAreas.Delete();
            // The base deletion runs last and its result is what this method returns; the parent
            // advertiser and order rows are left untouched.
            return base.OnDelete();
            #endregion 
        }
        /// <summary>根据ID查询</summary>
        /// <param name="id">ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderGoals FindByID(Int64 id)
        {
            // When Meta.Count exceeds 5000 the lookup queries the database by ID; at or below it
            // searches the in-memory entity cache. For example, a Meta.Count of 4200 uses the
            // cache and 6000 goes to the database.
            if (Meta.Count > 5000) return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查询</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderGoals> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000 threshold: a large table is filtered in the database, a small one
            // within the cached entity list.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        /// <summary>
        /// Builds a where-clause string for a keyword search; a null or empty key adds no
        /// conditions, and a non-empty key goes to the inherited SearchWhereByKeys, which fills the
        /// builder.
        /// </summary>
        static string SearchWhere(String key)
        {
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Returning the WhereExpression from a String method relies on its conversion to
            // string.
            return exp;
        }

        #region 属性
        /// <summary>
        /// The backing fields below are read and written directly by the indexer, which bypasses
        /// the property setters' change notifications.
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
            // Each setter first calls OnPropertyChanging and only when it returns true stores the
            // value and raises OnPropertyChanged; a false result leaves the field unchanged with
            // no notification. Every column property below follows the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Key of the parent advertiser; the Advertisers property loads from it, and the class
        /// attributes bind an index and a relation on it.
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
        /// Parent order ID; the class attributes bind an index and a relation to ADOrder on this
        /// column.
        /// </summary>
        private Int64 _ADOrderID;
        /// <summary>订单ID</summary>
        [DisplayName("订单ID")]
        [Description("订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        /// <summary>
        /// Stored as a plain bigint with no index or relation bound in the class attributes.
        /// </summary>
        private Int64 _OriginalAdvertisingGoalsID;
        /// <summary>原广告目标ID</summary>
        [DisplayName("原广告目标ID")]
        [Description("原广告目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "OriginalAdvertisingGoalsID", "原广告目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OriginalAdvertisingGoalsID
        {
            get { return _OriginalAdvertisingGoalsID; }
            set { if (OnPropertyChanging("OriginalAdvertisingGoalsID", value)) { _OriginalAdvertisingGoalsID = value; OnPropertyChanged("OriginalAdvertisingGoalsID"); } }
        }

        /// <summary>
        /// Nullable nvarchar(100) column; assigning null through the indexer stores an empty
        /// string, because Convert.ToString on a null object returns String.Empty.
        /// </summary>
        private String _TargetName;
        /// <summary>目标名称</summary>
        [DisplayName("目标名称")]
        [Description("目标名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "TargetName", "目标名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TargetName
        {
            get { return _TargetName; }
            set { if (OnPropertyChanging("TargetName", value)) { _TargetName = value; OnPropertyChanged("TargetName"); } }
        }

        /// <summary>
        /// Type flag paired with the group ID and group name columns that follow; per its
        /// description, 0 means all platforms and 1 custom.
        /// </summary>
        private Int32 _PutInPlatformType;
        /// <summary>投放平台类型（0：全部 1：自定义）</summary>
        [DisplayName("投放平台类型0：全部1：自定义")]
        [Description("投放平台类型（0：全部 1：自定义）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(6, "PutInPlatformType", "投放平台类型（0：全部 1：自定义）", null, "int", 10, 0, false)]
        public virtual Int32 PutInPlatformType
        {
            get { return _PutInPlatformType; }
            set { if (OnPropertyChanging("PutInPlatformType", value)) { _PutInPlatformType = value; OnPropertyChanged("PutInPlatformType"); } }
        }

        private String _PutInPlatformGroupID;
        /// <summary>投放平台集合ID</summary>
        [DisplayName("投放平台集合ID")]
        [Description("投放平台集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "PutInPlatformGroupID", "投放平台集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String PutInPlatformGroupID
        {
            get { return _PutInPlatformGroupID; }
            set { if (OnPropertyChanging("PutInPlatformGroupID", value)) { _PutInPlatformGroupID = value; OnPropertyChanged("PutInPlatformGroupID"); } }
        }

        /// <summary>
        /// PutInPlatfromGroupName is spelled the same way in the column binding, the indexer case
        /// and the _ field, so a rename must change all three together.
        /// </summary>
        private String _PutInPlatfromGroupName;
        /// <summary>投放平台集合名称</summary>
        [DisplayName("投放平台集合名称")]
        [Description("投放平台集合名称")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "PutInPlatfromGroupName", "投放平台集合名称", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String PutInPlatfromGroupName
        {
            get { return _PutInPlatfromGroupName; }
            set { if (OnPropertyChanging("PutInPlatfromGroupName", value)) { _PutInPlatfromGroupName = value; OnPropertyChanged("PutInPlatfromGroupName"); } }
        }

        /// <summary>
        /// PutInAreaNames branches on the values 1, 2 and 3, so any other stored value leaves the
        /// area text at its last stored value.
        /// </summary>
        private Int32 _PutInAreaType;
        /// <summary>投放地区类型（0：全中国  1：特定地理位置 2：圈定地理位置）</summary>
        [DisplayName("投放地区类型0：全中国1：特定地理位置2：圈定地理位置")]
        [Description("投放地区类型（0：全中国  1：特定地理位置 2：圈定地理位置）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "PutInAreaType", "投放地区类型（0：全中国  1：特定地理位置 2：圈定地理位置）", null, "int", 10, 0, false)]
        public virtual Int32 PutInAreaType
        {
            get { return _PutInAreaType; }
            set { if (OnPropertyChanging("PutInAreaType", value)) { _PutInAreaType = value; OnPropertyChanged("PutInAreaType"); } }
        }

        /// <summary>
        /// PutInTimeSectionTypeName does not read this flag; it builds its text from the deployment
        /// rows alone.
        /// </summary>
        private Int32 _PutInTimeSectionType;
        /// <summary>投放时间段类型（0：全天 1：自定义）</summary>
        [DisplayName("投放时间段类型0：全天1：自定义")]
        [Description("投放时间段类型（0：全天 1：自定义）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "PutInTimeSectionType", "投放时间段类型（0：全天 1：自定义）", null, "int", 10, 0, false)]
        public virtual Int32 PutInTimeSectionType
        {
            get { return _PutInTimeSectionType; }
            set { if (OnPropertyChanging("PutInTimeSectionType", value)) { _PutInTimeSectionType = value; OnPropertyChanged("PutInTimeSectionType"); } }
        }

        private Int32 _MobileNetWorkType;
        /// <summary>手机网络类型（0：全部 1：自定义）</summary>
        [DisplayName("手机网络类型0：全部1：自定义")]
        [Description("手机网络类型（0：全部 1：自定义）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "MobileNetWorkType", "手机网络类型（0：全部 1：自定义）", null, "int", 10, 0, false)]
        public virtual Int32 MobileNetWorkType
        {
            get { return _MobileNetWorkType; }
            set { if (OnPropertyChanging("MobileNetWorkType", value)) { _MobileNetWorkType = value; OnPropertyChanged("MobileNetWorkType"); } }
        }

        /// <summary>
        /// MobilNetWorkGroupID and MobilNetWorkGroupName are bound under these exact names, spelled
        /// differently from MobileNetWorkType, and lookups by name must use the same spelling.
        /// </summary>
        private String _MobilNetWorkGroupID;
        /// <summary>手机网络集合ID</summary>
        [DisplayName("手机网络集合ID")]
        [Description("手机网络集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "MobilNetWorkGroupID", "手机网络集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String MobilNetWorkGroupID
        {
            get { return _MobilNetWorkGroupID; }
            set { if (OnPropertyChanging("MobilNetWorkGroupID", value)) { _MobilNetWorkGroupID = value; OnPropertyChanged("MobilNetWorkGroupID"); } }
        }

        private String _MobilNetWorkGroupName;
        /// <summary>手机网络集合名称</summary>
        [DisplayName("手机网络集合名称")]
        [Description("手机网络集合名称")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "MobilNetWorkGroupName", "手机网络集合名称", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String MobilNetWorkGroupName
        {
            get { return _MobilNetWorkGroupName; }
            set { if (OnPropertyChanging("MobilNetWorkGroupName", value)) { _MobilNetWorkGroupName = value; OnPropertyChanged("MobilNetWorkGroupName"); } }
        }

        /// <summary>
        /// NewWorkType and its two group columns follow the same type-plus-ID-and-name layout as
        /// the platform and mobile network columns.
        /// </summary>
        private Int32 _NewWorkType;
        /// <summary>网络类型（0：全部 1：自定义）</summary>
        [DisplayName("网络类型0：全部1：自定义")]
        [Description("网络类型（0：全部 1：自定义）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "NewWorkType", "网络类型（0：全部 1：自定义）", null, "int", 10, 0, false)]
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
        [BindColumn(15, "NewWorkGroupID", "网络类型集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String NewWorkGroupID
        {
            get { return _NewWorkGroupID; }
            set { if (OnPropertyChanging("NewWorkGroupID", value)) { _NewWorkGroupID = value; OnPropertyChanged("NewWorkGroupID"); } }
        }

        private String _NewWorkGroupName;
        /// <summary>网络类型集合名称</summary>
        [DisplayName("网络类型集合名称")]
        [Description("网络类型集合名称")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "NewWorkGroupName", "网络类型集合名称", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String NewWorkGroupName
        {
            get { return _NewWorkGroupName; }
            set { if (OnPropertyChanging("NewWorkGroupName", value)) { _NewWorkGroupName = value; OnPropertyChanged("NewWorkGroupName"); } }
        }

        /// <summary>
        /// Stored as an int; a value set through the indexer goes through Convert.ToInt32, so the
        /// string "2" becomes 2 and a non-numeric string throws FormatException.
        /// </summary>
        private Int32 _SexID;
        /// <summary>性别ID（0：全部 1：男 2：女）</summary>
        [DisplayName("性别ID0：全部1：男2：女")]
        [Description("性别ID（0：全部 1：男 2：女）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "SexID", "性别ID（0：全部 1：男 2：女）", null, "int", 10, 0, false)]
        public virtual Int32 SexID
        {
            get { return _SexID; }
            set { if (OnPropertyChanging("SexID", value)) { _SexID = value; OnPropertyChanged("SexID"); } }
        }

        private Int32 _SexSectionType;
        /// <summary>年龄段类型（0：全部 1：自定义）</summary>
        [DisplayName("年龄段类型0：全部1：自定义")]
        [Description("年龄段类型（0：全部 1：自定义）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "SexSectionType", "年龄段类型（0：全部 1：自定义）", null, "int", 10, 0, false)]
        public virtual Int32 SexSectionType
        {
            get { return _SexSectionType; }
            set { if (OnPropertyChanging("SexSectionType", value)) { _SexSectionType = value; OnPropertyChanged("SexSectionType"); } }
        }

        private String _SexSectionGroupID;
        /// <summary>年龄段集合ID</summary>
        [DisplayName("年龄段集合ID")]
        [Description("年龄段集合ID")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(19, "SexSectionGroupID", "年龄段集合ID", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String SexSectionGroupID
        {
            get { return _SexSectionGroupID; }
            set { if (OnPropertyChanging("SexSectionGroupID", value)) { _SexSectionGroupID = value; OnPropertyChanged("SexSectionGroupID"); } }
        }

        private String _SexSectionGroupName;
        /// <summary>年龄段集合名称</summary>
        [DisplayName("年龄段集合名称")]
        [Description("年龄段集合名称")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(20, "SexSectionGroupName", "年龄段集合名称", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String SexSectionGroupName
        {
            get { return _SexSectionGroupName; }
            set { if (OnPropertyChanging("SexSectionGroupName", value)) { _SexSectionGroupName = value; OnPropertyChanged("SexSectionGroupName"); } }
        }

        /// <summary>
        /// Non-nullable decimal column with precision 18, scale 4 and a database default of "0".
        /// </summary>
        private Decimal _ShowAmountPutInPrice;
        /// <summary>展示量投放单价</summary>
        [DisplayName("展示量投放单价")]
        [Description("展示量投放单价")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(21, "ShowAmountPutInPrice", "展示量投放单价", "0", "decimal", 18, 4, false)]
        public virtual Decimal ShowAmountPutInPrice
        {
            get { return _ShowAmountPutInPrice; }
            set { if (OnPropertyChanging("ShowAmountPutInPrice", value)) { _ShowAmountPutInPrice = value; OnPropertyChanged("ShowAmountPutInPrice"); } }
        }

        /// <summary>
        /// Same decimal(18,4) shape, default and nullability as ShowAmountPutInPrice.
        /// </summary>
        private Decimal _TrafficPutInPrice;
        /// <summary>点击量投放单价</summary>
        [DisplayName("点击量投放单价")]
        [Description("点击量投放单价")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(22, "TrafficPutInPrice", "点击量投放单价", "0", "decimal", 18, 4, false)]
        public virtual Decimal TrafficPutInPrice
        {
            get { return _TrafficPutInPrice; }
            set { if (OnPropertyChanging("TrafficPutInPrice", value)) { _TrafficPutInPrice = value; OnPropertyChanged("TrafficPutInPrice"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Returns the raw backing field for each persisted column without running property
            // getters; any other name, including the computed and lazy-loaded properties, goes to
            // the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "OriginalAdvertisingGoalsID": return _OriginalAdvertisingGoalsID;
                    case "TargetName": return _TargetName;
                    case "PutInPlatformType": return _PutInPlatformType;
                    case "PutInPlatformGroupID": return _PutInPlatformGroupID;
                    case "PutInPlatfromGroupName": return _PutInPlatfromGroupName;
                    case "PutInAreaType": return _PutInAreaType;
                    case "PutInTimeSectionType": return _PutInTimeSectionType;
                    case "MobileNetWorkType": return _MobileNetWorkType;
                    case "MobilNetWorkGroupID": return _MobilNetWorkGroupID;
                    case "MobilNetWorkGroupName": return _MobilNetWorkGroupName;
                    case "NewWorkType": return _NewWorkType;
                    case "NewWorkGroupID": return _NewWorkGroupID;
                    case "NewWorkGroupName": return _NewWorkGroupName;
                    case "SexID": return _SexID;
                    case "SexSectionType": return _SexSectionType;
                    case "SexSectionGroupID": return _SexSectionGroupID;
                    case "SexSectionGroupName": return _SexSectionGroupName;
                    case "ShowAmountPutInPrice": return _ShowAmountPutInPrice;
                    case "TrafficPutInPrice": return _TrafficPutInPrice;
                    // A C# string switch compares ordinally, so names must match case and spelling
                    // exactly or they reach the base indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields and bypass OnPropertyChanging and
                // OnPropertyChanged, so values set here raise no change notification.
                switch (name)
                {
                    // Convert.ToInt64 turns null into 0 and parses numeric strings, so setting
                    // "ID" to "15" stores 15; DBNull.Value throws InvalidCastException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "OriginalAdvertisingGoalsID": _OriginalAdvertisingGoalsID = Convert.ToInt64(value); break;
                    // Convert.ToString turns a null object into String.Empty, so string columns
                    // set to null here become empty rather than null.
                    case "TargetName": _TargetName = Convert.ToString(value); break;
                    case "PutInPlatformType": _PutInPlatformType = Convert.ToInt32(value); break;
                    case "PutInPlatformGroupID": _PutInPlatformGroupID = Convert.ToString(value); break;
                    case "PutInPlatfromGroupName": _PutInPlatfromGroupName = Convert.ToString(value); break;
                    case "PutInAreaType": _PutInAreaType = Convert.ToInt32(value); break;
                    case "PutInTimeSectionType": _PutInTimeSectionType = Convert.ToInt32(value); break;
                    case "MobileNetWorkType": _MobileNetWorkType = Convert.ToInt32(value); break;
                    case "MobilNetWorkGroupID": _MobilNetWorkGroupID = Convert.ToString(value); break;
                    case "MobilNetWorkGroupName": _MobilNetWorkGroupName = Convert.ToString(value); break;
                    case "NewWorkType": _NewWorkType = Convert.ToInt32(value); break;
                    case "NewWorkGroupID": _NewWorkGroupID = Convert.ToString(value); break;
                    case "NewWorkGroupName": _NewWorkGroupName = Convert.ToString(value); break;
                    case "SexID": _SexID = Convert.ToInt32(value); break;
                    case "SexSectionType": _SexSectionType = Convert.ToInt32(value); break;
                    case "SexSectionGroupID": _SexSectionGroupID = Convert.ToString(value); break;
                    case "SexSectionGroupName": _SexSectionGroupName = Convert.ToString(value); break;
                    // Convert.ToDecimal accepts numeric types and parsable strings and turns null
                    // into 0; DBNull.Value throws InvalidCastException.
                    case "ShowAmountPutInPrice": _ShowAmountPutInPrice = Convert.ToDecimal(value); break;
                    case "TrafficPutInPrice": _TrafficPutInPrice = Convert.ToDecimal(value); break;
                    // Unknown names fall through to the base indexer, so they are never stored in
                    // this class's fields.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单—投放目标字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>原广告目标ID</summary>
            public static readonly Field OriginalAdvertisingGoalsID = FindByName("OriginalAdvertisingGoalsID");

            /// <summary>目标名称</summary>
            public static readonly Field TargetName = FindByName("TargetName");

            /// <summary>投放平台类型（0：全部 1：自定义）</summary>
            public static readonly Field PutInPlatformType = FindByName("PutInPlatformType");

            /// <summary>投放平台集合ID</summary>
            public static readonly Field PutInPlatformGroupID = FindByName("PutInPlatformGroupID");

            /// <summary>投放平台集合名称</summary>
            public static readonly Field PutInPlatfromGroupName = FindByName("PutInPlatfromGroupName");

            /// <summary>投放地区类型（0：全中国  1：特定地理位置 2：圈定地理位置）</summary>
            public static readonly Field PutInAreaType = FindByName("PutInAreaType");

            /// <summary>投放时间段类型（0：全天 1：自定义）</summary>
            public static readonly Field PutInTimeSectionType = FindByName("PutInTimeSectionType");

            /// <summary>手机网络类型（0：全部 1：自定义）</summary>
            public static readonly Field MobileNetWorkType = FindByName("MobileNetWorkType");

            /// <summary>手机网络集合ID</summary>
            public static readonly Field MobilNetWorkGroupID = FindByName("MobilNetWorkGroupID");

            /// <summary>手机网络集合名称</summary>
            public static readonly Field MobilNetWorkGroupName = FindByName("MobilNetWorkGroupName");

            /// <summary>网络类型（0：全部 1：自定义）</summary>
            public static readonly Field NewWorkType = FindByName("NewWorkType");

            /// <summary>网络类型集合ID</summary>
            public static readonly Field NewWorkGroupID = FindByName("NewWorkGroupID");

            /// <summary>网络类型集合名称</summary>
            public static readonly Field NewWorkGroupName = FindByName("NewWorkGroupName");

            /// <summary>性别ID（0：全部 1：男 2：女）</summary>
            public static readonly Field SexID = FindByName("SexID");

            /// <summary>年龄段类型（0：全部 1：自定义）</summary>
            public static readonly Field SexSectionType = FindByName("SexSectionType");

            /// <summary>年龄段集合ID</summary>
            public static readonly Field SexSectionGroupID = FindByName("SexSectionGroupID");

            /// <summary>年龄段集合名称</summary>
            public static readonly Field SexSectionGroupName = FindByName("SexSectionGroupName");

            /// <summary>展示量投放单价</summary>
            public static readonly Field ShowAmountPutInPrice = FindByName("ShowAmountPutInPrice");

            /// <summary>点击量投放单价</summary>
            public static readonly Field TrafficPutInPrice = FindByName("TrafficPutInPrice");

            /// <summary>
            /// Resolves a field handle from the table metadata by column name; the static fields
            /// above call it once, when class _ is first initialized, and each name must match a
            /// bound column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
