using System;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class Qiyeban
    {
        //产生流水号：gongsi.zuida 加 1 写回，日期 + 7 位序号
        internal static string xinliushuihao()
        {
            int num = 0;
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("select zuida from gongsi", conn);
                num = (int)cmd.ExecuteScalar() + 1;
                if (num > 9999998)
                {
                    num = 0;
                }
                OleDbCommand cmd2 = new OleDbCommand("UPDATE gongsi set zuida=?", conn);
                cmd2.Parameters.AddWithValue("?", num);
                cmd2.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            return DateTime.Now.ToString("yyyy-MM-dd ") + num.ToString().PadLeft(7, '0');
        }
    }
}
