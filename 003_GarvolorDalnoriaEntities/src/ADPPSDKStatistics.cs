/*
 * Maps one row of a daily advertising statistics table (request, show, click and ad counts plus
 * show, click and day income) onto an entity on the XCode ORM, keyed by platform provider ID and
 * SDK ID. Each typed property setter goes through OnPropertyChanging/OnPropertyChanged, while the
 * string indexer reads and writes the backing fields directly. The nested class `_` holds column
 * Field objects that the search and export methods put into hand-built SQL where fragments.
 * Single-key lookups choose between a database query and the in-memory entity cache by table row
 * count. The search overloads return entity lists, and the export method returns a DataTable that
 * ends with a subtotal row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;

namespace Garvolor.Dalnoria.Entities
{
	/// <summary>广告数据SDK统计报表</summary>
	[Serializable]
	[DataObject]
	[Description("广告数据SDK统计报表")]
	[BindIndex("PK_ADPPSDKSTATISTICS", true, "ID")]
	[BindIndex("IX_ADPPSDKStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
	[BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
	[BindTable("ADPPSDKStatistics", Description = "广告数据SDK统计报表", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
	public class ADPPSDKStatistics : BaseDalnoriaEntity<ADPPSDKStatistics>, IADPPSDKStatistics
	{
		#region 属性构建

		/// <summary>
		/// Holds the related provider once loaded; NonSerialized and XmlIgnore keep it out of
		/// serialized output.
		/// </summary>
		[NonSerialized]
		private ADPlatformProvider _ADPlatformProvider;
		///<summary>广告平台商</summary>
		[XmlIgnore]
		public ADPlatformProvider ADPlatformProvider
		{
			get
			{
				// Lazy load runs at most once per entity. The Dirtys entry records that a lookup
				// was tried, so a provider that is not found (null result) is not queried again on
				// every get. A zero or negative ADPlatformProviderID skips the lookup and returns
				// null.
				if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider")) { _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID); Dirtys["ADPlatformProvider"] = true; }
				return _ADPlatformProvider;
			}
			// Assigns the cached object only; it neither updates ADPlatformProviderID nor touches
			// Dirtys, so the object and the ID can disagree.
			set { _ADPlatformProvider = value; }
		}

		[NonSerialized]
		private Adppsdk _ADPPSDK;
		///<summary>ADPPSDK</summary>
		[XmlIgnore]
		public Adppsdk ADPPSDK
		{
			get
			{
				// Same load-once pattern as the provider, keyed on Sdkid and the "ADPPSDK" Dirtys
				// entry.
				if (_ADPPSDK == null && Sdkid > 0 && !Dirtys.ContainsKey("ADPPSDK")) { _ADPPSDK = Adppsdk.FindByID(Sdkid); Dirtys["ADPPSDK"] = true; }
				return _ADPPSDK;
			}
			set { _ADPPSDK = value; }
		}

		private Int64 _ID;
		///<summary>主键ID(自增列)</summary>
		[DisplayName("主键ID自增列")]
		[Description("主键ID(自增列)")]
		[DataObjectField(true, true, false, 19)]
		[BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
		public virtual Int64 ID
		{
			get { return _ID; }
			// The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
			// fires after the store. Every column setter below follows this pattern.
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

		private Int64 _ADPlatformProviderID;
		///<summary>广告平台商ID</summary>
		[DisplayName("广告平台商ID")]
		[Description("广告平台商ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
		public virtual Int64 ADPlatformProviderID
		{
			get { return _ADPlatformProviderID; }
			set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
		}

		private Int64 _Sdkid;
		///<summary>SDKID</summary>
		[DisplayName("SDKID")]
		[Description("SDKID")]
		[DataObjectField(false, false, true, 19)]
		[BindColumn(3, "SDKID", "SDKID", null, "bigint", 19, 0, false)]
		public virtual Int64 Sdkid
		{
			get { return _Sdkid; }
			set { if (OnPropertyChanging("Sdkid", value)) { _Sdkid = value; OnPropertyChanged("Sdkid"); } }
		}

		private DateTime _StatisticsDate;
		///<summary>日期</summary>
		[DisplayName("日期")]
		[Description("日期")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(4, "StatisticsDate", "日期", null, "datetime", 3, 0, false)]
		public virtual DateTime StatisticsDate
		{
			get { return _StatisticsDate; }
			set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
		}

		private Int64 _RequestNum;
		///<summary>请求数</summary>
		[DisplayName("请求数")]
		[Description("请求数")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(5, "RequestNum", "请求数", null, "bigint", 19, 0, false)]
		public virtual Int64 RequestNum
		{
			get { return _RequestNum; }
			set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
		}

		private Int64 _ShowNum;
		///<summary>展示数</summary>
		[DisplayName("展示数")]
		[Description("展示数")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(6, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
		public virtual Int64 ShowNum
		{
			get { return _ShowNum; }
			set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
		}

		private Int64 _ClickNum;
		///<summary>点击数</summary>
		[DisplayName("点击数")]
		[Description("点击数")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(7, "ClickNum", "点击数", null, "bigint", 19, 0, false)]
		public virtual Int64 ClickNum
		{
			get { return _ClickNum; }
			set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
		}

		private Int64 _ADNum;
		///<summary>广告数</summary>
		[DisplayName("广告数")]
		[Description("广告数")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(8, "ADNum", "广告数", null, "bigint", 19, 0, false)]
		public virtual Int64 ADNum
		{
			get { return _ADNum; }
			set { if (OnPropertyChanging("ADNum", value)) { _ADNum = value; OnPropertyChanged("ADNum"); } }
		}

		/// <summary>
		/// Maps to decimal(18,5), so income values keep five fractional digits in the database.
		/// </summary>
		private Decimal _ShowIncome;
		///<summary>展示收入</summary>
		[DisplayName("展示收入")]
		[Description("展示收入")]
		[DataObjectField(false, false, false, 18)]
		[BindColumn(9, "ShowIncome", "展示收入", null, "decimal", 18, 5, false)]
		public virtual Decimal ShowIncome
		{
			get { return _ShowIncome; }
			set { if (OnPropertyChanging("ShowIncome", value)) { _ShowIncome = value; OnPropertyChanged("ShowIncome"); } }
		}

		private Decimal _ClickIncome;
		///<summary>点击收入</summary>
		[DisplayName("点击收入")]
		[Description("点击收入")]
		[DataObjectField(false, false, false, 18)]
		[BindColumn(10, "ClickIncome", "点击收入", null, "decimal", 18, 5, false)]
		public virtual Decimal ClickIncome
		{
			get { return _ClickIncome; }
			set { if (OnPropertyChanging("ClickIncome", value)) { _ClickIncome = value; OnPropertyChanged("ClickIncome"); } }
		}

		/// <summary>
		/// Stored as its own column and never computed here; changing ShowIncome or ClickIncome
		/// leaves DayIncome as it was.
		/// </summary>
		private Decimal _DayIncome;
		///<summary>日收入(展示收入加上点击收入)</summary>
		[DisplayName("日收入展示收入加上点击收入")]
		[Description("日收入(展示收入加上点击收入)")]
		[DataObjectField(false, false, false, 18)]
		[BindColumn(11, "DayIncome", "日收入(展示收入加上点击收入)", null, "decimal", 18, 5, false)]
		public virtual Decimal DayIncome
		{
			get { return _DayIncome; }
			set { if (OnPropertyChanging("DayIncome", value)) { _DayIncome = value; OnPropertyChanged("DayIncome"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值</summary>
		public override Object this[String name]
		{
			// Returns the boxed backing field for each known column name; any other name goes to
			// the base indexer.
			get
			{
				switch (name)
				{
					case "ID": return _ID;
					case "ADPlatformProviderID": return _ADPlatformProviderID;
					case "Sdkid": return _Sdkid;
					case "StatisticsDate": return _StatisticsDate;
					case "RequestNum": return _RequestNum;
					case "ShowNum": return _ShowNum;
					case "ClickNum": return _ClickNum;
					case "ADNum": return _ADNum;
					case "ShowIncome": return _ShowIncome;
					case "ClickIncome": return _ClickIncome;
					case "DayIncome": return _DayIncome;
					default: return base[name];
				}
			}
			// Writes backing fields directly, so no change notification is raised. The Convert
			// calls throw on values they cannot convert, and a null value becomes 0 or
			// DateTime.MinValue.
			set
			{
				switch (name)
				{
					case "ID": _ID = Convert.ToInt64(value); break;
					case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
					case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
					case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
					case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
					case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
					case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
					case "ADNum": _ADNum = Convert.ToInt64(value); break;
					case "ShowIncome": _ShowIncome = Convert.ToDecimal(value); break;
					case "ClickIncome": _ClickIncome = Convert.ToDecimal(value); break;
					case "DayIncome": _DayIncome = Convert.ToDecimal(value); break;
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名

		/// <summary>取得广告数据SDK统计报表字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>主键ID(自增列)</summary>
			public static readonly Field ID = FindByName("ID");

			/// <summary>广告平台商ID</summary>
			public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

			/// <summary>SDKID</summary>
			public static readonly Field Sdkid = FindByName("Sdkid");

			/// <summary>日期</summary>
			public static readonly Field StatisticsDate = FindByName("StatisticsDate");

			/// <summary>请求数</summary>
			public static readonly Field RequestNum = FindByName("RequestNum");

			/// <summary>展示数</summary>
			public static readonly Field ShowNum = FindByName("ShowNum");

			/// <summary>点击数</summary>
			public static readonly Field ClickNum = FindByName("ClickNum");

			/// <summary>广告数</summary>
			public static readonly Field ADNum = FindByName("ADNum");

			/// <summary>展示收入</summary>
			public static readonly Field ShowIncome = FindByName("ShowIncome");

			/// <summary>点击收入</summary>
			public static readonly Field ClickIncome = FindByName("ClickIncome");

			/// <summary>日收入(展示收入加上点击收入)</summary>
			public static readonly Field DayIncome = FindByName("DayIncome");

			/// <summary>
			/// Resolves a Field from the table metadata by property name. Each static readonly
			/// field above is looked up once, when the nested class is first used.
			/// </summary>
			private static Field FindByName(String name)
			{
				return Meta.Table.FindByName(name);
			}
		}
		#endregion
		#region 获取/格式化 数据
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static ADPPSDKStatistics FindByID(Int64 id)
		{
			// With more than 5000 rows the lookup queries the database; at 5000 or fewer it
			// searches the cached entity list in memory.
			if (Meta.Count > 5000)
				return Find(ADPPSDKStatistics._.ID, id);
			else
			{
				return Meta.Cache.Entities.Find(ADPPSDKStatistics._.ID, id);
			}
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<ADPPSDKStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
		{
			// Uses the same 5000-row threshold as FindByID to choose between a database query and
			// the entity cache.
			if (Meta.Count > 5000)
				return FindAll(ADPPSDKStatistics._.ADPlatformProviderID, adplatformproviderid);
			else
			{
				return Meta.Cache.Entities.FindAll(ADPPSDKStatistics._.ADPlatformProviderID, adplatformproviderid);
			}
		}
		#endregion

		#region 扩展查询


		/// <summary>
		/// 根据关键字构建查询条件
		/// </summary>
		static string SearchWhere(String key)
		{
			// An empty or null key adds nothing, so the result is the string form of an empty
			// WhereExpression.
			WhereExpression whereBuilder = new WhereExpression();
			if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereBuilder.Builder, key);
			return whereBuilder;
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		static string EscapeSqlText(String value)
		{
			// Doubles each single quote so the value stays inside a quoted SQL literal; for
			// example, it turns O'Neil into O''Neil. A null value throws, and the callers in this
			// file pass only non-empty strings.
			return value.Replace("'", "''");
		}


		/// <summary>
		/// 根据条件查询指定时间
		/// </summary>
		public static EntityList<ADPPSDKStatistics> SearchADPPSDKStatisticsByWhere(ref int totalPageCount, long adPlatformId, long sdkId, string startDate, string endDate, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
		{
			// The provider equality always comes first, so each later fragment can begin with
			// "and".
			StringBuilder whereBuilder = new StringBuilder();
			whereBuilder.AppendFormat(" {0} = {1} ",_.ADPlatformProviderID,adPlatformId);
			if (sdkId > 0)
			{
				whereBuilder.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
			}
			// Four cases: both dates give an inclusive between; only an end date gives <=; only a
			// start date gives >=; neither gives the last seven days.
			if (!String.IsNullOrEmpty(startDate) && !String.IsNullOrEmpty(endDate))
			{
				whereBuilder.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, EscapeSqlText(startDate), EscapeSqlText(endDate));
			}
			else if (String.IsNullOrEmpty(startDate) && !String.IsNullOrEmpty(endDate))
			{
                whereBuilder.AppendFormat(" and {0} <= '{1}' ", _.StatisticsDate, EscapeSqlText(endDate));
			}
			else if (!String.IsNullOrEmpty(startDate) && String.IsNullOrEmpty(endDate))
			{
				whereBuilder.AppendFormat(" and {0} >= '{1}' ", _.StatisticsDate, EscapeSqlText(startDate));
			}
			else
			{
				// The default window runs from today minus seven days to today, with both dates
				// formatted by the current culture's short date pattern.
				whereBuilder.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
			}
			// Without an explicit order, rows are sorted by the StatisticsDate column.
			if (String.IsNullOrEmpty(orderWhere))
			{
				orderWhere = _.StatisticsDate;
			}
			// The count uses the same where text as the page query, so totalPageCount matches the
			// filtered rows. The start row is (pageIndex - 1) * pageSize; for example, pageIndex 3
			// with pageSize 10 starts at row 20.
			int totalCount = FindCount(whereBuilder.ToString(), null, null, 0, 0);
			totalPageCount = GetPageCount(totalCount, pageSize);
			return FindAll(whereBuilder.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
		}

		/// <summary>
		/// 查询数据
		/// </summary>
		public static EntityList<ADPPSDKStatistics> SearchADPPSDKStatisticsByWhere(long adPlatformId, long sdkId, string startDate, string endDate, string orderWhere = null,int pageSize=1)
		{
			// Same filter rules as the paged overload, but it reports no page count and always
			// reads from row 0.
			StringBuilder whereBuilder = new StringBuilder();
			whereBuilder.AppendFormat(" {0} = {1} ",_.ADPlatformProviderID,adPlatformId);
			// A non-positive sdkId returns an empty list without running any query.
			if (sdkId > 0)
			{
				whereBuilder.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
				if (!String.IsNullOrEmpty(startDate) && !String.IsNullOrEmpty(endDate))
				{
					whereBuilder.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, EscapeSqlText(startDate), EscapeSqlText(endDate));
				}
				else if (String.IsNullOrEmpty(startDate) && !String.IsNullOrEmpty(endDate))
				{
					whereBuilder.AppendFormat(" and {0} <= '{1}' ", _.StatisticsDate, EscapeSqlText(endDate));
				}
				else if (!String.IsNullOrEmpty(startDate) && String.IsNullOrEmpty(endDate))
				{
					whereBuilder.AppendFormat(" and {0} >= '{1}' ", _.StatisticsDate, EscapeSqlText(startDate));
				}
				else
				{
					whereBuilder.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
				}
			}
			else {
				return new EntityList<ADPPSDKStatistics>();
			}
			
			if (String.IsNullOrEmpty(orderWhere))
			{
				orderWhere = _.StatisticsDate;
			}
			// Returns at most pageSize rows, which is 1 when the default is used.
			return FindAll(whereBuilder.ToString(), orderWhere, null, 0, pageSize);
		}
		/// <summary>
		/// 根据平台条件获取单天数据
		/// </summary>
		public static EntityList<ADPPSDKStatistics> SearchADPPSDKStatisticsByWhere(long adPlatformId, long sdkId, DateTime startDate, DateTime endDate, string orderWhere = null)
		{
			// Starts with "1=1" so every appended condition can begin with "and".
			StringBuilder whereBuilder = new StringBuilder(" 1=1 ");
			// Only when both IDs are positive does this return stored rows. Otherwise it returns
			// per-date totals over the matching rows.
			if (adPlatformId > 0 && sdkId > 0)
			{
				whereBuilder.AppendFormat(" and {0} = {1} ", _.ADPlatformProviderID, adPlatformId);
				whereBuilder.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
				whereBuilder.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, startDate, endDate);
			}
			else {
				// The constant zeros for ID, provider and SDK let the aggregate rows bind onto
				// this entity type. Those rows therefore have ID 0 and match no stored record.
				StringBuilder sbSql = new StringBuilder(@"select 
                                0 'ID',
                                0 'ADPlatformProviderID',
                                0 'SDKID',
                                StatisticsDate,
                                SUM(RequestNum) 'RequestNum',
                                SUM(ShowNum) 'ShowNum',
                                SUM(ClickNum) 'ClickNum',
                                SUM(ADNum) 'ADNum',
                                SUM(ShowIncome) 'ShowIncome',
                                SUM(ClickIncome) 'ClickIncome',
                                SUM(DayIncome) 'DayIncome'
                                from ADPPSDKStatistics ");
                // DateTime values are inserted through their default ToString, so the literal
                // follows the current culture's date and time format.
                sbSql.AppendFormat(" where {0} between '{1}' and '{2}' ", _.StatisticsDate, startDate, endDate);
				if (adPlatformId > 0) {
					sbSql.AppendFormat(" and {0}={1} ",_.ADPlatformProviderID,adPlatformId);
				}
				if (sdkId > 0) {
					sbSql.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
				}
                // On this path the order is fixed to date descending, and orderWhere is ignored.
                sbSql.Append(" group by StatisticsDate order by StatisticsDate desc ");
				return FindAll(sbSql.ToString());
			}
			if (String.IsNullOrEmpty(orderWhere))
			{
				// The default sort here is newest first, unlike the string-date overloads, which
				// sort ascending.
				orderWhere = (_.StatisticsDate).ToString() + " desc";
			}
			return FindAll(whereBuilder.ToString(), orderWhere, null, 0, 0);
		}
		/// <summary>
		/// 导出数据
		/// </summary>
		public static DataTable GetExportData(long adPlatformId, long sdkId, DateTime startDate, DateTime endDate)
		{
			DataTable dt = new DataTable();
			// Both IDs zero sums every provider's rows per date. Any other combination lists
			// single rows for one provider.
			if (adPlatformId == 0 && sdkId == 0)
			{
				// Column aliases are the export headers; style 102 of CONVERT renders the date as
				// yyyy.mm.dd.
				string sqlStr = @"select 
                                CONVERT(varchar,StatisticsDate,102) '日期',
                                SUM(RequestNum) '请求数(次)',
                                SUM(ShowNum) '展示数(次)',
                                SUM(ClickNum) '点击数(次)',
                                SUM(ADNum) '广告数(次)',
                                SUM(ShowIncome) '展示收入',
                                SUM(ClickIncome) '点击收入',
                                SUM(DayIncome) '日收入'
                                from ADPPSDKStatistics ";
				// No check on date order here; if startDate is after endDate, the between matches
				// nothing.
				sqlStr += String.Format(" where {0} between '{1}' and '{2}' ", _.StatisticsDate, startDate, endDate);
				sqlStr += " group by StatisticsDate order by StatisticsDate ";
				dt = Meta.Query(sqlStr).Tables[0];
			}
			else
			{
				StringBuilder sqlStr = new StringBuilder();
				sqlStr.Append(@"select 
                                    CONVERT(varchar,StatisticsDate,102) '日期',
                                    RequestNum '请求数(次)',
                                    ShowNum '展示数(次)',
                                    ClickNum '点击数(次)',
                                    ADNum '广告数(次)',
                                    ShowIncome '展示收入',
                                    ClickIncome '点击收入',
                                    DayIncome '日收入' 
                                    from ADPPSDKStatistics ");
				// The provider filter is always applied in this branch, so a zero adPlatformId
				// with a positive sdkId matches only rows whose provider ID is 0.
				sqlStr.AppendFormat(" where {0}={1} ", _.ADPlatformProviderID, adPlatformId);
				if (sdkId > 0)
				{
					sqlStr.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
				}
                // When endDate is earlier than startDate, the date filter is dropped and all dates
                // for the provider are exported.
                if (endDate >= startDate) {
                    sqlStr.AppendFormat(" and {0} between '{1}' and '{2}' ", _.StatisticsDate, startDate.ToString(), endDate.ToString());
                }
				// Sorts oldest first, as the aggregated branch does.
				sqlStr.Append(" order by StatisticsDate ");
				dt = Meta.Query(sqlStr.ToString()).Tables[0];
			}
			// The subtotal row fills columns by position, so it depends on both select lists
			// keeping date first and the seven numeric columns in this order.
			DataRow dr = dt.NewRow();
			dr[0] = "小结";
			// Compute runs before dr is added to Rows, so each sum covers only the query rows. On
			// an empty result, Compute returns DBNull and the subtotal cells stay empty.
			dr[1] = dt.Compute("SUM([请求数(次)])", "");
			dr[2] = dt.Compute("SUM([展示数(次)])", "");
			dr[3] = dt.Compute("SUM([点击数(次)])", "");
			dr[4] = dt.Compute("SUM([广告数(次)])", "");
			dr[5] = dt.Compute("SUM([展示收入])", "");
			dr[6] = dt.Compute("SUM([点击收入])", "");
			dr[7] = dt.Compute("SUM([日收入])", "");
			// The subtotal row is always the last row, even when the query returned nothing.
			dt.Rows.Add(dr);
			return dt;
		}
		#endregion
	}
}
