using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;

namespace Garvolor.Framework.Common
{
    /// <summary>
    /// SQL Server 数据访问帮助类：每次调用打开自己的连接；
    /// 在 TransactionScope 内，同一连接字符串的调用共用该事务的一个连接（见 TransactedConnection）
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 返回 DataReader，关闭 Reader 时一并关闭连接（事务内的连接随事务关闭）
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            if (System.Transactions.Transaction.Current != null)
            {
                return Run(connectionString, commandType, commandText, commandParameters, cmd => cmd.ExecuteReader());
            }
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                conn.Open();
                return PrepareCommand(conn, null, commandType, commandText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, cmd => cmd.ExecuteNonQuery());
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, cmd => cmd.ExecuteScalar());
        }

        public static DataSet ExecuteDataSet(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, commandType, commandText, commandParameters, cmd =>
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }

        private static T Run<T>(string connectionString, CommandType commandType, string commandText, SqlParameter[] commandParameters, Func<SqlCommand, T> execute)
        {
            System.Transactions.Transaction ambient = System.Transactions.Transaction.Current;
            if (ambient != null)
            {
                TransactedConnection tc = TransactedConnection.Of(ambient, connectionString);
                return execute(PrepareCommand(tc.Connection, tc.Transaction, commandType, commandText, commandParameters));
            }
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                return execute(PrepareCommand(conn, null, commandType, commandText, commandParameters));
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, SqlTransaction tran, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand(commandText, conn, tran);
            cmd.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter p in commandParameters)
                {
                    if (p == null) continue;
                    if (p.Value == null) p.Value = System.DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 一个 TransactionScope 事务里某连接字符串的连接：以 Enlist=false 打开并开始 SqlTransaction，
        /// 作为该事务的 volatile 登记随事务提交或回滚后关闭。不用 SqlClient 自身的登记：
        /// 它在 Mono 上提交后抛 TransactionAbortedException，且每次调用各开一个连接时要提升为分布式事务（DTC）
        /// </summary>
        private sealed class TransactedConnection : ISinglePhaseNotification
        {
            private static readonly Dictionary<string, TransactedConnection> open = new Dictionary<string, TransactedConnection>();
            private readonly string key;
            internal readonly SqlConnection Connection;
            internal readonly SqlTransaction Transaction;

            private TransactedConnection(string key, string connectionString, System.Transactions.IsolationLevel isolation)
            {
                this.key = key;
                Connection = new SqlConnection(new SqlConnectionStringBuilder(connectionString) { Enlist = false }.ConnectionString);
                Connection.Open();
                Transaction = Connection.BeginTransaction((System.Data.IsolationLevel)Enum.Parse(typeof(System.Data.IsolationLevel), isolation.ToString()));
            }

            internal static TransactedConnection Of(System.Transactions.Transaction ambient, string connectionString)
            {
                string key = ambient.TransactionInformation.LocalIdentifier + "|" + connectionString;
                lock (open)
                {
                    TransactedConnection tc;
                    if (!open.TryGetValue(key, out tc))
                    {
                        tc = new TransactedConnection(key, connectionString, ambient.IsolationLevel);
                        ambient.EnlistVolatile(tc, EnlistmentOptions.None);
                        open.Add(key, tc);
                    }
                    return tc;
                }
            }

            public void SinglePhaseCommit(SinglePhaseEnlistment singlePhaseEnlistment)
            {
                try
                {
                    Transaction.Commit();
                    singlePhaseEnlistment.Committed();
                }
                catch (Exception ex)
                {
                    singlePhaseEnlistment.Aborted(ex);
                }
                finally
                {
                    Close();
                }
            }

            public void Prepare(PreparingEnlistment preparingEnlistment)
            {
                preparingEnlistment.Prepared();
            }

            public void Commit(Enlistment enlistment)
            {
                try
                {
                    Transaction.Commit();
                }
                finally
                {
                    Close();
                    enlistment.Done();
                }
            }

            public void Rollback(Enlistment enlistment)
            {
                try
                {
                    if (Transaction.Connection != null) Transaction.Rollback();
                }
                finally
                {
                    Close();
                    enlistment.Done();
                }
            }

            public void InDoubt(Enlistment enlistment)
            {
                Close();
                enlistment.Done();
            }

            private void Close()
            {
                lock (open) open.Remove(key);
                Connection.Dispose();
            }
        }
    }
}
