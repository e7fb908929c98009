// The Jet provider's replacement (stubs/OleDb) running SQL the way the forms issue it.
extern alias jalbelio;
using System;
using System.Data;
using System.IO;
using Xunit;
using OleDbCommand = jalbelio::System.Data.OleDb.OleDbCommand;
using OleDbConnection = jalbelio::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = jalbelio::System.Data.OleDb.OleDbDataAdapter;
using OleDbDataReader = jalbelio::System.Data.OleDb.OleDbDataReader;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Each test resets the database with TestDb.Fresh() and reaches it only through the aliased
    /// OleDb types, opening and closing a connection for each statement.
    /// </summary>
    public class OleDbTests
    {
        // a pre-stored tare, inserted as Qiyeban.Buttons.cs:188 does (values spliced in, the rest by '?')
        private static void Yucun(string liushuihao, string chehao, double pizhong, string shijian)
        {
            OleDbConnection conn = new OleDbConnection(TestDb.SQL);
            // The statement mixes spliced literals with eight '?' placeholders; pizhong goes in as
            // the text of the double, and wancheng '3' marks the row as a pre-stored tare, which
            // ParameterisedUpdateAndIntCount counts.
            string cmdText4 = string.Concat(new object[]
            {
                "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,guige,bei1,bei2,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,feiyong,wancheng,zhenghao,fahuoyuan)values('",
                liushuihao, "',?,?,?,?,?,?,'0','", pizhong, "','0','',?,'", shijian, "','", shijian, "','", shijian,
                "',' ','0','3',?,'", "1", "')"
            });
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText4, conn);
            // Placeholders are bound by position, so these calls must stay in the order chehao,
            // pinming, danwei, guige, bei1, bei2, pizhongsibang, zhenghao; the names given here do
            // not choose a placeholder.
            cmd.Parameters.AddWithValue("@chehao", chehao);
            cmd.Parameters.AddWithValue("@pinming", "煤");
            cmd.Parameters.AddWithValue("@danwei", "");
            cmd.Parameters.AddWithValue("@guige", "");
            cmd.Parameters.AddWithValue("@bei1", "");
            cmd.Parameters.AddWithValue("@bei2", "");
            cmd.Parameters.AddWithValue("@pizhongsibang", "管理员");
            cmd.Parameters.AddWithValue("@zhenghao", "");
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        [Fact]
        public void TopOneOrderByGivesTheNewestTare()
        {
            TestDb.Fresh();
            // Two tares for 京A12345, a day apart, and one for another plate: the query must filter
            // by plate and pick 5150.5, the later one, not the first one inserted.
            Yucun("24-03-05预存 00001", "京A12345", 5200, "2024-03-05 08:00:00");
            Yucun("24-03-06预存 00002", "京A12345", 5150.5, "2024-03-06 09:30:00");
            Yucun("24-03-07预存 00003", "京B99999", 7000, "2024-03-07 10:00:00");

            // Qiyeban.PlateEntry.cs:683
            OleDbConnection conn = new OleDbConnection(TestDb.SQL);
            string query = "select top 1 pizhong,pizhongshijian from chengzhong where chehao= ? order by pizhongshijian desc  ";
            OleDbCommand myCommand = new OleDbCommand(query, conn);
            myCommand.Parameters.AddWithValue("chehao", "京A12345");
            conn.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            Assert.True(myReader.Read());
            Assert.Equal(5150.5, myReader.GetDouble(0));
            // The time was inserted as a string, and GetDateTime has to give it back as a
            // DateTime; the second Read returning false shows that top 1 cut the result to one
            // row.
            Assert.Equal(new DateTime(2024, 3, 6, 9, 30, 0), myReader.GetDateTime(1));
            Assert.False(myReader.Read());
            myReader.Close();
            conn.Close();
        }

        [Fact]
        public void ParameterisedUpdateAndIntCount()
        {
            TestDb.Fresh();
            Yucun("24-03-05预存 00001", "京A12345", 5200, "2024-03-05 08:00:00");
            Yucun("24-03-05预存 00002", "京A12345", 5100, "2024-03-05 09:00:00");

            // GrossWeightLogForm.cs:383
            OleDbConnection conDB1 = new OleDbConnection(TestDb.SQL);
            OleDbCommand odcmd = new OleDbCommand("UPDATE chengzhong set wancheng='4' where liushuihao=? ", conDB1);
            odcmd.Parameters.AddWithValue("?", "24-03-05预存 00002");
            conDB1.Open();
            // Only the second serial matches, so the update reports one row affected.
            Assert.Equal(1, odcmd.ExecuteNonQuery());
            conDB1.Close();

            // Qiyeban.Saving.cs:699, Qiyeban.Buttons.cs:166
            OleDbConnection connection2 = new OleDbConnection(TestDb.SQL);
            OleDbCommand command = new OleDbCommand("select count(*)  from chengzhong where chehao= ? and wancheng='3' ", connection2);
            command.Parameters.AddWithValue("@chehao", "京A12345");
            connection2.Open();
            // After the update only the first row still has wancheng '3', which gives 1; the
            // unboxing cast needs ExecuteScalar to return an Int32, because a boxed Int64 would
            // throw InvalidCastException.
            Assert.Equal(1, (int)command.ExecuteScalar());
            // A fresh database holds 0 in yucunliushui, and it is also returned as an Int32.
            Assert.Equal(0, (int)new OleDbCommand("select yucunliushui from liushuihao", connection2).ExecuteScalar());
            connection2.Close();
        }
    }
}
