// Stands in for the XCode ORM's data access layer object (XCode.DataAccessLayer.DAL) of one connection name:
// raw queries and CreateOperate(table name) → the IEntityOperate of the entity class bound to that table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using XCode.Configuration;

namespace XCode.DataAccessLayer
{
    public class DAL
    {
        DAL(String connName) { ConnName = connName; }

        public String ConnName { get; private set; }

        public static DAL Create(String connName) { return new DAL(connName); }

        public DataSet Select(String sql) { return DbSession.Query(ConnName, sql, null); }

        public Int32 Execute(String sql)
        {
            var n = DbSession.Execute(ConnName, sql, null);
            DbSession.Changed(ConnName);
            return n;
        }

        /// <summary>The operate of the entity class bound to that table (or named so) on this connection.</summary>
        public IEntityOperate CreateOperate(String tableName)
        {
            Type found = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (t.IsAbstract || t.IsGenericTypeDefinition || !IsEntity(t)) continue;
                    var ti = TableItem.Create(t);
                    if (!String.Equals(ti.ConnName, ConnName, StringComparison.OrdinalIgnoreCase)) continue;
                    if (String.Equals(ti.TableName, tableName, StringComparison.OrdinalIgnoreCase)) { found = t; break; }
                    if (found == null && String.Equals(t.Name, tableName, StringComparison.OrdinalIgnoreCase)) found = t;
                }
                if (found != null && String.Equals(TableItem.Create(found).TableName, tableName, StringComparison.OrdinalIgnoreCase)) break;
            }
            if (found == null) throw new ArgumentException("No entity class is bound to table " + tableName + " of " + ConnName, "tableName");
            return (IEntityOperate)Activator.CreateInstance(typeof(EntityOperate<>).MakeGenericType(found));
        }

        static Boolean IsEntity(Type t)
        {
            for (var b = t.BaseType; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Entity<>) && b.GetGenericArguments()[0] == t) return true;
            return false;
        }
    }
}
