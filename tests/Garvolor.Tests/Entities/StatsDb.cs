using System;
using System.Configuration;
using System.Data.SqlClient;

namespace Garvolor.Tests.Entities
{
    /// <summary>The MASPBiz catalog of the SQL Server stand-in for the statistics tests: points the MASPBiz
    /// connection string at it and writes the statistics rows a test reads (values as parameters @p0, @p1, ...).</summary>
    static class StatsDb
    {
        /// <summary>Sets the connection string, again whenever the config read anew lacks it (other tests write the same config file).</summary>
        public static void Use()
        {
            TestServers.UseMASPBiz();
        }

        public static void Exec(string sql, params object[] values)
        {
            Use();
            using (var con = new SqlConnection(TestServers.SqlConn("MASPBiz")))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
