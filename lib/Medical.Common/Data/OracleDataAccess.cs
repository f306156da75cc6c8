/*
 * Wraps System.Data.OracleClient so callers pass SQL and parameters and get back a DataSet or a
 * row count. Every public execute method funnels into Run. Run uses the calling thread's
 * transaction connection when BeginTransaction has set one, and otherwise opens and disposes a
 * connection for that single call. EndTransaction clears the thread's transaction state and
 * disposes its connection whether the commit or rollback succeeded.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

namespace Medical.Common.Data
{
    /// <summary>
    /// HIS 库（Oracle）访问。连接串取配置文件的 connectionStrings["HIS"]。
    /// BeginTransaction 与 Commit/Rollback 之间，本线程的所有调用都加入同一个事务（同一连接）；
    /// 其余调用各自开连接、执行、关闭。执行失败时记日志（SQL 和错误）后抛出。
    /// </summary>
    public static class OracleDataAccess
    {
        private const string ConnectionName = "HIS";
        /// <summary>
        /// Process-wide override shared by all threads; null means the config file value is used.
        /// </summary>
        private static string connectionString;

        /// <summary>
        /// Each thread has its own copy, null until BeginTransaction succeeds on that thread, so a
        /// transaction begun on one thread is neither seen nor ended by another.
        /// </summary>
        [ThreadStatic] private static OracleConnection txConnection;
        [ThreadStatic] private static OracleTransaction transaction;

        /// <summary>连接串：默认取配置文件 connectionStrings["HIS"]；可直接赋值（如测试），赋 null 恢复默认。</summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString != null)
                    return connectionString;
                // Without an override, the config entry is read on each access rather than cached.
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[ConnectionName];
                if (cs == null || string.IsNullOrEmpty(cs.ConnectionString))
                    throw new ConfigurationErrorsException("配置文件缺少数据库连接串 connectionStrings[\"" + ConnectionName + "\"]");
                return cs.ConnectionString;
            }
            set { connectionString = value; }
        }

        /// <summary>执行查询（也可执行更新语句，此时返回的 DataSet 没有表）</summary>
        public static DataSet ExecuteDataSet(string sql)
        {
            return ExecuteDataSet(sql, null);
        }

        /// <summary>执行带参数（:NAME）的查询</summary>
        public static DataSet ExecuteDataSet(string sql, DbParameter[] parms)
        {
            return Run(sql, parms, CommandType.Text, cmd =>
            {
                DataSet ds = new DataSet();
                using (OracleDataAdapter da = new OracleDataAdapter(cmd))
                    da.Fill(ds);
                return ds;
            });
        }

        /// <summary>执行更新语句，返回影响行数</summary>
        public static int ExecuteNoneQuery(string sql)
        {
            return ExecuteNoneQuery(sql, null);
        }

        /// <summary>执行带参数（:NAME）的更新语句，返回影响行数</summary>
        public static int ExecuteNoneQuery(string sql, DbParameter[] parms)
        {
            return Run(sql, parms, CommandType.Text, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>执行存储过程，参数按名称对应</summary>
        public static void ExecuteNoneQueryByProcedure(string procName, DbParameter[] parms)
        {
            Run(procName, parms, CommandType.StoredProcedure, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>开始事务：之后本线程的调用都在这个事务里，直到 Commit 或 Rollback。
        /// 已有未结束的事务时，先回滚它。</summary>
        public static void BeginTransaction()
        {
            // Transactions do not nest: a second Begin rolls back the earlier work and starts
            // fresh.
            if (transaction != null)
            {
                LogHelper.Error("BeginTransaction：上一个事务未提交也未回滚，已回滚");
                Rollback();
            }
            OracleConnection conn = new OracleConnection(ConnectionString);
            try
            {
                conn.Open();
                // Both fields are set only after Open and BeginTransaction succeed, so a failure
                // leaves the thread with no transaction.
                transaction = conn.BeginTransaction();
                txConnection = conn;
            }
            catch (Exception ex)
            {
                conn.Dispose();
                LogHelper.Error("BeginTransaction 失败：" + ex.Message);
                throw;
            }
        }

        /// <summary>提交当前事务（没有事务时什么也不做）</summary>
        public static void Commit()
        {
            if (transaction == null)
                return;
            try
            {
                transaction.Commit();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Commit 失败：" + ex.Message);
                throw;
            }
            finally
            {
                // Runs even when Commit throws, so afterwards the thread is out of the transaction
                // and the connection is released either way.
                EndTransaction();
            }
        }

        /// <summary>回滚当前事务；没有事务或回滚本身出错时不抛出</summary>
        public static void Rollback()
        {
            if (transaction == null)
                return;
            try
            {
                transaction.Rollback();
            }
            catch (Exception ex)
            {
                // Errors are logged but not rethrown, so Rollback can be called from a catch block
                // without replacing the exception being handled.
                LogHelper.Error("Rollback 失败：" + ex.Message);
            }
            finally
            {
                EndTransaction();
            }
        }

        /// <summary>本线程是否有未结束的事务</summary>
        public static bool InTransaction
        {
            get { return transaction != null; }
        }

        private static void EndTransaction()
        {
            OracleConnection conn = txConnection;
            // The fields are cleared before the connection is disposed, and dispose errors are
            // ignored, so the thread always ends outside the transaction.
            transaction = null;
            txConnection = null;
            if (conn != null)
            {
                try { conn.Dispose(); } catch { }
            }
        }

        private static T Run<T>(string sql, DbParameter[] parms, CommandType type, Func<OracleCommand, T> action)
        {
            OracleConnection own = null;
            try
            {
                OracleConnection conn = txConnection;
                if (conn == null)
                {
                    own = new OracleConnection(ConnectionString);
                    own.Open();
                    conn = own;
                }
                // Outside a transaction, transaction is null and the command runs on its own
                // connection in autocommit mode.
                using (OracleCommand cmd = new OracleCommand(sql, conn, transaction))
                {
                    cmd.CommandType = type;
                    if (parms != null)
                    {
                        foreach (DbParameter p in parms)
                        {
                            // Null entries are skipped; a non-Oracle DbParameter is copied by name
                            // and value only, so its type, size and direction are not carried
                            // over.
                            if (p == null)
                                continue;
                            cmd.Parameters.Add(p as OracleParameter ?? new OracleParameter(p.ParameterName, p.Value));
                        }
                    }
                    return action(cmd);
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the error, the SQL and the parameter values from Describe,
                // and throw keeps the original stack trace.
                LogHelper.Error("执行失败：" + ex.Message + Environment.NewLine + "  " + sql + Describe(parms));
                throw;
            }
            finally
            {
                // Only a connection opened here is disposed; the transaction connection stays open
                // for later calls.
                if (own != null)
                    own.Dispose();
            }
        }

        private static string Describe(DbParameter[] parms)
        {
            if (parms == null || parms.Length == 0)
                return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(Environment.NewLine + "  参数：");
            foreach (DbParameter p in parms)
                if (p != null)
                    sb.Append(p.ParameterName).Append('=').Append(p.Value == null ? "null" : p.Value.ToString()).Append("; ");
            return sb.ToString();
        }
    }
}
