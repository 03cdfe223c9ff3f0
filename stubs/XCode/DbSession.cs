// Stands in for the XCode ORM's database session: runs SQL through ADO.NET System.Data.SqlClient on the
// connection string named by an entity's ConnName in the caller's config, with one transaction per
// connection name (and thread) that every entity of that connection joins.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace XCode.DataAccessLayer
{
    internal static class DbSession
    {
        sealed class Tran
        {
            public SqlConnection Connection;
            public SqlTransaction Transaction;
            public Int32 Depth;
        }

        [ThreadStatic] static Dictionary<String, Tran> trans;
        static readonly Dictionary<String, Int64> versions = new Dictionary<String, Int64>(StringComparer.OrdinalIgnoreCase);

        static Dictionary<String, Tran> Trans { get { return trans ?? (trans = new Dictionary<String, Tran>(StringComparer.OrdinalIgnoreCase)); } }

        public static String ConnectionString(String connName)
        {
            var cs = ConfigurationManager.ConnectionStrings[connName];
            if (cs == null || String.IsNullOrEmpty(cs.ConnectionString))
                throw new ConfigurationErrorsException("No connection string named " + connName + " in the config.");
            return cs.ConnectionString;
        }

        /// <summary>Data version of a connection: bumped on every write and rollback, so caches know to reload.</summary>
        public static Int64 Version(String connName)
        {
            lock (versions) { Int64 v; versions.TryGetValue(connName, out v); return v; }
        }

        public static void Changed(String connName)
        {
            lock (versions) { Int64 v; versions.TryGetValue(connName, out v); versions[connName] = v + 1; }
        }

        public static Int32 BeginTrans(String connName)
        {
            Tran t;
            if (Trans.TryGetValue(connName, out t)) return ++t.Depth;
            var conn = new SqlConnection(ConnectionString(connName));
            try
            {
                conn.Open();
                t = new Tran { Connection = conn, Transaction = conn.BeginTransaction(), Depth = 1 };
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            Trans[connName] = t;
            return 1;
        }

        public static Int32 Commit(String connName)
        {
            Tran t;
            if (!Trans.TryGetValue(connName, out t)) return 0;
            if (--t.Depth > 0) return t.Depth;
            Trans.Remove(connName);
            try { t.Transaction.Commit(); }
            finally { t.Connection.Dispose(); }
            return 0;
        }

        public static Int32 Rollback(String connName)
        {
            Tran t;
            if (!Trans.TryGetValue(connName, out t)) return 0;
            Trans.Remove(connName);
            try { t.Transaction.Rollback(); }
            finally { t.Connection.Dispose(); Changed(connName); }
            return 0;
        }

        /// <summary>Runs work on a command bound to the connection's open transaction, or to a connection of its own.</summary>
        public static T Run<T>(String connName, String sql, IList<Object> args, Func<SqlCommand, T> work)
        {
            Tran t;
            if (Trans.TryGetValue(connName, out t))
            {
                using (var cmd = Command(t.Connection, sql, args))
                {
                    cmd.Transaction = t.Transaction;
                    return work(cmd);
                }
            }
            using (var conn = new SqlConnection(ConnectionString(connName)))
            {
                conn.Open();
                using (var cmd = Command(conn, sql, args)) return work(cmd);
            }
        }

        static SqlCommand Command(SqlConnection conn, String sql, IList<Object> args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (args != null)
                for (Int32 i = 0; i < args.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, ToDb(args[i]));
            return cmd;
        }

        /// <summary>A value as a SqlParameter takes it: enums as numbers, null and DateTime.MinValue as NULL.</summary>
        public static Object ToDb(Object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            if (value is DateTime && (DateTime)value == DateTime.MinValue) return DBNull.Value;
            return value;
        }

        public static DataSet Query(String connName, String sql, IList<Object> args)
        {
            return Run(connName, sql, args, cmd =>
            {
                var ds = new DataSet();
                using (var da = new SqlDataAdapter(cmd)) da.Fill(ds);
                return ds;
            });
        }

        public static Int32 Execute(String connName, String sql, IList<Object> args)
        {
            return Run(connName, sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public static Object Scalar(String connName, String sql, IList<Object> args)
        {
            return Run(connName, sql, args, cmd => cmd.ExecuteScalar());
        }

        /// <summary>Reads every row as column name → value (DBNull as null).</summary>
        public static List<KeyValuePair<String, Object>[]> Rows(String connName, String sql, IList<Object> args)
        {
            return Run(connName, sql, args, cmd =>
            {
                var rows = new List<KeyValuePair<String, Object>[]>();
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var row = new KeyValuePair<String, Object>[dr.FieldCount];
                        for (Int32 i = 0; i < dr.FieldCount; i++)
                        {
                            var v = dr.GetValue(i);
                            row[i] = new KeyValuePair<String, Object>(dr.GetName(i), v is DBNull ? null : v);
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }
    }
}
