// Stands in for the XCode ORM's Entity<TEntity>: the static finders (Find, FindAll, FindCount, SearchWhereByKeys),
// Meta (table, row count, entity cache, raw queries, transactions, DAL) and the instance writes
// (Save, Insert, Update, Delete with the Valid/OnDelete hooks, Clone), all as T-SQL through System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace XCode
{
    [Serializable]
    public class Entity<TEntity> : EntityBase where TEntity : Entity<TEntity>, new()
    {
        /// <summary>The entity type's table, connection, cache and session.</summary>
        public static class Meta
        {
            static readonly EntityCache<TEntity> cache = new EntityCache<TEntity>();

            public static TableItem Table { get { return TableItem.Create(typeof(TEntity)); } }
            public static String TableName { get { return Table.TableName; } }
            public static String ConnName { get { return Table.ConnName; } }
            public static Field[] Fields { get { return Table.Fields; } }
            public static Field Unique { get { return Table.Identity ?? Table.PrimaryKeys.FirstOrDefault(); } }

            /// <summary>Rows in the table now.</summary>
            public static Int32 Count { get { return FindCount(); } }

            /// <summary>All rows, read once and read anew after this process writes to the connection.</summary>
            public static EntityCache<TEntity> Cache { get { return cache; } }

            public static DAL DBO { get { return DAL.Create(ConnName); } }

            public static IEntityOperate Factory { get { return new EntityOperate<TEntity>(); } }

            /// <summary>Runs a query on the entity's connection.</summary>
            public static DataSet Query(String sql) { return DBO.Select(sql); }

            /// <summary>Runs a statement on the entity's connection; affected rows.</summary>
            public static Int32 Execute(String sql) { return DBO.Execute(sql); }

            /// <summary>Begins (or nests into) the transaction of the entity's connection name, shared by all its entities.</summary>
            public static Int32 BeginTrans() { return DbSession.BeginTrans(ConnName); }
            public static Int32 Commit() { return DbSession.Commit(ConnName); }
            public static Int32 Rollback() { return DbSession.Rollback(ConnName); }

            internal static String Quoted { get { return "[" + TableName + "]"; } }
        }

        #region finding
        /// <summary>The first entity whose column equals the value, or null.</summary>
        public static TEntity Find(String name, Object value)
        {
            return Find(new[] { name }, new[] { value });
        }

        /// <summary>The first entity whose columns equal the values, or null.</summary>
        public static TEntity Find(String[] names, Object[] values)
        {
            var args = new List<Object>();
            var list = Load("SELECT TOP 1 * FROM " + Meta.Quoted + " WHERE " + Condition(names, values, args), args);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>The first entity matching a where clause, or null.</summary>
        public static TEntity Find(String whereClause)
        {
            var list = FindAll(whereClause, null, null, 0, 1);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>The entity of that key (identity or primary key), or null.</summary>
        public static TEntity FindByKey(Object key)
        {
            var f = Meta.Unique;
            if (f == null) throw new InvalidOperationException(Meta.TableName + " has no key");
            return Find(f.ColumnName, key);
        }

        /// <summary>All rows.</summary>
        public static EntityList<TEntity> FindAll()
        {
            return FindAll(null, null, null, 0, 0);
        }

        public static EntityList<TEntity> FindAll(String name, Object value)
        {
            return FindAll(new[] { name }, new[] { value });
        }

        public static EntityList<TEntity> FindAll(String[] names, Object[] values)
        {
            var args = new List<Object>();
            return Load("SELECT * FROM " + Meta.Quoted + " WHERE " + Condition(names, values, args), args);
        }

        /// <summary>Rows whose column equals the value, ordered and paged.</summary>
        public static EntityList<TEntity> FindAll(String name, Object value, String order, Int32 startRowIndex, Int32 maximumRows)
        {
            var args = new List<Object>();
            return Load(PageSql(Condition(new[] { name }, new[] { value }, args), order, null, startRowIndex, maximumRows), args);
        }

        /// <summary>A whole SELECT statement (its rows read into entities, unknown columns through the indexer), or else a where clause.</summary>
        public static EntityList<TEntity> FindAll(String sql)
        {
            if (sql != null && sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase)) return Load(sql, null);
            return FindAll(sql, null, null, 0, 0);
        }

        /// <summary>Rows matching the where clause in that order, with these columns (null/empty: all), from row
        /// startRowIndex (0-based) on, at most maximumRows of them (0: all); paged on the server.</summary>
        public static EntityList<TEntity> FindAll(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows)
        {
            return Load(PageSql(where, order, selects, startRowIndex, maximumRows), null);
        }

        public static Int32 FindCount()
        {
            return FindCount(null, null, null, 0, 0);
        }

        public static Int32 FindCount(String where)
        {
            return FindCount(where, null, null, 0, 0);
        }

        public static Int32 FindCount(String name, Object value)
        {
            return FindCount(new[] { name }, new[] { value });
        }

        public static Int32 FindCount(String[] names, Object[] values)
        {
            var args = new List<Object>();
            return Convert.ToInt32(DbSession.Scalar(Meta.ConnName, "SELECT COUNT(*) FROM " + Meta.Quoted + " WHERE " + Condition(names, values, args), args));
        }

        /// <summary>Rows matching the where clause (order and paging do not change a count).</summary>
        public static Int32 FindCount(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows)
        {
            var sql = "SELECT COUNT(*) FROM " + Meta.Quoted;
            if (!String.IsNullOrWhiteSpace(where)) sql += " WHERE " + where;
            return Convert.ToInt32(DbSession.Scalar(Meta.ConnName, sql, null));
        }

        /// <summary>Rows in which every blank-separated word of the key occurs in some text column (see SearchWhereByKeys).</summary>
        public static Int32 SearchCount(String key, String order, Int32 startRowIndex, Int32 maximumRows)
        {
            var sb = new StringBuilder();
            SearchWhereByKeys(sb, key);
            return FindCount(sb.ToString(), order, null, startRowIndex, maximumRows);
        }

        /// <summary>Appends to the builder a condition that every blank-separated key occurs (LIKE) in some text column.</summary>
        public static void SearchWhereByKeys(StringBuilder sb, String keys)
        {
            SearchWhereByKeys(sb, keys, null);
        }

        public static void SearchWhereByKeys(StringBuilder sb, String keys, Func<String, String> func)
        {
            if (sb == null || String.IsNullOrEmpty(keys)) return;
            var cols = Meta.Fields.Where(f => f.Type == typeof(String)).ToArray();
            if (cols.Length == 0) return;
            foreach (var key in keys.Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries))
            {
                String cond = func != null ? func(key) : null;
                if (String.IsNullOrEmpty(cond))
                {
                    var k = key.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
                    cond = String.Join(" Or ", cols.Select(f => "[" + f.ColumnName + "] Like N'%" + k + "%'"));
                }
                if (sb.Length > 0) sb.Append(" And ");
                sb.Append("(" + cond + ")");
            }
        }

        static String Condition(String[] names, Object[] values, List<Object> args)
        {
            if (names == null || values == null || names.Length != values.Length || names.Length == 0)
                throw new ArgumentException("names and values must be of one length");
            var sb = new StringBuilder();
            for (Int32 i = 0; i < names.Length; i++)
            {
                if (i > 0) sb.Append(" And ");
                var f = Meta.Table.FindByName(names[i]);
                var col = "[" + (f != null ? f.ColumnName : names[i]) + "]";
                if (values[i] == null || values[i] is DBNull) sb.Append(col + " Is Null");
                else
                {
                    sb.Append(col + "=@p" + args.Count);
                    args.Add(values[i]);
                }
            }
            return sb.ToString();
        }

        static String PageSql(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows)
        {
            if (String.IsNullOrWhiteSpace(selects)) selects = "*";
            var w = String.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where;
            var o = String.IsNullOrWhiteSpace(order) ? "" : " ORDER BY " + order;
            if (startRowIndex <= 0)
                return "SELECT " + (maximumRows > 0 ? "TOP " + maximumRows + " " : "") + selects + " FROM " + Meta.Quoted + w + o;

            // rows after startRowIndex: number them in the wanted order and keep the page
            var by = o.Length > 0 ? order : (Meta.Unique != null ? "[" + Meta.Unique.ColumnName + "]" : "(SELECT NULL)");
            var sql = "SELECT * FROM (SELECT " + selects + ", ROW_NUMBER() OVER (ORDER BY " + by + ") AS [XCode_RowNumber] FROM " + Meta.Quoted + w + ") AS [XCode_Page] WHERE [XCode_RowNumber] > " + startRowIndex;
            if (maximumRows > 0) sql += " AND [XCode_RowNumber] <= " + (startRowIndex + maximumRows);
            return sql + " ORDER BY [XCode_RowNumber]";
        }

        /// <summary>Runs a query and reads its rows into entities (a NULL column keeps the property's default).</summary>
        internal static EntityList<TEntity> Load(String sql, IList<Object> args)
        {
            var list = new EntityList<TEntity>();
            var table = Meta.Table;
            foreach (var row in DbSession.Rows(Meta.ConnName, sql, args))
            {
                var e = new TEntity();
                foreach (var kv in row)
                {
                    if (kv.Key == "XCode_RowNumber") continue;
                    var f = table.FindByName(kv.Key);
                    if (f != null) { if (kv.Value != null) e[f.Name] = EntityValue.ConvertTo(kv.Value, f.Type); }
                    else e[kv.Key] = kv.Value;
                }
                e.FromDatabase = true;
                list.Add(e);
            }
            return list;
        }
        #endregion

        #region writing
        /// <summary>Checks the data before it is written; throws to refuse it.</summary>
        public virtual void Valid(Boolean isNew) { }

        /// <summary>Inserts when new (no identity value yet, or not in the table), else updates.</summary>
        public override Int32 Save()
        {
            return IsNew() ? Insert() : Update();
        }

        Boolean IsNew()
        {
            var table = Meta.Table;
            if (table.Identity != null) return Convert.ToInt64(this[table.Identity.Name] ?? 0) == 0;
            if (FromDatabase || table.PrimaryKeys.Length == 0) return !FromDatabase;
            return FindCount(table.PrimaryKeys.Select(f => f.ColumnName).ToArray(), table.PrimaryKeys.Select(f => this[f.Name]).ToArray()) == 0;
        }

        public override Int32 Insert()
        {
            Valid(true);
            return OnInsert();
        }

        public override Int32 Update()
        {
            Valid(false);
            return OnUpdate();
        }

        public override Int32 Delete()
        {
            return OnDelete();
        }

        /// <summary>Writes the set columns (and the required ones without a default) as a new row; fills the identity.</summary>
        protected virtual Int32 OnInsert()
        {
            var table = Meta.Table;
            var cols = table.Fields.Where(f => !f.IsIdentity && (Dirtys[f.Name] || (!f.IsNullable && f.DefaultValue == null))).ToArray();
            var args = cols.Select(f => this[f.Name]).ToList();
            var sql = cols.Length == 0
                ? "INSERT INTO " + Meta.Quoted + " DEFAULT VALUES"
                : "INSERT INTO " + Meta.Quoted + " (" + String.Join(", ", cols.Select(f => "[" + f.ColumnName + "]")) + ") VALUES (" + String.Join(", ", cols.Select((f, i) => "@p" + i)) + ")";
            Int32 n;
            if (table.Identity != null)
            {
                var id = DbSession.Scalar(Meta.ConnName, sql + "; SELECT SCOPE_IDENTITY()", args);
                if (id != null && !(id is DBNull)) this[table.Identity.Name] = EntityValue.ConvertTo(id, table.Identity.Type);
                n = 1;
            }
            else n = DbSession.Execute(Meta.ConnName, sql, args);
            DbSession.Changed(Meta.ConnName);
            Written();
            return n;
        }

        /// <summary>Writes the changed columns to the row of this key.</summary>
        protected virtual Int32 OnUpdate()
        {
            var table = Meta.Table;
            var cols = table.Fields.Where(f => !f.IsIdentity && Dirtys[f.Name]).ToArray();
            if (cols.Length == 0) return 0;
            var args = cols.Select(f => this[f.Name]).ToList();
            var sql = "UPDATE " + Meta.Quoted + " SET " + String.Join(", ", cols.Select((f, i) => "[" + f.ColumnName + "]=@p" + i)) + " WHERE " + KeyCondition(args);
            var n = DbSession.Execute(Meta.ConnName, sql, args);
            DbSession.Changed(Meta.ConnName);
            Written();
            return n;
        }

        /// <summary>Deletes the row of this key; entities override it to delete their children first.</summary>
        protected virtual Int32 OnDelete()
        {
            var args = new List<Object>();
            var n = DbSession.Execute(Meta.ConnName, "DELETE FROM " + Meta.Quoted + " WHERE " + KeyCondition(args), args);
            DbSession.Changed(Meta.ConnName);
            return n;
        }

        String KeyCondition(List<Object> args)
        {
            var table = Meta.Table;
            var keys = table.Identity != null ? new[] { table.Identity } : table.PrimaryKeys;
            if (keys.Length == 0) throw new InvalidOperationException(table.TableName + " has no key to write by");
            return String.Join(" And ", keys.Select(f => { args.Add(this[f.Name]); return "[" + f.ColumnName + "]=@p" + (args.Count - 1); }));
        }

        void Written()
        {
            foreach (var f in Meta.Table.Fields) Dirtys.Remove(f.Name);
            FromDatabase = true;
        }

        /// <summary>A copy with the same values, the same changed (dirty) names and the same new/stored state.</summary>
        public override Object Clone()
        {
            var e = new TEntity();
            foreach (var f in Meta.Table.Fields) e[f.Name] = this[f.Name];
            foreach (var kv in Extends) e[kv.Key] = kv.Value;
            foreach (var kv in Dirtys) e.Dirtys[kv.Key] = kv.Value;
            e.FromDatabase = FromDatabase;
            return e;
        }
        #endregion
    }

    /// <summary>IEntityOperate over one entity type.</summary>
    public class EntityOperate<TEntity> : IEntityOperate where TEntity : Entity<TEntity>, new()
    {
        public String TableName { get { return Entity<TEntity>.Meta.TableName; } }
        public String ConnName { get { return Entity<TEntity>.Meta.ConnName; } }
        public IEntity Create() { return new TEntity(); }

        public EntityList<IEntity> FindAll(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows)
        {
            return new EntityList<IEntity>(Entity<TEntity>.FindAll(where, order, selects, startRowIndex, maximumRows).Cast<IEntity>());
        }

        public Int32 FindCount(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows)
        {
            return Entity<TEntity>.FindCount(where, order, selects, startRowIndex, maximumRows);
        }
    }
}
