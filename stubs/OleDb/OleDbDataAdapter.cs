// Stand-in for the Jet OLE DB provider (System.Data.OleDb.OleDbDataAdapter) over SQLite
// (Mono.Data.Sqlite). Fill runs SelectCommand and loads its rows into a DataTable whose columns
// are typed as the reader types the values (INTEGER -> Int32, REAL -> Double, DATETIME ->
// DateTime, TEXT -> String); a table already in the DataSet gets the rows appended.
using System;
using System.Data;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString))
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable t = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return this.Fill(t);
        }

        public int Fill(DataTable dataTable)
        {
            OleDbConnection conn = this.SelectCommand.Connection;
            bool dakai = conn.sqlite == null;
            if (dakai)
                conn.Open();
            try
            {
                OleDbDataReader dr = this.SelectCommand.ExecuteReader();
                try
                {
                    // reader ordinal -> table column; a repeated or empty name is numbered as Fill does
                    int[] lie = new int[dr.FieldCount];
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string ming = dr.GetName(i);
                        if (ming.Length == 0)
                            ming = "Column" + (i + 1);
                        string m = ming;
                        for (int k = 1; Array.IndexOf(lie, dataTable.Columns.IndexOf(m), 0, i) >= 0; k++)
                            m = ming + k;
                        if (!dataTable.Columns.Contains(m))
                            dataTable.Columns.Add(m, dr.GetFieldType(i));
                        lie[i] = dataTable.Columns.IndexOf(m);
                    }
                    int shu = 0;
                    dataTable.BeginLoadData();
                    while (dr.Read())
                    {
                        object[] hang = new object[dataTable.Columns.Count];
                        for (int i = 0; i < lie.Length; i++)
                            hang[lie[i]] = dr.GetValue(i);
                        dataTable.LoadDataRow(hang, true);
                        shu++;
                    }
                    dataTable.EndLoadData();
                    return shu;
                }
                finally
                {
                    dr.Close();
                }
            }
            finally
            {
                if (dakai)
                    conn.Close();
            }
        }
    }
}
