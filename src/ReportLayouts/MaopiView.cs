/*
 * Shows a slip report in an ActiveReports viewer and lets the user print it, step to the previous
 * or next slip number, or close the form. The constructor stores the mode string laiyuan, the
 * template key r_file, the DataSet, the slip number and the print count. It then hides buttons
 * according to the mode and applies the print limit read from Form1denglu.main. On Load, tianchong
 * picks the report class for r_file, binds it to the first table of ds and puts its document into
 * viewer1. The previous and next buttons parse the number held in Form1denglu.main.dangqianliushui
 * and call tianchongemp, which copies that slip from chengzhong into emp; they then reload emp and
 * rebuild the view with the morenbangdan template. Printing hands a template key, and outside
 * "bangdan" mode the slip number and count, to yulan.dayin, then closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.ToolBoxClassLib;
using JALBELIO;

namespace ReportLayouts
{
	/// <summary>
	/// Form whose state changes as the user steps between slips. On each previous or next click,
	/// r_file, ds, liushuihao and dayincishus are replaced, while laiyuan keeps the value given at
	/// construction. The form reads its settings from Form1denglu.main: print limit, unit, user
	/// name, connection string and default template. It also writes dangqianliushui and taoda back
	/// there, so the current slip position lives in that shared object rather than in the form.
	/// </summary>
	public class MaopiView : ImeForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Its Document is replaced each time tianchong runs. Until Load calls tianchong, it shows
		/// the empty document created in InitializeComponent.
		/// </summary>
		private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Template key that the switch in tianchong matches exactly, case included. After the
		/// first previous or next click it holds Form1denglu.main.morenbangdan instead of the key
		/// passed in. In "bangdan" mode it is also the key handed to yulan.dayin.
		/// </summary>
		private string r_file;
		/// <summary>
		/// Mode string compared with "bangdan", "zuofei" and "chashanchu" in the constructor, and
		/// with "bangdan" again in button2_Click. Any other value, null included, keeps every
		/// button visible and prints the default template.
		/// </summary>
		private string laiyuan;
		public int Flag;
		/// <summary>
		/// Data bound to the report. The constructor argument replaces this initializer, so the
		/// field can be null, and tianchong then leaves the report's DataSource unset. Only
		/// Tables[0] is ever bound; after navigation that is the freshly filled emp table.
		/// </summary>
		DataSet ds = new DataSet();
		/// <summary>
		/// Slip number handed to yulan.dayin outside "bangdan" mode. At construction it is whatever
		/// the caller passed. After a previous or next click it is the full text of chengzhong
		/// column 1, prefix included, not the trimmed copy that goes into emp.
		/// </summary>
		private string liushuihao;
		/// <summary>
		/// Print count held as text. The constructor runs int.Parse on it. After navigation it
		/// comes from Double.ToString, and a whole-number count such as 2.0 is written as "2", so
		/// it still parses.
		/// </summary>
		private string dayincishus;
		/// <summary>
		/// The fields are stored first, and InitializeComponent builds the controls before anything
		/// touches them. The report itself is not built here but in Load, so the viewer is filled
		/// only when the form is shown.
		/// </summary>
		public MaopiView(string laiyuan, string r_file, DataSet datasource, string liushuihao, string dayincishus)
		{
			this.laiyuan = laiyuan;
			this.r_file = r_file;
			this.ds = datasource;
            this.liushuihao=liushuihao;
            this.dayincishus = dayincishus;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These checks must follow InitializeComponent, because before it runs the buttons are
			// null and setting Visible would throw. The comparison is exact and case-sensitive. In
			// "bangdan" mode button3 and button4 are hidden, so the slip shown cannot be changed
			// from this form.
			if (laiyuan == "bangdan")
			{
				button3.Visible = false;
				button4.Visible = false;
			}
            else if (laiyuan == "zuofei")
            {
                // This mode also hides button2, so nothing can be printed, and it shows label1.
                // The designer places label1 at the bottom left, at nearly the same spot as
                // button2.
                button3.Visible = false;
                button4.Visible = false;
                button2.Visible = false;
                label1.Visible = true;
            }
			else if (laiyuan == "chashanchu")
			{
				// Same visibility as "bangdan". The difference shows in button2_Click: this mode
				// prints morenbangdan with the slip number and count, instead of printing r_file.
				button3.Visible = false;
				button4.Visible = false;
			}   
            // Everything below is best-effort. A null or non-numeric dayincishus, an empty bei11
            // or a null Form1denglu.main throws and is ignored. button2 then stays enabled and the
            // title stays the designer's "打印预览".
            try
            {
                // The limit applies only when xianshicishu is the text "1" and the user name is
                // not "管理员". For that user, or for any other xianshicishu value, button2 stays as
                // the designer made it.
                if (Form1denglu.main.xianshicishu == "1"&&Form1denglu.main.name!="管理员")
                {
                    // The test is greater-or-equal because dayincishus is the count already
                    // printed. With bei11 "3", a count of "3" disables printing, while "2" allows
                    // one more print. tianchongemp reaches the same cut-off by adding one first
                    // and testing with >.
                    if (int.Parse(dayincishus) >= int.Parse(Form1denglu.main.bei11))
                    {
                        this.button2.Enabled = false;
                        // The title shows the dayincishus text between brackets, so the user sees
                        // the count already printed, for example [ 3 ].
                        this.Text = "警告！该磅单已打印 [ " + dayincishus + " ] 次！继续打印将超过设定打印次数！如执意要重复打印　必须用［管理员］操作";
                    }
                    else
                    {
                        // Both values equal the designer defaults at this point. The same
                        // assignments in tianchongemp matter more, since navigation can move from
                        // a locked slip back to one under the limit.
                        this.button2.Enabled = true;
                        this.Text = "打印预览";
                    }
                }
            }
            catch { }

		}

        /// <summary>
        /// Builds the report for the current r_file and ds and shows it in viewer1. It is called
        /// from Load, and again after each previous or next click once r_file and ds have been
        /// replaced. Every case creates a new report instance, so nothing carries over from the
        /// previous view. No exception is caught here. From Load an exception reaches the caller;
        /// from the navigation buttons it is swallowed by their catch.
        /// </summary>
        private void tianchong()
        {
            // In C# all switch sections share one declaration space, which is why each case uses
            // its own variable name. A new case must pick a name not used anywhere else in this
            // switch, or the file will not compile. Keys not listed below fall to default.
            switch (r_file)
            {
                // Every case follows the same steps. It creates the template, binds the first
                // table's DefaultView when ds is not null, runs the report, then hands its
                // Document to viewer1.
                case "bangdan560":
                    bangdan560 repprt = new bangdan560();
                    
                    
                    
                    // Only Tables[0] is used; any other tables in ds are ignored. DefaultView
                    // carries the table's current sort and row filter, and the report reads the
                    // rows through that view.
                    if (ds != null) { repprt.DataSource = ds.Tables[0].DefaultView; }
                    // Run produces the pages held in the report's Document, so it comes before the
                    // Document is handed to the viewer.
                    repprt.Run(true);

                    this.viewer1.Document = repprt.Document;
                    break;
                // Here the key and the class name differ: "Biaozhun8" builds StandardReport8. The
                // other keys starting with Biaozhun are in a region further down.
                case "Biaozhun8":
                    StandardReport8 repprt004 = new StandardReport8();
                    if (ds != null) { repprt004.DataSource = ds.Tables[0].DefaultView; }
                    repprt004.Run(true);
                    this.viewer1.Document = repprt004.Document;
                    break;
                // The match is case-sensitive, so only "Bangdan933" with a capital B reaches this
                // case. The same word in any other casing, such as "bangdan933", falls to default,
                // which builds the same Bangdan933 template.
                case "Bangdan933":
                    Bangdan933 repprt02 = new Bangdan933();
                    if (ds != null) { repprt02.DataSource = ds.Tables[0].DefaultView; }
                    repprt02.Run(true);
                    this.viewer1.Document = repprt02.Document;
                    break;
                #region "套打磅单"
                // In this region each key is identical to its class name: taoda1 to taoda7, then
                // bangdan152.
                case "taoda1":
                    taoda1 repprt10 = new taoda1();
                    if (ds != null) { repprt10.DataSource = ds.Tables[0].DefaultView; }
                    repprt10.Run(true);
                    this.viewer1.Document = repprt10.Document;
                    break;
                case "taoda2":
                    taoda2 repprt11 = new taoda2();
                    if (ds != null) { repprt11.DataSource = ds.Tables[0].DefaultView; }
                    repprt11.Run(true);
                    this.viewer1.Document = repprt11.Document;
                    break;
                case "taoda3":
                    taoda3 repprt12 = new taoda3();
                    if (ds != null) { repprt12.DataSource = ds.Tables[0].DefaultView; }
                    repprt12.Run(true);
                    this.viewer1.Document = repprt12.Document;
                    break;
                case "taoda4":
                    taoda4 repprt13 = new taoda4();
                    if (ds != null) { repprt13.DataSource = ds.Tables[0].DefaultView; }
                    repprt13.Run(true);
                    this.viewer1.Document = repprt13.Document;
                    break;
                case "taoda5":
                    taoda5 repprt14 = new taoda5();
                    if (ds != null) { repprt14.DataSource = ds.Tables[0].DefaultView; }
                    repprt14.Run(true);
                    this.viewer1.Document = repprt14.Document;
                    break;
                case "taoda6":
                    taoda6 repprt15 = new taoda6();
                    if (ds != null) { repprt15.DataSource = ds.Tables[0].DefaultView; }
                    repprt15.Run(true);
                    this.viewer1.Document = repprt15.Document;
                    break;
                case "taoda7":
                    taoda7 repprt16 = new taoda7();
                    if (ds != null) { repprt16.DataSource = ds.Tables[0].DefaultView; }
                    repprt16.Run(true);
                    this.viewer1.Document = repprt16.Document;
                    break;
                case "bangdan152":
                    bangdan152 repprt17 = new bangdan152();
                    if (ds != null) { repprt17.DataSource = ds.Tables[0].DefaultView; }
                    repprt17.Run(true);
                    this.viewer1.Document = repprt17.Document;
                    break;
#endregion

                #region "新标准磅单"
                // This case passes its own key to the constructor. The same pattern appears for
                // Shoufeishu1, Lianglian3 to Lianglian6, Dordelin and Dordelin3. What the report
                // does with that string depends on its class, so a new case modelled on one of
                // these must match the constructor the template actually has.
                case "Biaozhun2":
                    StandardReport2 r_Biaozhun2 = new StandardReport2("Biaozhun2");
                    if (ds != null) { r_Biaozhun2.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun2.Run(true);
                    this.viewer1.Document = r_Biaozhun2.Document;
                    break;
                case "Biaozhun3":
                    StandardReport3 r_Biaozhun3 = new StandardReport3();
                    if (ds != null) { r_Biaozhun3.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun3.Run(true);
                    this.viewer1.Document = r_Biaozhun3.Document;
                    break;
                case "Biaozhun4":
                    StandardReport4 r_Biaozhun4 = new StandardReport4();
                    if (ds != null) { r_Biaozhun4.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun4.Run(true);
                    this.viewer1.Document = r_Biaozhun4.Document;
                    break;
                case "Biaozhun5":
                    StandardReport5 r_Biaozhun5 = new StandardReport5();
                    if (ds != null) { r_Biaozhun5.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun5.Run(true);
                    this.viewer1.Document = r_Biaozhun5.Document;
                    break;
                case "Biaozhun6":
                    // Here the key and the class diverge: "Biaozhun6" builds WeighSlipReport, and
                    // "Biaozhun10" below builds WeighingSlipReport.
                    WeighSlipReport r_Biaozhun6 = new WeighSlipReport();
                    if (ds != null) { r_Biaozhun6.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun6.Run(true);
                    this.viewer1.Document = r_Biaozhun6.Document;
                    break;
                case "Biaozhun9":
                    StandardReport9 r_Biaozhun9 = new StandardReport9();
                    if (ds != null) { r_Biaozhun9.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun9.Run(true);
                    this.viewer1.Document = r_Biaozhun9.Document;
                    break;
                case "Biaozhun10":
                    WeighingSlipReport r_Biaozhun10 = new WeighingSlipReport();
                    if (ds != null) { r_Biaozhun10.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun10.Run(true);
                    this.viewer1.Document = r_Biaozhun10.Document;
                    break;
                case "Biaozhun11":
                    StandardReport11 r_Biaozhun11 = new StandardReport11();
                    if (ds != null) { r_Biaozhun11.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun11.Run(true);
                    this.viewer1.Document = r_Biaozhun11.Document;
                    break;
                case "Biaozhun12":
                    StandardReport12 r_Biaozhun12 = new StandardReport12();
                    if (ds != null) { r_Biaozhun12.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun12.Run(true);
                    this.viewer1.Document = r_Biaozhun12.Document;
                    break;
                case "Biaozhun13":
                    StandardReport13 r_Biaozhun13 = new StandardReport13();
                    if (ds != null) { r_Biaozhun13.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun13.Run(true);
                    this.viewer1.Document = r_Biaozhun13.Document;
                    break;
                case "Biaozhun14":
                    StandardReport14 r_Biaozhun14 = new StandardReport14();
                    if (ds != null) { r_Biaozhun14.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun14.Run(true);
                    this.viewer1.Document = r_Biaozhun14.Document;
                    break;
                case "Biaozhun15":
                    StandardReport15 r_Biaozhun15 = new StandardReport15();
                    if (ds != null) { r_Biaozhun15.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun15.Run(true);
                    this.viewer1.Document = r_Biaozhun15.Document;
                    break;
                case "Biaozhun16":
                    StandardReport16 r_Biaozhun16 = new StandardReport16();
                    if (ds != null) { r_Biaozhun16.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun16.Run(true);
                    this.viewer1.Document = r_Biaozhun16.Document;
                    break;
                #endregion

                #region "数量磅单8个"
                // The eight Shulian keys map one to one onto classes of the same name, all built
                // with parameterless constructors.
                case "Shulian1":
                    Shulian1 repprt50 = new Shulian1();
                    if (ds != null) { repprt50.DataSource = ds.Tables[0].DefaultView; }
                    repprt50.Run(true);
                    this.viewer1.Document = repprt50.Document;
                    break;
                case "Shulian2":
                    Shulian2 repprt51 = new Shulian2();
                    if (ds != null) { repprt51.DataSource = ds.Tables[0].DefaultView; }
                    repprt51.Run(true);
                    this.viewer1.Document = repprt51.Document;
                    break;
                case "Shulian3":
                    Shulian3 repprt52 = new Shulian3();
                    if (ds != null) { repprt52.DataSource = ds.Tables[0].DefaultView; }
                    repprt52.Run(true);
                    this.viewer1.Document = repprt52.Document;
                    break;
                case "Shulian4":
                    Shulian4 repprt53 = new Shulian4();
                    if (ds != null) { repprt53.DataSource = ds.Tables[0].DefaultView; }
                    repprt53.Run(true);
                    this.viewer1.Document = repprt53.Document;
                    break;
                case "Shulian5":
                    Shulian5 repprt54 = new Shulian5();
                    if (ds != null) { repprt54.DataSource = ds.Tables[0].DefaultView; }
                    repprt54.Run(true);
                    this.viewer1.Document = repprt54.Document;
                    break;
                case "Shulian6":
                    Shulian6 repprt55 = new Shulian6();
                    if (ds != null) { repprt55.DataSource = ds.Tables[0].DefaultView; }
                    repprt55.Run(true);
                    this.viewer1.Document = repprt55.Document;
                    break;
                case "Shulian7":
                    Shulian7 repprt56 = new Shulian7();
                    if (ds != null) { repprt56.DataSource = ds.Tables[0].DefaultView; }
                    repprt56.Run(true);
                    this.viewer1.Document = repprt56.Document;
                    break;
                case "Shulian8":
                    Shulian8 repprt57 = new Shulian8();
                    if (ds != null) { repprt57.DataSource = ds.Tables[0].DefaultView; }
                    repprt57.Run(true);
                    this.viewer1.Document = repprt57.Document;
                    break;
                #endregion

                #region "收费数量小票"
                // Shoufeiheng1 to Shoufeiheng14 come first, then Shoufeishu1 to Shoufeishu6. Each
                // is named after its class.
                case "Shoufeiheng1":
                    Shoufeiheng1 r_Shoufeiheng1 = new Shoufeiheng1();
                    if (ds != null) { r_Shoufeiheng1.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng1.Run(true);
                    this.viewer1.Document = r_Shoufeiheng1.Document;
                    break;
                case "Shoufeiheng2":
                    Shoufeiheng2 r_Shoufeiheng2 = new Shoufeiheng2();
                    if (ds != null) { r_Shoufeiheng2.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng2.Run(true);
                    this.viewer1.Document = r_Shoufeiheng2.Document;
                    break;
                case "Shoufeiheng3":
                    Shoufeiheng3 r_Shoufeiheng3 = new Shoufeiheng3();
                    if (ds != null) { r_Shoufeiheng3.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng3.Run(true);
                    this.viewer1.Document = r_Shoufeiheng3.Document;
                    break;
                case "Shoufeiheng4":
                    Shoufeiheng4 r_Shoufeiheng4 = new Shoufeiheng4();
                    if (ds != null) { r_Shoufeiheng4.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng4.Run(true);
                    this.viewer1.Document = r_Shoufeiheng4.Document;
                    break;
                case "Shoufeiheng5":
                    Shoufeiheng5 r_Shoufeiheng5 = new Shoufeiheng5();
                    if (ds != null) { r_Shoufeiheng5.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng5.Run(true);
                    this.viewer1.Document = r_Shoufeiheng5.Document;
                    break;
                case "Shoufeiheng6":
                    Shoufeiheng6 r_Shoufeiheng6 = new Shoufeiheng6();
                    if (ds != null) { r_Shoufeiheng6.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng6.Run(true);
                    this.viewer1.Document = r_Shoufeiheng6.Document;
                    break;
                case "Shoufeiheng7":
                    Shoufeiheng7 r_Shoufeiheng7 = new Shoufeiheng7();
                    if (ds != null) { r_Shoufeiheng7.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng7.Run(true);
                    this.viewer1.Document = r_Shoufeiheng7.Document;
                    break;
                case "Shoufeiheng8":
                    Shoufeiheng8 r_Shoufeiheng8 = new Shoufeiheng8();
                    if (ds != null) { r_Shoufeiheng8.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng8.Run(true);
                    this.viewer1.Document = r_Shoufeiheng8.Document;
                    break;
                case "Shoufeiheng9":
                    Shoufeiheng9 r_Shoufeiheng9 = new Shoufeiheng9();
                    if (ds != null) { r_Shoufeiheng9.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng9.Run(true);
                    this.viewer1.Document = r_Shoufeiheng9.Document;
                    break;
                case "Shoufeiheng10":
                    Shoufeiheng10 r_Shoufeiheng10 = new Shoufeiheng10();
                    if (ds != null) { r_Shoufeiheng10.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng10.Run(true);
                    this.viewer1.Document = r_Shoufeiheng10.Document;
                    break;
                case "Shoufeiheng11":
                    Shoufeiheng11 r_Shoufeiheng11 = new Shoufeiheng11();
                    if (ds != null) { r_Shoufeiheng11.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng11.Run(true);
                    this.viewer1.Document = r_Shoufeiheng11.Document;
                    break;
                case "Shoufeiheng12":
                    Shoufeiheng12 r_Shoufeiheng12 = new Shoufeiheng12();
                    if (ds != null) { r_Shoufeiheng12.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng12.Run(true);
                    this.viewer1.Document = r_Shoufeiheng12.Document;
                    break;
                case "Shoufeiheng13":
                    Shoufeiheng13 r_Shoufeiheng13 = new Shoufeiheng13();
                    if (ds != null) { r_Shoufeiheng13.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng13.Run(true);
                    this.viewer1.Document = r_Shoufeiheng13.Document;
                    break;
                case "Shoufeiheng14":
                    Shoufeiheng14 r_Shoufeiheng14 = new Shoufeiheng14();
                    if (ds != null) { r_Shoufeiheng14.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeiheng14.Run(true);
                    this.viewer1.Document = r_Shoufeiheng14.Document;
                    break;
                case "Shoufeishu1":
                    Shoufeishu1 r_Shoufeishu1 = new Shoufeishu1("Shoufeishu1");
                    if (ds != null) { r_Shoufeishu1.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu1.Run(true);
                    this.viewer1.Document = r_Shoufeishu1.Document;
                    break;
                case "Shoufeishu2":
                    Shoufeishu2 r_Shoufeishu2 = new Shoufeishu2();
                    if (ds != null) { r_Shoufeishu2.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu2.Run(true);
                    this.viewer1.Document = r_Shoufeishu2.Document;
                    break;
                case "Shoufeishu3":
                    Shoufeishu3 r_Shoufeishu3 = new Shoufeishu3();
                    if (ds != null) { r_Shoufeishu3.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu3.Run(true);
                    this.viewer1.Document = r_Shoufeishu3.Document;
                    break;
                case "Shoufeishu4":
                    Shoufeishu4 r_Shoufeishu4 = new Shoufeishu4();
                    if (ds != null) { r_Shoufeishu4.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu4.Run(true);
                    this.viewer1.Document = r_Shoufeishu4.Document;
                    break;
                case "Shoufeishu5":
                    Shoufeishu5 r_Shoufeishu5 = new Shoufeishu5();
                    if (ds != null) { r_Shoufeishu5.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu5.Run(true);
                    this.viewer1.Document = r_Shoufeishu5.Document;
                    break;
                case "Shoufeishu6":
                    Shoufeishu6 r_Shoufeishu6 = new Shoufeishu6();
                    if (ds != null) { r_Shoufeishu6.DataSource = ds.Tables[0].DefaultView; }
                    r_Shoufeishu6.Run(true);
                    this.viewer1.Document = r_Shoufeishu6.Document;
                    break;
                #endregion

                #region "不计量小票"
                // Lingkouheng1 to Lingkouheng18 and, after them, Lingkoushu1 to Lingkoushu6 all
                // follow the plain pattern with parameterless constructors.
                case "Lingkouheng1":
                    Lingkouheng1 r_Lingkouheng1 = new Lingkouheng1();
                    if (ds != null) { r_Lingkouheng1.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng1.Run(true);
                    this.viewer1.Document = r_Lingkouheng1.Document;
                    break;
                case "Lingkouheng2":
                    Lingkouheng2 r_Lingkouheng2 = new Lingkouheng2();
                    if (ds != null) { r_Lingkouheng2.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng2.Run(true);
                    this.viewer1.Document = r_Lingkouheng2.Document;
                    break;
                case "Lingkouheng3":
                    Lingkouheng3 r_Lingkouheng3 = new Lingkouheng3();
                    if (ds != null) { r_Lingkouheng3.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng3.Run(true);
                    this.viewer1.Document = r_Lingkouheng3.Document;
                    break;
                case "Lingkouheng4":
                    Lingkouheng4 r_Lingkouheng4 = new Lingkouheng4();
                    if (ds != null) { r_Lingkouheng4.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng4.Run(true);
                    this.viewer1.Document = r_Lingkouheng4.Document;
                    break;
                case "Lingkouheng5":
                    Lingkouheng5 r_Lingkouheng5 = new Lingkouheng5();
                    if (ds != null) { r_Lingkouheng5.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng5.Run(true);
                    this.viewer1.Document = r_Lingkouheng5.Document;
                    break;
                case "Lingkouheng6":
                    Lingkouheng6 r_Lingkouheng6 = new Lingkouheng6();
                    if (ds != null) { r_Lingkouheng6.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng6.Run(true);
                    this.viewer1.Document = r_Lingkouheng6.Document;
                    break;
                case "Lingkouheng7":
                    Lingkouheng7 r_Lingkouheng7 = new Lingkouheng7();
                    if (ds != null) { r_Lingkouheng7.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng7.Run(true);
                    this.viewer1.Document = r_Lingkouheng7.Document;
                    break;
                case "Lingkouheng8":
                    Lingkouheng8 r_Lingkouheng8 = new Lingkouheng8();
                    if (ds != null) { r_Lingkouheng8.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng8.Run(true);
                    this.viewer1.Document = r_Lingkouheng8.Document;
                    break;
                case "Lingkouheng9":
                    Lingkouheng9 r_Lingkouheng9 = new Lingkouheng9();
                    if (ds != null) { r_Lingkouheng9.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng9.Run(true);
                    this.viewer1.Document = r_Lingkouheng9.Document;
                    break;
                case "Lingkouheng10":
                    Lingkouheng10 r_Lingkouheng10 = new Lingkouheng10();
                    if (ds != null) { r_Lingkouheng10.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng10.Run(true);
                    this.viewer1.Document = r_Lingkouheng10.Document;
                    break;
                case "Lingkouheng11":
                    Lingkouheng11 r_Lingkouheng11 = new Lingkouheng11();
                    if (ds != null) { r_Lingkouheng11.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng11.Run(true);
                    this.viewer1.Document = r_Lingkouheng11.Document;
                    break;
                case "Lingkouheng12":
                    Lingkouheng12 r_Lingkouheng12 = new Lingkouheng12();
                    if (ds != null) { r_Lingkouheng12.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng12.Run(true);
                    this.viewer1.Document = r_Lingkouheng12.Document;
                    break;
                case "Lingkouheng13":
                    Lingkouheng13 r_Lingkouheng13 = new Lingkouheng13();
                    if (ds != null) { r_Lingkouheng13.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng13.Run(true);
                    this.viewer1.Document = r_Lingkouheng13.Document;
                    break;
                case "Lingkouheng14":
                    Lingkouheng14 r_Lingkouheng14 = new Lingkouheng14();
                    if (ds != null) { r_Lingkouheng14.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng14.Run(true);
                    this.viewer1.Document = r_Lingkouheng14.Document;
                    break;
                case "Lingkouheng15":
                    Lingkouheng15 r_Lingkouheng15 = new Lingkouheng15();
                    if (ds != null) { r_Lingkouheng15.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng15.Run(true);
                    this.viewer1.Document = r_Lingkouheng15.Document;
                    break;
                case "Lingkouheng16":
                    Lingkouheng16 r_Lingkouheng16 = new Lingkouheng16();
                    if (ds != null) { r_Lingkouheng16.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng16.Run(true);
                    this.viewer1.Document = r_Lingkouheng16.Document;
                    break;
                case "Lingkouheng17":
                    Lingkouheng17 r_Lingkouheng17 = new Lingkouheng17();
                    if (ds != null) { r_Lingkouheng17.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng17.Run(true);
                    this.viewer1.Document = r_Lingkouheng17.Document;
                    break;
                case "Lingkouheng18":
                    Lingkouheng18 r_Lingkouheng18 = new Lingkouheng18();
                    if (ds != null) { r_Lingkouheng18.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkouheng18.Run(true);
                    this.viewer1.Document = r_Lingkouheng18.Document;
                    break;
                case "Lingkoushu1":
                    Lingkoushu1 r_Lingkoushu1 = new Lingkoushu1();
                    if (ds != null) { r_Lingkoushu1.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu1.Run(true);
                    this.viewer1.Document = r_Lingkoushu1.Document;
                    break;
                case "Lingkoushu2":
                    Lingkoushu2 r_Lingkoushu2 = new Lingkoushu2();
                    if (ds != null) { r_Lingkoushu2.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu2.Run(true);
                    this.viewer1.Document = r_Lingkoushu2.Document;
                    break;
                case "Lingkoushu3":
                    Lingkoushu3 r_Lingkoushu3 = new Lingkoushu3();
                    if (ds != null) { r_Lingkoushu3.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu3.Run(true);
                    this.viewer1.Document = r_Lingkoushu3.Document;
                    break;
                case "Lingkoushu4":
                    Lingkoushu4 r_Lingkoushu4 = new Lingkoushu4();
                    if (ds != null) { r_Lingkoushu4.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu4.Run(true);
                    this.viewer1.Document = r_Lingkoushu4.Document;
                    break;
                case "Lingkoushu5":
                    Lingkoushu5 r_Lingkoushu5 = new Lingkoushu5();
                    if (ds != null) { r_Lingkoushu5.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu5.Run(true);
                    this.viewer1.Document = r_Lingkoushu5.Document;
                    break;
                case "Lingkoushu6":
                    Lingkoushu6 r_Lingkoushu6 = new Lingkoushu6();
                    if (ds != null) { r_Lingkoushu6.DataSource = ds.Tables[0].DefaultView; }
                    r_Lingkoushu6.Run(true);
                    this.viewer1.Document = r_Lingkoushu6.Document;
                    break;
                #endregion

                #region "两联磅单"
                // Lianglian1, 2, 7 and 8 use parameterless constructors, while Lianglian3 to
                // Lianglian6 receive their own key as text.
                case "Lianglian1":
                    Lianglian1 r_Lianglian1 = new Lianglian1();
                    if (ds != null) { r_Lianglian1.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian1.Run(true);
                    this.viewer1.Document = r_Lianglian1.Document;
                    break;
                case "Lianglian2":
                    Lianglian2 r_Lianglian2 = new Lianglian2();
                    if (ds != null) { r_Lianglian2.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian2.Run(true);
                    this.viewer1.Document = r_Lianglian2.Document;
                    break;
                case "Lianglian3":
                    Lianglian3 r_Lianglian3 = new Lianglian3("Lianglian3");
                    if (ds != null) { r_Lianglian3.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian3.Run(true);
                    this.viewer1.Document = r_Lianglian3.Document;
                    break;
                case "Lianglian4":
                    Lianglian4 r_Lianglian4 = new Lianglian4("Lianglian4");
                    if (ds != null) { r_Lianglian4.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian4.Run(true);
                    this.viewer1.Document = r_Lianglian4.Document;
                    break;
                case "Lianglian5":
                    Lianglian5 r_Lianglian5 = new Lianglian5("Lianglian5");
                    if (ds != null) { r_Lianglian5.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian5.Run(true);
                    this.viewer1.Document = r_Lianglian5.Document;
                    break;
                case "Lianglian6":
                    Lianglian6 r_Lianglian6 = new Lianglian6("Lianglian6");
                    if (ds != null) { r_Lianglian6.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian6.Run(true);
                    this.viewer1.Document = r_Lianglian6.Document;
                    break;
                case "Lianglian7":
                    Lianglian7 r_Lianglian7 = new Lianglian7();
                    if (ds != null) { r_Lianglian7.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian7.Run(true);
                    this.viewer1.Document = r_Lianglian7.Document;
                    break;
                case "Lianglian8":
                    Lianglian8 r_Lianglian8 = new Lianglian8();
                    if (ds != null) { r_Lianglian8.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglian8.Run(true);
                    this.viewer1.Document = r_Lianglian8.Document;
                    break;
                // The Lianglianshoufei templates 1 to 6 follow the plain pattern.
                case "Lianglianshoufei1":
                    Lianglianshoufei1 r_Lianglianshoufei1 = new Lianglianshoufei1();
                    if (ds != null) { r_Lianglianshoufei1.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei1.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei1.Document;
                    break;
                case "Lianglianshoufei2":
                    Lianglianshoufei2 r_Lianglianshoufei2 = new Lianglianshoufei2();
                    if (ds != null) { r_Lianglianshoufei2.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei2.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei2.Document;
                    break;
                case "Lianglianshoufei3":
                    Lianglianshoufei3 r_Lianglianshoufei3 = new Lianglianshoufei3();
                    if (ds != null) { r_Lianglianshoufei3.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei3.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei3.Document;
                    break;
                case "Lianglianshoufei4":
                    Lianglianshoufei4 r_Lianglianshoufei4 = new Lianglianshoufei4();
                    if (ds != null) { r_Lianglianshoufei4.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei4.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei4.Document;
                    break;
                case "Lianglianshoufei5":
                    Lianglianshoufei5 r_Lianglianshoufei5 = new Lianglianshoufei5();
                    if (ds != null) { r_Lianglianshoufei5.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei5.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei5.Document;
                    break;
                case "Lianglianshoufei6":
                    Lianglianshoufei6 r_Lianglianshoufei6 = new Lianglianshoufei6();
                    if (ds != null) { r_Lianglianshoufei6.DataSource = ds.Tables[0].DefaultView; }
                    r_Lianglianshoufei6.Run(true);
                    this.viewer1.Document = r_Lianglianshoufei6.Document;
                    break;
                // "Dordelin1" and "Dordelin" are separate keys and classes. The key without a
                // digit builds Dordelin and passes "Dordelin" to it.
                case "Dordelin1":
                    Dordelin1 r_Dordelin1 = new Dordelin1();
                    if (ds != null) { r_Dordelin1.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin1.Run(true);
                    this.viewer1.Document = r_Dordelin1.Document;
                    break;
                case "Dordelin":
                    Dordelin r_Dordelin = new Dordelin("Dordelin");
                    if (ds != null) { r_Dordelin.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin.Run(true);
                    this.viewer1.Document = r_Dordelin.Document;
                    break;
                case "Dordelin3":
                    Dordelin3 r_Dordelin3 = new Dordelin3("Dordelin3");
                    if (ds != null) { r_Dordelin3.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin3.Run(true);
                    this.viewer1.Document = r_Dordelin3.Document;
                    break;
                case "Dordelin4":
                    Dordelin4 r_Dordelin4 = new Dordelin4();
                    if (ds != null) { r_Dordelin4.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin4.Run(true);
                    this.viewer1.Document = r_Dordelin4.Document;
                    break;
                case "Dordelin5":
                    Dordelin5 r_Dordelin5 = new Dordelin5();
                    if (ds != null) { r_Dordelin5.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin5.Run(true);
                    this.viewer1.Document = r_Dordelin5.Document;
                    break;
                case "Dordelin6":
                    Dordelin6 r_Dordelin6 = new Dordelin6();
                    if (ds != null) { r_Dordelin6.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin6.Run(true);
                    this.viewer1.Document = r_Dordelin6.Document;
                    break;
                case "Dordelin7":
                    Dordelin7 r_Dordelin7 = new Dordelin7();
                    if (ds != null) { r_Dordelin7.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin7.Run(true);
                    this.viewer1.Document = r_Dordelin7.Document;
                    break;
                case "Dordelin8":
                    Dordelin8 r_Dordelin8 = new Dordelin8();
                    if (ds != null) { r_Dordelin8.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin8.Run(true);
                    this.viewer1.Document = r_Dordelin8.Document;
                    break;
                case "Dordelin9":
                    Dordelin9 r_Dordelin9 = new Dordelin9();
                    if (ds != null) { r_Dordelin9.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelin9.Run(true);
                    this.viewer1.Document = r_Dordelin9.Document;
                    break;
                // The Dordelinpinming templates are numbered from 0 to 3, so in this switch a key
                // ending in 0 is valid only in this group.
                case "Dordelinpinming0":
                    Dordelinpinming0 r_Dordelinpinming0 = new Dordelinpinming0();
                    if (ds != null) { r_Dordelinpinming0.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelinpinming0.Run(true);
                    this.viewer1.Document = r_Dordelinpinming0.Document;
                    break;
                case "Dordelinpinming1":
                    Dordelinpinming1 r_Dordelinpinming1 = new Dordelinpinming1();
                    if (ds != null) { r_Dordelinpinming1.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelinpinming1.Run(true);
                    this.viewer1.Document = r_Dordelinpinming1.Document;
                    break;
                case "Dordelinpinming2":
                    Dordelinpinming2 r_Dordelinpinming2 = new Dordelinpinming2();
                    if (ds != null) { r_Dordelinpinming2.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelinpinming2.Run(true);
                    this.viewer1.Document = r_Dordelinpinming2.Document;
                    break;
                case "Dordelinpinming3":
                    Dordelinpinming3 r_Dordelinpinming3 = new Dordelinpinming3();
                    if (ds != null) { r_Dordelinpinming3.DataSource = ds.Tables[0].DefaultView; }
                    r_Dordelinpinming3.Run(true);
                    this.viewer1.Document = r_Dordelinpinming3.Document;
                    break;
                #endregion

                #region "其他巻膜厂等磅单"
                // The key "pos580" builds PosReport580, so the key and the class name differ.
                case "pos580":
                    PosReport580 r_pos580 = new PosReport580();
                    if (ds != null) { r_pos580.DataSource = ds.Tables[0].DefaultView; }
                    r_pos580.Run(true);
                    this.viewer1.Document = r_pos580.Document;
                    break;
                // The zhengban templates run from 68 to 85, and each key is also the class name.
                case "zhengban68":
                    zhengban68 r_zhengban68 = new zhengban68();
                    if (ds != null) { r_zhengban68.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban68.Run(true);
                    this.viewer1.Document = r_zhengban68.Document;
                    break;
                case "zhengban69":
                    zhengban69 r_zhengban69 = new zhengban69();
                    if (ds != null) { r_zhengban69.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban69.Run(true);
                    this.viewer1.Document = r_zhengban69.Document;
                    break;
                case "zhengban70":
                    zhengban70 r_zhengban70 = new zhengban70();
                    if (ds != null) { r_zhengban70.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban70.Run(true);
                    this.viewer1.Document = r_zhengban70.Document;
                    break;
                case "zhengban71":
                    zhengban71 r_zhengban71 = new zhengban71();
                    if (ds != null) { r_zhengban71.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban71.Run(true);
                    this.viewer1.Document = r_zhengban71.Document;
                    break;
                case "zhengban72":
                    zhengban72 r_zhengban72 = new zhengban72();
                    if (ds != null) { r_zhengban72.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban72.Run(true);
                    this.viewer1.Document = r_zhengban72.Document;
                    break;
                case "zhengban73":
                    zhengban73 r_zhengban73 = new zhengban73();
                    if (ds != null) { r_zhengban73.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban73.Run(true);
                    this.viewer1.Document = r_zhengban73.Document;
                    break;
                case "zhengban74":
                    zhengban74 r_zhengban74 = new zhengban74();
                    if (ds != null) { r_zhengban74.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban74.Run(true);
                    this.viewer1.Document = r_zhengban74.Document;
                    break;
                case "zhengban75":
                    zhengban75 r_zhengban75 = new zhengban75();
                    if (ds != null) { r_zhengban75.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban75.Run(true);
                    this.viewer1.Document = r_zhengban75.Document;
                    break;
                case "zhengban76":
                    zhengban76 r_zhengban76 = new zhengban76();
                    if (ds != null) { r_zhengban76.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban76.Run(true);
                    this.viewer1.Document = r_zhengban76.Document;
                    break;
                case "zhengban77":
                    zhengban77 r_zhengban77 = new zhengban77();
                    if (ds != null) { r_zhengban77.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban77.Run(true);
                    this.viewer1.Document = r_zhengban77.Document;
                    break;
                case "zhengban78":
                    zhengban78 r_zhengban78 = new zhengban78();
                    if (ds != null) { r_zhengban78.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban78.Run(true);
                    this.viewer1.Document = r_zhengban78.Document;
                    break;
                case "zhengban79":
                    zhengban79 r_zhengban79 = new zhengban79();
                    if (ds != null) { r_zhengban79.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban79.Run(true);
                    this.viewer1.Document = r_zhengban79.Document;
                    break;
                case "zhengban80":
                    zhengban80 r_zhengban80 = new zhengban80();
                    if (ds != null) { r_zhengban80.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban80.Run(true);
                    this.viewer1.Document = r_zhengban80.Document;
                    break;
                case "zhengban81":
                    zhengban81 r_zhengban81 = new zhengban81();
                    if (ds != null) { r_zhengban81.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban81.Run(true);
                    this.viewer1.Document = r_zhengban81.Document;
                    break;
                case "zhengban82":
                    zhengban82 r_zhengban82 = new zhengban82();
                    if (ds != null) { r_zhengban82.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban82.Run(true);
                    this.viewer1.Document = r_zhengban82.Document;
                    break;
                case "zhengban83":
                    zhengban83 r_zhengban83 = new zhengban83();
                    if (ds != null) { r_zhengban83.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban83.Run(true);
                    this.viewer1.Document = r_zhengban83.Document;
                    break;
                case "zhengban84":
                    zhengban84 r_zhengban84 = new zhengban84();
                    if (ds != null) { r_zhengban84.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban84.Run(true);
                    this.viewer1.Document = r_zhengban84.Document;
                    break;
                case "zhengban85":
                    zhengban85 r_zhengban85 = new zhengban85();
                    if (ds != null) { r_zhengban85.DataSource = ds.Tables[0].DefaultView; }
                    r_zhengban85.Run(true);
                    this.viewer1.Document = r_zhengban85.Document;
                    break;
                // The keys "bd1" to "bd15" build BlockReport1 to BlockReport15. "bd17" and "bd18"
                // are handled in the next region.
                case "bd1":
                    BlockReport1 r_bd1 = new BlockReport1();
                    if (ds != null) { r_bd1.DataSource = ds.Tables[0].DefaultView; }
                    r_bd1.Run(true);
                    this.viewer1.Document = r_bd1.Document;
                    break;
                case "bd2":
                    BlockReport2 r_bd2 = new BlockReport2();
                    if (ds != null) { r_bd2.DataSource = ds.Tables[0].DefaultView; }
                    r_bd2.Run(true);
                    this.viewer1.Document = r_bd2.Document;
                    break;
                case "bd3":
                    BlockReport3 r_bd3 = new BlockReport3();
                    if (ds != null) { r_bd3.DataSource = ds.Tables[0].DefaultView; }
                    r_bd3.Run(true);
                    this.viewer1.Document = r_bd3.Document;
                    break;
                case "bd4":
                    BlockReport4 r_bd4 = new BlockReport4();
                    if (ds != null) { r_bd4.DataSource = ds.Tables[0].DefaultView; }
                    r_bd4.Run(true);
                    this.viewer1.Document = r_bd4.Document;
                    break;
                case "bd5":
                    BlockReport5 r_bd5 = new BlockReport5();
                    if (ds != null) { r_bd5.DataSource = ds.Tables[0].DefaultView; }
                    r_bd5.Run(true);
                    this.viewer1.Document = r_bd5.Document;
                    break;
                case "bd6":
                    BlockReport6 r_bd6 = new BlockReport6();
                    if (ds != null) { r_bd6.DataSource = ds.Tables[0].DefaultView; }
                    r_bd6.Run(true);
                    this.viewer1.Document = r_bd6.Document;
                    break;
                case "bd7":
                    BlockReport7 r_bd7 = new BlockReport7();
                    if (ds != null) { r_bd7.DataSource = ds.Tables[0].DefaultView; }
                    r_bd7.Run(true);
                    this.viewer1.Document = r_bd7.Document;
                    break;
                case "bd8":
                    BlockReport8 r_bd8 = new BlockReport8();
                    if (ds != null) { r_bd8.DataSource = ds.Tables[0].DefaultView; }
                    r_bd8.Run(true);
                    this.viewer1.Document = r_bd8.Document;
                    break;
                case "bd9":
                    BlockReport9 r_bd9 = new BlockReport9();
                    if (ds != null) { r_bd9.DataSource = ds.Tables[0].DefaultView; }
                    r_bd9.Run(true);
                    this.viewer1.Document = r_bd9.Document;
                    break;
                case "bd10":
                    BlockReport10 r_bd10 = new BlockReport10();
                    if (ds != null) { r_bd10.DataSource = ds.Tables[0].DefaultView; }
                    r_bd10.Run(true);
                    this.viewer1.Document = r_bd10.Document;
                    break;
                case "bd11":
                    BlockReport11 r_bd11 = new BlockReport11();
                    if (ds != null) { r_bd11.DataSource = ds.Tables[0].DefaultView; }
                    r_bd11.Run(true);
                    this.viewer1.Document = r_bd11.Document;
                    break;
                case "bd12":
                    BlockReport12 r_bd12 = new BlockReport12();
                    if (ds != null) { r_bd12.DataSource = ds.Tables[0].DefaultView; }
                    r_bd12.Run(true);
                    this.viewer1.Document = r_bd12.Document;
                    break;
                case "bd13":
                    BlockReport13 r_bd13 = new BlockReport13();
                    if (ds != null) { r_bd13.DataSource = ds.Tables[0].DefaultView; }
                    r_bd13.Run(true);
                    this.viewer1.Document = r_bd13.Document;
                    break;
                case "bd14":
                    BlockReport14 r_bd14 = new BlockReport14();
                    if (ds != null) { r_bd14.DataSource = ds.Tables[0].DefaultView; }
                    r_bd14.Run(true);
                    this.viewer1.Document = r_bd14.Document;
                    break;
                case "bd15":
                    BlockReport15 r_bd15 = new BlockReport15();
                    if (ds != null) { r_bd15.DataSource = ds.Tables[0].DefaultView; }
                    r_bd15.Run(true);
                    this.viewer1.Document = r_bd15.Document;
                    break;
                #endregion

                #region "小票"
                // Although it is named like the standard keys, "Biaozhun7" sits in this region and
                // builds WeighingSlipReport2.
                case "Biaozhun7":
                    WeighingSlipReport2 r_Biaozhun7 = new WeighingSlipReport2();
                    if (ds != null) { r_Biaozhun7.DataSource = ds.Tables[0].DefaultView; }
                    r_Biaozhun7.Run(true);
                    this.viewer1.Document = r_Biaozhun7.Document;
                    break;
                case "bd17":
                    BlockReport17 r_bd17 = new BlockReport17();
                    if (ds != null) { r_bd17.DataSource = ds.Tables[0].DefaultView; }
                    r_bd17.Run(true);
                    this.viewer1.Document = r_bd17.Document;
                    break;
                case "bd18":
                    BlockReport18 r_bd18 = new BlockReport18();
                    if (ds != null) { r_bd18.DataSource = ds.Tables[0].DefaultView; }
                    r_bd18.Run(true);
                    this.viewer1.Document = r_bd18.Document;
                    break;
                // qilimi1 to qilimi7, the qilimilingkou templates and the qilimishoufei templates
                // all use their key as the class name.
                case "qilimi1":
                    qilimi1 r_qilimi1 = new qilimi1();
                    if (ds != null) { r_qilimi1.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi1.Run(true);
                    this.viewer1.Document = r_qilimi1.Document;
                    break;
                case "qilimi2":
                    qilimi2 r_qilimi2 = new qilimi2();
                    if (ds != null) { r_qilimi2.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi2.Run(true);
                    this.viewer1.Document = r_qilimi2.Document;
                    break;
                case "qilimi3":
                    qilimi3 r_qilimi3 = new qilimi3();
                    if (ds != null) { r_qilimi3.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi3.Run(true);
                    this.viewer1.Document = r_qilimi3.Document;
                    break;
                case "qilimi4":
                    qilimi4 r_qilimi4 = new qilimi4();
                    if (ds != null) { r_qilimi4.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi4.Run(true);
                    this.viewer1.Document = r_qilimi4.Document;
                    break;
                case "qilimi5":
                    qilimi5 r_qilimi5 = new qilimi5();
                    if (ds != null) { r_qilimi5.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi5.Run(true);
                    this.viewer1.Document = r_qilimi5.Document;
                    break;
                case "qilimi6":
                    qilimi6 r_qilimi6 = new qilimi6();
                    if (ds != null) { r_qilimi6.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi6.Run(true);
                    this.viewer1.Document = r_qilimi6.Document;
                    break;
                case "qilimi7":
                    qilimi7 r_qilimi7 = new qilimi7();
                    if (ds != null) { r_qilimi7.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimi7.Run(true);
                    this.viewer1.Document = r_qilimi7.Document;
                    break;
                // This key is tested separately from "qilimilingkou" below. Because the match is
                // exact, the longer key never selects the shorter one's template.
                case "qilimilingkoupinming":
                    qilimilingkoupinming r_qilimilingkoupinming = new qilimilingkoupinming();
                    if (ds != null) { r_qilimilingkoupinming.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkoupinming.Run(true);
                    this.viewer1.Document = r_qilimilingkoupinming.Document;
                    break;
                case "qilimilingkou":
                    qilimilingkou r_qilimilingkou = new qilimilingkou();
                    if (ds != null) { r_qilimilingkou.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou.Run(true);
                    this.viewer1.Document = r_qilimilingkou.Document;
                    break;
                case "qilimilingkou3":
                    qilimilingkou3 r_qilimilingkou3 = new qilimilingkou3();
                    if (ds != null) { r_qilimilingkou3.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou3.Run(true);
                    this.viewer1.Document = r_qilimilingkou3.Document;
                    break;
                case "qilimilingkou4":
                    qilimilingkou4 r_qilimilingkou4 = new qilimilingkou4();
                    if (ds != null) { r_qilimilingkou4.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou4.Run(true);
                    this.viewer1.Document = r_qilimilingkou4.Document;
                    break;
                case "qilimilingkou5":
                    qilimilingkou5 r_qilimilingkou5 = new qilimilingkou5();
                    if (ds != null) { r_qilimilingkou5.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou5.Run(true);
                    this.viewer1.Document = r_qilimilingkou5.Document;
                    break;
                case "qilimilingkou6":
                    qilimilingkou6 r_qilimilingkou6 = new qilimilingkou6();
                    if (ds != null) { r_qilimilingkou6.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou6.Run(true);
                    this.viewer1.Document = r_qilimilingkou6.Document;
                    break;
                case "qilimilingkou7":
                    qilimilingkou7 r_qilimilingkou7 = new qilimilingkou7();
                    if (ds != null) { r_qilimilingkou7.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou7.Run(true);
                    this.viewer1.Document = r_qilimilingkou7.Document;
                    break;
                case "qilimilingkou8":
                    qilimilingkou8 r_qilimilingkou8 = new qilimilingkou8();
                    if (ds != null) { r_qilimilingkou8.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimilingkou8.Run(true);
                    this.viewer1.Document = r_qilimilingkou8.Document;
                    break;
                case "qilimishoufei1":
                    qilimishoufei1 r_qilimishoufei1 = new qilimishoufei1();
                    if (ds != null) { r_qilimishoufei1.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei1.Run(true);
                    this.viewer1.Document = r_qilimishoufei1.Document;
                    break;
                case "qilimishoufei2":
                    qilimishoufei2 r_qilimishoufei2 = new qilimishoufei2();
                    if (ds != null) { r_qilimishoufei2.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei2.Run(true);
                    this.viewer1.Document = r_qilimishoufei2.Document;
                    break;
                case "qilimishoufei3":
                    qilimishoufei3 r_qilimishoufei3 = new qilimishoufei3();
                    if (ds != null) { r_qilimishoufei3.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei3.Run(true);
                    this.viewer1.Document = r_qilimishoufei3.Document;
                    break;
                case "qilimishoufei4":
                    qilimishoufei4 r_qilimishoufei4 = new qilimishoufei4();
                    if (ds != null) { r_qilimishoufei4.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei4.Run(true);
                    this.viewer1.Document = r_qilimishoufei4.Document;
                    break;
                case "qilimishoufei5":
                    qilimishoufei5 r_qilimishoufei5 = new qilimishoufei5();
                    if (ds != null) { r_qilimishoufei5.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei5.Run(true);
                    this.viewer1.Document = r_qilimishoufei5.Document;
                    break;
                case "qilimishoufei6":
                    qilimishoufei6 r_qilimishoufei6 = new qilimishoufei6();
                    if (ds != null) { r_qilimishoufei6.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei6.Run(true);
                    this.viewer1.Document = r_qilimishoufei6.Document;
                    break;
                case "qilimishoufei7":
                    qilimishoufei7 r_qilimishoufei7 = new qilimishoufei7();
                    if (ds != null) { r_qilimishoufei7.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei7.Run(true);
                    this.viewer1.Document = r_qilimishoufei7.Document;
                    break;
                case "qilimishoufei8":
                    qilimishoufei8 r_qilimishoufei8 = new qilimishoufei8();
                    if (ds != null) { r_qilimishoufei8.DataSource = ds.Tables[0].DefaultView; }
                    r_qilimishoufei8.Run(true);
                    this.viewer1.Document = r_qilimishoufei8.Document;
                    break;
                // Any key not matched above, null included, builds Bangdan933. An unknown or
                // mistyped r_file therefore still shows a report instead of leaving viewer1 empty.
                default:
                    Bangdan933 r_bangdan933 = new Bangdan933();
                    if (ds != null) { r_bangdan933.DataSource = ds.Tables[0].DefaultView; }
                    r_bangdan933.Run(true);
                    this.viewer1.Document = r_bangdan933.Document;
                    break;
                    #endregion

            }

        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is not assigned anywhere in this class, so the null check skips it. The
			// controls sit in the Controls collection and are disposed by base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaopiView));
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.AutoSize = true;
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Location = new System.Drawing.Point(0, 0);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 2;
            this.viewer1.ReportViewer.MultiplePageRows = 3;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.ContinuousPage;
            this.viewer1.Size = new System.Drawing.Size(840, 535);
            this.viewer1.TabIndex = 0;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength = 35;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 56);
            this.panel1.TabIndex = 1;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(527, 8);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(121, 38);
            this.button4.TabIndex = 6;
            this.button4.Text = "下一单";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(132, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(121, 38);
            this.button3.TabIndex = 5;
            this.button3.Text = "上一单";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(1, -22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(24, 557);
            this.panel2.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(521, 553);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(149, 60);
            this.button1.TabIndex = 3;
            this.button1.Text = "关 闭";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(165, 553);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(149, 60);
            this.button2.TabIndex = 4;
            this.button2.Text = "打 印";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(127, 568);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 29);
            this.label1.TabIndex = 5;
            this.label1.Text = "本磅单已作废!";
            this.label1.Visible = false;
            // 
            // MaopiView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 631);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.viewer1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaopiView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MaopiView_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
    
		#endregion

        /// <summary>
        /// Runs when the form is first shown. It sets the icon, replaces one toolbar tool, then
        /// builds the report. tianchong runs last, so if it throws, the icon and toolbar are
        /// already in place.
        /// </summary>
        private void MaopiView_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads apple.ico from an ico folder next to the executable. If the file is absent
                // or unreadable, the exception is ignored and the icon set from resources in
                // InitializeComponent stays.
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }
            // Removes the tool at position 2 of the viewer toolbar. The button built below is
            // inserted at the same position, so the tools after it keep their indexes.
            viewer1.Toolbar.Tools.RemoveAt(2);
            DataDynamics.ActiveReports.Toolbar.Button butt = new DataDynamics.ActiveReports.Toolbar.Button();
            butt.Caption = "打印";
            butt.ToolTip = "打印";
            // ImageIndex 1 selects an image from the toolbar's image list, and the caption and
            // tooltip are both "打印".
            butt.ImageIndex = 1;
            butt.ButtonStyle = DataDynamics.ActiveReports.Toolbar.ButtonStyle.TextAndIcon;
            // Id 333 is the number by which this button can be told apart from the built-in tools
            // when a toolbar click is handled.
            butt.Id = 333;
            viewer1.Toolbar.Tools.Insert(2, butt);
            // The report is built only now, from the r_file and ds stored by the constructor.
            tianchong();
        }
#region 关闭
        /// <summary>
        /// Closes without printing. Nothing in emp or Form1denglu.main is reset, so dangqianliushui
        /// keeps the last slip reached by navigation.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
            
        }
#endregion

        /// <summary>
        /// Prints and then closes the form in every branch, so the form is never used for a second
        /// print.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // In "bangdan" mode, r_file, the template being shown, is printed, with empty strings
            // for the slip number and count. button3 and button4 are hidden in this mode, so
            // r_file is still the key given at construction.
            if (laiyuan == "bangdan")
            {
                yulan.dayin(r_file,"","");
                this.Close();
                return;
            }
            // In every mode except "bangdan", the default template morenbangdan is printed rather
            // than r_file. liushuihao and dayincishus are passed along with it. Those two fields
            // follow previous/next navigation (tianchongemp), so the ticket shown is the one counted.
            yulan.dayin(Form1denglu.main.morenbangdan,this.liushuihao,this.dayincishus);
            this.Close();
        }
        /// <summary>
        /// Returns the index of the first space, or -1 when there is none. Callers add one and take
        /// the rest. For "liushui 0000123" the index is 7 and Substring(8) gives "0000123". With no
        /// space, -1 + 1 = 0 keeps the whole string. A null text throws, which the callers' catch
        /// absorbs.
        /// </summary>
        public int kongge(string text)
        {
            return text.IndexOf(" ");
        }
        #region "上一单"
        /// <summary>
        /// Steps to the slip numbered one below the current one. The button is visible only when
        /// laiyuan is not "bangdan", "zuofei" or "chashanchu". Any exception, such as a null or
        /// non-numeric dangqianliushui, is swallowed and the view stays as it was.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: "liushui 0000123" gives 123, and minus one gives 122. No lower bound is
                // checked.
                int i = int.Parse(Form1denglu.main.dangqianliushui.Substring(kongge(Form1denglu.main.dangqianliushui) + 1)) - 1;
                // PadLeft restores the seven-digit form used in the search, so 122 becomes
                // "0000122". A number already seven or more digits long is unchanged.
                string lsh = i.ToString().PadLeft(7, '0');
                // tianchongemp writes the slip into emp and moves dangqianliushui. It handles its
                // own errors, so the reload below runs even when no slip was found and then shows
                // emp as it was.
                this.tianchongemp(lsh,"jian");
                // This local hides the field of the same name until it is assigned to this.ds
                // below.
                DataSet ds = new DataSet();
                // The adapter opens and closes the connection itself. The table is named "emp" in
                // the new DataSet, and as the only table it is Tables[0] for tianchong.
                OleDbDataAdapter da = new OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
                da.Fill(ds, "emp");
                // From here on the view uses the default template, whatever key the form was
                // opened with. In this mode button2_Click also prints morenbangdan, so what is
                // shown matches what is printed.
                this.r_file = Form1denglu.main.morenbangdan;
                this.ds = ds;
                // Rebuilds the report from the reloaded emp. If emp has no rows, the report runs
                // over an empty view.
                this.tianchong();
  
            }
            catch
            { }
        }

        /// <summary>
        /// Maps null to an empty string and returns any other string unchanged, typed as object for
        /// AddWithValue.
        /// </summary>
        private static object feikong(string zhi)
        {
            return zhi ?? "";
        }

        /// <summary>
        /// Loads the slip whose number contains liushuihaoii from chengzhong. It applies the unit
        /// conversion, the print-count rule and the current label texts from Form1denglu.main. It then
        /// writes the result over every row of emp and, if that succeeds, records the number in
        /// Form1denglu.main.dangqianliushui. A slip that cannot be read is shown to the user and leaves
        /// emp and the number as they were; other exceptions are swallowed.
        /// </summary>
        private void tianchongemp(string liushuihaoii,string jiajian)
        {
            try
            {

                // One ReportInfo is reused for every matching row, so any field a later row does
                // not assign keeps the earlier row's value. With no match it stays as constructed,
                // which the UPDATE guard further down relies on.
                ReportInfo rr = new ReportInfo();
                OleDbConnection con1 = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    // LIKE with % on both sides matches the number anywhere in the column.
                    // "0000123" becomes "%0000123%", which also matches "X 00001234", so several
                    // rows can match and the loop ends holding the last one read.
                    string sqlchaxun = "select * from chengzhong where liushuihao like ? ";
                    OleDbCommand cmd1 = new OleDbCommand(sqlchaxun, con1);
                    // OleDb binds ? placeholders by position, so the name "?" given here plays no
                    // part in matching.
                    cmd1.Parameters.AddWithValue("?", "%" + liushuihaoii + "%");
                    con1.Open();
                    OleDbDataReader dr1 = cmd1.ExecuteReader();
                    // Each row refills rr field by field. A parse can throw partway through, for
                    // example on an empty time column or a non-numeric weight. The inner catch
                    // then tells the user and returns before the UPDATE below, so emp keeps the
                    // slip shown.
                    while (dr1.Read())
                    {
                        // Column 1 holds the number with a prefix. Substring from the first space
                        // keeps the space and what follows, so "X 0000123" becomes " 0000123", and
                        // that is the value written into emp. A value with no space makes kongge
                        // return -1 and Substring throw, which ends the read through the inner
                        // catch.
                        rr.liushuihao = dr1.GetString(1);
                        rr.liushuihao = rr.liushuihao.Substring(kongge(rr.liushuihao));
                        // Columns 2 to 4, 8 and 9 are read with GetString, which throws on a
                        // database NULL. Such a row ends the read through the inner catch.
                        rr.chehao = dr1.GetString(2);
                        rr.pinming = dr1.GetString(3);
                        rr.danwei = dr1.GetString(4);
                        // In "kg" mode the three weights are copied as the column text. In "吨"
                        // mode they are read with GetDouble, which requires a double column, and
                        // divided by 1000, so 12500 becomes 12.5. Any other kgdun value leaves
                        // these three fields unassigned for this row.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            rr.maozhong = dr1.GetValue(5).ToString();
                            rr.pizhong = dr1.GetValue(6).ToString();
                            rr.jingzhong = dr1.GetValue(7).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "吨")
                        {
                            rr.maozhong = (dr1.GetDouble(5) / 1000).ToString();
                            rr.pizhong = (dr1.GetDouble(6) / 1000).ToString();
                            rr.jingzhong = (dr1.GetDouble(7) / 1000).ToString();
                        }
                        rr.mzsb = dr1.GetString(8);
                        rr.pzsb = dr1.GetString(9);
                        // Each time is parsed with the current culture and rewritten with the
                        // pattern yyyy-MM-dd HH:mm:ss before it is stored in rr.
                        rr.mzsj = System.DateTime.Parse(dr1.GetValue(10).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        rr.pzsj = System.DateTime.Parse(dr1.GetValue(11).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        rr.riqi = System.DateTime.Parse(dr1.GetValue(12).ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        // This value is overwritten below by Daxie.daxie once wancheng is known.
                        rr.daxie = dr1.GetValue(13).ToString();
                        rr.zhefangxishu = dr1.GetValue(14).ToString();
                        rr.fangliang = dr1.GetValue(15).ToString();
                        rr.jine = dr1.GetValue(16).ToString();
                        rr.zhongliang = dr1.GetValue(18).ToString();
                        rr.lingkoupinming = dr1.GetValue(19).ToString();
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // In "kg" mode columns 20 to 22 are copied as text with no conversion.
                            rr.shijikouliang = dr1.GetValue(20).ToString();
                            rr.shurukouliang = dr1.GetValue(21).ToString();
                            rr.shizhong = dr1.GetValue(22).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "吨")
                        {
                            // In "吨" mode shijikouliang is always divided by 1000. shurukouliang
                            // is divided only when gongshikouzhong, trimmed, is "相加"; otherwise it
                            // is kept as entered. For example, 500 stays 500 while a shijikouliang
                            // of 500 becomes 0.5.
                            rr.shijikouliang = (double.Parse(dr1.GetValue(20).ToString()) / 1000).ToString();
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                rr.shurukouliang = (double.Parse(dr1.GetValue(21).ToString()) / 1000).ToString();
                            }
                            else
                            {
                                rr.shurukouliang = dr1.GetValue(21).ToString();
                            }
                            rr.shizhong = (dr1.GetDouble(22) / 1000).ToString();
                        }
                        // The remaining columns, 23 to 27 and 33, are copied through
                        // GetValue().ToString(), which turns a database NULL into an empty string
                        // instead of throwing.
                        rr.danjia = dr1.GetValue(23).ToString();
                        rr.bei1 = dr1.GetValue(24).ToString();
                        rr.yingshoujine = dr1.GetValue(25).ToString();
                        rr.bei2 = dr1.GetValue(26).ToString();
                        rr.guige = dr1.GetValue(27).ToString();
                        rr.jinedaxie = dr1.GetValue(33).ToString();
                
                        // This is the count stored in column 35 plus one, the count this print
                        // would reach. A stored 2 gives "3", which is what emp receives in its
                        // dayincishu column.
                        rr.dayincishu = (dr1.GetDouble(35) + 1).ToString();
                        #region 判断打印次数
                        try
                        {
                            // Same gate as the constructor, but on the incremented count and with
                            // >. With bei11 "3", a stored 3 gives 4 > 3 and locks printing, while
                            // a stored 2 gives 3 and allows it. A parse failure leaves button2 and
                            // the title as they were for the previous slip.
                            if (Form1denglu.main.xianshicishu == "1"&&Form1denglu.main.name!="管理员")
                            {
                                if (int.Parse(rr.dayincishu) > int.Parse(Form1denglu.main.bei11))
                                {
                                    this.button2.Enabled = false;
                                    this.Text = "警告！该磅单即将进行第 [ " + rr.dayincishu + " ] 次　打印！　超过设定打印次数！！！　 如执意要重复打印　必须用［管理员］操作";
                                }
                                else
                                {                               
                                    this.Text = "打印预览";
                                    // Under the limit, printing is still switched off for the user
                                    // "[财务]" when yunxdayin is "1". The constructor has no such
                                    // branch, so this restriction takes effect only after a
                                    // previous or next click.
                                    if (Form1denglu.main.yunxdayin == "1" && Form1denglu.main.name == "[财务]")
                                    {
                                        this.button2.Enabled = false;
                                    }
                                    else
                                    {
                                        this.button2.Enabled = true;
                                    }
                                }
                            }
                        }
                        catch { }
                        #endregion
                        // wancheng is read after the print-count check, so a failure earlier in
                        // the row leaves it and Form1denglu.main.taoda unchanged. taoda is shared state
                        // and ends up holding the status of the last row read.
                        rr.wancheng = dr1.GetValue(17).ToString();
                        Form1denglu.main.taoda = rr.wancheng;
                        // The weight spelled out by Daxie.daxie follows the slip state. For
                        // wancheng "1" it is jingzhong, or shizhong when qiyonglingkou is not "0".
                        // For "0" it is maozhong, and for any other value pizhong. In "吨" mode
                        // these strings were already divided, so a net of 12500 kg is passed as
                        // 12.5.
                        if (rr.wancheng == "1"/*已完成*/)
                        {
                            if (Form1denglu.main.qiyonglingkou == "0"/*不启用零扣*/)
                            {
                                rr.daxie = Daxie.daxie(double.Parse(rr.jingzhong));
                            }
                            else
                            {
                                rr.daxie = Daxie.daxie(double.Parse(rr.shizhong));
                            }
                        }
                        else if (rr.wancheng == "0"/*预置*/)
                        {
                            rr.daxie = Daxie.daxie(double.Parse(rr.maozhong));
                        }
                        else/*挂起*/
                        {
                            rr.daxie = Daxie.daxie(double.Parse(rr.pizhong));
                        }
                        // These label texts come from the current settings rather than from the
                        // slip row, so a slip shown again after the settings change carries the
                        // new texts.
                        rr.gongsiname = Form1denglu.main.gongsiname;//公司名称
                        rr.taitou = Form1denglu.main.dianhua;//页头
                        rr.chehaoname = Form1denglu.main.chehaoname;
                        rr.pinmingname = Form1denglu.main.pinmingname;
                        rr.danweiname = Form1denglu.main.danweiname;
                        rr.maozhongsibangname = Form1denglu.main.maozhongsibangname;
                        rr.pizhongsibangname = Form1denglu.main.pizhongsibangname;
                        rr.maozhongname = Form1denglu.main.maozhongname;
                        rr.pizhongname = Form1denglu.main.pizhongname;
                        rr.jingzhongname = Form1denglu.main.jingzhongname;
                        rr.shizhongname = Form1denglu.main.shizhongname;
                        rr.bangfeiname = Form1denglu.main.bangfeiname;
                        rr.mingchengname = Form1denglu.main.mingchengname;
                        rr.kouliangname = Form1denglu.main.kouliangname;
                        rr.danjianame = Form1denglu.main.danjianame;
                        rr.bei1name = Form1denglu.main.bei1name;
                        rr.kgdun = Form1denglu.main.kgdun;
                        rr.guigename = Form1denglu.main.guigename;
                        rr.bei2name = Form1denglu.main.bei2name;
                        rr.dibuwenzi = Form1denglu.main.dibuwenzi;
                        #region 判断入厂时间大还是出厂时间大
                        try
                        {
                            // The later of the two weighing times becomes chuchangshijian and the
                            // earlier ruchangshijian. A gross time of 10:05 and a tare time of
                            // 08:30 on the same day put 10:05 out and 08:30 in. Equal times take
                            // the else branch. If either time fails to parse, both fields keep
                            // their earlier values.
                            System.DateTime mzsj = System.DateTime.Parse(rr.mzsj);
                            System.DateTime pzsj = System.DateTime.Parse(rr.pzsj);
                            if (mzsj > pzsj)
                            {
                                rr.chuchangshijian = rr.mzsj;//出厂时间
                                rr.ruchangshijian = rr.pzsj;//入厂时间
                            }
                            else
                            {
                                rr.chuchangshijian = rr.pzsj;//出厂时间
                                rr.ruchangshijian = rr.mzsj;//入厂时间
                            }
                        }
                        catch { }
                        #endregion
                        // Set only once the whole row has been read, so print counts the slip shown.
                        this.liushuihao = dr1.GetString(1);
                        this.dayincishus = dr1.GetDouble(35).ToString();
                    
                    }
                    // The reader is closed before the connection. The finally below calls Close
                    // again, which OleDbConnection accepts on a connection that is already closed.
                    dr1.Close();
                    con1.Close();
                }
                catch (Exception ex)
                {
                    // The message shows the exception text after a fixed prefix. Returning here
                    // skips both the UPDATE and the dangqianliushui update, and the finally still
                    // closes con1.
                    MessageBox.Show("读取磅单失败：" + ex.Message);
                    return;
                }
                finally
                {
                    con1.Close();
                }
                
                // The write uses a second connection opened after the read connection is closed.
                // When no slip matched, rr.liushuihao stays null and emp is left as it is.
                OleDbConnection con = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    // The statement has 33 placeholders, and the array below supplies exactly 33
                    // values.
                    string sql = "UPDATE  emp set zhefangxishu=?,fangliang=?,ruchangshijian=?,chuchangshijian=?,dayincishu=?,kgdun=?,jinedaxie=?,dibuwenzi=?,gongsiname=?,dianhua=?,danweiname=?,chehao=?,danwei=?,pizhong=?,pizhongsibang=?,pizhongshijian=?,riqi=?,pinming=?,liushuihao=?,daxie=?,maozhong= ?,maozhongshijian=?,maozhongsibang=?,jingzhong=?,shizhong=?,feiyong=?, feiyong2=?,danjia=?,bei1=?,bei2=?,guige=?,lingkou=?,shijikouliang=? ";

                    // The connection is opened before the command is built. When no slip matched,
                    // it is opened and closed without running anything.
                    con.Open();
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    // Each position lines up with the SET list above. jine goes to feiyong,
                    // yingshoujine goes to feiyong2 and shurukouliang goes to lingkou. pzsb and
                    // mzsb go to the pizhongsibang and maozhongsibang columns. kgdun, dibuwenzi
                    // and dianhua come straight from Form1denglu.main rather than from rr. Inserting a
                    // column in one list but not the other shifts every later value into the wrong
                    // column, and no error is raised.
                    string[] canshu = new string[] { rr.zhefangxishu, rr.fangliang, rr.ruchangshijian, rr.chuchangshijian, rr.dayincishu, Form1denglu.main.kgdun, rr.jinedaxie, Form1denglu.main.dibuwenzi, rr.gongsiname, Form1denglu.main.dianhua, rr.danweiname, rr.chehao, rr.danwei, rr.pizhong, rr.pzsb, rr.pzsj, rr.riqi, rr.pinming, rr.liushuihao, rr.daxie, rr.maozhong, rr.mzsj, rr.mzsb, rr.jingzhong, rr.shizhong, rr.jine, rr.yingshoujine, rr.danjia, rr.bei1, rr.bei2, rr.guige, rr.shurukouliang, rr.shijikouliang };
                    foreach (string zhi in canshu)
                    {
                        // feikong turns a null field into an empty string, so every placeholder
                        // receives a value. rr fields that were never assigned are written as
                        // empty text.
                        cmd.Parameters.AddWithValue("?", feikong(zhi));
                    }

                    if (rr.liushuihao != null)
                        cmd.ExecuteNonQuery();
                    con.Close();
                    // This line is reached only after the UPDATE succeeds or, with no slip, is
                    // skipped. button3_Click and button4_Click split this value on its first
                    // space, so the "liushui " prefix must keep exactly that form for the next
                    // click to step from this number. The number is stored even when no
                    // chengzhong row matched, so repeated clicks walk across gaps in the
                    // numbering. If the UPDATE throws, the stored number stays put and the next
                    // click aims at the same target again.
                    Form1denglu.main.dangqianliushui = "liushui " + liushuihaoii;

                }
                catch { }
                finally
                {
                    // Closes the write connection even when ExecuteNonQuery throws. That exception
                    // is swallowed by the empty catch above with no message to the user, unlike a
                    // read failure.
                    con.Close();
                }
              
            }
            catch
            { }           

        }
        #endregion
        #region "下一单"
        /// <summary>
        /// Mirror of button3_Click stepping upward, shown in the same modes and sharing the same
        /// parsing, reload and error handling.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same parsing as button3_Click but adds one, so "liushui 0000123"
                // becomes "0000124". No upper bound is checked. A number with no matching slip
                // leaves emp as it is but still moves dangqianliushui forward.
                int i = int.Parse(Form1denglu.main.dangqianliushui.Substring(kongge(Form1denglu.main.dangqianliushui) + 1)) + 1;
                // Padding example: 124 becomes "0000124", while 10000000 already has eight digits
                // and is searched as it is.
                string lsh = i.ToString().PadLeft(7, '0');
                this.tianchongemp(lsh, "jia");
                // As in button3_Click, emp is read back in full and becomes Tables[0]. The local
                // ds hides the field until it is assigned below.
                DataSet ds = new DataSet();
                OleDbDataAdapter da = new OleDbDataAdapter("select * from emp", Form1denglu.main.SQL);
                da.Fill(ds, "emp");
                // Switching to morenbangdan keeps the view in line with what button2_Click prints
                // in this mode.
                this.r_file = Form1denglu.main.morenbangdan;
                this.ds = ds;
                this.tianchong();

            }
            catch
            { }
            
        }
        #endregion
    }
}
