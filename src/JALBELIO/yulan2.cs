/*
 * Loads all rows of the emp table into a new DataSet and sends them to label report output. yulan1
 * passes the data and its three arguments to a MaopiView dialog and waits until it closes. dayin
 * picks one of the report classes xp01 to xp16 by comparing the shared setting
 * Form1denglu.main.xpbangdan, then binds the table to that report, runs it and calls its
 * bangdaninit. Both methods take their query connection from Form1denglu.main.SQL, so that shared
 * object must be ready before either is called. kongge is a separate helper that looks for a space
 * in a string.
 */
using System;
using System.Windows.Forms;
using ReportLayouts;

namespace JALBELIO
{
    class yulan2
    {
        private static DataDynamics.ActiveReports.ActiveReport3 rpt;

        /// <summary>
        /// 查找字符串中空格的位置
        /// </summary>
        public static int kongge(string text)
        {
            // Returns the zero-based index of the first space, for example 2 for "ab cd", or -1
            // when the text has no space; a null text throws, because IndexOf is called on it.
            return text.IndexOf(" ");
        }


        /// <summary>
        /// 标签模式选择模板
        /// </summary>
        public static void yulan1(string bangdan, string liushuihao, string dayincishu)
        {
            System.Data.DataSet newds = new System.Data.DataSet();
            // Every call runs a fresh query, so the preview always reflects the current contents
            // of emp rather than data cached from an earlier call.
            System.Data.OleDb.OleDbDataAdapter mydc = new System.Data.OleDb.OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
            // Fill adds one table named emp to the empty DataSet, so that table becomes Tables[0],
            // the index dayin later binds by.
            mydc.Fill(newds, "emp");
            // MaopiView gets the literal "yulan" as its first argument, then bangdan, the loaded
            // data, liushuihao and dayincishu in that order.
            MaopiView fv = new MaopiView("yulan", bangdan, newds, liushuihao, dayincishu);
            // ShowDialog blocks until the dialog closes, so Dispose runs only after the user has
            // finished with it; a form shown modally is not disposed on close, which is why it is
            // released here.
            fv.ShowDialog();
            fv.Dispose();
        }
        /// <summary>
        /// 自动绑定标签模式
        /// </summary>
        public static void dayin(string liushuihao, string dayincishu)
        {
            System.Data.DataSet newds = new System.Data.DataSet();
            System.Data.OleDb.OleDbDataAdapter mydc = new System.Data.OleDb.OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
            // Same query and table as in yulan1, reloaded on each call so the printed report uses
            // the current rows.
            mydc.Fill(newds, "emp");

            // The branches differ only in the report class they create. xpbangdan is compared
            // case-sensitively against exact strings, so a value such as "XP01" or "xp17" matches
            // none of them and no report is run, yet dayinci below is still called; a null
            // xpbangdan throws here instead.
            if (Form1denglu.main.xpbangdan.Equals("xp01"))
            {
                xp01 rpt1 = new xp01();
                if (newds != null)
                {
                    // DefaultView exposes the emp rows as the report's data source, and it is set
                    // before Run so the run sees the bound rows.
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                // The report is run first and bangdaninit is called on it only afterwards; every
                // branch keeps this same order.
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp02"))
            {
                xp02 rpt1 = new xp02();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp03"))
            {
                xp03 rpt1 = new xp03();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp04"))
            {
                xp04 rpt1 = new xp04();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp05"))
            {
                xp05 rpt1 = new xp05();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp06"))
            {
                xp06 rpt1 = new xp06();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp07"))
            {
                xp07 rpt1 = new xp07();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp08"))
            {
                xp08 rpt1 = new xp08();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp09"))
            {
                xp09 rpt1 = new xp09();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp10"))
            {
                xp10 rpt1 = new xp10();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp11"))
            {
                xp11 rpt1 = new xp11();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp12"))
            {
                xp12 rpt1 = new xp12();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp13"))
            {
                xp13 rpt1 = new xp13();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp14"))
            {
                xp14 rpt1 = new xp14();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp15"))
            {
                xp15 rpt1 = new xp15();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            else if (Form1denglu.main.xpbangdan.Equals("xp16"))
            {
                xp16 rpt1 = new xp16();
                if (newds != null)
                {
                    rpt1.DataSource = newds.Tables[0].DefaultView; //绑定控件数据源,这里的绑定方法有很多种   
                }
                rpt1.Run(true);
                rpt1.bangdaninit();
            }
            // Runs after whichever branch was taken, or after none matched, and passes liushuihao
            // and dayincishu on to the shared object; dayin uses these two arguments nowhere else.
            Form1denglu.main.dayinci(liushuihao, dayincishu);
        }
    }
}
