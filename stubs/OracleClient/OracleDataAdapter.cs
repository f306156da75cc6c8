// Stand-in for Oracle's client (System.Data.OracleClient): OracleDataAdapter, the DbDataAdapter over OracleCommand
// (Fill(DataSet) and the rest of DbDataAdapter work through the commands).
using System.Data.Common;

namespace System.Data.OracleClient
{
    public sealed class OracleDataAdapter : DbDataAdapter, IDbDataAdapter, ICloneable
    {
        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand(selectCommandText, selectConnection);
        }

        public OracleDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OracleCommand(selectCommandText, new OracleConnection(selectConnectionString));
        }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OracleCommand InsertCommand
        {
            get { return (OracleCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OracleCommand UpdateCommand
        {
            get { return (OracleCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OracleCommand DeleteCommand
        {
            get { return (OracleCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        /// <summary>
        /// Only the four commands are copied, each through its own Clone. Table mappings and the
        /// adapter's other settings start at their defaults, where the Oracle client's clone
        /// carries them over.
        /// </summary>
        object ICloneable.Clone()
        {
            OracleDataAdapter copy = new OracleDataAdapter();
            if (SelectCommand != null) copy.SelectCommand = (OracleCommand)SelectCommand.Clone();
            if (InsertCommand != null) copy.InsertCommand = (OracleCommand)InsertCommand.Clone();
            if (UpdateCommand != null) copy.UpdateCommand = (OracleCommand)UpdateCommand.Clone();
            if (DeleteCommand != null) copy.DeleteCommand = (OracleCommand)DeleteCommand.Clone();
            return copy;
        }
    }
}
