// Stand-in for the Jet OLE DB provider (System.Data.OleDb.OleDbCommand and its parameters) over
// SQLite (Mono.Data.Sqlite). The SQL text is kept as given and translated at execution (JetSql);
// '?' parameters bind by position, as in OLE DB, whatever names they were added under.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private string sql;
        private OleDbConnection conn;
        private OleDbTransaction transaction;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.sql = cmdText;
            this.conn = connection;
            this.Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            this.transaction = transaction;
        }

        public OleDbParameterCollection Parameters { get; private set; }

        internal OleDbConnection Connection
        {
            get { return this.conn; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = this.Zhunbei("ExecuteNonQuery"))
                return c.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.Zhunbei("ExecuteReader"), this.conn);
        }

        /// <summary>
        /// The first column of the first row, typed as Jet types it (count(*) is an Int32); null
        /// when there is no row.
        /// </summary>
        public object ExecuteScalar()
        {
            OleDbDataReader dr = this.ExecuteReader();
            try
            {
                return dr.Read() ? dr.GetValue(0) : null;
            }
            finally
            {
                dr.Close();
            }
        }

        private SqliteCommand Zhunbei(string fangfa)
        {
            if (this.conn == null || this.conn.sqlite == null)
                throw new InvalidOperationException(fangfa + " requires an open and available Connection. The connection's current state is closed.");
            int shu;
            SqliteCommand c = new SqliteCommand(JetSql.Fanyi(this.sql, out shu), this.conn.sqlite);
            if (this.transaction != null)
                c.Transaction = this.transaction.sqlite;
            if (this.Parameters.liebiao.Count < shu)
                throw new SqliteException("No value given for one or more required parameters.");
            for (int i = 0; i < shu; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, JetSql.Zhi(this.Parameters.liebiao[i].Value)));
            return c;
        }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> liebiao = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter();
            p.Value = value;
            this.liebiao.Add(p);
            return p;
        }
    }

    public class OleDbParameter
    {
        public object Value { get; set; }

        public OleDbType OleDbType { get; set; }
    }

    public enum OleDbType
    {
        Date = 7
    }
}
