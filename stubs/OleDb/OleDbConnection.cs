// Stand-in for the Jet OLE DB provider (System.Data.OleDb.OleDbConnection) over SQLite
// (Mono.Data.Sqlite). The connection string stays the Jet one the program builds; the file named by
// "Data Source=" is opened as an SQLite database, the rest (Provider, password ...) is not used.
// Like Jet, Open refuses a file that is missing or is not a database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;
        internal List<OleDbDataReader> duqu = new List<OleDbDataReader>();

        public OleDbConnection()
            : this("")
        {
        }

        public OleDbConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (this.sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string wenjian = Shujuyuan(this.ConnectionString);
            if (!File.Exists(wenjian))
                throw new SqliteException("Could not find file '" + wenjian + "'.");
            byte[] tou = new byte[16];
            int n;
            using (FileStream fs = new FileStream(wenjian, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                n = fs.Read(tou, 0, 16);
            if (n < 16 || Encoding.ASCII.GetString(tou) != "SQLite format 3\0")
                throw new SqliteException("Unrecognized database format '" + wenjian + "'.");
            SqliteConnectionStringBuilder b = new SqliteConnectionStringBuilder();
            b.DataSource = wenjian;
            SqliteConnection c = new SqliteConnection(b.ToString());
            c.Open();
            this.sqlite = c;
        }

        /// <summary>
        /// A local transaction on this connection: what its commands do stays only if Commit is called;
        /// Close without Commit rolls it back.
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this.sqlite.BeginTransaction());
        }

        public void Close()
        {
            foreach (OleDbDataReader dr in this.duqu.ToArray())
                dr.Close();
            if (this.sqlite != null)
            {
                this.sqlite.Close();
                this.sqlite.Dispose();
                this.sqlite = null;
            }
        }

        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// The file named by "Data Source=" of a Jet connection string; '\' becomes '/' on Unix.
        /// </summary>
        internal static string Shujuyuan(string lianjie)
        {
            foreach (string duan in (lianjie ?? "").Split(';'))
            {
                int d = duan.IndexOf('=');
                if (d > 0 && duan.Substring(0, d).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string wenjian = duan.Substring(d + 1).Trim().Trim('"');
                    if (Path.DirectorySeparatorChar == '/')
                        wenjian = wenjian.Replace('\\', '/');
                    return wenjian;
                }
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction sqlite)
        {
            this.sqlite = sqlite;
        }

        public void Commit()
        {
            this.sqlite.Commit();
        }
    }
}
