// Stand-in for the Jet OLE DB provider (System.Data.OleDb.OleDbDataReader) over SQLite
// (Mono.Data.Sqlite). Values come back typed as Jet types them: INTEGER columns and counts as
// Int32, REAL/DOUBLE as Double, DATETIME columns (stored as text 'yyyy-MM-dd HH:mm:ss') as
// DateTime, TEXT as String. A Get... of another type throws InvalidCastException, as Jet's does.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        private SqliteCommand cmd;
        private SqliteDataReader dr;
        private OleDbConnection conn;

        internal OleDbDataReader(SqliteCommand cmd, OleDbConnection conn)
        {
            this.cmd = cmd;
            this.conn = conn;
            try
            {
                this.dr = cmd.ExecuteReader();
            }
            catch
            {
                cmd.Dispose();
                throw;
            }
            conn.duqu.Add(this);
        }

        public int FieldCount
        {
            get { return this.dr.FieldCount; }
        }

        public bool Read()
        {
            return this.dr.Read();
        }

        public void Close()
        {
            if (this.dr == null)
                return;
            this.dr.Close();
            this.cmd.Dispose();
            this.dr = null;
            this.conn.duqu.Remove(this);
        }

        public string GetName(int ordinal)
        {
            return this.dr.GetName(ordinal);
        }

        public bool IsDBNull(int ordinal)
        {
            return this.dr.IsDBNull(ordinal);
        }

        public object GetValue(int ordinal)
        {
            if (this.dr.IsDBNull(ordinal))
                return DBNull.Value;
            object v;
            try
            {
                v = this.dr.GetValue(ordinal);
            }
            catch (FormatException)
            {
                // a DATETIME text that SQLite's own formats do not read
                DateTime d;
                string s = this.dr.GetString(ordinal);
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) || DateTime.TryParse(s, out d))
                    return d;
                return DBNull.Value;
            }
            if (v is long)
                return Convert.ToInt32((long)v);
            if (v is float)
                return this.dr.GetDouble(ordinal);
            return v;
        }

        public string GetString(int ordinal)
        {
            return (string)this.GetValue(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            object v = this.GetValue(ordinal);
            if (v is int)
                return (int)v;
            return (double)v;
        }

        public int GetInt32(int ordinal)
        {
            return (int)this.GetValue(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return (DateTime)this.GetValue(ordinal);
        }

        /// <summary>
        /// The column type a filled DataTable gets: as GetValue types its values.
        /// </summary>
        internal Type GetFieldType(int ordinal)
        {
            Type t = this.dr.GetFieldType(ordinal);
            if (t == typeof(long))
                return typeof(int);
            if (t == typeof(float))
                return typeof(double);
            if (t == typeof(DBNull))
                return typeof(object);
            return t;
        }
    }
}
