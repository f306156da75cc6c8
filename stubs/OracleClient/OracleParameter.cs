// Stand-in for Oracle's client (System.Data.OracleClient): OracleParameter, a bind variable. The name may be given with
// or without Oracle's ':' ("CLCS00" or ":CLCS00"); it binds ":CLCS00" in the SQL. As in Oracle, an empty string binds
// NULL; a DateTime binds a day number (the representation of Oracle dates here: stubs/oracle/compat.sql).
using System.Data.Common;

namespace System.Data.OracleClient
{
    public sealed class OracleParameter : DbParameter, ICloneable
    {
        private string parameterName = "";
        private object value;
        private OracleType oracleType = OracleType.VarChar;
        private bool typeSet;
        private ParameterDirection direction = ParameterDirection.Input;
        private DataRowVersion sourceVersion = DataRowVersion.Current;

        public OracleParameter()
        {
        }

        public OracleParameter(string name, OracleType oracleType)
        {
            ParameterName = name;
            OracleType = oracleType;
        }

        public OracleParameter(string name, OracleType oracleType, int size) : this(name, oracleType)
        {
            Size = size;
        }

        public OracleParameter(string name, OracleType oracleType, int size, string srcColumn) : this(name, oracleType, size)
        {
            SourceColumn = srcColumn;
        }

        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OracleType OracleType
        {
            get { return typeSet ? oracleType : Infer(value); }
            set { oracleType = value; typeSet = true; }
        }

        public override DbType DbType
        {
            get { return ToDbType(OracleType); }
            set { OracleType = FromDbType(value); }
        }

        public override ParameterDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? ""; }
        }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion
        {
            get { return sourceVersion; }
            set { sourceVersion = value; }
        }

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            typeSet = false;
        }

        public object Clone()
        {
            OracleParameter p = (OracleParameter)MemberwiseClone();
            return p;
        }

        public override string ToString()
        {
            return ParameterName;
        }

        /// <summary>The name without Oracle's ':' (or '@').</summary>
        internal string BareName
        {
            get
            {
                string n = parameterName.Trim();
                return n.Length > 0 && (n[0] == ':' || n[0] == '@') ? n.Substring(1) : n;
            }
        }

        /// <summary>The value to hand to MariaDB, with Oracle's meaning.</summary>
        internal object BindValue
        {
            get
            {
                object v = value;
                if (v == null || v is DBNull)
                    return DBNull.Value;
                string s = v as string;
                if (s != null && s.Length == 0)
                    return DBNull.Value;            // Oracle: '' is NULL
                // Dates go to MariaDB as the number from OracleSql.ToDayNumber rather than as the
                // date value the Oracle client binds. A DateTimeOffset is first moved to local
                // time and its offset dropped.
                if (v is DateTime)
                    return OracleSql.ToDayNumber((DateTime)v);
                if (v is DateTimeOffset)
                    return OracleSql.ToDayNumber(((DateTimeOffset)v).LocalDateTime);
                if (v is bool)
                    return (bool)v ? 1 : 0;
                if (v is Enum)
                    return Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()));
                return v;
            }
        }

        private static OracleType Infer(object v)
        {
            if (v == null || v is DBNull) return OracleType.VarChar;
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.String: return OracleType.VarChar;
                case TypeCode.Char: return OracleType.Char;
                case TypeCode.DateTime: return OracleType.DateTime;
                case TypeCode.Byte: return OracleType.Byte;
                case TypeCode.SByte: return OracleType.SByte;
                case TypeCode.Int16: return OracleType.Int16;
                case TypeCode.UInt16: return OracleType.UInt16;
                case TypeCode.Int32: return OracleType.Int32;
                case TypeCode.UInt32: return OracleType.UInt32;
                case TypeCode.Single: return OracleType.Float;
                case TypeCode.Double: return OracleType.Double;
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal: return OracleType.Number;
            }
            if (v is byte[]) return OracleType.Raw;
            return OracleType.VarChar;
        }

        private static DbType ToDbType(OracleType t)
        {
            switch (t)
            {
                case OracleType.Char: return DbType.AnsiStringFixedLength;
                case OracleType.NChar: return DbType.StringFixedLength;
                case OracleType.NVarChar:
                case OracleType.NClob: return DbType.String;
                case OracleType.DateTime:
                case OracleType.Timestamp:
                case OracleType.TimestampLocal:
                case OracleType.TimestampWithTZ: return DbType.DateTime;
                case OracleType.Number: return DbType.VarNumeric;
                case OracleType.Byte: return DbType.Byte;
                case OracleType.SByte: return DbType.SByte;
                case OracleType.Int16: return DbType.Int16;
                case OracleType.UInt16: return DbType.UInt16;
                case OracleType.Int32: return DbType.Int32;
                case OracleType.UInt32: return DbType.UInt32;
                case OracleType.Float: return DbType.Single;
                case OracleType.Double: return DbType.Double;
                case OracleType.Raw:
                case OracleType.LongRaw:
                case OracleType.Blob:
                case OracleType.BFile: return DbType.Binary;
                case OracleType.IntervalDayToSecond: return DbType.Object;
                default: return DbType.AnsiString;
            }
        }

        private static OracleType FromDbType(DbType t)
        {
            switch (t)
            {
                case DbType.AnsiStringFixedLength: return OracleType.Char;
                case DbType.StringFixedLength: return OracleType.NChar;
                case DbType.String: return OracleType.NVarChar;
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.Time: return OracleType.DateTime;
                case DbType.DateTimeOffset: return OracleType.TimestampWithTZ;
                case DbType.Byte: return OracleType.Byte;
                case DbType.SByte: return OracleType.SByte;
                case DbType.Int16: return OracleType.Int16;
                case DbType.UInt16: return OracleType.UInt16;
                case DbType.Int32: return OracleType.Int32;
                case DbType.UInt32: return OracleType.UInt32;
                case DbType.Single: return OracleType.Float;
                case DbType.Double: return OracleType.Double;
                case DbType.Int64:
                case DbType.UInt64:
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.VarNumeric:
                case DbType.Boolean: return OracleType.Number;
                case DbType.Binary: return OracleType.Raw;
                default: return OracleType.VarChar;
            }
        }
    }
}
