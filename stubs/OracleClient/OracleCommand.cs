// Stand-in for Oracle's client (System.Data.OracleClient): OracleCommand runs Oracle SQL on MariaDB through
// MySqlConnector. Text is rewritten by OracleSql (sysdate, to_char, :NAME binds); CommandType.StoredProcedure becomes
// `CALL name(@a, @b, ...)` with the parameters matched BY NAME to the procedure's declared ones (as Oracle's client
// binds them), falling back to the given order when the procedure declares none or cannot be looked up. Only input
// parameters are supported. Errors come out as OracleException.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : DbCommand, ICloneable
    {
        private string commandText = "";
        private CommandType commandType = CommandType.Text;
        private int commandTimeout = 30;
        private OracleConnection connection;
        private OracleTransaction transaction;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand()
        {
        }

        public OracleCommand(string commandText)
        {
            CommandText = commandText;
        }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OracleCommand(string commandText, OracleConnection connection, OracleTransaction tx)
        {
            CommandText = commandText;
            Connection = connection;
            Transaction = tx;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return commandTimeout; }
            set
            {
                if (value < 0)
                    throw new ArgumentException("Invalid CommandTimeout value " + value + "; the value must be >= 0.");
                commandTimeout = value;
            }
        }

        public override CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public new OracleConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OracleConnection)value; }
        }

        public new OracleParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new OracleTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (OracleTransaction)value; }
        }

        [Browsable(false)]
        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Does nothing here, so a running statement is not interrupted; the framework's
        /// OracleCommand.Cancel tries to stop the command being executed.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public new OracleParameter CreateParameter()
        {
            return new OracleParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            MySqlCommand cmd = Build();
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw OracleException.From(ex);
            }
            finally
            {
                cmd.Dispose();
            }
        }

        public override object ExecuteScalar()
        {
            MySqlCommand cmd = Build();
            try
            {
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw OracleException.From(ex);
            }
            finally
            {
                cmd.Dispose();
            }
        }

        public new OracleDataReader ExecuteReader()
        {
            return (OracleDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OracleDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            MySqlCommand cmd = Build();
            try
            {
                return new OracleDataReader(cmd.ExecuteReader(behavior), cmd);
            }
            catch (Exception ex)
            {
                cmd.Dispose();
                throw OracleException.From(ex);
            }
        }

        public object Clone()
        {
            OracleCommand copy = new OracleCommand(commandText, connection, transaction)
            {
                CommandType = commandType,
                CommandTimeout = commandTimeout,
                UpdatedRowSource = UpdatedRowSource,
            };
            foreach (OracleParameter p in parameters.Items)
                copy.Parameters.Add((OracleParameter)p.Clone());
            return copy;
        }

        /// <summary>The MySqlConnector command that runs this one.</summary>
        private MySqlCommand Build()
        {
            if (connection == null)
                throw new InvalidOperationException("Connection property has not been initialized.");
            if (connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Invalid operation. The connection is closed.");
            // Output, InputOutput and ReturnValue parameters are refused before anything runs,
            // whereas the framework's Oracle client binds them and fills in their values after
            // execution.
            foreach (OracleParameter p in parameters.Items)
                if (p.Direction != ParameterDirection.Input)
                    throw new NotSupportedException("The Oracle client stand-in supports input parameters only ("
                        + p.ParameterName + " is " + p.Direction + ").");
            MySqlCommand cmd = new MySqlCommand
            {
                Connection = connection.Inner,
                Transaction = transaction == null ? null : transaction.Inner,
                CommandTimeout = commandTimeout,
            };
            try
            {
                List<OracleParameter> order = parameters.Items;
                switch (commandType)
                {
                    case CommandType.StoredProcedure:
                        order = ProcedureOrder(cmd);
                        StringBuilder call = new StringBuilder("CALL ").Append(commandText.Trim()).Append('(');
                        for (int i = 0; i < order.Count; i++)
                            call.Append(i == 0 ? "@" : ", @").Append(order[i].BareName);
                        cmd.CommandText = call.Append(')').ToString();
                        break;
                    case CommandType.TableDirect:
                        cmd.CommandText = "SELECT * FROM " + commandText;
                        break;
                    default:
                        cmd.CommandText = OracleSql.Rewrite(commandText, null);
                        break;
                }
                foreach (OracleParameter p in order)
                    cmd.Parameters.Add(new MySqlParameter("@" + p.BareName, p.BindValue));
                return cmd;
            }
            catch (Exception ex)
            {
                cmd.Dispose();
                throw OracleException.From(ex);
            }
        }

        /// <summary>The parameters in the order the procedure declares them, matched by name.</summary>
        private List<OracleParameter> ProcedureOrder(MySqlCommand cmd)
        {
            string name = commandText.Trim();
            string schema = null;
            int dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                schema = name.Substring(0, dot).Trim('"', '`');
                name = name.Substring(dot + 1);
            }
            name = name.Trim('"', '`');
            List<string> declared = new List<string>();
            using (MySqlCommand meta = new MySqlCommand(
                "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = "
                + (schema == null ? "DATABASE()" : "@s") + " AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE'"
                + " AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", cmd.Connection, cmd.Transaction))
            {
                meta.Parameters.AddWithValue("@n", name);
                if (schema != null)
                    meta.Parameters.AddWithValue("@s", schema);
                using (MySqlDataReader r = meta.ExecuteReader())
                    while (r.Read())
                        declared.Add(r.GetString(0));
            }
            if (declared.Count == 0)
                return parameters.Items;
            List<OracleParameter> order = new List<OracleParameter>();
            foreach (string d in declared)
            {
                int i = parameters.IndexOf(d);
                if (i < 0)
                    throw new OracleException("PLS-00306: wrong number or types of arguments in call to '" + commandText
                        + "' (no value for " + d + ")", 6550, null);
                order.Add(parameters[i]);
            }
            if (order.Count != parameters.Count)
                throw new OracleException("PLS-00306: wrong number or types of arguments in call to '" + commandText
                    + "' (it declares " + string.Join(", ", declared.ToArray()) + ")", 6550, null);
            return order;
        }
    }
}
