using System;
using System.Configuration;
using System.Data.SqlClient;

namespace Garvolor.Tests.Entities
{
    /// <summary>Points the entities' connection string MASPBiz at the SQL Server stand-in; raw SQL for seeding and checks.</summary>
    static class EntityServicesDb
    {
        /// <summary>Sets the connection string, again whenever the config read anew lacks it (other test runs share the config file).</summary>
        public static void Init()
        {
            TestServers.UseMASPBiz();
        }

        /// <summary>A short value unique to one test, for names the shared database must not mix up.</summary>
        public static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static object Scalar(string sql)
        {
            Init();
            using (var c = new SqlConnection(TestServers.SqlConn("MASPBiz")))
            {
                c.Open();
                using (var cmd = new SqlCommand(sql, c)) { cmd.CommandTimeout = 120; return cmd.ExecuteScalar(); }
            }
        }

        public static long Count(string fromWhere)
        {
            return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + fromWhere));
        }
    }
}
