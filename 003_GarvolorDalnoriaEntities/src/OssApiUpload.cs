/*
 * Maps the OssApiUpload table to an XCode entity; each row records an uploaded API file with its
 * interface and document versions, upload address and a default flag. Validation stamps a new
 * row's upload time when none was set, and FindByID chooses between the entity cache and a
 * database query by row count. GetPager builds paged SQL over the whole table through the shared
 * pager helper, and GetTotal counts all rows; both log any exception and fall back to an empty
 * list or zero. SetDefaultAPI clears every current default and marks one row inside a single
 * transaction, so the default flag changes completely or not at all.
 */
namespace Garvolor.Dalnoria.Entities
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using System.Xml.Serialization;
    using Garvolor.Dalnoria.OSS.Business.BLL;
    using Garvolor.Dalnoria.OSS.Business.OssCommon;
    using OssCommon = Garvolor.Dalnoria.OSS.Business.OssCommon;
    using NewLife.Reflection;
    using XCode;
    using XCode.Cache;
    using XCode.Configuration;
    using XCode.DataAccessLayer;

    /// <summary>API文件上传</summary>
    [Serializable]
    [DataObject]
    [Description("API文件上传")]
    [BindIndex("PK_OSSAPIUPLOAD", true, "ID")]
    [BindTable("OssApiUpload", Description = "API文件上传", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class OssApiUpload : BaseDalnoriaEntity<OssApiUpload>, IOssApiUpload
    {
        /// <summary>
        /// Backing fields per column; here the creator and modifier IDs are strings, matching their
        /// varchar(50) columns, unlike the Int64 IDs of the Organization entity.
        /// </summary>
        private Int64 _ID;
        private String _Version;
        private String _DocumentVersion;
        private String _Description;
        private String _UploadUrl;
        private DateTime _UploadTime;
        private Boolean _IsDefault;
        private DateTime _CreatedOn;
        private String _CreatedBy;
        private String _CreatedByName;
        private DateTime _ModifiedOn;
        private String _ModifiedBy;
        private String _ModifiedByName;

        #region 验证

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first; after it, on insert only, UploadTime is set to the local
            // current time when the caller never assigned it, so an explicitly set time is kept
            // and updates never touch it.
            base.Valid(isNew);

            // 在新插入数据或者修改了指定字段时进行修正
            if(isNew && !Dirtys[_.UploadTime]) UploadTime = DateTime.Now;
        }

        #endregion

        #region 对象操作

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">第一主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OssApiUpload FindByID(Int64 id)
        {
            // Below 1000 rows the whole table is cached and searched in memory; from 1000 rows on,
            // each lookup queries the database, e.g. 999 rows use the cache and 1000 run the
            // query.
            if (Meta.Count < 1000) // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
            else // 单对象缓存
                return Find(_.ID, id);
        }
        #endregion

        #region 高级查询

        /// <summary>
        /// 构建关键字模糊查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            WhereExpression whereClause = new WhereExpression();

            // SearchWhereByKeys系列用于构建针对字符串字段的模糊搜索
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereClause.Builder, key);

            // The expression is converted to its condition text as the String result; with a null
            // or empty key nothing is added to it.
            return whereClause;
        }

        /// <summary>
        /// Returns one page of rows ordered by Order. It wraps the whole table in a derived table
        /// aliased a and passes page size, page index, the column list, that source and the
        /// ordering to the shared pager helper, which decides how the page index is counted.
        /// </summary>
        public static EntityList<OssApiUpload> GetPager(string Order,int PageIndex ,int PageSize)
        {
            // Starts as an empty list so that a failed build or query still returns a non-null,
            // empty page.
            EntityList<OssApiUpload> list=new EntityList<OssApiUpload>();
            try
            {
                string sql = string.Empty;
                string fields = string.Empty;
                StringBuilder sbTable = new StringBuilder();
                sbTable.Append("(");
                sbTable.Append("select * from OssApiUpload");
                sbTable.Append(" ) a ");
                string orderBy = Order;
                // Order text is kept only if every character is a word character, whitespace,
                // comma, dot or square bracket; "CreatedOn desc, ID" passes unchanged, while "ID;"
                // contains a semicolon and becomes "ID". A null or empty order is passed on as is.
                if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^[\w\s,\.\[\]]*$")) orderBy = "ID";
                fields = " *";
                // Page size is passed before page index, matching the helper's parameter order.
                sql = OssCommon.BuildPagerSqlHelper.BuildPagerDateSetSql(PageSize, PageIndex, fields, sbTable.ToString(), orderBy); //拼查询语句
                // FindAll runs the built SQL text and maps each returned row to an entity.
                list = FindAll(sql);
            }
            catch (Exception ex)
            {
                // The exception is logged and mailed through the OSS log channel and then
                // swallowed, so callers get the empty list and cannot tell a failure from an empty
                // page.
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.OSS, ex.ToString());
            }

            return list;
        }

        /// <summary>
        /// Counts all rows, passing empty condition, order and select text with zero start and
        /// limit; on an exception the error is logged and 0 is returned, which reads the same as an
        /// empty table.
        /// </summary>
        public static int GetTotal()
        {
            int total=0;
            try
            {
                total = OssApiUpload.FindCount("", "", "",0,0);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.OSS, ex.ToString());
            }
            return total ;
        } 
        #endregion

        #region 设置为默认API
        /// <summary>
        /// Makes the row with the given id the default; returns 1 once the transaction has
        /// committed and 0 when any step throws.
        /// </summary>
        public static int SetDefaultAPI(int id)
        {
            int ret = 0;
            try
            {
                // The transaction opens before the reads so that clearing the old defaults and
                // setting the new one commit or roll back together.
                OssApiUpload.Meta.BeginTrans();
                // Selects every row currently flagged as default; however many there are, all are
                // cleared.
                string strsql = "select * from OssApiUpload where IsDefault=1";
                var oulist = OssApiUpload.FindAll(strsql);
                if (oulist != null&&oulist.Count>0)
                {
                    foreach (var oul in oulist)
                    {
                        oul.IsDefault = false;
                        // Each cleared row is saved on its own, inside the open transaction.
                        oul.Save();
                    }
                }
                // The int id widens to Int64 for FindByID, which may answer from the entity cache
                // when the table is small. If no row has that id, setting IsDefault on the null
                // result throws, the catch rolls back the cleared flags and 0 is returned.
                OssApiUpload ou = OssApiUpload.FindByID(id);
                ou.IsDefault = true;
                ou.Save();

                // Commit comes only after both the clearing and the new default are saved, and ret
                // is set after it, so 1 means the change was committed.
                OssApiUpload.Meta.Commit();
                ret = 1;

            }
            catch (Exception ex)
            {
                // Rolling back undoes any defaults already cleared, so a failure leaves the
                // previous default in place.
                OssApiUpload.Meta.Rollback();
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.OSS, ex.ToString());
            }
            return ret;
        }
        #endregion
        #endregion

        #region IOssApiUpload 成员
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        [DataObjectField(true, true, false, 19)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Setters share one pattern: OnPropertyChanging may refuse the change, and only when
            // it returns true is the field assigned and OnPropertyChanged raised.
            set { if (OnPropertyChanging(_.ID, value)) { _ID = value; OnPropertyChanged(_.ID); } }
        }

        /// <summary>
        /// API接口版本
        /// </summary>
        [DisplayName("API接口版本")]
        [Description("API接口版本")]
        [BindColumn(2, "Version", "API接口版本", null, "nvarchar(30)", 0, 0, true)]
        [DataObjectField(false, false, false, 30)]
        public virtual String Version
        {
            get { return _Version; }
            set { if (OnPropertyChanging(_.Version, value)) { _Version = value; OnPropertyChanged(_.Version); } }
        }

        /// <summary>
        /// API文档版本
        /// </summary>
        [DisplayName("API文档版本")]
        [Description("API文档版本")]
        [BindColumn(3, "DocumentVersion", "API文档版本", null, "nvarchar(30)", 0, 0, true)]
        [DataObjectField(false, false, false, 30)]
        public virtual String DocumentVersion
        {
            get { return _DocumentVersion; }
            set { if (OnPropertyChanging(_.DocumentVersion, value)) { _DocumentVersion = value; OnPropertyChanged(_.DocumentVersion); } }
        }

        /// <summary>
        /// API文档说明
        /// </summary>
        [DisplayName("API文档说明")]
        [Description("API文档说明")]
        [BindColumn(4, "Description", "API文档说明", null, "nvarchar(100)", 0, 0, true)]
        [DataObjectField(false, false, false, 100)]
        public virtual String Description
        {
            get { return _Description; }
            set { if (OnPropertyChanging(_.Description, value)) { _Description = value; OnPropertyChanged(_.Description); } }
        }

        /// <summary>
        /// 上传地址
        /// </summary>
        [DisplayName("上传地址")]
        [Description("上传地址")]
        [BindColumn(5, "UploadUrl", "上传地址", null, "nvarchar(300)", 0, 0, true)]
        [DataObjectField(false, false, false, 300)]
        public virtual String UploadUrl
        {
            get { return _UploadUrl; }
            set { if (OnPropertyChanging(_.UploadUrl, value)) { _UploadUrl = value; OnPropertyChanged(_.UploadUrl); } }
        }

        /// <summary>
        /// 上传时间
        /// </summary>
        [DisplayName("上传时间")]
        [Description("上传时间")]
        [BindColumn(6, "UploadTime", "上传时间", "getdate()", "datetime", 3, 0, false)]
        [DataObjectField(false, false, false, 3)]
        public virtual DateTime UploadTime
        {
            // Valid fills this on insert from the application's local clock when it was not
            // assigned; the column also declares getdate() as its database default.
            get { return _UploadTime; }
            set { if (OnPropertyChanging(_.UploadTime, value)) { _UploadTime = value; OnPropertyChanged(_.UploadTime); } }
        }

        /// <summary>
        /// 是否默认
        /// </summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [BindColumn(7, "IsDefault", "是否默认", "0", "bit", 0, 0, false)]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean IsDefault
        {
            // Assigning this property alone does not clear the flag on other rows; SetDefaultAPI
            // is the method that clears the others and sets one row together.
            get { return _IsDefault; }
            set { if (OnPropertyChanging(_.IsDefault, value)) { _IsDefault = value; OnPropertyChanged(_.IsDefault); } }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [BindColumn(8, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        [DataObjectField(false, false, true, 3)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging(_.CreatedOn, value)) { _CreatedOn = value; OnPropertyChanged(_.CreatedOn); } }
        }

        /// <summary>
        /// 创建者ID
        /// </summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [BindColumn(9, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        [DataObjectField(false, false, true, 50)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging(_.CreatedBy, value)) { _CreatedBy = value; OnPropertyChanged(_.CreatedBy); } }
        }

        /// <summary>
        /// 创建者名称
        /// </summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [BindColumn(10, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        [DataObjectField(false, false, true, 150)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging(_.CreatedByName, value)) { _CreatedByName = value; OnPropertyChanged(_.CreatedByName); } }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [BindColumn(11, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        [DataObjectField(false, false, true, 3)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging(_.ModifiedOn, value)) { _ModifiedOn = value; OnPropertyChanged(_.ModifiedOn); } }
        }

        /// <summary>
        /// 修改者ID
        /// </summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [BindColumn(12, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        [DataObjectField(false, false, true, 50)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging(_.ModifiedBy, value)) { _ModifiedBy = value; OnPropertyChanged(_.ModifiedBy); } }
        }

        /// <summary>
        /// 修改者名称
        /// </summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [BindColumn(13, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        [DataObjectField(false, false, true, 150)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging(_.ModifiedByName, value)) { _ModifiedByName = value; OnPropertyChanged(_.ModifiedByName); } }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得特定属性的值
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps the thirteen column names to their backing fields for generic reads; any
                // other name falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "Version": return _Version;
                    case "DocumentVersion": return _DocumentVersion;
                    case "Description": return _Description;
                    case "UploadUrl": return _UploadUrl;
                    case "UploadTime": return _UploadTime;
                    case "IsDefault": return _IsDefault;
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
                // Writes convert with Convert and assign the field directly, bypassing
                // OnPropertyChanging and OnPropertyChanged; null becomes 0, false,
                // DateTime.MinValue or an empty string by field type, and text Convert cannot
                // parse throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Version": _Version = Convert.ToString(value); break;
                    case "DocumentVersion": _DocumentVersion = Convert.ToString(value); break;
                    case "Description": _Description = Convert.ToString(value); break;
                    case "UploadUrl": _UploadUrl = Convert.ToString(value); break;
                    case "UploadTime": _UploadTime = Convert.ToDateTime(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unmatched names are handed to the base indexer with the original value.
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public class _
        {
            ///<summary>
            /// 主键ID
            ///</summary>
            public static readonly Field ID = FindByName("ID");
            ///<summary>
            /// API接口版本
            ///</summary>
            public static readonly Field Version = FindByName("Version");
            ///<summary>
            /// API文档版本
            ///</summary>
            public static readonly Field DocumentVersion = FindByName("DocumentVersion");
            ///<summary>
            /// API文档说明
            ///</summary>
            public static readonly Field Description = FindByName("Description");
            ///<summary>
            /// 上传地址
            ///</summary>
            public static readonly Field UploadUrl = FindByName("UploadUrl");
            ///<summary>
            /// 上传时间
            ///</summary>
            public static readonly Field UploadTime = FindByName("UploadTime");
            ///<summary>
            /// 是否默认
            ///</summary>
            public static readonly Field IsDefault = FindByName("IsDefault");
            ///<summary>
            /// 创建时间
            ///</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            ///<summary>
            /// 创建者ID
            ///</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            ///<summary>
            /// 创建者名称
            ///</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            ///<summary>
            /// 修改时间
            ///</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            ///<summary>
            /// 修改者ID
            ///</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            ///<summary>
            /// 修改者名称
            ///</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Resolves a column's Field from the table metadata by name; each static field of _ is
            /// looked up once, when the nested class is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
