/*
 * Reads system parameters from XT_XTCS00 and per-user parameters from XT_YHCS00, and writes
 * failures to the log. The SystemParameters property loads the whole table once under a lock and
 * caches it. Both GetSystemParameter overloads read through that cache. GetSystemParameterRealTime
 * and GetSystemUserParas query the database on every call. The reading methods catch database
 * exceptions, pass them to LogError and return a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;

namespace Medical.Common.Util
{
    /// <summary>系统参数（XT_XTCS00）、用户参数（XT_YHCS00）和错误日志</summary>
    public static partial class SystemUtil
    {
        /// <summary>
        /// Guards both the read and the replacement of the cached dictionary, so concurrent first
        /// reads run the query only once.
        /// </summary>
        private static readonly object systemParametersLock = new object();
        private static Dictionary<string, string> systemParameters;

        /// <summary>
        /// 全部系统参数 NAME00 → VALUE0，第一次使用时从 XT_XTCS00 一次读入并缓存；赋 null 则下次重新读取。
        /// 读库失败时返回空表（不缓存，下次再读）。
        /// </summary>
        public static Dictionary<string, string> SystemParameters
        {
            get
            {
                lock (systemParametersLock)
                {
                    if (systemParameters != null)
                        return systemParameters;
                    try
                    {
                        // The ordinal comparer makes parameter names case-sensitive, so
                        // "zs_blsxdz" would not find "ZS_BLSXDZ".
                        Dictionary<string, string> all = new Dictionary<string, string>(StringComparer.Ordinal);
                        DataTable dt = OracleDataAccess.ExecuteDataSet("select NAME00,VALUE0 from XT_XTCS00").Tables[0];
                        foreach (DataRow r in dt.Rows)
                        {
                            string name = Convert.ToString(r["NAME00"]);
                            // Rows with a null or empty name are skipped. If a name repeats, the
                            // indexer overwrites, so the last row read wins.
                            if (!string.IsNullOrEmpty(name))
                                all[name] = r["VALUE0"] == DBNull.Value ? null : Convert.ToString(r["VALUE0"]);
                        }
                        // The cache is stored only after every row is read, so a failure partway
                        // through leaves it null and the next access retries.
                        systemParameters = all;
                        return all;
                    }
                    catch (Exception ex)
                    {
                        LogError(ex, "读取系统参数 XT_XTCS00 失败");
                        // This empty dictionary is not stored, so the next access queries the
                        // table again.
                        return new Dictionary<string, string>(StringComparer.Ordinal);
                    }
                }
            }
            set
            {
                lock (systemParametersLock)
                    systemParameters = value;
            }
        }

        /// <summary>系统参数值（缓存）；没有该参数时返回 null</summary>
        public static string GetSystemParameter(string key)
        {
            string value;
            // A null key would make TryGetValue throw, so it is answered with null first. This
            // line also loads the cache on first use.
            if (key != null && SystemParameters.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>系统参数值（缓存）；没有该参数或值为空时返回 defaultValue</summary>
        public static string GetSystemParameter(string key, string defaultValue)
        {
            string value = GetSystemParameter(key);
            // Example: a parameter stored as NULL or "" yields defaultValue, and so does an
            // unknown name.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>系统参数值，每次都从数据库读（不用缓存）；没有该参数、值为空或读库失败时返回 defaultValue</summary>
        public static string GetSystemParameterRealTime(string key, string defaultValue)
        {
            try
            {
                DataTable dt = OracleDataAccess.ExecuteDataSet("select VALUE0 from XT_XTCS00 where NAME00=:NAME00",
                    new DbParameter[] { new OracleParameter("NAME00", key) }).Tables[0];
                // If the name occurs more than once, only the first row returned is used.
                if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                    return defaultValue;
                string value = Convert.ToString(dt.Rows[0][0]);
                return string.IsNullOrEmpty(value) ? defaultValue : value;
            }
            catch (Exception ex)
            {
                LogError(ex, "读取系统参数 " + key + " 失败");
                return defaultValue;
            }
        }

        /// <summary>用户参数（XT_YHCS00：YGBH00 用户、NAME00 参数名、VALUE0 值）；没有时返回 ""</summary>
        public static string GetSystemUserParas(int userId, string key)
        {
            try
            {
                DataTable dt = OracleDataAccess.ExecuteDataSet("select VALUE0 from XT_YHCS00 where YGBH00=:YGBH00 and NAME00=:NAME00",
                    new DbParameter[] { new OracleParameter("YGBH00", userId), new OracleParameter("NAME00", key) }).Tables[0];
                // A missing row and a database NULL both give "", so callers cannot tell them
                // apart from an empty stored value.
                if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                    return "";
                return Convert.ToString(dt.Rows[0][0]);
            }
            catch (Exception ex)
            {
                LogError(ex, "读取用户参数 " + userId + "/" + key + " 失败");
                return "";
            }
        }

        /// <summary>记录异常到日志（LogHelper.Error）</summary>
        public static void LogError(Exception ex, string msg)
        {
            // Appends the exception's ToString text (message and stack trace) after a full-width
            // colon. A null msg or a null ex contributes nothing.
            LogHelper.Error((msg ?? "") + (ex == null ? "" : "：" + ex));
        }
    }
}
