using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Medical.Common.Data;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Medical.Resident.Tests
{
    /// <summary>The demo database (stubs/db.sh) and the services stand-in's log, as the tests use them.</summary>
    public static class Db
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));

        /// <summary>The runner reads its own .config, not the program's: take the program's connection string.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void UseProgramConfig()
        {
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Medical.Resident.Main.exe"));
            OracleDataAccess.ConnectionString = config.ConnectionStrings.ConnectionStrings["HIS"].ConnectionString;
        }

        /// <summary>Reloads schema and demo data.</summary>
        public static void Reset()
        {
            var p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "db.sh") + "\" reset") { UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("db.sh reset failed");
            Medical.Common.Util.SystemUtil.SystemParameters = null;
        }

        public static DataTable Query(string sql)
        {
            return OracleDataAccess.ExecuteDataSet(sql).Tables[0];
        }

        public static object Scalar(string sql)
        {
            DataTable dt = Query(sql);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        public static void Exec(string sql)
        {
            OracleDataAccess.ExecuteNoneQuery(sql);
        }

        /// <summary>Sets a system parameter (XT_XTCS00) and drops the cache.</summary>
        public static void Param(string name, string value)
        {
            Exec("delete from XT_XTCS00 where NAME00='" + name + "'");
            Exec("insert into XT_XTCS00(NAME00,VALUE0) values('" + name + "','" + value + "')");
            Medical.Common.Util.SystemUtil.SystemParameters = null;
        }

        /// <summary>Requests the services stand-in logged so far.</summary>
        public static string ServicesLog()
        {
            string path = Path.Combine(Root, ".run", "services.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}
