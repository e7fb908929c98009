// A fresh database file for each test, made from data/schema.sql, with Form1denglu pointed at it.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace JALBELIO.Tests
{
    public static class TestDb
    {
        /// <summary>
        /// Makes a new database file from data/schema.sql, sets Form1denglu.shujukulujing to it and
        /// returns its path.
        /// </summary>
        public static string Fresh()
        {
            string lujing = Path.Combine(Path.GetTempPath(), "jalbelio-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + lujing))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Schema()), c))
                    cmd.ExecuteNonQuery();
            }
            Form1denglu.shujukulujing = lujing;
            return lujing;
        }

        /// <summary>
        /// The Jet connection string the program builds for the current database.
        /// </summary>
        public static string SQL
        {
            get { return Form1denglu.lianjie(); }
        }

        private static string Schema()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                foreach (string f in new[] { "schema.sql", Path.Combine("data", "schema.sql") })
                    if (File.Exists(Path.Combine(d.FullName, f)))
                        return Path.Combine(d.FullName, f);
            }
            throw new FileNotFoundException("data/schema.sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
