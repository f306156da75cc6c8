// Stand-in for Oracle's client (System.Data.OracleClient): OracleDataReader reads MySqlConnector's result sets, turning
// MariaDB errors raised while reading (e.g. ORA-01722 from the compat functions) into OracleException, and naming
// the columns in upper case as Oracle does (`select zyid00 ...` gives a column ZYID00).
using System.Collections;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly MySqlDataReader inner;
        private readonly MySqlCommand command;

        internal OracleDataReader(MySqlDataReader inner, MySqlCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override int VisibleFieldCount { get { return inner.VisibleFieldCount; } }

        public override bool Read()
        {
            try { return inner.Read(); }
            catch (Exception ex) { throw OracleException.From(ex); }
        }

        public override bool NextResult()
        {
            try { return inner.NextResult(); }
            catch (Exception ex) { throw OracleException.From(ex); }
        }

        public override void Close()
        {
            try { inner.Close(); }
            catch (Exception ex) { throw OracleException.From(ex); }
            finally { command.Dispose(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The schema rows are MySqlConnector's, so ColumnName keeps the case MariaDB gives. This
        /// differs from GetName here and from the Oracle client, which report unquoted names in
        /// upper case.
        /// </summary>
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        /// <summary>The column name as Oracle reports it: unquoted names and aliases fold to upper case.</summary>
        public override string GetName(int ordinal) { return inner.GetName(ordinal).ToUpperInvariant(); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        /// <summary>
        /// These three give the same types and values as GetFieldType, GetValue and GetValues. The
        /// Oracle client gives its own structures here, such as OracleNumber and OracleString.
        /// </summary>
        public override Type GetProviderSpecificFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override object GetProviderSpecificValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetProviderSpecificValues(object[] values) { return inner.GetValues(values); }
    }
}
