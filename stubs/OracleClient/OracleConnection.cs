// Stand-in for Oracle's client (System.Data.OracleClient): OracleConnection hands on to MariaDB through MySqlConnector.
// The connection string is MySqlConnector's (Server/Port/Database/User ID/Password/...; Oracle's "Data Source" is
// MySqlConnector's alias of Server); keys MySqlConnector does not know (e.g. Oracle's "Unicode") are ignored.
// Every open runs `SET SESSION sql_mode='ORACLE'` (plus NO_BACKSLASH_ESCAPES, since Oracle takes '\' literally) and
// READ COMMITTED, Oracle's isolation level.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : DbConnection, ICloneable
    {
        internal const string SessionSetup =
            "SET SESSION sql_mode='ORACLE,NO_BACKSLASH_ESCAPES', SESSION tx_isolation='READ-COMMITTED'";

        private string connectionString = "";
        private MySqlConnection inner;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal MySqlConnection Inner { get { return inner; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (inner != null && inner.State != ConnectionState.Closed)
                    throw new InvalidOperationException("The connection is open.");
                connectionString = value ?? "";
                inner = null;
            }
        }

        public override string Database { get { return inner != null ? inner.Database : ToMySql(connectionString).Database; } }

        public override string DataSource { get { return ToMySql(connectionString).Server; } }

        public override string ServerVersion
        {
            get
            {
                if (State != ConnectionState.Open)
                    throw new InvalidOperationException("The connection is closed.");
                return inner.ServerVersion;
            }
        }

        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            if (inner == null)
                inner = new MySqlConnection(ToMySql(connectionString).ConnectionString);
            try
            {
                inner.Open();
                using (MySqlCommand cmd = new MySqlCommand(SessionSetup, inner))
                    cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (inner.State != ConnectionState.Closed)
                    inner.Close();
                throw OracleException.From(ex);
            }
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner != null && inner.State != ConnectionState.Closed)
            {
                inner.Close();
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is closed.");
            inner.ChangeDatabase(databaseName);
        }

        public new OracleTransaction BeginTransaction()
        {
            return (OracleTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new OracleTransaction BeginTransaction(IsolationLevel il)
        {
            return (OracleTransaction)BeginDbTransaction(il);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is closed.");
            if (isolationLevel == IsolationLevel.Unspecified)
                isolationLevel = IsolationLevel.ReadCommitted;
            try
            {
                // Any level other than Unspecified goes on to MariaDB as given, so RepeatableRead,
                // for one, is accepted here. The Oracle client takes only ReadCommitted and
                // Serializable and rejects the rest.
                return new OracleTransaction(this, inner.BeginTransaction(isolationLevel), isolationLevel);
            }
            catch (Exception ex)
            {
                throw OracleException.From(ex);
            }
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new OracleConnection(connectionString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
            {
                Close();
                inner.Dispose();
                inner = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>The MySqlConnector connection string for an Oracle-client one: unknown keys dropped; MariaDB
        /// types read the way Oracle's would (no TINYINT(1) booleans, no CHAR(36) Guids); parameters written without
        /// backslash escapes, as the session's NO_BACKSLASH_ESCAPES needs.</summary>
        internal static MySqlConnectionStringBuilder ToMySql(string oracleConnectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = oracleConnectionString ?? "" };
            MySqlConnectionStringBuilder my = new MySqlConnectionStringBuilder
            {
                TreatTinyAsBoolean = false,
                GuidFormat = MySqlGuidFormat.None,
                ConvertZeroDateTime = true,
                CharacterSet = "utf8mb4",
            };
            foreach (string key in given.Keys)
            {
                try
                {
                    // Each key is tried against MySqlConnector's names, not Oracle's. A key only
                    // MySqlConnector knows, such as Port, is taken, and one it rejects is dropped.
                    // The Oracle client instead throws ArgumentException on any keyword it does
                    // not support.
                    my[key] = given[key];
                }
                catch (ArgumentException)
                {
                    // an Oracle-client option MySqlConnector has no use for
                }
            }
            my.NoBackslashEscapes = true;   // the session runs with NO_BACKSLASH_ESCAPES (SessionSetup)
            return my;
        }
    }
}
