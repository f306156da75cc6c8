// Stand-in for Oracle's client (System.Data.OracleClient), handing on to MariaDB through MySqlConnector: the exception
// a failed statement raises. Code is the ORA- number when the message carries one (the compat functions of
// stubs/oracle/compat.sql raise "ORA-01722: ..." and the like), else MariaDB's error number.
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OracleClient
{
    [Serializable]
    public sealed class OracleException : DbException
    {
        private readonly int code;

        internal OracleException(string message, int code, Exception inner) : base(message, inner)
        {
            this.code = code;
        }

        /// <summary>The ORA- error number (or MariaDB's error number).</summary>
        public int Code { get { return code; } }

        public override int ErrorCode { get { return code; } }

        internal static Exception From(Exception ex)
        {
            MySqlException my = ex as MySqlException;
            if (my == null)
                return ex;
            Match m = Regex.Match(my.Message ?? "", @"ORA-(\d+)");
            int code = m.Success ? int.Parse(m.Groups[1].Value) : my.Number;
            return new OracleException(my.Message, code, my);
        }
    }
}
