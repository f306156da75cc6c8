// Stand-in for Oracle's client (System.Data.OracleClient): the parameters of an OracleCommand. Names are looked up
// case-insensitively, with or without Oracle's ':'.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OracleClient
{
    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();
        private readonly object syncRoot = new object();

        public new OracleParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new OracleParameter this[string parameterName]
        {
            get { return items[IndexOrThrow(parameterName)]; }
            set { items[IndexOrThrow(parameterName)] = value; }
        }

        public override int Count { get { return items.Count; } }

        public override object SyncRoot { get { return syncRoot; } }

        public override bool IsFixedSize { get { return false; } }

        public override bool IsReadOnly { get { return false; } }

        public override bool IsSynchronized { get { return false; } }

        public OracleParameter Add(OracleParameter value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // Nothing checks where the parameter already sits, so the same object can be added
            // twice or to two collections. The Oracle client throws ArgumentException for a
            // parameter another collection holds, or this one holds at another index.
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            Add(Cast(value));
            return items.Count - 1;
        }

        public OracleParameter Add(string parameterName, object value)
        {
            return Add(new OracleParameter(parameterName, value));
        }

        public OracleParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OracleParameter(parameterName, value));
        }

        public OracleParameter Add(string parameterName, OracleType dataType)
        {
            return Add(new OracleParameter(parameterName, dataType));
        }

        public OracleParameter Add(string parameterName, OracleType dataType, int size)
        {
            return Add(new OracleParameter(parameterName, dataType, size));
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
                Add(v);
        }

        public void AddRange(OracleParameter[] values)
        {
            AddRange((Array)values);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            OracleParameter p = value as OracleParameter;
            return p == null ? -1 : items.IndexOf(p);
        }

        public override int IndexOf(string parameterName)
        {
            string bare = Bare(parameterName);
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].BareName, bare, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, Cast(value));
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is passed over silently, since List.Remove only
            // returns false. The Oracle client throws ArgumentException for it.
            items.Remove(Cast(value));
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOrThrow(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOrThrow(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = Cast(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOrThrow(parameterName)] = Cast(value);
        }

        internal List<OracleParameter> Items { get { return items; } }

        private int IndexOrThrow(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                throw new IndexOutOfRangeException("Invalid index " + parameterName + " for this OracleParameterCollection.");
            return i;
        }

        private static string Bare(string name)
        {
            string n = (name ?? "").Trim();
            return n.Length > 0 && (n[0] == ':' || n[0] == '@') ? n.Substring(1) : n;
        }

        private static OracleParameter Cast(object value)
        {
            OracleParameter p = value as OracleParameter;
            if (p == null)
                throw new InvalidCastException("The OracleParameterCollection only accepts non-null OracleParameter objects"
                    + (value == null ? "." : ", not " + value.GetType().Name + " objects."));
            return p;
        }
    }
}
