/*
 * Maps the EmailPushSendObject table on the MASPBiz connection: one row per recipient of an
 * EmailPush, with its name, address, send time, status and send count. EmailPushID ties each row
 * to its parent, and the parent is fetched lazily through EmailPush.FindByID. FindAllByEmailPushID
 * is what EmailPush uses to load its recipient collection; it reads from the entity cache or from
 * the database depending on the table's size. The indexer and the nested field class give
 * name-based access to the same columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using Garvolor.Dalnoria.Entities;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;
using System.Web.Security;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>邮件推送对象列表</summary>
    [BindTable("EmailPushSendObject", Description = "邮件推送对象列表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_EMAILPUSHSENDOBJECT", true, "ID")]
    [BindIndex("IX_EmailPushSendObject_EmailPushID", false, "EmailPushID")]
    [BindRelation("EmailPushID", false, "EmailPush", "ID")]
    [DataObject]
    [Description("邮件推送对象列表")]
    [Serializable]
    public class EmailPushSendObject : BaseDalnoriaEntity<EmailPushSendObject>, IEmailPushSendObject
    {
        #region 对象操作

        /// <summary>
        /// Cached parent push, kept out of binary and XML serialization like the collection on the
        /// parent side.
        /// </summary>
        [NonSerialized]
        private EmailPush _EmailPush;
        /// <summary>邮件推送</summary>
        [XmlIgnore]
        public EmailPush EmailPush
        {
            get
            {
                // The lookup runs only when nothing is cached, the foreign key is above 0, and no
                // earlier attempt has set the marker. A parent that is not found therefore stays
                // null without repeated queries.
                if (_EmailPush == null && EmailPushID > 0 && !Dirtys.ContainsKey("EmailPush"))
                {
                    // Uses the parent's FindByID, which switches between cache and direct query at
                    // 5000 rows.
                    _EmailPush = EmailPush.FindByID(EmailPushID);
                    // Setting the marker even when FindByID returns null is what prevents a query
                    // on every read for a dangling EmailPushID.
                    Dirtys["EmailPush"] = true;
                }
                return _EmailPush;
            }
            // An assigned value replaces the cached parent without changing EmailPushID, so the
            // two can disagree until the key is set as well.
            set { _EmailPush = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EmailPushSendObject FindByID(long id)
        {
            // Above 5000 rows the query goes to the database; otherwise the cached entity list is
            // searched by ID.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据邮件推送ID查找</summary>
        /// <param name="emailpushid">邮件推送ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<EmailPushSendObject> FindAllByEmailPushID(long emailpushid)
        {
            // Same 5000-row switch as FindByID. Below it, the recipients of one push are filtered
            // from the in-memory cache instead of queried.
            if (Meta.Count > 5000) return FindAll(_.EmailPushID, emailpushid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.EmailPushID, emailpushid);
        }
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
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

        /// <summary>
        /// Foreign key to EmailPush.ID, backed by a non-unique index, so many recipient rows can
        /// share one push.
        /// </summary>
        private Int64 _EmailPushID;
        /// <summary>邮件推送ID</summary>
        [DisplayName("邮件推送ID")]
        [Description("邮件推送ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "EmailPushID", "邮件推送ID", null, "bigint", 19, 0, false)]
        public virtual Int64 EmailPushID
        {
            get { return _EmailPushID; }
            set { if (OnPropertyChanging("EmailPushID", value)) { _EmailPushID = value; OnPropertyChanged("EmailPushID"); } }
        }

        private String _EmailToName;
        /// <summary>收件人姓名</summary>
        [DisplayName("收件人姓名")]
        [Description("收件人姓名")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(3, "EmailToName", "收件人姓名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String EmailToName
        {
            get { return _EmailToName; }
            set { if (OnPropertyChanging("EmailToName", value)) { _EmailToName = value; OnPropertyChanged("EmailToName"); } }
        }

        private String _EmailToAddress;
        /// <summary>收件人邮件地址</summary>
        [DisplayName("收件人邮件地址")]
        [Description("收件人邮件地址")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(4, "EmailToAddress", "收件人邮件地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String EmailToAddress
        {
            get { return _EmailToAddress; }
            set { if (OnPropertyChanging("EmailToAddress", value)) { _EmailToAddress = value; OnPropertyChanged("EmailToAddress"); } }
        }

        private DateTime _SendTime;
        /// <summary>发送时间</summary>
        [DisplayName("发送时间")]
        [Description("发送时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(5, "SendTime", "发送时间", null, "datetime", 3, 0, false)]
        public virtual DateTime SendTime
        {
            get { return _SendTime; }
            set { if (OnPropertyChanging("SendTime", value)) { _SendTime = value; OnPropertyChanged("SendTime"); } }
        }

        /// <summary>
        /// The column default is 0, so a row inserted without a status starts as not yet sent.
        /// </summary>
        private Int32 _SendStatus;
        /// <summary>发送状态(0：未发送  1：发送成功 2：发送失败)</summary>
        [DisplayName("发送状态0：未发送1：发送成功2：发送失败")]
        [Description("发送状态(0：未发送  1：发送成功 2：发送失败)")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "SendStatus", "发送状态(0：未发送  1：发送成功 2：发送失败)", "0", "int", 10, 0, false)]
        public virtual Int32 SendStatus
        {
            get { return _SendStatus; }
            set { if (OnPropertyChanging("SendStatus", value)) { _SendStatus = value; OnPropertyChanged("SendStatus"); } }
        }

        /// <summary>
        /// The column default is 0; nothing in this class increments it, so any count comes from
        /// whatever code sets the property.
        /// </summary>
        private Int32 _SendCnt;
        /// <summary>发送次数</summary>
        [DisplayName("发送次数")]
        [Description("发送次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "SendCnt", "发送次数", "0", "int", 10, 0, false)]
        public virtual Int32 SendCnt
        {
            get { return _SendCnt; }
            set { if (OnPropertyChanging("SendCnt", value)) { _SendCnt = value; OnPropertyChanged("SendCnt"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Name-based read of the seven mapped columns; other names go to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "EmailPushID": return _EmailPushID;
                    case "EmailToName": return _EmailToName;
                    case "EmailToAddress": return _EmailToAddress;
                    case "SendTime": return _SendTime;
                    case "SendStatus": return _SendStatus;
                    case "SendCnt": return _SendCnt;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Like the parent's indexer, these writes bypass OnPropertyChanging and
                    // OnPropertyChanged, and Convert.ToInt64 maps a null value to 0.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "EmailPushID": _EmailPushID = Convert.ToInt64(value); break;
                    case "EmailToName": _EmailToName = Convert.ToString(value); break;
                    case "EmailToAddress": _EmailToAddress = Convert.ToString(value); break;
                    case "SendTime": _SendTime = Convert.ToDateTime(value); break;
                    case "SendStatus": _SendStatus = Convert.ToInt32(value); break;
                    case "SendCnt": _SendCnt = Convert.ToInt32(value); break;
                    // Names that are not columns of this table are forwarded to the base class.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得邮件推送对象列表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>邮件推送ID</summary>
            public static readonly Field EmailPushID = FindByName("EmailPushID");

            ///<summary>收件人姓名</summary>
            public static readonly Field EmailToName = FindByName("EmailToName");

            ///<summary>收件人邮件地址</summary>
            public static readonly Field EmailToAddress = FindByName("EmailToAddress");

            ///<summary>发送时间</summary>
            public static readonly Field SendTime = FindByName("SendTime");

            ///<summary>发送状态(0：未发送  1：发送成功 2：发送失败)</summary>
            public static readonly Field SendStatus = FindByName("SendStatus");

            ///<summary>发送次数</summary>
            public static readonly Field SendCnt = FindByName("SendCnt");

            /// <summary>
            /// Each Field is looked up once from the table metadata when the nested type
            /// initialises, and is null if the name is absent.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
