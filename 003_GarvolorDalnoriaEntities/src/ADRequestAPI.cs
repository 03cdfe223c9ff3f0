/*
 * Maps one row of the ADRequestAPI table on the MASPBiz SQL Server connection to an XCode entity
 * describing a device's ad request. It holds the app key, device identity, client type, IP,
 * position, category, OS version, screen density, ad and screen sizes, device model, and
 * created/modified audit columns. Each typed property sends writes through OnPropertyChanging and
 * OnPropertyChanged from the base entity. The string indexer reads and writes the backing fields
 * directly, so values can be moved by name without reflection. FindByID picks between the entity
 * cache and a database query based on table size, and the nested _ class resolves Field objects
 * once from Meta.Table for building query conditions.
 */
using System;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using NewLife.Log;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.ASS.Common;
using System.ComponentModel;


namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告请求</summary>
    [Serializable]
    [DataObject]
    [Description( "广告请求" )]
    [BindIndex( "PK_ADREQUESTAPI", true, "ID" )]
    [BindTable( "ADRequestAPI", Description = "广告请求", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer )]
    public class ADRequestAPI : BaseDalnoriaEntity<ADRequestAPI>, IADRequestAPI
    {
        #region 属性
        /// <summary>
        /// 编号
        /// </summary>
        [DataObjectField( true, true, false, 19 )]
        [DisplayName( "编号" )]
        [Description( "编号" )]
        [BindColumn( 1, "ID", "编号", null, "bigint", 19, 0, false )]
        public virtual Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The new value is stored only when OnPropertyChanging returns true. Every
                // property setter below repeats this guard, then store, then notify shape, so a
                // new column should copy it rather than assign its field directly.
                if (OnPropertyChanging( "ID", value ))
                {
                    _ID = value;
                    // Notification runs after the field is written, so handlers that read ID see
                    // the new value.
                    OnPropertyChanged( "ID" );
                }
            }
        }

        /// <summary>
        /// Backing field for the primary key, which the attributes above mark as key, identity and
        /// not nullable. The indexer below reads and writes this field without raising the change
        /// notifications.
        /// </summary>
        private Int64 _ID;

        /// <summary>
        /// 移动广告平台为各个应用设置的唯一标识
        /// </summary>
        [DataObjectField( false, false, true, 100 )]
        [DisplayName( "移动广告平台为各个应用设置的唯一标识" )]
        [Description( "移动广告平台为各个应用设置的唯一标识" )]
        [BindColumn( 2, "Appkey", "移动广告平台为各个应用设置的唯一标识", null, "nvarchar(100)", 0, 0, true )]
        public virtual String Appkey
        {
            get
            {
                return _Appkey;
            }
            set
            {
                if (OnPropertyChanging( "Appkey", value ))
                {
                    _Appkey = value;
                    OnPropertyChanged( "Appkey" );
                }
            }
        }

        private string _Appkey;

        /// <summary>
        /// 设备唯一标识，比如imei或者androidid等
        /// </summary>
        [DataObjectField( false, false, true, 100 )]
        [Description( "设备唯一标识，比如imei或者androidid等" )]
        [DisplayName( "设备唯一标识，比如imei或者androidid等" )]
        [BindColumn( 3, "Uuid", "设备唯一标识，比如imei或者androidid等", null, "nvarchar(100)", 0, 0, true )]
        public virtual String Uuid
        {
            get
            {
                return _Uuid;
            }
            set
            {
                if (OnPropertyChanging( "Uuid", value ))
                {
                    _Uuid = value;
                    OnPropertyChanged( "Uuid" );
                }
            }
        }

        private string _Uuid;

        /// <summary>
        /// 设备类型，如1表示ios，2表示android，3表示wp等
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "设备类型，如1表示ios，2表示android，3表示wp等" )]
        [Description( "设备类型，如1表示ios，2表示android，3表示wp等" )]
        [BindColumn( 4, "Client", "设备类型，如1表示ios，2表示android，3表示wp等", null, "int", 10, 0, false )]
        public virtual Int32 Client
        {
            get
            {
                return _Client;
            }
            set
            {
                // Client is an Int32 column marked not nullable, so a missing device type has no
                // null form here and reads as 0 on a fresh instance.
                if (OnPropertyChanging( "Client", value ))
                {
                    _Client = value;
                    OnPropertyChanged( "Client" );
                }
            }
        }

        private Int32 _Client;

        /// <summary>
        /// 设备用户的真实IP地址
        /// </summary>
        [DataObjectField( false, false, true, 100 )]
        [DisplayName( "设备用户的真实IP地址" )]
        [Description( "设备用户的真实IP地址" )]
        [BindColumn( 5, "Ip", "设备用户的真实IP地址", null, "nvarchar(100)", 0, 0, true )]
        public virtual String Ip
        {
            get
            {
                return _Ip;
            }
            set
            {
                if (OnPropertyChanging( "Ip", value ))
                {
                    _Ip = value;
                    OnPropertyChanged( "Ip" );
                }
            }
        }

        private string _Ip;

        /// <summary>
        /// 设备所在经度
        /// </summary>
        [DataObjectField( false, false, true, 100 )]
        [DisplayName( "设备所在经度" )]
        [Description( "设备所在经度" )]
        [BindColumn( 6, "Long", "设备所在经度", null, "nvarchar(100)", 0, 0, true )]
        public virtual String Long
        {
            get
            {
                return _Long;
            }
            set
            {
                // Longitude is stored as text (nvarchar(100)) rather than as a number. Nothing is
                // parsed or range-checked on set, so any string, even a non-numeric one, is stored
                // once OnPropertyChanging allows it.
                if (OnPropertyChanging( "Long", value ))
                {
                    _Long = value;
                    OnPropertyChanged( "Long" );
                }
            }
        }

        private string _Long;

        /// <summary>
        /// 设备所在纬度
        /// </summary>
        [DataObjectField( false, false, true, 100 )]
        [DisplayName( "设备所在纬度" )]
        [Description( "设备所在纬度" )]
        [BindColumn( 7, "Lat", "设备所在纬度", null, "nvarchar(100)", 0, 0, true )]
        public virtual String Lat
        {
            get
            {
                return _Lat;
            }
            set
            {
                // Latitude uses the same text storage as Long, so any arithmetic on position has
                // to parse both strings first.
                if (OnPropertyChanging( "Lat", value ))
                {
                    _Lat = value;
                    OnPropertyChanged( "Lat" );
                }
            }
        }

        private string _Lat;

        /// <summary>
        /// 该应用所属分类信息，如1表示休闲游戏，2表示即时通讯，3表示社交软件等
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "该应用所属分类信息，如1表示休闲游戏，2表示即时通讯，3表示社交软件等" )]
        [Description( "该应用所属分类信息，如1表示休闲游戏，2表示即时通讯，3表示社交软件等" )]
        [BindColumn( 8, "Category", "该应用所属分类信息，如1表示休闲游戏，2表示即时通讯，3表示社交软件等", null, "int", 10, 0, false )]
        public virtual Int32 Category
        {
            get
            {
                return _Category;
            }
            set
            {
                if (OnPropertyChanging( "Category", value ))
                {
                    _Category = value;
                    OnPropertyChanged( "Category" );
                }
            }
        }

        private Int32 _Category;

        /// <summary>
        /// 设备操作系统版本，如4.0
        /// </summary>
        [DataObjectField( false, false, true, 50 )]
        [DisplayName( "设备操作系统版本，如4" )]
        [Description( "设备操作系统版本，如4.0" )]
        [BindColumn( 9, "Os_version", "设备操作系统版本，如4.0", null, "nvarchar(50)", 0, 0, true )]
        public virtual String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // The property is named Version, but BindColumn maps it to the Os_version column.
                // The name strings passed here, the indexer case and the _ field all use Version,
                // so they must change together if the property is renamed.
                if (OnPropertyChanging( "Version", value ))
                {
                    _Version = value;
                    OnPropertyChanged( "Version" );
                }
            }
        }

        private string _Version;

        /// <summary>
        /// 设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。        
        /// </summary>
        [DataObjectField( false, false, true, 50 )]
        [DisplayName( "设备屏幕的密度android的取值为0" )]
        [Description( "设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   " )]
        [BindColumn( 10, "Density", "设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   ", null, "nvarchar(50)", 0, 0, true )]
        public virtual String Density
        {
            get
            {
                return _Density;
            }
            set
            {
                // Density is a string column, so fractional values such as 0.75 or 1.5 from the
                // description are kept as text with no rounding.
                if (OnPropertyChanging( "Density", value ))
                {
                    _Density = value;
                    OnPropertyChanged( "Density" );
                }
            }
        }

        private string _Density;

        /// <summary>
        /// 广告尺寸，宽，如320
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "广告尺寸，宽，如320" )]
        [Description( "广告尺寸，宽，如320" )]
        [BindColumn( 11, "Aw", "广告尺寸，宽，如320", null, "int", 10, 0, false )]
        public virtual Int32 Aw
        {
            get
            {
                return _Aw;
            }
            set
            {
                // Aw and Ah hold the requested ad size, separate from Pw and Ph, which hold the
                // device screen size. These setters accept any Int32, including zero or negative
                // values, and do not compare ad size with screen size.
                if (OnPropertyChanging( "Aw", value ))
                {
                    _Aw = value;
                    OnPropertyChanged( "Aw" );
                }
            }
        }

        private Int32 _Aw;

        /// <summary>
        /// 广告尺寸，高，如50
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "广告尺寸，高，如50" )]
        [Description( "广告尺寸，高，如50" )]
        [BindColumn( 12, "Ah", "广告尺寸，高，如50", null, "int", 10, 0, false )]
        public virtual Int32 Ah
        {
            get
            {
                return _Ah;
            }
            set
            {
                if (OnPropertyChanging( "Ah", value ))
                {
                    _Ah = value;
                    OnPropertyChanged( "Ah" );
                }
            }
        }

        private Int32 _Ah;

        /// <summary>
        /// 设备屏幕宽度
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "设备屏幕宽度" )]
        [Description( "设备屏幕宽度" )]
        [BindColumn( 13, "Pw", "设备屏幕宽度", null, "int", 10, 0, false )]
        public virtual Int32 Pw
        {
            get
            {
                return _Pw;
            }
            set
            {
                if (OnPropertyChanging( "Pw", value ))
                {
                    _Pw = value;
                    OnPropertyChanged( "Pw" );
                }
            }
        }

        private Int32 _Pw;

        /// <summary>
        /// 设备屏幕高度
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [DisplayName( "设备屏幕高度" )]
        [Description( "设备屏幕高度" )]
        [BindColumn( 14, "Ph", "设备屏幕高度", null, "int", 10, 0, false )]
        public virtual Int32 Ph
        {
            get
            {
                return _Ph;
            }
            set
            {
                if (OnPropertyChanging( "Ph", value ))
                {
                    _Ph = value;
                    OnPropertyChanged( "Ph" );
                }
            }
        }

        private Int32 _Ph;

        /// <summary>
        /// 设备型号，如HTC、iPhone
        /// </summary>
        [DataObjectField( false, false, true, 50 )]
        [DisplayName( "设备型号，如HTC、iPhone" )]
        [Description( "设备型号，如HTC、iPhone" )]
        [BindColumn( 15, "Device", "设备型号，如HTC、iPhone", null, "nvarchar(50)", 0, 0, true )]
        public virtual String Device
        {
            get
            {
                return _Device;
            }
            set
            {
                if (OnPropertyChanging( "Device", value ))
                {
                    _Device = value;
                    OnPropertyChanged( "Device" );
                }
            }
        }

        private string _Device;

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataObjectField( false, false, false, 3 )]
        [DisplayName( "创建时间" )]
        [Description( "创建时间" )]
        [BindColumn( 16, "CreatedOn", "创建时间", null, "datetime", 3, 0, false )]
        public virtual DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                // CreatedOn is a not-nullable datetime column. A new instance holds
                // default(DateTime), which is DateTime.MinValue, until something assigns it.
                if (OnPropertyChanging( "CreatedOn", value ))
                {
                    _CreatedOn = value;
                    OnPropertyChanged( "CreatedOn" );
                }
            }
        }

        private DateTime _CreatedOn;

        /// <summary>
        /// 创建者ID
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [DisplayName( "创建者ID" )]
        [Description( "创建者ID" )]
        [BindColumn( 17, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false )]
        public virtual Int64 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // CreatedBy and CreatedByName are separate columns, and setting one does not touch
                // the other. Both must be assigned for the id and name to agree.
                if (OnPropertyChanging( "CreatedBy", value ))
                {
                    _CreatedBy = value;
                    OnPropertyChanged( "CreatedBy" );
                }
            }
        }

        private Int64 _CreatedBy;

        /// <summary>
        /// 创建者名称
        /// </summary>
        [DataObjectField( false, false, false, 150 )]
        [DisplayName( "创建者名称" )]
        [Description( "创建者名称" )]
        [BindColumn( 18, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true )]
        public virtual String CreatedByName
        {
            get
            {
                return _CreatedByName;
            }
            set
            {
                if (OnPropertyChanging( "CreatedByName", value ))
                {
                    _CreatedByName = value;
                    OnPropertyChanged( "CreatedByName" );
                }
            }
        }

        private string _CreatedByName;

        /// <summary>
        /// 修改时间
        /// </summary>
        [DataObjectField( false, false, false, 3 )]
        [DisplayName( "修改时间" )]
        [Description( "修改时间" )]
        [BindColumn( 19, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false )]
        public virtual DateTime ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                // The modified columns use the same guarded setter as the created ones, and no
                // setter here stamps any other column. ModifiedOn, ModifiedBy and ModifiedByName
                // must each be set on their own.
                if (OnPropertyChanging( "ModifiedOn", value ))
                {
                    _ModifiedOn = value;
                    OnPropertyChanged( "ModifiedOn" );
                }
            }
        }

        private DateTime _ModifiedOn;

        /// <summary>
        /// 修改者ID
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [DisplayName( "修改者ID" )]
        [Description( "修改者ID" )]
        [BindColumn( 20, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false )]
        public virtual Int64 ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (OnPropertyChanging( "ModifiedBy", value ))
                {
                    _ModifiedBy = value;
                    OnPropertyChanged( "ModifiedBy" );
                }
            }
        }

        private Int64 _ModifiedBy;

        /// <summary>
        /// 修改者名称
        /// </summary>
        [DataObjectField( false, false, false, 150 )]
        [DisplayName( "修改者名称" )]
        [Description( "修改者名称" )]
        [BindColumn( 21, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true )]
        public virtual String ModifiedByName
        {
            get
            {
                return _ModifiedByName;
            }
            set
            {
                if (OnPropertyChanging( "ModifiedByName", value ))
                {
                    _ModifiedByName = value;
                    OnPropertyChanged( "ModifiedByName" );
                }
            }
        }

        private string _ModifiedByName;
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Keys are the C# property names, matched case-sensitively by the switch. A name
                // such as "id", or the column name "Os_version", matches no case and falls to the
                // default branch.
                switch (name)
                {
                    // Value-type fields such as ID, Client and CreatedOn are boxed when returned
                    // as Object, so callers must cast back to Int64, Int32 or DateTime.
                    case "ID": return _ID;
                    case "Appkey": return _Appkey;
                    case "Uuid": return _Uuid;
                    case "Client": return _Client;
                    case "Ip": return _Ip;
                    case "Long": return _Long;
                    case "Lat": return _Lat;
                    case "Category": return _Category;
                    case "Version": return _Version;
                    case "Density": return _Density;
                    case "Aw": return _Aw;
                    case "Ah": return _Ah;
                    case "Pw": return _Pw;
                    case "Ph": return _Ph;
                    case "Device": return _Device;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    // Any name not listed here goes to base[name], which the summary above
                    // describes as the reflection-based path.
                    default: return base[name];
                }
            }
            set
            {
                // Unlike the property setters, each case here writes the backing field directly.
                // OnPropertyChanging and OnPropertyChanged are never called, so no veto or change
                // notification takes place on this path.
                switch (name)
                {
                    // Convert.ToInt64 accepts boxed numbers and numeric strings: "42" becomes 42
                    // and null becomes 0. A non-numeric string throws FormatException before _ID
                    // is assigned, leaving the old value in place.
                    case "ID": _ID = Convert.ToInt64( value ); break;
                    case "Appkey": _Appkey = Convert.ToString( value ); break;
                    case "Uuid": _Uuid = Convert.ToString( value ); break;
                    // Convert.ToInt32 narrows, so a boxed Int64 of 5 becomes 5, but 3000000000
                    // exceeds Int32 and throws OverflowException. The same limit applies to
                    // Category, Aw, Ah, Pw and Ph below.
                    case "Client": _Client = Convert.ToInt32( value ); break;
                    case "Ip": _Ip = Convert.ToString( value ); break;
                    case "Long": _Long = Convert.ToString( value ); break;
                    case "Lat": _Lat = Convert.ToString( value ); break;
                    case "Category": _Category = Convert.ToInt32( value ); break;
                    case "Version": _Version = Convert.ToString( value ); break;
                    case "Density": _Density = Convert.ToString( value ); break;
                    case "Aw": _Aw = Convert.ToInt32( value ); break;
                    case "Ah": _Ah = Convert.ToInt32( value ); break;
                    case "Pw": _Pw = Convert.ToInt32( value ); break;
                    case "Ph": _Ph = Convert.ToInt32( value ); break;
                    case "Device": _Device = Convert.ToString( value ); break;
                    // Convert.ToDateTime parses strings using the current culture and turns null
                    // into DateTime.MinValue. The same conversion is used for ModifiedOn.
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime( value ); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64( value ); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString( value ); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime( value ); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64( value ); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString( value ); break;
                    // Names not handled here go to the base indexer's setter, mirroring the
                    // getter's fallback.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod( DataObjectMethodType.Select, false )]
        public static ADRequestAPI FindByID( Int64 id )
        {
            // Above 5000 rows the lookup goes to the database through Find on the ID field; at
            // 5000 or fewer it searches the cached entity list. For example, a Meta.Count of 5001
            // queries the table, while 5000 uses the cache.
            if (Meta.Count > 5000) return Find( _.ID, id );

            // The cache path searches Meta.Cache.Entities by the same ID field, so small tables
            // are served without a database query for each lookup.
            return Meta.Cache.Entities.Find( _.ID, id );
        }

        /// <summary>
        /// 按关键字构造查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere( String key )
        {
            // Starts from a fresh WhereExpression; conditions are added only through its Builder.
            WhereExpression p = new WhereExpression();
            // A null or empty key skips SearchWhereByKeys, so the returned condition carries no
            // key terms.
            if (!String.IsNullOrEmpty( key )) SearchWhereByKeys( p.Builder, key );
            // The WhereExpression is returned through its conversion to String, which yields the
            // condition text built so far.
            return p;
        }
        #endregion

        #region 获取/设置 字段名称
        /// <summary>
        /// 取得字段。<br />
        /// 用于没有强类型遍历的场合，如实体界面模块的列表页等
        /// </summary>
        public class _
        {
            ///<summary>编号</summary>
            public static readonly Field ID = FindByName( "ID" );

            ///<summary>移动广告平台为各个应用设置的唯一标识</summary>
            public static readonly Field Appkey = FindByName( "Appkey" );

            ///<summary>设备Id</summary>
            public static readonly Field Uuid = FindByName( "Uuid" );

            ///<summary>设备类型</summary>
            public static readonly Field Client = FindByName( "Client" );

            ///<summary>设备用户的真实IP地址</summary>
            public static readonly Field Ip = FindByName( "Ip" );

            ///<summary>设备所在经度</summary>
            public static readonly Field Long = FindByName( "Long" );

            ///<summary>设备所在纬度</summary>
            public static readonly Field Lat = FindByName( "Lat" );

            ///<summary>该应用所属分类信息</summary>
            public static readonly Field Category = FindByName( "Category" );

            ///<summary>设备操作系统版本，如4</summary>
            public static readonly Field Version = FindByName( "Version" );

            ///<summary>设备屏幕的密度</summary>
            public static readonly Field Density = FindByName( "Density" );

            ///<summary>广告尺寸，宽，如320</summary>
            public static readonly Field Aw = FindByName( "Aw" );

            ///<summary>广告尺寸，高，如50</summary>
            public static readonly Field Ah = FindByName( "Ah" );

            ///<summary>设备屏幕宽度</summary>
            public static readonly Field Pw = FindByName( "Pw" );

            ///<summary>设备屏幕高度</summary>
            public static readonly Field Ph = FindByName( "Ph" );

            ///<summary>设备型号，如HTC、iPhone</summary>
            public static readonly Field Device = FindByName( "Device" );

            ///<summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName( "CreatedOn" );

            ///<summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName( "CreatedBy" );

            ///<summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName( "CreatedByName" );

            ///<summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName( "ModifiedOn" );

            ///<summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName( "ModifiedBy" );

            ///<summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName( "ModifiedByName" );

            /// <summary>
            /// Each static Field above is resolved once, by name, from Meta.Table when _ is first
            /// used. The strings passed in must stay in step with the property names used in the
            /// indexer, including Version rather than its Os_version column.
            /// </summary>
            static Field FindByName( String name ) { return Meta.Table.FindByName( name ); }
        }
        #endregion
    }
}
