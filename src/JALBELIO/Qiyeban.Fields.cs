/*
 * Holds the state of the Qiyeban weighing form and helpers that fill its controls from the
 * database or from other controls. Constructor arguments, above all the maopi mode, steer later
 * branches here and in the plate lookup. The database helpers each open their own OleDbConnection
 * from Form1denglu.main.SQL, swallow any failure and close the connection in finally. A failed
 * read therefore leaves controls as they were, or only partly set. Two button handlers open
 * further windows and keep the newest one in public fields.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ReportLayouts;

namespace JALBELIO
{
    public partial class Qiyeban : ImeForm
    {
        /// <summary>
        /// Mode string, "mz" or "pz". shuruchehao picks its lookup by it, and shezhiyanse picks
        /// which fore colour to apply.
        /// </summary>
        private string maopi;
        private string name;
        private string gongsiname;
        /// <summary>
        /// Compared with "√" in shuruchehao, where it adds a today's-date filter to the record
        /// queries.
        /// </summary>
        private string beijingshezhi;
        private string chehaoshengfen;
        private string cheche;
        /// <summary>
        /// 两次称重间隔的分钟数，0 为不限制
        /// </summary>
        private int xianzhishijian = 0;
        /// <summary>
        /// Set by shezhiyanse from the first and second RGB triples of the Color table's row.
        /// </summary>
        private Color maozhongyanse;
        private Color pizhongyanse;
        private string shijikouliang = "0";
        private string zhongliang = "0";
        private double chexingjine = 0;
        private bool chexingjianse = false;
        private bool lishipi = false;
        /// <summary>
        /// Overwritten from the erpdouble column by the plate lookup in either mode.
        /// </summary>
        private double dayincishu = 0;

        /// <summary>
        /// Each button click assigns a new window here. The reference to the earlier window is
        /// dropped without closing it.
        /// </summary>
        public Jingzhong jingz;
        public GrossWeightLogForm maozhongji;
        public dynamic pizhongji;

        public const int LOCALE_SSHORTDATE = 0x1F;
        public const int LOCALE_SLONGDATE = 0x20;
        public const int LOCALE_STIME = 0x1003;

        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();
        [DllImport("kernel32.dll")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);
        [DllImport("winmm.dll")]
        public static extern bool sndPlaySound(string lpszSoundName, int uFlags);
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        /// <summary>
        /// maopi："mz" 称毛重，"pz" 称皮重；cheche：带入的车号，可为空
        /// </summary>
        public Qiyeban(string name, string maopi, string gongsiname, string beijingshezhi, string chehaoshengfen, string cheche)
        {
            this.name = name;
            this.maopi = maopi;
            this.gongsiname = gongsiname;
            this.beijingshezhi = beijingshezhi;
            this.chehaoshengfen = chehaoshengfen;
            this.cheche = cheche;
            InitializeComponent();
        }

        private void chanshengliushuihao()
        {
            liushuihaol.Text = xinliushuihao();
        }

        /// <summary>
        /// 方量 = 重量 / 折方系数
        /// </summary>
        private void fangshu()
        {
            try
            {
                string zhong = label23.Text.Trim();
                // With qiyonglingkou "1", a non-empty label38 replaces label23 as the weight. This
                // holds even when label38 is "0", which then yields "0.00".
                if (Form1denglu.main.qiyonglingkou == "1" && label38.Text.Trim().Length > 0)
                {
                    zhong = label38.Text.Trim();
                }
                // Needs a weight and a positive textBox11, and commas are stripped before parsing.
                // Example: "12,500" / "2.5" gives "5000.00". Empty, zero or unparsable input
                // leaves textBox12 unchanged, and the catch hides parse errors.
                if (zhong.Length > 0 && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0)
                {
                    textBox12.Text = (double.Parse(zhong.Replace(",", "")) / double.Parse(textBox11.Text.Trim())).ToString("F2");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 颜色：表 Color 的毛重、皮重颜色，窗体底色和毛重、皮重的字体颜色
        /// </summary>
        private void shezhiyanse()
        {
            OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
            try
            {
                conn.Open();
                OleDbDataReader dr = new OleDbCommand("select maozhongR,maozhongG,maozhongB,pizhongR,pizhongG,pizhongB,beijingR,beijingG,beijingB,zitimaoR,zitimaoG,zitimaoB,zitipiR,zitipiG,zitipiB from Color", conn).ExecuteReader();
                // Only the first row is used. Each of the 15 cells is read as text and parsed, so
                // a non-text or non-numeric cell throws before any colour is assigned.
                if (dr.Read())
                {
                    int[] rgb = new int[15];
                    for (int i = 0; i < rgb.Length; i++)
                    {
                        rgb[i] = int.Parse(dr.GetString(i));
                    }
                    // FromArgb throws for components outside 0–255. With 300 in beijingR, the two
                    // weight colours are already set but BackColor and ForeColor are not.
                    maozhongyanse = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                    pizhongyanse = Color.FromArgb(rgb[3], rgb[4], rgb[5]);
                    this.BackColor = Color.FromArgb(rgb[6], rgb[7], rgb[8]);
                    if (maopi == "mz")
                    {
                        this.ForeColor = Color.FromArgb(rgb[9], rgb[10], rgb[11]);
                    }
                    else
                    {
                        this.ForeColor = Color.FromArgb(rgb[12], rgb[13], rgb[14]);
                    }
                }
                dr.Close();
            }
            catch
            {
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 按品名单价收费：品名表有单价时填入单价，再计算磅费
        /// </summary>
        private void pinmdanjiashoufei()
        {
            // Skipped unless qiyongdanjia is "1" and comboBox2 has text. shoufeipanduan() still
            // runs afterwards on every path.
            if (Form1denglu.main.qiyongdanjia == "1" && comboBox2.Text.Trim().Length > 0)
            {
                OleDbConnection conn = new OleDbConnection(Form1denglu.main.SQL);
                try
                {
                    OleDbCommand cmd = new OleDbCommand("select pinmingdanjia from pinming where pinmingname=?", conn);
                    cmd.Parameters.AddWithValue("?", comboBox2.Text.Trim());
                    conn.Open();
                    object danjia = cmd.ExecuteScalar();
                    // Only a positive price replaces textBox4. A missing row, DBNull or 0 leaves
                    // the current price for shoufeipanduan.
                    if (danjia != null && danjia != DBNull.Value && Convert.ToDouble(danjia) > 0)
                    {
                        textBox4.Text = Convert.ToDouble(danjia).ToString();
                    }
                }
                catch
                {
                }
                finally
                {
                    conn.Close();
                }
            }
            shoufeipanduan();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens a new non-modal window on each click, with mode "mz" and the value of
            // qingchutianshu(). button3 does the same for jingz.
            maozhongji = new GrossWeightLogForm(name, "mz", Form1denglu.main.qingchutianshu(), gongsiname, Form1denglu.main.bangdangeshi, "qiye");
            maozhongji.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            jingz = new Jingzhong(name, gongsiname, "qiye");
            jingz.Show();
        }
    }
}
