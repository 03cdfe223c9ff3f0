/*
 * Maps the EmailTemplate table to an XCode entity and adds lookup, paged search, sort checking and
 * duplicate checks over it. Each property setter stores its value only when OnPropertyChanging
 * returns true, and only then raises OnPropertyChanged. Queries read either the entity cache
 * (Meta.Cache) or the database, depending on row count or method. The paged search and CheckExists
 * both skip rows whose DeletionStateCode is set. The nested _ class supplies the Field objects
 * that the query code formats into SQL text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities {
    
    /// <summary>
    /// Binds the entity to table EmailTemplate on connection MASPBiz as SQL Server, with a unique
    /// primary index PK_EMAILTEMPLATE on ID.
    /// </summary>
    [Serializable] 
    [DataObject] 
    [Description("邮件模板管理")] 
    [BindIndex("PK_EMAILTEMPLATE", true, "ID")] 
    [BindTable("EmailTemplate", Description = "邮件模板管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)] 
    public class EmailTemplate : BaseDalnoriaEntity<EmailTemplate>, IEmailTemplate {
        
        /// <summary>
        /// Primary key: the DataObjectField flags mark it as key and identity, not nullable, with
        /// precision 19 to match bigint.
        /// </summary>
        private Int64 _ID;
        [System.ComponentModel.DataObjectField(true, true, false, 19), DisplayName("主键ID自增列"), Description("主键ID(自增列)")]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }
        
        private String _TemplateCode;
        [System.ComponentModel.DataObjectField(false, false, false, 50), DisplayName("邮件编号"), Description("邮件编号")]
        [BindColumn(2, "TemplateCode", "邮件编号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String TemplateCode { get { return _TemplateCode; } set { if (OnPropertyChanging("TemplateCode", value)) { _TemplateCode = value; OnPropertyChanged("TemplateCode"); } } }
        
        private String _TemplateName;
        [System.ComponentModel.DataObjectField(false, false, false, 100), DisplayName("邮件模板名称"), Description("邮件模板名称")]
        [BindColumn(3, "TemplateName", "邮件模板名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TemplateName { get { return _TemplateName; } set { if (OnPropertyChanging("TemplateName", value)) { _TemplateName = value; OnPropertyChanged("TemplateName"); } } }
        
        private String _EmailSubject;
        [System.ComponentModel.DataObjectField(false, false, false, 300), DisplayName("邮件主题"), Description("邮件主题")]
        [BindColumn(4, "EmailSubject", "邮件主题", null, "nvarchar(300)", 0, 0, true)]
        public virtual String EmailSubject { get { return _EmailSubject; } set { if (OnPropertyChanging("EmailSubject", value)) { _EmailSubject = value; OnPropertyChanged("EmailSubject"); } } }
        
        private String _EmailContent;
        /// <summary>
        /// Length -1 in DataObjectField is how the unbounded nvarchar(MAX) column is declared.
        /// </summary>
        [System.ComponentModel.DataObjectField(false, false, false, -1), DisplayName("邮件内容"), Description("邮件内容")]
        [BindColumn(5, "EmailContent", "邮件内容", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String EmailContent { get { return _EmailContent; } set { if (OnPropertyChanging("EmailContent", value)) { _EmailContent = value; OnPropertyChanged("EmailContent"); } } }
        
        private Int32 _SortCode;
        [System.ComponentModel.DataObjectField(false, false, false, 10), DisplayName("排序号"), Description("排序号")]
        [BindColumn(6, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode { get { return _SortCode; } set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } } }
        
        private Boolean _IsEffective;
        [System.ComponentModel.DataObjectField(false, false, false, 1), DisplayName("是否有效0：无效1：有效"), Description("是否有效(0：无效 1：有效)")]
        [BindColumn(7, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective { get { return _IsEffective; } set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } } }
        
        private Boolean _DeletionStateCode;
        [System.ComponentModel.DataObjectField(false, false, false, 1), DisplayName("是否删除0：未删除1：已删除"), Description("是否删除(0：未删除 1：已删除)")]
        [BindColumn(8, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode { get { return _DeletionStateCode; } set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } } }
        
        private DateTime _CreatedOn;
        /// <summary>
        /// Declared datetime with precision 3.
        /// </summary>
        [System.ComponentModel.DataObjectField(false, false, false, 3), DisplayName("创建时间"), Description("创建时间")]
        [BindColumn(9, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn { get { return _CreatedOn; } set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } } }
        
        private String _CreatedBy;
        /// <summary>
        /// CreatedBy and ModifiedBy are varchar, not nvarchar like the name columns beside them.
        /// </summary>
        [System.ComponentModel.DataObjectField(false, false, false, 50), DisplayName("创建者ID"), Description("创建者ID")]
        [BindColumn(10, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy { get { return _CreatedBy; } set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } } }
        
        private String _CreatedByName;
        [System.ComponentModel.DataObjectField(false, false, false, 150), DisplayName("创建者名称"), Description("创建者名称")]
        [BindColumn(11, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName { get { return _CreatedByName; } set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } } }
        
        private DateTime _ModifiedOn;
        [System.ComponentModel.DataObjectField(false, false, false, 3), DisplayName("修改时间"), Description("修改时间")]
        [BindColumn(12, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn { get { return _ModifiedOn; } set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } } }
        
        private String _ModifiedBy;
        [System.ComponentModel.DataObjectField(false, false, false, 50), DisplayName("修改者ID"), Description("修改者ID")]
        [BindColumn(13, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy { get { return _ModifiedBy; } set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } } }
        
        private String _ModifiedByName;
        [System.ComponentModel.DataObjectField(false, false, false, 150), DisplayName("修改者名称"), Description("修改者名称")]
        [BindColumn(14, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName { get { return _ModifiedByName; } set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } } }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EmailTemplate FindByID(Int64 id) {
            // Above 5000 rows the query goes to the database; otherwise it searches the cached
            // entity list. For example, with Meta.Count 4000 the cache is searched.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }
        
        /// <summary>
        /// With a null or empty key no condition is added, so the expression comes back empty; the
        /// WhereExpression is returned through its conversion to String.
        /// </summary>
        static String SearchWhere(String key) {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        
        /// <summary>
        /// Returns one page of non-deleted templates whose TemplateCode or TemplateName contains
        /// the given text, and sets totalPageCount as a side effect. pageindex is 1-based. For
        /// example, pageindex 3 and pagesize 20 skip 40 rows and take 20. pagesize defaults to 1.
        /// </summary>
        public static EntityList<EmailTemplate> SearchEmailTemplateByWhere(ref Int32 totalPageCount, string where, string orderWhere = null, int pageindex = 1, int pagesize = 1)
        {
            var strWhere = new StringBuilder();
            // Always the first condition, so deleted rows are left out whether or not search text
            // is given.
            strWhere.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            if (!string.IsNullOrEmpty(where))
            {
                // The same text, passed through SafeSql, fills both like patterns, so a match on
                // either column is enough.
                strWhere.AppendFormat(" and ({0} like '%{1}%' or {2} like '%{3}%') ",  _.TemplateCode, SafeSql(where), _.TemplateName, SafeSql(where));
            }
            // The count uses the same where string as the page fetch, so the page count agrees
            // with the rows that can be paged through.
            totalPageCount = GetPageCount(FindCount(strWhere.ToString(), null, null, 0, 0), pagesize);
            // The order text goes through FormatOrder first; a null result there means the page is
            // fetched with no order. A null list from FindAll becomes an empty list.
            return EmailTemplate.FindAll(strWhere.ToString(), FormatOrder(orderWhere), null, (pageindex - 1) * pagesize, pagesize) ?? new EntityList<EmailTemplate>();
        }

        /// <summary>
        /// Accepts comma-separated items, each a column name alone or followed by asc or desc. Any
        /// bad item makes the whole result null rather than dropping that item. For example,
        /// "SortCode desc, ID" gives "SortCode desc,ID", while "SortCode up" gives null.
        /// </summary>
        private static String FormatOrder(String order)
        {
            // Null or empty input is returned unchanged.
            if (String.IsNullOrEmpty(order)) return order;
            var parts = new List<String>();
            foreach (var item in order.Split(','))
            {
                // Splitting on spaces and tabs with empty entries removed collapses runs of
                // whitespace, so "ID   desc" becomes the tokens ID and desc. A trailing comma
                // leaves an empty item with zero tokens, and that item fails the check below.
                var tokens = item.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // More than two tokens, as in "ID desc x", are rejected.
                if (tokens.Length == 0 || tokens.Length > 2) return null;
                // The first token must name a column of this table.
                if (Meta.Table.FindByName(tokens[0]) == null) return null;
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return null;
                // Tokens are rejoined with a single space, so the output is normalized text.
                parts.Add(String.Join(" ", tokens));
            }
            return String.Join(",", parts.ToArray());
        }

        /// <summary>
        /// 验证邮件名，邮件编码是否存在，查看列表是否已经存在不同ID值的数据
        /// </summary> 
        /// <param name="tmpName"></param>
        /// <param name="tmpCode"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool CheckExists(string tmpName, string tmpCode, long id, ref int columnIndex)
        {
            // Works on the cached entity list, not a fresh query. It collects non-deleted
            // templates whose name or code equals the given values. Passing the id of the record
            // being edited lets that record match itself without being reported. columnIndex is
            // written only when true is returned.
            List<EmailTemplate> lstTmp = EmailTemplate.Meta.Cache.Entities.FindAll(p => !p.DeletionStateCode && (p.TemplateName == tmpName || p.TemplateCode == tmpCode));
            if (lstTmp != null && lstTmp.Count > 0)
            {
                var item = lstTmp.Where(p => p.TemplateCode == tmpCode).FirstOrDefault();
                if (item != null)
                {
                    if (item.ID != id)
                    {
                        // The code check runs before the name check, so when both clash with other
                        // rows, 2 is reported.
                        columnIndex = 2;
                        return true;
                    }
                }
                item = lstTmp.Where(p => p.TemplateName == tmpName).FirstOrDefault();
                if (item != null)
                {
                    if (item.ID != id)
                    {
                        // 1 marks a name clash; 2 above marks a code clash.
                        columnIndex = 1;
                        return true;
                    }
                }
            }
            return false;
        }

        #region 获取/设置 字段值
        /// <summary>
        /// 索引访问器
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name] {
            // Reads and writes the backing fields directly. Unlike the properties, setting through
            // this indexer does not call OnPropertyChanging or OnPropertyChanged. Names not listed
            // fall through to the base indexer.
            get {
                switch (name) {
                    case "ID" : return _ID;
                    case "TemplateCode" : return _TemplateCode;
                    case "TemplateName" : return _TemplateName;
                    case "EmailSubject" : return _EmailSubject;
                    case "EmailContent" : return _EmailContent;
                    case "SortCode" : return _SortCode;
                    case "IsEffective" : return _IsEffective;
                    case "DeletionStateCode" : return _DeletionStateCode;
                    case "CreatedOn" : return _CreatedOn;
                    case "CreatedBy" : return _CreatedBy;
                    case "CreatedByName" : return _CreatedByName;
                    case "ModifiedOn" : return _ModifiedOn;
                    case "ModifiedBy" : return _ModifiedBy;
                    case "ModifiedByName" : return _ModifiedByName;
                    default: return base[name];
                }
            }
            // Values are converted with Convert. For example, "5" for SortCode becomes 5, while
            // "abc" throws FormatException. A null string value becomes String.Empty, and a null
            // for ID or SortCode becomes 0.
            set {
                switch (name) {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "TemplateCode" : _TemplateCode = Convert.ToString(value); break;
                    case "TemplateName" : _TemplateName = Convert.ToString(value); break;
                    case "EmailSubject" : _EmailSubject = Convert.ToString(value); break;
                    case "EmailContent" : _EmailContent = Convert.ToString(value); break;
                    case "SortCode" : _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective" : _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode" : _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy" : _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy" : _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名
        /// <summary>
        /// 取得邮件模板管理字段信息的快捷方式
        /// </summary>
        public class _ {
            /// <summary>
            /// Each Field below is looked up once, by column name, from Meta.Table when the class
            /// is first used. FindByID and the search text use these Fields in place of literal
            /// column names.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>邮件编号</summary>
            public static readonly Field TemplateCode = FindByName("TemplateCode");
            
            /// <summary>邮件模板名称</summary>
            public static readonly Field TemplateName = FindByName("TemplateName");
            
            /// <summary>邮件主题</summary>
            public static readonly Field EmailSubject = FindByName("EmailSubject");
            
            /// <summary>邮件内容</summary>
            public static readonly Field EmailContent = FindByName("EmailContent");
            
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
        }
        #endregion
    }
}
