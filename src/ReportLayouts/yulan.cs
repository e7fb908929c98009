/*
 * Reads the emp table and turns it into weighing-slip previews or printed slips. kongge is a
 * separate helper that finds the first space in a text. yulan1 and yulan2 open modal preview
 * forms. dayin prints directly: it loads every emp row into a DataSet, then either builds a
 * compiled report class chosen by the bangdan name or, when custom layouts are on, loads a layout
 * file into the shared static rpt and prints it on a computed paper size. Both paths read their
 * settings from Form1denglu.main. After a print that did not fail, dayin calls main.dayinci and
 * then reloads whichever open screen main's flags point to.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using JALBELIO;

namespace ReportLayouts
{
    /// <summary>
    /// Every member is static, so the class is used without creating instances. The only state kept
    /// from one call to the next is rpt.
    /// </summary>
    class yulan
    {
        /// <summary>
        /// Assigned only on the custom-layout path of dayin, where each print replaces it with a
        /// newly built report. Between prints it still refers to the last report built. No other
        /// shown code reads it.
        /// </summary>
        static DataDynamics.ActiveReports.ActiveReport3 rpt;

        /// <summary>
        /// 识别车牌中间是否有空格
        /// </summary>
        /// <param name="text">车牌</param>
        /// <returns></returns>
        public static int kongge(string text)
        {
            // Returns the zero-based position of the first space, or -1 when there is none. For
            // example "AB 123" gives 2, " AB" gives 0, "A B C" gives 1 (only the first space
            // counts) and "AB123" gives -1. A caller that tests for a space must compare the
            // result with -1, not with 0, because a leading space gives 0. A null text throws
            // NullReferenceException.
            return text.IndexOf(" ");
        }
       
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="laiyuan">打磅数据来源类型</param>
        /// <param name="bangdan">磅单格式</param>
        /// <param name="liushuihao">磅单号</param>
        /// <param name="dayincishus">打印次数</param>
        public static void yulan1(string laiyuan,string bangdan,string liushuihao, string dayincishus)
        {
            // A new DataSet is built for each preview, so nothing from an earlier call is reused.
            DataSet ds = new DataSet();
            // The query has no WHERE clause, so the preview receives every row of emp. liushuihao
            // is not used to filter here; it goes to the form as a separate argument.
            // Form1denglu.main must already exist when this runs, because its SQL member supplies
            // the connection.
            OleDbDataAdapter da = new OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
            // Fill opens and closes the connection itself and names the resulting table emp. A
            // database error is thrown out of yulan1 before any form is created, so the caller
            // gets the exception and no preview appears.
            da.Fill(ds, "emp");
            // The arguments follow the constructor's order, with bangdan and ds between laiyuan and
            // liushuihao. ShowDialog blocks the caller until the preview is closed.
            MaopiView frm = new MaopiView(laiyuan,bangdan,ds,liushuihao,dayincishus );   
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when the user closes it. Disposing it
            // here frees its window resources at once, instead of holding them until garbage
            // collection.
            frm.Dispose();
        }

         /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="liushuihao">磅单号</param>
        /// <param name="dayincishus">打印次数</param>
        public static void yulan2( string liushuihao, string dayincishus)
        {
            // Unlike yulan1, this method builds no DataSet. frmShowAR receives only the slip
            // number and the print count, so any data it shows is loaded outside this method.
            // ShowDialog blocks until the preview closes, and the form is then disposed, as in
            // yulan1.
            frmShowAR frm = new frmShowAR(liushuihao, dayincishus);
            frm.ShowDialog();
            frm.Dispose();
        }
      
        /// <summary>
        /// 打印磅单并记录打印次数
        /// </summary>
        public static void dayin(string bangdan,string liushuihao, string dayincishu)
        {
            // The emp rows are read as in yulan1: all rows, with no filter by liushuihao. The slip
            // number reaches nothing in dayin except the dayinci call at the end. A database error
            // here is thrown before either print path and outside every try block. In that case
            // nothing prints, dayinci is never reached and the exception goes to the caller.
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
            da.Fill(ds, "emp");
            // string.Equals compares ordinally and is case-sensitive, so only this exact text
            // selects the compiled layouts; any other value takes the custom-layout path in the
            // else branch. bangdangeshi is called as an instance method, so a null value throws
            // NullReferenceException here, before anything prints and outside the try.
            if (Form1denglu.main.bangdangeshi.Equals("不使用自定义磅单"))
            {
                    // Chooses a compiled report class by the exact text of bangdan. A string
                    // switch compares ordinally, so case matters: "Bangdan933" matches its own
                    // label, but "bangdan933" matches nothing and falls to default. A null bangdan
                    // also goes to default. Case labels often differ from class names (for
                    // example, Biaozhun6 builds WeighSlipReport), so search by label when changing
                    // a mapping. The order of the labels does not affect which one matches.
                    switch (bangdan)
                    {
                        // Every case takes the same four steps: construct the report, bind it to
                        // the emp view, call Run, then call bangdaninit. In each case Run comes
                        // before bangdaninit, so a new case should keep that order to behave like
                        // the others. The report is a local of the switch block and is not kept
                        // after its case ends.
                        case "bangdan560":
                            bangdan560 dbbangdan560 = new bangdan560();
                            // ds was created with new above and is never reassigned, so this test
                            // always passes and every compiled layout gets bound to the emp view.
                            if (ds != null)
                            {
                                // ds holds exactly one table, the emp table filled above, so
                                // Tables[0] is emp. Its DefaultView exposes all of its rows with
                                // no sort or filter applied.
                                dbbangdan560.DataSource = ds.Tables[0].DefaultView;
                            }
                            // The report runs against the emp view that was bound one line
                            // earlier. Binding must come first, because assigning DataSource after
                            // Run would not change the pages already produced.
                            dbbangdan560.Run();
                            dbbangdan560.bangdaninit();
                            break;
                        // Bangdan933 is also the class that default builds. So this exact name and
                        // any name that no label matches both end up with the same report class.
                        case "Bangdan933":
                            Bangdan933 dbBangdan933 = new Bangdan933();
                            if (ds != null)
                            {
                                dbBangdan933.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBangdan933.Run();
                            dbBangdan933.bangdaninit();
                            break;           
                        // taoda1 to taoda7 are a run of seven labels. Each builds the class of the
                        // same name, with no constructor arguments. A name such as taoda8 matches
                        // no label and prints with Bangdan933 through default.
                        case "taoda1":
                            taoda1 dbtaoda1 = new taoda1();
                            if (ds != null)
                            {
                                dbtaoda1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda1.Run();
                            dbtaoda1.bangdaninit();
                            break;
                        case "taoda2":
                            taoda2 dbtaoda2 = new taoda2();
                            if (ds != null)
                            {
                                dbtaoda2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda2.Run();
                            dbtaoda2.bangdaninit();
                            break;
                        case "taoda3":
                            taoda3 dbtaoda3 = new taoda3();
                            if (ds != null)
                            {
                                dbtaoda3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda3.Run();
                            dbtaoda3.bangdaninit();
                            break;
                        case "taoda4":
                            taoda4 dbtaoda4 = new taoda4();
                            if (ds != null)
                            {
                                dbtaoda4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda4.Run();
                            dbtaoda4.bangdaninit();
                            break;
                        case "taoda5":
                            taoda5 dbtaoda5 = new taoda5();
                            if (ds != null)
                            {
                                dbtaoda5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda5.Run();
                            dbtaoda5.bangdaninit();
                            break;
                        case "taoda6":
                            taoda6 dbtaoda6 = new taoda6();
                            if (ds != null)
                            {
                                dbtaoda6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda6.Run();
                            dbtaoda6.bangdaninit();
                            break;
                        case "taoda7":
                            taoda7 dbtaoda7 = new taoda7();
                            if (ds != null)
                            {
                                dbtaoda7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbtaoda7.Run();
                            dbtaoda7.bangdaninit();
                            break;
                        // qilimi1 to qilimi7 follow the same pattern. Their labels share the
                        // qilimi prefix with the lingkou and shoufei runs below, but a case
                        // matches only its full exact text. A bare prefix such as "qilimi"
                        // therefore selects nothing and goes to default.
                        case "qilimi1":
                            qilimi1 dbqilimi1 = new qilimi1();
                            if (ds != null)
                            {
                                dbqilimi1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi1.Run();
                            dbqilimi1.bangdaninit();
                            break;
                        case "qilimi2":
                            qilimi2 dbqilimi2 = new qilimi2();
                            if (ds != null)
                            {
                                dbqilimi2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi2.Run();
                            dbqilimi2.bangdaninit();
                            break;
                        case "qilimi3":
                            qilimi3 dbqilimi3 = new qilimi3();
                            if (ds != null)
                            {
                                dbqilimi3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi3.Run();
                            dbqilimi3.bangdaninit();
                            break;
                        case "qilimi4":
                            qilimi4 dbqilimi4 = new qilimi4();
                            if (ds != null)
                            {
                                dbqilimi4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi4.Run();
                            dbqilimi4.bangdaninit();
                            break;
                        case "qilimi5":
                            qilimi5 dbqilimi5 = new qilimi5();
                            if (ds != null)
                            {
                                dbqilimi5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi5.Run();
                            dbqilimi5.bangdaninit();
                            break;
                        case "qilimi6":
                            qilimi6 dbqilimi6 = new qilimi6();
                            if (ds != null)
                            {
                                dbqilimi6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi6.Run();
                            dbqilimi6.bangdaninit();
                            break;
                        case "qilimi7":
                            qilimi7 dbqilimi7 = new qilimi7();
                            if (ds != null)
                            {
                                dbqilimi7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimi7.Run();
                            dbqilimi7.bangdaninit();
                            break;
                        // This label and qilimilingkou are different strings. The switch matches
                        // whole strings only, so the longer name never reaches the shorter one's
                        // case, and each builds its own class.
                        case "qilimilingkoupinming":
                            qilimilingkoupinming dbqilimilingkoupinming = new qilimilingkoupinming();
                            if (ds != null)
                            {
                                dbqilimilingkoupinming.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimilingkoupinming.Run();
                            dbqilimilingkoupinming.bangdaninit();
                            break;
                        // The qilimilingkou run has an unnumbered first label and then 3 to 8. No
                        // qilimilingkou2 label exists, so that name falls to default and prints
                        // with Bangdan933, not with a lingkou layout.
                        case "qilimilingkou":
                            qilimilingkou dbqilimilingkou = new qilimilingkou();
                            if (ds != null)
                            {
                                dbqilimilingkou.DataSource = ds.Tables[0].DefaultView;

                            }
                            dbqilimilingkou.Run();
                            dbqilimilingkou.bangdaninit();
                            break;
                        case "qilimilingkou3":
                            qilimilingkou3 dbqilimilingkou3 = new qilimilingkou3();
                            if (ds != null)
                            {
                                dbqilimilingkou3.DataSource = ds.Tables[0].DefaultView;

                            }
                            dbqilimilingkou3.Run();
                            dbqilimilingkou3.bangdaninit();
                            break;
                        case "qilimilingkou4":
                            qilimilingkou4 dbqilimilingkou4 = new qilimilingkou4();
                            if (ds != null)
                            {
                                dbqilimilingkou4.DataSource = ds.Tables[0].DefaultView;

                            }
                            dbqilimilingkou4.Run();
                            dbqilimilingkou4.bangdaninit();
                            break;
                        case "qilimilingkou5":
                            qilimilingkou5 dbqilimilingkou5 = new qilimilingkou5();
                            if (ds != null)
                            {
                                dbqilimilingkou5.DataSource = ds.Tables[0].DefaultView;

                            }
                            dbqilimilingkou5.Run();
                            dbqilimilingkou5.bangdaninit();

                            break;
                        case "qilimilingkou6":
                            qilimilingkou6 dbqilimilingkou6 = new qilimilingkou6();
                            if (ds != null)
                            {
                                dbqilimilingkou6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimilingkou6.Run();
                            dbqilimilingkou6.bangdaninit();
                            break;
                        case "qilimilingkou7":
                            qilimilingkou7 dbqilimilingkou7 = new qilimilingkou7();
                            if (ds != null)
                            {
                                dbqilimilingkou7.DataSource = ds.Tables[0].DefaultView;

                            }
                            dbqilimilingkou7.Run();
                            dbqilimilingkou7.bangdaninit();
                            break;
                        case "qilimilingkou8":
                            qilimilingkou8 dbqilimilingkou8 = new qilimilingkou8();
                            if (ds != null)
                            {
                                dbqilimilingkou8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimilingkou8.Run();
                            dbqilimilingkou8.bangdaninit();
                            break;
                        // qilimishoufei1 to qilimishoufei8 form a run of eight labels. Each builds
                        // the class of the same name without arguments and binds it like the other
                        // cases.
                        case "qilimishoufei1":
                            qilimishoufei1 dbqilimishoufei1 = new qilimishoufei1();
                            if (ds != null)
                            {
                                dbqilimishoufei1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei1.Run();
                            dbqilimishoufei1.bangdaninit();
                            break;
                        case "qilimishoufei2":
                            qilimishoufei2 dbqilimishoufei2 = new qilimishoufei2();
                            if (ds != null)
                            {
                                dbqilimishoufei2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei2.Run();
                            dbqilimishoufei2.bangdaninit();
                            break;
                        case "qilimishoufei3":
                            qilimishoufei3 dbqilimishoufei3 = new qilimishoufei3();
                            if (ds != null)
                            {
                                dbqilimishoufei3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei3.Run();
                            dbqilimishoufei3.bangdaninit();
                            break;
                        case "qilimishoufei4":
                            qilimishoufei4 dbqilimishoufei4 = new qilimishoufei4();
                            if (ds != null)
                            {
                                dbqilimishoufei4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei4.Run();
                            dbqilimishoufei4.bangdaninit();
                            break;
                        case "qilimishoufei5":
                            qilimishoufei5 dbqilimishoufei5 = new qilimishoufei5();
                            if (ds != null)
                            {
                                dbqilimishoufei5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei5.Run();
                            dbqilimishoufei5.bangdaninit();
                            break;
                        case "qilimishoufei6":
                            qilimishoufei6 dbqilimishoufei6 = new qilimishoufei6();
                            if (ds != null)
                            {
                                dbqilimishoufei6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei6.Run();
                            dbqilimishoufei6.bangdaninit();
                            break;
                        case "qilimishoufei7":
                            qilimishoufei7 dbqilimishoufei7 = new qilimishoufei7();
                            if (ds != null)
                            {
                                dbqilimishoufei7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei7.Run();
                            dbqilimishoufei7.bangdaninit();
                            break;
                        case "qilimishoufei8":
                            qilimishoufei8 dbqilimishoufei8 = new qilimishoufei8();
                            if (ds != null)
                            {
                                dbqilimishoufei8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbqilimishoufei8.Run();
                            dbqilimishoufei8.bangdaninit();
                            break;

                        // bangdan152 is written in lower case, like bangdan560. Bangdan933 starts
                        // with a capital letter, so callers must match each label's exact case.
                        case "bangdan152":
                            bangdan152 dbbangdan152 = new bangdan152();
                            if (ds != null)
                            {
                                dbbangdan152.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbangdan152.Run();
                            dbbangdan152.bangdaninit();
                            break;
                        // The Biaozhun run starts at 2; Biaozhun1 has no label and goes to
                        // default. Biaozhun2 builds StandardReport2 and is the only one in the run
                        // whose constructor receives its own label as an argument. The rest of the
                        // run is built without arguments.
                        case "Biaozhun2":
                            StandardReport2 dbBiaozhun2 = new StandardReport2("Biaozhun2");
                            if (ds != null)
                            {
                                dbBiaozhun2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun2.Run();
                            dbBiaozhun2.bangdaninit();
                            break;
                        // From here on, most Biaozhun labels build StandardReport followed by the
                        // same number. Exceptions are Biaozhun6, Biaozhun7 and Biaozhun10, which
                        // build differently named classes.
                        case "Biaozhun3":
                            StandardReport3 dbBiaozhun3 = new StandardReport3();
                            if (ds != null)
                            {
                                dbBiaozhun3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun3.Run();
                            dbBiaozhun3.bangdaninit();
                            break;
                        case "Biaozhun4":
                            StandardReport4 dbBiaozhun4 = new StandardReport4();
                            if (ds != null)
                            {
                                dbBiaozhun4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun4.Run();
                            dbBiaozhun4.bangdaninit();
                            break;
                        case "Biaozhun5":
                            StandardReport5 dbBiaozhun5 = new StandardReport5();
                            if (ds != null)
                            {
                                dbBiaozhun5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun5.Run();
                            dbBiaozhun5.bangdaninit();
                            break;
                        // Biaozhun6 breaks the StandardReport naming and builds WeighSlipReport.
                        // This class name is close to those of Biaozhun7 and Biaozhun10, so check
                        // the exact class when editing any of the three.
                        case "Biaozhun6":
                            WeighSlipReport dbBiaozhun6 = new WeighSlipReport();
                            if (ds != null)
                            {
                                dbBiaozhun6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun6.Run();
                            dbBiaozhun6.bangdaninit();
                            break;
                        // Biaozhun7 builds WeighingSlipReport2, while Biaozhun10 further down
                        // builds WeighingSlipReport without the 2. The numbers in these class
                        // names do not follow the label numbers.
                        case "Biaozhun7":
                            WeighingSlipReport2 dbBiaozhun7 = new WeighingSlipReport2();
                            if (ds != null)
                            {
                                dbBiaozhun7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun7.Run();
                            dbBiaozhun7.bangdaninit();
                            break;
                        // Biaozhun8 and Biaozhun9 go back to the StandardReport classes with
                        // matching numbers.
                        case "Biaozhun8":
                            StandardReport8 dbBiaozhun8 = new StandardReport8();
                            if (ds != null)
                            {
                                dbBiaozhun8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun8.Run();
                            dbBiaozhun8.bangdaninit();
                            break;
                        case "Biaozhun9":
                            StandardReport9 dbBiaozhun9 = new StandardReport9();
                            if (ds != null)
                            {
                                dbBiaozhun9.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun9.Run();
                            dbBiaozhun9.bangdaninit();
                            break;
                        // Biaozhun10 builds WeighingSlipReport. Of the three close class names,
                        // WeighSlipReport belongs to Biaozhun6, WeighingSlipReport2 to Biaozhun7
                        // and this one to Biaozhun10.
                        case "Biaozhun10":
                            WeighingSlipReport dbBiaozhun10 = new WeighingSlipReport();
                            if (ds != null)
                            {
                                dbBiaozhun10.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun10.Run();
                            dbBiaozhun10.bangdaninit();
                            break;
                        // Biaozhun11 to Biaozhun16 each build the StandardReport class with the
                        // same number, with no constructor arguments.
                        case "Biaozhun11":
                            StandardReport11 dbBiaozhun11 = new StandardReport11();
                            if (ds != null)
                            {
                                dbBiaozhun11.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun11.Run();
                            dbBiaozhun11.bangdaninit();
                            break;
                        case "Biaozhun12":
                            StandardReport12 dbBiaozhun12 = new StandardReport12();
                            if (ds != null)
                            {
                                dbBiaozhun12.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun12.Run();
                            dbBiaozhun12.bangdaninit();
                            break;
                        case "Biaozhun13":
                            StandardReport13 dbBiaozhun13 = new StandardReport13();
                            if (ds != null)
                            {
                                dbBiaozhun13.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun13.Run();
                            dbBiaozhun13.bangdaninit();
                            break;
                        case "Biaozhun14":
                            StandardReport14 dbBiaozhun14 = new StandardReport14();
                            if (ds != null)
                            {
                                dbBiaozhun14.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun14.Run();
                            dbBiaozhun14.bangdaninit();
                            break;
                        case "Biaozhun15":
                            StandardReport15 dbBiaozhun15 = new StandardReport15();
                            if (ds != null)
                            {
                                dbBiaozhun15.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun15.Run();
                            dbBiaozhun15.bangdaninit();
                            break;
                        case "Biaozhun16":
                            StandardReport16 dbBiaozhun16 = new StandardReport16();
                            if (ds != null)
                            {
                                dbBiaozhun16.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBiaozhun16.Run();
                            dbBiaozhun16.bangdaninit();
                            break;
                        // Shulian1 to Shulian8 form a run of eight labels. Each builds the class
                        // of the same name with no arguments.
                        case "Shulian1":
                            Shulian1 dbShulian1 = new Shulian1();
                            if (ds != null)
                            {
                                dbShulian1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian1.Run();
                            dbShulian1.bangdaninit();
                            break;
                        case "Shulian2":
                            Shulian2 dbShulian2 = new Shulian2();
                            if (ds != null)
                            {
                                dbShulian2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian2.Run();
                            dbShulian2.bangdaninit();
                            break;
                        case "Shulian3":
                            Shulian3 dbShulian3 = new Shulian3();
                            if (ds != null)
                            {
                                dbShulian3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian3.Run();
                            dbShulian3.bangdaninit();
                            break;
                        case "Shulian4":
                            Shulian4 dbShulian4 = new Shulian4();
                            if (ds != null)
                            {
                                dbShulian4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian4.Run();
                            dbShulian4.bangdaninit();
                            break;
                        case "Shulian5":
                            Shulian5 dbShulian5 = new Shulian5();
                            if (ds != null)
                            {
                                dbShulian5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian5.Run();
                            dbShulian5.bangdaninit();
                            break;
                        case "Shulian6":
                            Shulian6 dbShulian6 = new Shulian6();
                            if (ds != null)
                            {
                                dbShulian6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian6.Run();
                            dbShulian6.bangdaninit();
                            break;
                        case "Shulian7":
                            Shulian7 dbShulian7 = new Shulian7();
                            if (ds != null)
                            {
                                dbShulian7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian7.Run();
                            dbShulian7.bangdaninit();
                            break;
                        case "Shulian8":
                            Shulian8 dbShulian8 = new Shulian8();
                            if (ds != null)
                            {
                                dbShulian8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShulian8.Run();
                            dbShulian8.bangdaninit();
                            break;
                        // Shoufeiheng1 to Shoufeiheng14 form a run of fourteen labels. Each builds
                        // the class of the same name with no constructor arguments and uses the
                        // shared four steps.
                        case "Shoufeiheng1":
                            Shoufeiheng1 dbShoufeiheng1 = new Shoufeiheng1();
                            if (ds != null)
                            {
                                dbShoufeiheng1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng1.Run();
                            dbShoufeiheng1.bangdaninit();
                            break;
                        case "Shoufeiheng2":
                            Shoufeiheng2 dbShoufeiheng2 = new Shoufeiheng2();
                            if (ds != null)
                            {
                                dbShoufeiheng2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng2.Run();
                            dbShoufeiheng2.bangdaninit();
                            break;
                        case "Shoufeiheng3":
                            Shoufeiheng3 dbShoufeiheng3 = new Shoufeiheng3();
                            if (ds != null)
                            {
                                dbShoufeiheng3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng3.Run();
                            dbShoufeiheng3.bangdaninit();
                            break;
                        case "Shoufeiheng4":
                            Shoufeiheng4 dbShoufeiheng4 = new Shoufeiheng4();
                            if (ds != null)
                            {
                                dbShoufeiheng4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng4.Run();
                            dbShoufeiheng4.bangdaninit();
                            break;
                        case "Shoufeiheng5":
                            Shoufeiheng5 dbShoufeiheng5 = new Shoufeiheng5();
                            if (ds != null)
                            {
                                dbShoufeiheng5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng5.Run();
                            dbShoufeiheng5.bangdaninit();
                            break;
                        case "Shoufeiheng6":
                            Shoufeiheng6 dbShoufeiheng6 = new Shoufeiheng6();
                            if (ds != null)
                            {
                                dbShoufeiheng6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng6.Run();
                            dbShoufeiheng6.bangdaninit();
                            break;
                        case "Shoufeiheng7":
                            Shoufeiheng7 dbShoufeiheng7 = new Shoufeiheng7();
                            if (ds != null)
                            {
                                dbShoufeiheng7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng7.Run();
                            dbShoufeiheng7.bangdaninit();
                            break;
                        case "Shoufeiheng8":
                            Shoufeiheng8 dbShoufeiheng8 = new Shoufeiheng8();
                            if (ds != null)
                            {
                                dbShoufeiheng8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng8.Run();
                            dbShoufeiheng8.bangdaninit();
                            break;
                        case "Shoufeiheng9":
                            Shoufeiheng9 dbShoufeiheng9 = new Shoufeiheng9();
                            if (ds != null)
                            {
                                dbShoufeiheng9.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng9.Run();
                            dbShoufeiheng9.bangdaninit();
                            break;
                        case "Shoufeiheng10":
                            Shoufeiheng10 dbShoufeiheng10 = new Shoufeiheng10();
                            if (ds != null)
                            {
                                dbShoufeiheng10.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng10.Run();
                            dbShoufeiheng10.bangdaninit();
                            break;
                        case "Shoufeiheng11":
                            Shoufeiheng11 dbShoufeiheng11 = new Shoufeiheng11();
                            if (ds != null)
                            {
                                dbShoufeiheng11.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng11.Run();
                            dbShoufeiheng11.bangdaninit();
                            break;
                        case "Shoufeiheng12":
                            Shoufeiheng12 dbShoufeiheng12 = new Shoufeiheng12();
                            if (ds != null)
                            {
                                dbShoufeiheng12.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng12.Run();
                            dbShoufeiheng12.bangdaninit();
                            break;
                        case "Shoufeiheng13":
                            Shoufeiheng13 dbShoufeiheng13 = new Shoufeiheng13();
                            if (ds != null)
                            {
                                dbShoufeiheng13.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng13.Run();
                            dbShoufeiheng13.bangdaninit();
                            break;
                        case "Shoufeiheng14":
                            Shoufeiheng14 dbShoufeiheng14 = new Shoufeiheng14();
                            if (ds != null)
                            {
                                dbShoufeiheng14.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeiheng14.Run();
                            dbShoufeiheng14.bangdaninit();
                            break;
                        // Shoufeishu1 is the only label in its run of six whose constructor
                        // receives the label text as an argument. Shoufeishu2 to Shoufeishu6 are
                        // built without arguments.
                        case "Shoufeishu1":
                            Shoufeishu1 dbShoufeishu1 = new Shoufeishu1("Shoufeishu1");
                            if (ds != null)
                            {
                                dbShoufeishu1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu1.Run();
                            dbShoufeishu1.bangdaninit();
                            break;
                        case "Shoufeishu2":
                            Shoufeishu2 dbShoufeishu2 = new Shoufeishu2();
                            if (ds != null)
                            {
                                dbShoufeishu2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu2.Run();
                            dbShoufeishu2.bangdaninit();
                            break;
                        case "Shoufeishu3":
                            Shoufeishu3 dbShoufeishu3 = new Shoufeishu3();
                            if (ds != null)
                            {
                                dbShoufeishu3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu3.Run();
                            dbShoufeishu3.bangdaninit();
                            break;
                        case "Shoufeishu4":
                            Shoufeishu4 dbShoufeishu4 = new Shoufeishu4();
                            if (ds != null)
                            {
                                dbShoufeishu4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu4.Run();
                            dbShoufeishu4.bangdaninit();
                            break;
                        case "Shoufeishu5":
                            Shoufeishu5 dbShoufeishu5 = new Shoufeishu5();
                            if (ds != null)
                            {
                                dbShoufeishu5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu5.Run();
                            dbShoufeishu5.bangdaninit();
                            break;
                        case "Shoufeishu6":
                            Shoufeishu6 dbShoufeishu6 = new Shoufeishu6();
                            if (ds != null)
                            {
                                dbShoufeishu6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbShoufeishu6.Run();
                            dbShoufeishu6.bangdaninit();
                            break;
                        // Lingkouheng1 to Lingkouheng18 form the longest continuous run, with
                        // eighteen labels. Each builds the class of the same name with no
                        // arguments. The blank lines between some of these cases do not change how
                        // they match.
                        case "Lingkouheng1":
                            Lingkouheng1 dbLingkouheng1 = new Lingkouheng1();
                            if (ds != null)
                            {
                                dbLingkouheng1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng1.Run();
                            dbLingkouheng1.bangdaninit();
                            break;
                        case "Lingkouheng2":
                            Lingkouheng2 dbLingkouheng2 = new Lingkouheng2();
                            if (ds != null)
                            {
                                dbLingkouheng2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng2.Run();
                            dbLingkouheng2.bangdaninit();
                            break;
                        case "Lingkouheng3":
                            Lingkouheng3 dbLingkouheng3 = new Lingkouheng3();
                            if (ds != null)
                            {
                                dbLingkouheng3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng3.Run();
                            dbLingkouheng3.bangdaninit();
                            break;
                        case "Lingkouheng4":
                            Lingkouheng4 dbLingkouheng4 = new Lingkouheng4();
                            if (ds != null)
                            {
                                dbLingkouheng4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng4.Run();
                            dbLingkouheng4.bangdaninit();
                            break;
                        case "Lingkouheng5":
                            Lingkouheng5 dbLingkouheng5 = new Lingkouheng5();
                            if (ds != null)
                            {
                                dbLingkouheng5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng5.Run();
                            dbLingkouheng5.bangdaninit();
                            break;
                        case "Lingkouheng6":
                            Lingkouheng6 dbLingkouheng6 = new Lingkouheng6();
                            if (ds != null)
                            {
                                dbLingkouheng6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng6.Run();
                            dbLingkouheng6.bangdaninit();
                            break;
                        case "Lingkouheng7":
                            Lingkouheng7 dbLingkouheng7 = new Lingkouheng7();
                            if (ds != null)
                            {
                                dbLingkouheng7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng7.Run();
                            dbLingkouheng7.bangdaninit();
                            break;
                        case "Lingkouheng8":
                            Lingkouheng8 dbLingkouheng8 = new Lingkouheng8();
                            if (ds != null)
                            {
                                dbLingkouheng8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng8.Run();
                            dbLingkouheng8.bangdaninit();
                            break;
                        case "Lingkouheng9":
                            Lingkouheng9 dbLingkouheng9 = new Lingkouheng9();
                            if (ds != null)
                            {
                                dbLingkouheng9.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng9.Run();
                            dbLingkouheng9.bangdaninit();
                            break;
                        case "Lingkouheng10":
                            Lingkouheng10 dbLingkouheng10 = new Lingkouheng10();
                            if (ds != null)
                            {
                                dbLingkouheng10.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng10.Run();
                            dbLingkouheng10.bangdaninit();
                            break;

                        case "Lingkouheng11":
                            Lingkouheng11 dbLingkouheng11 = new Lingkouheng11();
                            if (ds != null)
                            {
                                dbLingkouheng11.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng11.Run();
                            dbLingkouheng11.bangdaninit();
                            break;

                        case "Lingkouheng12":
                            Lingkouheng12 dbLingkouheng12 = new Lingkouheng12();
                            if (ds != null)
                            {
                                dbLingkouheng12.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng12.Run();
                            dbLingkouheng12.bangdaninit();
                            break;
                        case "Lingkouheng13":
                            Lingkouheng13 dbLingkouheng13 = new Lingkouheng13();
                            if (ds != null)
                            {
                                dbLingkouheng13.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng13.Run();
                            dbLingkouheng13.bangdaninit();
                            break;
                        case "Lingkouheng14":
                            Lingkouheng14 dbLingkouheng14 = new Lingkouheng14();
                            if (ds != null)
                            {
                                dbLingkouheng14.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng14.Run();
                            dbLingkouheng14.bangdaninit();
                            break;
                        case "Lingkouheng15":
                            Lingkouheng15 dbLingkouheng15 = new Lingkouheng15();
                            if (ds != null)
                            {
                                dbLingkouheng15.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng15.Run();
                            dbLingkouheng15.bangdaninit();
                            break;
                        case "Lingkouheng16":
                            Lingkouheng16 dbLingkouheng16 = new Lingkouheng16();
                            if (ds != null)
                            {
                                dbLingkouheng16.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng16.Run();
                            dbLingkouheng16.bangdaninit();
                            break;
                        case "Lingkouheng17":
                            Lingkouheng17 dbLingkouheng17 = new Lingkouheng17();
                            if (ds != null)
                            {
                                dbLingkouheng17.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng17.Run();
                            dbLingkouheng17.bangdaninit();
                            break;
                        case "Lingkouheng18":
                            Lingkouheng18 dbLingkouheng18 = new Lingkouheng18();
                            if (ds != null)
                            {
                                dbLingkouheng18.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkouheng18.Run();
                            dbLingkouheng18.bangdaninit();
                            break;
                        // Lingkoushu1 to Lingkoushu6 form a run of six labels. Each builds the
                        // class of the same name without arguments.
                        case "Lingkoushu1":
                            Lingkoushu1 dbLingkoushu1 = new Lingkoushu1();
                            if (ds != null)
                            {
                                dbLingkoushu1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu1.Run();
                            dbLingkoushu1.bangdaninit();
                            break;
                        case "Lingkoushu2":
                            Lingkoushu2 dbLingkoushu2 = new Lingkoushu2();
                            if (ds != null)
                            {
                                dbLingkoushu2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu2.Run();
                            dbLingkoushu2.bangdaninit();
                            break;
                        case "Lingkoushu3":
                            Lingkoushu3 dbLingkoushu3 = new Lingkoushu3();
                            if (ds != null)
                            {
                                dbLingkoushu3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu3.Run();
                            dbLingkoushu3.bangdaninit();
                            break;
                        case "Lingkoushu4":
                            Lingkoushu4 dbLingkoushu4 = new Lingkoushu4();
                            if (ds != null)
                            {
                                dbLingkoushu4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu4.Run();
                            dbLingkoushu4.bangdaninit();
                            break;
                        case "Lingkoushu5":
                            Lingkoushu5 dbLingkoushu5 = new Lingkoushu5();
                            if (ds != null)
                            {
                                dbLingkoushu5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu5.Run();
                            dbLingkoushu5.bangdaninit();
                            break;
                        case "Lingkoushu6":
                            Lingkoushu6 dbLingkoushu6 = new Lingkoushu6();
                            if (ds != null)
                            {
                                dbLingkoushu6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLingkoushu6.Run();
                            dbLingkoushu6.bangdaninit();
                            break;
                        // The Lianglian run goes from 1 to 8. Lianglian3 to Lianglian6 pass their
                        // own label text to the constructor; 1, 2, 7 and 8 pass nothing.
                        case "Lianglian1":
                            Lianglian1 dbLianglian1 = new Lianglian1();
                            if (ds != null)
                            {
                                dbLianglian1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian1.Run();
                            dbLianglian1.bangdaninit();
                            break;
                        case "Lianglian2":
                            Lianglian2 dbLianglian2 = new Lianglian2();
                            if (ds != null)
                            {
                                dbLianglian2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian2.Run();
                            dbLianglian2.bangdaninit();
                            break;
                        // Lianglian3 is the first label in its run whose constructor receives a
                        // string. It passes "Lianglian3", the same text as the case label.
                        case "Lianglian3":
                            Lianglian3 dbLianglian3 = new Lianglian3("Lianglian3");
                            if (ds != null)
                            {
                                dbLianglian3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian3.Run();
                            dbLianglian3.bangdaninit();
                            break;
                        case "Lianglian4":
                            Lianglian4 dbLianglian4 = new Lianglian4("Lianglian4");
                            if (ds != null)
                            {
                                dbLianglian4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian4.Run();
                            dbLianglian4.bangdaninit();
                            break;
                        case "Lianglian5":
                            Lianglian5 dbLianglian5 = new Lianglian5("Lianglian5");
                            if (ds != null)
                            {
                                dbLianglian5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian5.Run();
                            dbLianglian5.bangdaninit();
                            break;
                        case "Lianglian6":
                            Lianglian6 dbLianglian6 = new Lianglian6("Lianglian6");
                            if (ds != null)
                            {
                                dbLianglian6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian6.Run();
                            dbLianglian6.bangdaninit();
                            break;
                        // Lianglian7 and Lianglian8 return to the constructor with no arguments.
                        case "Lianglian7":
                            Lianglian7 dbLianglian7 = new Lianglian7();
                            if (ds != null)
                            {
                                dbLianglian7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian7.Run();
                            dbLianglian7.bangdaninit();
                            break;
                        case "Lianglian8":
                            Lianglian8 dbLianglian8 = new Lianglian8();
                            if (ds != null)
                            {
                                dbLianglian8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglian8.Run();
                            dbLianglian8.bangdaninit();
                            break;
                        // Lianglianshoufei1 to Lianglianshoufei6 form a run of six labels. Each
                        // builds the class of the same name with no arguments.
                        case "Lianglianshoufei1":
                            Lianglianshoufei1 dbLianglianshoufei1 = new Lianglianshoufei1();
                            if (ds != null)
                            {
                                dbLianglianshoufei1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei1.Run();
                            dbLianglianshoufei1.bangdaninit();
                            break;
                        case "Lianglianshoufei2":
                            Lianglianshoufei2 dbLianglianshoufei2 = new Lianglianshoufei2();
                            if (ds != null)
                            {
                                dbLianglianshoufei2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei2.Run();
                            dbLianglianshoufei2.bangdaninit();
                            break;
                        case "Lianglianshoufei3":
                            Lianglianshoufei3 dbLianglianshoufei3 = new Lianglianshoufei3();
                            if (ds != null)
                            {
                                dbLianglianshoufei3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei3.Run();
                            dbLianglianshoufei3.bangdaninit();
                            break;
                        case "Lianglianshoufei4":
                            Lianglianshoufei4 dbLianglianshoufei4 = new Lianglianshoufei4();
                            if (ds != null)
                            {
                                dbLianglianshoufei4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei4.Run();
                            dbLianglianshoufei4.bangdaninit();
                            break;
                        case "Lianglianshoufei5":
                            Lianglianshoufei5 dbLianglianshoufei5 = new Lianglianshoufei5();
                            if (ds != null)
                            {
                                dbLianglianshoufei5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei5.Run();
                            dbLianglianshoufei5.bangdaninit();
                            break;
                        case "Lianglianshoufei6":
                            Lianglianshoufei6 dbLianglianshoufei6 = new Lianglianshoufei6();
                            if (ds != null)
                            {
                                dbLianglianshoufei6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbLianglianshoufei6.Run();
                            dbLianglianshoufei6.bangdaninit();
                            break;
                        // Dordelin1 appears before the unnumbered Dordelin label. A string switch
                        // matches by exact text, not by position, so this order has no effect. No
                        // Dordelin2 label exists, so that name falls to default.
                        case "Dordelin1":
                            Dordelin1 dbDordelin1 = new Dordelin1();
                            if (ds != null)
                            {
                                dbDordelin1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin1.Run();
                            dbDordelin1.bangdaninit();
                            break;
                        case "Dordelin":
                            // Dordelin and Dordelin3 are built with their labels
                            // as arguments; the numbered siblings 1 and 4 to 9 are built without
                            // any.
                            Dordelin dbDordelin = new Dordelin("Dordelin");
                            if (ds != null)
                            {
                                dbDordelin.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin.Run();
                            dbDordelin.bangdaninit();
                            break;
                        case "Dordelin3":
                            Dordelin3 dbDordelin3 = new Dordelin3("Dordelin3");
                            if (ds != null)
                            {
                                dbDordelin3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin3.Run();
                            dbDordelin3.bangdaninit();
                            break;
                        case "Dordelin4":
                            Dordelin4 dbDordelin4 = new Dordelin4();
                            if (ds != null)
                            {
                                dbDordelin4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin4.Run();
                            dbDordelin4.bangdaninit();
                            break;
                        case "Dordelin5":
                            Dordelin5 dbDordelin5 = new Dordelin5();
                            if (ds != null)
                            {
                                dbDordelin5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin5.Run();
                            dbDordelin5.bangdaninit();
                            break;
                        case "Dordelin6":
                            Dordelin6 dbDordelin6 = new Dordelin6();
                            if (ds != null)
                            {
                                dbDordelin6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin6.Run();
                            dbDordelin6.bangdaninit();
                            break;
                        case "Dordelin7":
                            Dordelin7 dbDordelin7 = new Dordelin7();
                            if (ds != null)
                            {
                                dbDordelin7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin7.Run();
                            dbDordelin7.bangdaninit();
                            break;
                        case "Dordelin8":
                            Dordelin8 dbDordelin8 = new Dordelin8();
                            if (ds != null)
                            {
                                dbDordelin8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin8.Run();
                            dbDordelin8.bangdaninit();
                            break;
                        case "Dordelin9":
                            Dordelin9 dbDordelin9 = new Dordelin9();
                            if (ds != null)
                            {
                                dbDordelin9.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelin9.Run();
                            dbDordelin9.bangdaninit();
                            break;
                        // The Dordelinpinming run starts at 0 and ends at 3, four labels in all.
                        // Each is built without arguments.
                        case "Dordelinpinming0":
                            Dordelinpinming0 dbDordelinpinming0 = new Dordelinpinming0();
                            if (ds != null)
                            {
                                dbDordelinpinming0.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelinpinming0.Run();
                            dbDordelinpinming0.bangdaninit();
                            break;
                        case "Dordelinpinming1":
                            Dordelinpinming1 dbDordelinpinming1 = new Dordelinpinming1();
                            if (ds != null)
                            {
                                dbDordelinpinming1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelinpinming1.Run();
                            dbDordelinpinming1.bangdaninit();
                            break;
                        case "Dordelinpinming2":
                            Dordelinpinming2 dbDordelinpinming2 = new Dordelinpinming2();
                            if (ds != null)
                            {
                                dbDordelinpinming2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelinpinming2.Run();
                            dbDordelinpinming2.bangdaninit();
                            break;
                        case "Dordelinpinming3":
                            Dordelinpinming3 dbDordelinpinming3 = new Dordelinpinming3();
                            if (ds != null)
                            {
                                dbDordelinpinming3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbDordelinpinming3.Run();
                            dbDordelinpinming3.bangdaninit();
                            break;
                        // The label pos580 builds PosReport580, so the label text and the class
                        // name differ.
                        case "pos580":
                            PosReport580 dbpos580 = new PosReport580();
                            if (ds != null)
                            {
                                dbpos580.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbpos580.Run();
                            dbpos580.bangdaninit();
                            break;
                        // zhengban68 to zhengban85 form a run of eighteen labels, numbered from 68
                        // rather than 1. A zhengban label below 68 or above 85 goes to default.
                        case "zhengban68":
                            zhengban68 dbzhengban68 = new zhengban68();
                            if (ds != null)
                            {
                                dbzhengban68.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban68.Run();
                            dbzhengban68.bangdaninit();
                            break;
                        case "zhengban69":
                            zhengban69 dbzhengban69 = new zhengban69();
                            if (ds != null)
                            {
                                dbzhengban69.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban69.Run();
                            dbzhengban69.bangdaninit();
                            break;
                        case "zhengban70":
                            zhengban70 dbzhengban70 = new zhengban70();
                            if (ds != null)
                            {
                                dbzhengban70.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban70.Run();
                            dbzhengban70.bangdaninit();
                            break;
                        case "zhengban71":
                            zhengban71 dbzhengban71 = new zhengban71();
                            if (ds != null)
                            {
                                dbzhengban71.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban71.Run();
                            dbzhengban71.bangdaninit();
                            break;
                        case "zhengban72":
                            zhengban72 dbzhengban72 = new zhengban72();
                            if (ds != null)
                            {
                                dbzhengban72.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban72.Run();
                            dbzhengban72.bangdaninit();
                            break;
                        case "zhengban73":
                            zhengban73 dbzhengban73 = new zhengban73();
                            if (ds != null)
                            {
                                dbzhengban73.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban73.Run();
                            dbzhengban73.bangdaninit();
                            break;
                        case "zhengban74":
                            zhengban74 dbzhengban74 = new zhengban74();
                            if (ds != null)
                            {
                                dbzhengban74.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban74.Run();
                            dbzhengban74.bangdaninit();
                            break;
                        case "zhengban75":
                            zhengban75 dbzhengban75 = new zhengban75();
                            if (ds != null)
                            {
                                dbzhengban75.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban75.Run();
                            dbzhengban75.bangdaninit();
                            break;
                        case "zhengban76":
                            zhengban76 dbzhengban76 = new zhengban76();
                            if (ds != null)
                            {
                                dbzhengban76.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban76.Run();
                            dbzhengban76.bangdaninit();
                            break;
                        case "zhengban77":
                            zhengban77 dbzhengban77 = new zhengban77();
                            if (ds != null)
                            {
                                dbzhengban77.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban77.Run();
                            dbzhengban77.bangdaninit();
                            break;
                        case "zhengban78":
                            zhengban78 dbzhengban78 = new zhengban78();

                            if (ds != null)
                            {
                                dbzhengban78.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban78.Run();
                            dbzhengban78.bangdaninit();
                            break;
                        case "zhengban79":
                            zhengban79 dbzhengban79 = new zhengban79();
                            if (ds != null)
                            {
                                dbzhengban79.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban79.Run();
                            dbzhengban79.bangdaninit();
                            break;
                        case "zhengban80":
                            zhengban80 dbzhengban80 = new zhengban80();
                            if (ds != null)
                            {
                                dbzhengban80.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban80.Run();
                            dbzhengban80.bangdaninit();
                            break;
                        case "zhengban81":
                            zhengban81 dbzhengban81 = new zhengban81();
                            if (ds != null)
                            {
                                dbzhengban81.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban81.Run();
                            dbzhengban81.bangdaninit();
                            break;
                        case "zhengban82":
                            zhengban82 dbzhengban82 = new zhengban82();
                            if (ds != null)
                            {
                                dbzhengban82.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban82.Run();
                            dbzhengban82.bangdaninit();
                            break;
                        case "zhengban83":
                            zhengban83 dbzhengban83 = new zhengban83();
                            if (ds != null)
                            {
                                dbzhengban83.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban83.Run();
                            dbzhengban83.bangdaninit();
                            break;
                        case "zhengban84":
                            zhengban84 dbzhengban84 = new zhengban84();
                            if (ds != null)
                            {
                                dbzhengban84.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban84.Run();
                            dbzhengban84.bangdaninit();
                            break;
                        case "zhengban85":
                            zhengban85 dbzhengban85 = new zhengban85();
                            if (ds != null)
                            {
                                dbzhengban85.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbzhengban85.Run();
                            dbzhengban85.bangdaninit();
                            break;
                        // Each bd label builds BlockReport with the same number: bd1 builds
                        // BlockReport1, and so on.
                        case "bd1":
                            BlockReport1 dbbd1 = new BlockReport1();
                            if (ds != null)
                            {
                                dbbd1.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd1.Run();
                            dbbd1.bangdaninit();
                            break;
                        case "bd2":
                            BlockReport2 dbbd2 = new BlockReport2();
                            if (ds != null)
                            {
                                dbbd2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd2.Run();
                            dbbd2.bangdaninit();
                            break;
                        case "bd3":
                            BlockReport3 dbbd3 = new BlockReport3();
                            if (ds != null)
                            {
                                dbbd3.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd3.Run();
                            dbbd3.bangdaninit();
                            break;
                        case "bd4":
                            BlockReport4 dbbd4 = new BlockReport4();
                            if (ds != null)
                            {
                                dbbd4.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd4.Run();
                            dbbd4.bangdaninit();
                            break;
                        case "bd5":
                            BlockReport5 dbbd5 = new BlockReport5();
                            if (ds != null)
                            {
                                dbbd5.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd5.Run();
                            dbbd5.bangdaninit();
                            break;
                        case "bd6":
                            BlockReport6 dbbd6 = new BlockReport6();
                            if (ds != null)
                            {
                                dbbd6.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd6.Run();
                            dbbd6.bangdaninit();
                            break;
                        case "bd7":
                            BlockReport7 dbbd7 = new BlockReport7();
                            if (ds != null)
                            {
                                dbbd7.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd7.Run();
                            dbbd7.bangdaninit();

                            break;
                        case "bd8":
                            BlockReport8 dbbd8 = new BlockReport8();
                            if (ds != null)
                            {
                                dbbd8.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd8.Run();
                            dbbd8.bangdaninit();
                            break;
                        case "bd9":
                            BlockReport9 dbbd9 = new BlockReport9();
                            if (ds != null)
                            {
                                dbbd9.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd9.Run();
                            dbbd9.bangdaninit();
                            break;
                        case "bd10":
                            BlockReport10 dbbd10 = new BlockReport10();
                            if (ds != null)
                            {
                                dbbd10.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd10.Run();
                            dbbd10.bangdaninit();
                            break;
                        case "bd11":
                            BlockReport11 dbbd11 = new BlockReport11();
                            if (ds != null)
                            {
                                dbbd11.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd11.Run();
                            dbbd11.bangdaninit();
                            break;
                        case "bd12":
                            BlockReport12 dbbd12 = new BlockReport12();
                            if (ds != null)
                            {
                                dbbd12.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd12.Run();
                            dbbd12.bangdaninit();
                            break;
                        case "bd13":
                            BlockReport13 dbbd13 = new BlockReport13();
                            if (ds != null)
                            {
                                dbbd13.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd13.Run();
                            dbbd13.bangdaninit();
                            break;
                        case "bd14":
                            BlockReport14 dbbd14 = new BlockReport14();
                            if (ds != null)
                            {
                                dbbd14.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd14.Run();
                            dbbd14.bangdaninit();
                            break;
                        case "bd15":
                            BlockReport15 dbbd15 = new BlockReport15();
                            if (ds != null)
                            {
                                dbbd15.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd15.Run();
                            dbbd15.bangdaninit();
                            break;

                        // No bd16 label comes between bd15 and bd17, so "bd16" goes to default and
                        // prints with Bangdan933. bd17 and bd18 build BlockReport17 and
                        // BlockReport18.
                        case "bd17":
                            BlockReport17 dbbd17 = new BlockReport17();
                            if (ds != null)
                            {
                                dbbd17.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd17.Run();
                            dbbd17.bangdaninit();
                            break;

                        case "bd18":
                            BlockReport18 dbbd18 = new BlockReport18();
                            if (ds != null)
                            {
                                dbbd18.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbbd18.Run();
                            dbbd18.bangdaninit();
                            break;



                        // Any layout name that is not listed ends up here and prints with
                        // Bangdan933, as the preview shows it.
                        default:
                            // Locals declared in any switch section belong to the scope of the
                            // whole switch block. dbBangdan933 is already declared in the
                            // Bangdan933 section, so this one needs a different name.
                            Bangdan933 dbBangdan933_2 = new Bangdan933();
                            if (ds != null)
                            {
                                dbBangdan933_2.DataSource = ds.Tables[0].DefaultView;
                            }
                            dbBangdan933_2.Run();
                            dbBangdan933_2.bangdaninit();
                            break;
                    }
            }
            else
            {
                    // Everything on the custom-layout path runs inside this try. A missing layout
                    // file, a layout that cannot bind to emp, a size that cannot be parsed or a
                    // printer error is shown to the user and ends dayin before dayinci, so no
                    // count is recorded for a slip that never came out. The built-in path has no
                    // such try: a failure there propagates to the caller and dayinci is skipped.
                    try
                    {
                      
                        //创建一个表示磅单大小的自定义磅单纸张
                        System.Drawing.Printing.PaperSize bangdanPaper = new System.Drawing.Printing.PaperSize();
                        // PaperKind.Custom marks this paper as
                        // user-sized. Width and Height set below define it.
                        bangdanPaper.RawKind = (int)System.Drawing.Printing.PaperKind.Custom;
                        //判断磅单的类型，分别赋于对应的宽高值
                        if (Form1denglu.main.bangdanleixing == "三等分")
                        {
                            // PaperSize measures in hundredths of an inch, so 967 by 367 is a
                            // paper 9.67 inches wide and 3.67 inches high.
                            bangdanPaper.Width = 967;
                            bangdanPaper.Height = 367;
                        }
                        else if (Form1denglu.main.bangdanleixing == "二等分")
                        {
                            // The width stays 967 and only the height changes. 550 × 2 = 1100, 367
                            // × 3 = 1101 and 276 × 4 = 1104, so the three fixed heights divide
                            // roughly the same length into two, three and four parts.
                            bangdanPaper.Width = 967;
                            bangdanPaper.Height = 550;
                        }
                        else if (Form1denglu.main.bangdanleixing == "四等分")
                        {
                            // The narrowest fixed height: 276 hundredths of an inch, or 2.76
                            // inches, at the same 9.67-inch width.
                            bangdanPaper.Width = 967;
                            bangdanPaper.Height = 276;
                        }
                        else if (Form1denglu.main.bangdanleixing == "其它尺寸")
                        {

                            // 0.3937 is the number of inches in a centimetre, so bangdankuan and
                            // bangdangao are treated as centimetres and converted to inches here.
                            // For example, a width of 24.1 gives 24.1 × 0.3937 = 9.48817 inches.
                            double width = Form1denglu.main.bangdankuan * 0.3937;
                            // Same conversion for the height. For example, 9.3 gives 3.66141,
                            // which the next steps turn into "3.66" and then a paper height of
                            // 366.
                            double height = Form1denglu.main.bangdangao * 0.3937;
                            // ToString("f2") rounds to two decimals and double.Parse reads the
                            // result back, so 9.48817 becomes 9.49. Both calls use the current
                            // culture, so Parse accepts the decimal separator that ToString wrote.
                            // Multiplying by 100 can leave a value slightly off a whole number,
                            // which is why the result is rounded again with "f0" before int.Parse:
                            // a product near 949 becomes the text "949".
                            double widthHundredths = double.Parse(width.ToString("f2")) * 100;
                            double heightHundredths = double.Parse(height.ToString("f2")) * 100;
                            // A size too large for int makes int.Parse throw. As with every
                            // failure on this path, the catch shows it and nothing prints. Zero
                            // and negative sizes are not checked here.
                            bangdanPaper.Width = int.Parse(widthHundredths.ToString("f0"));
                            bangdanPaper.Height = int.Parse(heightHundredths.ToString("f0"));
                           
                        }
                        else
                        {
                            // Any other bangdanleixing, including null (string == accepts null
                            // without throwing), gets the same 9.67 by 3.67 inch paper as the
                            // three-part division.
                            bangdanPaper.Width = 967;
                            bangdanPaper.Height = 367;

                        }
                        // A new report replaces the one that the previous custom print left in
                        // rpt, so nothing from the earlier layout or data carries over.
                        rpt = new DataDynamics.ActiveReports.ActiveReport3();
                        // The layout file named by bangdanfile is loaded again on every print, so
                        // changes to the file apply to the next slip. A missing or unreadable file
                        // throws here, the catch shows it and nothing prints.
                        rpt.LoadLayout(Form1denglu.main.bangdanfile);
                        // The layout binds to the same unfiltered emp view as the compiled
                        // reports, so it sees every emp row. There is no null test here; ds cannot
                        // be null on this path either.
                        rpt.DataSource = ds.Tables[0].DefaultView;
                        // The report runs before the printer and paper are set. Print then sends
                        // the pages already produced in rpt.Document.
                        rpt.Run(false);
                        // A new PrintDocument starts with the PrinterSettings of the system
                        // default printer, so the slip goes to that printer. p is used only as the
                        // source of these settings and is not printed itself.
                        System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
                        rpt.Document.Printer.PrinterSettings = p.PrinterSettings;
                        // The custom paper is assigned after the printer settings are replaced, so
                        // this size, not the printer's default paper, is the one in force when
                        // Print runs.
                        rpt.Document.Printer.DefaultPageSettings.PaperSize = bangdanPaper;
                        // The three arguments turn off the print dialog, the progress dialog and
                        // the separate printing thread. Printing therefore runs on the calling
                        // thread and never prompts the user. Any error it raises is shown by the
                        // catch below.
                        rpt.Document.Print(false, false, false);
                    }
                
                catch (Exception ex)
                {
                    // The message puts the exception text after a fixed prefix. The return skips
                    // both dayinci and the screen reload below, so open screens keep showing what
                    // they showed before the failed print.
                    MessageBox.Show("打印失败：" + ex.Message);
                    return;
                }
            }

            // Both branches reach this call, each only if its report code above did not fail.
            // liushuihao and dayincishu are passed through unchanged and are not used anywhere
            // else in dayin.
            Form1denglu.main.dayinci(liushuihao, dayincishu);
            // Reloads at most one screen: the else-if chain stops at the first flag that is true,
            // so the order of the tests decides which screen wins when several flags are set. If
            // no flag is set, nothing reloads. The empty catch swallows any exception from the
            // reload, so a failed reload shows no message and does not undo the dayinci call that
            // has already run.
            try
            {
                // jiluChaxunflg is tested first, so when it is set no other screen reloads, even
                // if its flag is also true. This screen reloads through rundata; the others use
                // data, ReloadData or runshanchu.
                if (Form1denglu.main.jiluChaxunflg)
                {
                    Form1denglu.main.jiluChaxun.rundata();
                }
                else if (Form1denglu.main.qiyebanflgjingzhong)
                {
                    // The three jingzhong flags come next, in the order qiyeban, Shougonglu,
                    // maopiz. Each reloads the jingz member of its screen through data().
                    Form1denglu.main.qiyeban.jingz.data();
                }
                else if (Form1denglu.main.Shougongluflgjingzhong)
                {
                    Form1denglu.main.Shougonglu.jingz.data();
                }
                else if (Form1denglu.main.maopizflgjingzhong)
                {
                    Form1denglu.main.maopiz.jingz.data();
                }
                else if (Form1denglu.main.maopizflgmaozhong)
                {
                    // The three maozhong flags are tested in the order maopiz, qiyeban,
                    // Shougonglu, which differs from the jingzhong order above. Their maozhongji
                    // members reload through ReloadData rather than data.
                    Form1denglu.main.maopiz.maozhongji.ReloadData();
                }
                else if (Form1denglu.main.qiyebanflgmaozhong)
                {
                    Form1denglu.main.qiyeban.maozhongji.ReloadData();
                }
                else if (Form1denglu.main.Shougongluflgmaozhong)
                {
                    Form1denglu.main.Shougonglu.maozhongji.ReloadData();
                }
                else if (Form1denglu.main.maopizflgpizhong)
                {
                    // The three pizhong flags, again in the order maopiz, qiyeban, Shougonglu,
                    // reload their pizhongji members through data().
                    Form1denglu.main.maopiz.pizhongji.data();
                }
                else if (Form1denglu.main.qiyebanflgpizhong)
                {
                    Form1denglu.main.qiyeban.pizhongji.data();
                }
                else if (Form1denglu.main.Shougongluflgpizhong)
                {
                    Form1denglu.main.Shougonglu.pizhongji.data();
                }
                else if (Form1denglu.main.shanchujiflg)
                {
                    // shanchujiflg is tested last, so this reload runs only when every other flag
                    // is false.
                    Form1denglu.main.shanchuji.runshanchu();
                }
            }
            catch
            {
            }
        }
    }
}
