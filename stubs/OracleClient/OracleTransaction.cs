// Stand-in for Oracle's client (System.Data.OracleClient): OracleTransaction wraps a MySqlConnector transaction.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleTransaction : DbTransaction
    {
        private OracleConnection connection;
        private readonly IsolationLevel isolationLevel;

        internal OracleTransaction(OracleConnection connection, MySqlTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            Inner = inner;
            this.isolationLevel = isolationLevel;
        }

        internal MySqlTransaction Inner { get; private set; }

        public new OracleConnection Connection { get { return connection; } }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return isolationLevel; } }

        public override void Commit()
        {
            Check();
            try
            {
                Inner.Commit();
            }
            catch (Exception ex)
            {
                throw OracleException.From(ex);
            }
            Finish();
        }

        public override void Rollback()
        {
            Check();
            try
            {
                Inner.Rollback();
            }
            catch (Exception ex)
            {
                throw OracleException.From(ex);
            }
            Finish();
        }

        private void Check()
        {
            if (Inner == null)
                throw new InvalidOperationException("This OracleTransaction has completed; it is no longer usable.");
        }

        private void Finish()
        {
            Inner.Dispose();
            Inner = null;
            connection = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null)
            {
                // like Oracle's client: disposing an open transaction rolls it back
                try { Inner.Dispose(); } catch { }
                Inner = null;
                connection = null;
            }
            base.Dispose(disposing);
        }
    }
}
