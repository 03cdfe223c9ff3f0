/*
 * Maps the view vwUserEmailInfo on the MASPBiz connection to an XCode entity with the columns ID,
 * Email, Name and Type. Each typed setter stores its value only when OnPropertyChanging accepts
 * it, and then raises OnPropertyChanged. The string indexer writes the backing fields directly
 * with Convert and raises no notifications, and it passes any other name to the base class. The
 * nested _ class holds Field objects for the same four columns, looked up from Meta.Table, for use
 * in query expressions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>大众Usersandglobalprivileges邮件简介</summary>
    [Serializable]
    [DataObject]
    [Description("大众Usersandglobalprivileges邮件简介")]
    [BindTable("vwUserEmailInfo", Description = "大众Usersandglobalprivileges邮件简介", ConnName = "MASPBiz", DbType = DatabaseType.Access, IsView = true)]
    public class VwUserEmailInfo : BaseDalnoriaEntity<VwUserEmailInfo>, IVwUserEmailInfo
    {

        #region 属性
        /// <summary>
        /// DataObjectField marks ID as neither a primary key nor an identity column.
        /// </summary>
        private Int64 _ID;
        /// <summary>编号</summary>
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(1, "ID", "编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // If OnPropertyChanging returns false, the value is discarded and no change event is
            // raised. Every column follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _Email;
        /// <summary>邮件</summary>
        [DisplayName("邮件")]
        [Description("邮件")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(2, "Email", "邮件", null, "nvarchar(150)", 0, 0, true)]
        public virtual String Email
        {
            get { return _Email; }
            set { if (OnPropertyChanging("Email", value)) { _Email = value; OnPropertyChanged("Email"); } }
        }

        private String _Name;
        /// <summary>角色名称</summary>
        [DisplayName("角色名称")]
        [Description("角色名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "Name", "角色名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String Name
        {
            get { return _Name; }
            set { if (OnPropertyChanging("Name", value)) { _Name = value; OnPropertyChanged("Name"); } }
        }

        private Int32 _Type;
        /// <summary>点胶阀门类型</summary>
        [DisplayName("点胶阀门类型")]
        [Description("点胶阀门类型")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "Type", "点胶阀门类型", null, "int", 10, 0, false)]
        public virtual Int32 Type
        {
            get { return _Type; }
            set { if (OnPropertyChanging("Type", value)) { _Type = value; OnPropertyChanged("Type"); } }
        }
        #endregion

        #region 查询
        /// <summary>构造按关键字查询的条件</summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression empty. Otherwise SearchWhereByKeys writes
            // the key conditions into the builder before the cast turns the expression into text.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return (String)exp;
        }
        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // The switch matches names case-sensitively, so "id" goes to base[name] and not to
                // _ID.
                switch (name)
                {
                    case "ID": return _ID;
                    case "Email": return _Email;
                    case "Name": return _Name;
                    case "Type": return _Type;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Convert throws on values it cannot convert; for example, "abc" for ID raises
                    // FormatException. This path skips the change notifications that the typed
                    // setters raise.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Email": _Email = Convert.ToString(value); break;
                    case "Name": _Name = Convert.ToString(value); break;
                    case "Type": _Type = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得大众Usersandglobalprivileges邮件简介字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>编号</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>邮件</summary>
            public static readonly Field Email = FindByName("Email");

            /// <summary>角色名称</summary>
            public static readonly Field Name = FindByName("Name");

            /// <summary>点胶阀门类型</summary>
            public static readonly Field Type = FindByName("Type");

            /// <summary>
            /// The fields are looked up once, when _ is first used, from the table metadata bound
            /// by the BindTable attribute.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
