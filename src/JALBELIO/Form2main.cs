/*
 * The main window. The constructor copies the login's connection data, loads each gongsi column
 * into the public field of the same name, fills the car-number autocomplete lists, opens the
 * hidden scale-communication form and builds the menu. Load then shows today's weighings. Other
 * forms read and write these public fields and call its helpers for scale readings, print counts
 * and camera photos, which are stored in folders beside the database. Settings must be loaded
 * before the captions, because menu and grid texts use configurable names such as maozhongname.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ReportLayouts;

namespace JALBELIO
{
    /// <summary>
    /// 主界面：登录后打开，保存各窗体读取的设置，显示当日称重记录
    /// </summary>
    public class Form2main : ImeForm
    {
        /// <summary>
        /// Primary screen size, read once when the class is first used.
        /// </summary>
        public static int kuan = Screen.PrimaryScreen.Bounds.Width;
        public static int gao = Screen.PrimaryScreen.Bounds.Height;

        //设置：与表 gongsi 的列同名
        public string bangdanfile = "", bangdangeshi = "", bangdanleixing = "", bangfeiname = "", baocunguanbi = "", baodi11 = "";
        /// <summary>
        /// duqushezhi finds these by exact, case-sensitive field name, so a field renamed away from
        /// its gongsi column is no longer loaded.
        /// </summary>
        public string baodi12 = "", baodi21 = "", baodi22 = "", baodifei1 = "", baodifei2 = "", bei11 = "";
        public string bei1bixu = "", bei1name = "", bei1xiala = "", bei2bixu = "", bei2name = "", bei2xiala = "";
        public string beijingshezhi = "", bixushoufei = "", chehaoname = "", chehaoshengfen = "", chenghaoid = "", dangqianliushui = "";
        public string danjianame = "", danweibixu = "", danweiname = "", danweixiala = "", dayinguanbi = "", dianhua = "";
        public string dibuwenzi = "", duoci = "", fangliangname = "", fangliangxishuname = "", gongshikouzhong = "", gongsiname = "";
        public string guigebixu = "", guigename = "", guigexiala = "", jinexiaoshuwei = "", jingzhongname = "", jingzhongshoufei = "";
        public string jinzhibeijing = "", kaiqishoufei = "", kgdun = "", kgdunshoufei = "", kouliangname = "", lushu = "";
        public string maopibangfei = "", maoshijianname = "", maozhongname = "", maozhongsibangname = "", mingchengname = "", morenbangdan = "";
        public string name = "", pinmingbixu = "", pinmingname = "", pinmingxiala = "", pizhongcaozuo = "", pizhongname = "";
        public string pizhongsibangname = "", qiehuan = "", qiyongbei1 = "", qiyongbei2 = "", qiyongchexing = "", qiyongdanjia = "";
        public string qiyongfangliang = "", qiyongguige = "", qiyonglingdan = "", qiyonglingkou = "", qiyongshengfenzimu = "", qiyongwending = "";
        public string qiyongxp = "", qiyongyucunkuan = "", qiyongzhuanyonghao = "", renqing = "", renqing11 = "", shanchu = "";
        public string shipin = "", shizhongname = "", shujukulujing = "", SQL = "", taitou = "", taoda = "";
        public string xiangling = "", xianglinglujing = "", xianshicishu = "", xiaoshuweis = "", xiugai = "", xiugaidanjia = "";
        public string xpbangdan = "", xpdayinji = "", yunxdayin = "", yunxujinebianji = "", yunxuyucun = "", zhibanliushuihao = "";
        public string zhijiedanjia = "", zhongliangweishu = "", zidongjiyi = "", zidongyunxing = "", zimu = "", zongzhongshoufei = "";
        public string picibangdan = "", deltime = "";
        /// <summary>
        /// Numeric fields are filled the same way. Convert.ChangeType must be able to turn the
        /// column's value into the field's type, or duqushezhi throws.
        /// </summary>
        public double bangdangao, bangdankuan, bilishoufei, fenduan11, fenduan13, fenduan7;
        public double fenduan9, qian2, qian3, zhekouqidian;
        public int bei33, bei66;
        public bool jiluChaxunflg, maopizflgjingzhong, maopizflgmaozhong, maopizflgpizhong;
        public bool qiyebanflgjingzhong, qiyebanflgmaozhong, qiyebanflgpizhong, shanchujiflg, Shougongluflgjingzhong, Shougongluflgmaozhong;
        public bool Shougongluflgpizhong;
        /// <summary>
        /// liebiao returns a trailing empty entry, so rows A and B give {"A","B",""}.
        /// </summary>
        public string[] bei1zu = new string[0], bei2zu = new string[0], danweizu = new string[0], guigezu = new string[0], jinzu = new string[0], pinmingzu = new string[0];
        /// <summary>
        /// maozhs holds car numbers with wancheng "0" and pizhs those with "2". They are refilled
        /// by tianmaozh and tianpizh.
        /// </summary>
        public AutoCompleteStringCollection bei1s = new AutoCompleteStringCollection(), bei2s = new AutoCompleteStringCollection(), danweis = new AutoCompleteStringCollection(), guiges = new AutoCompleteStringCollection(), maozhs = new AutoCompleteStringCollection(), pinmings = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection pizhs = new AutoCompleteStringCollection();

        //通讯：不显示的通讯设置窗体读两台秤，F4 显示它
        public Tongxunshezhi tongxun;
        /// <summary>
        /// These only forward to tongxun, so reading them before the constructor has created
        /// tongxun throws a NullReferenceException.
        /// </summary>
        public bool bRunning { get { return this.tongxun.bRunning; } set { this.tongxun.bRunning = value; } }
        public bool bRunning2 { get { return this.tongxun.bRunning2; } set { this.tongxun.bRunning2 = value; } }

        //子窗体
        public Qiyeban qiyeban, maopiz;
        public Shougongludan Shougonglu;
        public Yucunkuan yu;
        //记录查询、删除记录窗口不在本程序中，其标志从不置位
        public dynamic jiluChaxun, shanchuji;

        public ToolStripLabel toolStripLabel1;
        public ToolStripLabel toolStripLabel10;
        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private Label label1;
        private DataGridView dataGridView1;
        private FlowLayoutPanel tupianPanel;
        /// <summary>
        /// Four boxes, one per camera channel. chakantupian fills box i from the file numbered i +
        /// 1.
        /// </summary>
        private PictureBox[] tupian;

        public Form2main(string name)
        {
            this.name = name;
            this.shujukulujing = Form1denglu.shujukulujing;
            this.SQL = Form1denglu.lianjie();
            // The shift serial number is the login time formatted as yyyyMMddHHmmss.
            this.zhibanliushuihao = DateTime.Now.ToString("yyyyMMddHHmmss");
            this.InitializeComponent();
            // duqushezhi needs SQL and name set above, and the captions set below depend on the
            // names it loads.
            this.duqushezhi();
            this.tianmaozh();
            this.tianpizh();
            this.label1.Text = this.gongsiname;
            this.Text = this.gongsiname + " 称重管理  操作员：" + name;
            this.tongxun = new Tongxunshezhi();
            // The communication form is opened at once but stays hidden. KeyPreview lets the main
            // form see F4 before focused child controls do, so F4 can show it from anywhere.
            this.tongxun.dakai();
            this.KeyPreview = true;
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.F4) this.tongxun.ShowDialog(this); };
            // 菜单
            caidan("称" + this.maozhongname, (s, e) => { qiyeban = new Qiyeban(this.name, "mz", this.gongsiname, this.beijingshezhi, this.chehaoshengfen, ""); qiyeban.Show(); });
            // Each click creates a new Qiyeban, with "mz" for gross and "pz" for tare, and stores
            // it in qiyeban. Earlier windows stay open.
            caidan("称" + this.pizhongname, (s, e) => { qiyeban = new Qiyeban(this.name, "pz", this.gongsiname, this.beijingshezhi, this.chehaoshengfen, ""); qiyeban.Show(); });
            caidan("手工录单", (s, e) => { Shougonglu = new Shougongludan(); Shougonglu.Show(); });
            caidan("版本升级", (s, e) => { new Banbenshengji().Show(); });
            // Batch tickets list completed rows (wancheng "1") whose riqi contains today's
            // yy-MM-dd text anywhere. data() instead matches yyyy-MM-dd at the start.
            caidan("批量磅单", (s, e) => { new MaopiViewpi(0, this.picibangdan, "select liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,riqi from chengzhong where riqi like '%" + DateTime.Now.ToString("yy-MM-dd") + "%' and wancheng='1'").ShowDialog(this); });
            caidan("通讯设置", (s, e) => { this.tongxun.ShowDialog(this); });
            caidan("智能报表", (s, e) => { new Baobiaozhineng().Show(); });
            caidan("预存款", (s, e) => { yu = new Yucunkuan(); yu.Show(); });
            ToolStripMenuItem bangzhu = new ToolStripMenuItem("帮助");
            this.menuStrip1.Items.Add(bangzhu);
            // A foreach variable is captured per iteration, so each help item opens Tushi with its
            // own title.
            foreach (string leixing in new string[] { "自动记忆", "临时预存", "多次装卸", "修改金额", "二次套打", "批次御览", "结算登陆", "结算修改", "值班记录", "输入选择", "禁止增加", "单金额", "双模式" })
                bangzhu.DropDownItems.Add(leixing, null, (s, e) => { new Tushi(leixing).ShowDialog(this); });
        }

        /// <summary>
        /// 毛重记录的清除窗口：保留 deltime 天（读不出时 3 天），向前数为负
        /// </summary>
        public int qingchutianshu()
        {
            int baoliu;
            // Given deltime "7", the result is -7. Empty or non-numeric deltime gives -3.
            return -(int.TryParse(this.deltime, out baoliu) ? baoliu : 3);
        }

        private void caidan(string text, EventHandler click)
        {
            this.menuStrip1.Items.Add(new ToolStripMenuItem(text, null, click));
        }

        /// <summary>
        /// 读取设置：gongsi 的每一列填入同名字段，当前用户的权限取自 pass
        /// </summary>
        private void duqushezhi()
        {
            using (OleDbConnection mycon = new OleDbConnection(this.SQL))
            {
                mycon.Open();
                // Only the first gongsi row is read. A column with no public instance field of its
                // name is skipped, and a NULL column leaves the field at its default.
                OleDbDataReader dr = new OleDbCommand("select * from gongsi", mycon).ExecuteReader();
                if (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        FieldInfo f = typeof(Form2main).GetField(dr.GetName(i));
                        if (f != null && f.IsPublic && !f.IsStatic && !dr.IsDBNull(i))
                            f.SetValue(this, Convert.ChangeType(dr.GetValue(i), f.FieldType));
                    }
                }
                dr.Close();
                // If the user has no pass row, shanchu and xiugai keep whatever they held before.
                OleDbCommand mycmd = new OleDbCommand("select shanchu,xiugai from pass where name=?", mycon);
                mycmd.Parameters.AddWithValue("name", this.name);
                dr = mycmd.ExecuteReader();
                if (dr.Read())
                {
                    this.shanchu = dr.GetString(0);
                    this.xiugai = dr.GetString(1);
                }
                dr.Close();
                // All five lists share the open connection. Each call also clears and refills its
                // autocomplete collection.
                this.pinmingzu = this.liebiao(mycon, "select pinmingname from pinming", this.pinmings);
                this.danweizu = this.liebiao(mycon, "select danweiname from danwei", this.danweis);
                this.guigezu = this.liebiao(mycon, "select name from guige", this.guiges);
                this.bei1zu = this.liebiao(mycon, "select name from bei1", this.bei1s);
                this.bei2zu = this.liebiao(mycon, "select bei2name from bei2", this.bei2s);
            }
        }

        /// <summary>
        /// 下拉列表：以逗号结尾的串分开，最后一项为空
        /// </summary>
        private string[] liebiao(OleDbConnection mycon, string sql, AutoCompleteStringCollection zidong)
        {
            string s = "";
            zidong.Clear();
            OleDbDataReader dr = new OleDbCommand(sql, mycon).ExecuteReader();
            while (dr.Read())
            {
                // The trailing comma makes Split end with an empty item. With no rows, s stays
                // empty and the result is one empty string.
                s = s + dr.GetString(0) + ",";
                zidong.Add(dr.GetString(0));
            }
            dr.Close();
            return s.Split(',');
        }

        private void chehaoliebiao(string wancheng, AutoCompleteStringCollection zidong)
        {
            zidong.Clear();
            using (OleDbConnection mycon = new OleDbConnection(this.SQL))
            {
                // distinct lists a car number once even if several records have that wancheng
                // value.
                OleDbCommand mycmd = new OleDbCommand("select distinct chehao from chengzhong where wancheng=?", mycon);
                mycmd.Parameters.AddWithValue("wancheng", wancheng);
                mycon.Open();
                OleDbDataReader dr = mycmd.ExecuteReader();
                while (dr.Read())
                    zidong.Add(dr.GetString(0));
                dr.Close();
            }
        }

        /// <summary>
        /// 填毛重：有毛重未完成的车号
        /// </summary>
        public void tianmaozh()
        {
            this.chehaoliebiao("0", this.maozhs);
        }

        /// <summary>
        /// 填皮重：存有皮重的车号
        /// </summary>
        public void tianpizh()
        {
            this.chehaoliebiao("2", this.pizhs);
        }

        /// <summary>
        /// 刷新主界面：当日称重记录
        /// </summary>
        public void data()
        {
            using (OleDbConnection mycon = new OleDbConnection(this.SQL))
            {
                // Rows with wancheng "4" are excluded. Today's rows are taken by matching riqi on
                // a yyyy-MM-dd prefix, newest id first.
                OleDbDataAdapter da = new OleDbDataAdapter("select liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongshijian,pizhongshijian,wancheng from chengzhong where wancheng<>'4' and riqi like ? order by id desc", mycon);
                da.SelectCommand.Parameters.AddWithValue("riqi", DateTime.Now.ToString("yyyy-MM-dd") + "%");
                DataTable dt = new DataTable();
                da.Fill(dt);
                this.dataGridView1.DataSource = dt;
                string[] biaoti = { "流水号", this.chehaoname, this.pinmingname, this.danweiname, this.maozhongname, this.pizhongname, this.jingzhongname, this.maozhongname + "时间", this.pizhongname + "时间", "状态" };
                // Headers are assigned by position and depend on the select's column order. The
                // bound check stops a result with fewer columns from indexing past the grid.
                for (int i = 0; i < biaoti.Length && i < this.dataGridView1.Columns.Count; i++)
                    this.dataGridView1.Columns[i].HeaderText = biaoti[i];
            }
        }

        /// <summary>
        /// 1号秤当前重量，无数据时为 "000000"
        /// </summary>
        public string getshuju()
        {
            // Returns the text the communication form last showed, not a fresh reading.
            return this.tongxun.label7.Text;
        }

        /// <summary>
        /// 2号秤当前重量，无数据时为 "000000"
        /// </summary>
        public string getshuju2()
        {
            return this.tongxun.label28.Text;
        }

        /// <summary>
        /// 记录打印次数
        /// </summary>
        public void dayinci(string liushuihao, string dayincishu)
        {
            //该磅单的打印次数加一，存入 chengzhong.erpdouble
            try
            {
                using (OleDbConnection mycon = new OleDbConnection(this.SQL))
                {
                    mycon.Open();
                    OleDbCommand mycmd = new OleDbCommand("update chengzhong set erpdouble=? where liushuihao=?", mycon);
                    // dayincishu is the current count as text, so "2" stores 3. A non-numeric
                    // count or a database error falls into the empty catch and leaves the stored
                    // count as it was.
                    mycmd.Parameters.AddWithValue("?", double.Parse(dayincishu) + 1);
                    mycmd.Parameters.AddWithValue("?", liushuihao);
                    mycmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 抓图：各路摄像头拍照，存入 数据库目录\linshi\日期\流水号+mao或pi+1..4.bmp
        /// </summary>
        public void zhuatupian(string maopi, string liushuihao, string chehao, string zhongliang)
        {
            try
            {
                // The photo root is the database path with \data\db1.mdb removed. Backslashes are
                // changed to the platform separator so Path.Combine works.
                string mulu = this.shujukulujing.Replace(@"\data\db1.mdb", "").Replace('\\', Path.DirectorySeparatorChar);
                // The serial number must contain a space, and the text before it names the day
                // folder. Without a space, Substring throws and the catch only logs the message.
                string riqi = liushuihao.Substring(0, liushuihao.IndexOf(" "));
                Directory.CreateDirectory(Path.Combine(mulu, "linshi", riqi));
                Directory.CreateDirectory(Path.Combine(mulu, "zhuapai", riqi));
                int lu;
                // lushu sets how many cameras are used, from 1 to 4. Empty or out-of-range values
                // fall back to 4.
                if (!int.TryParse(this.lushu, out lu) || lu < 1 || lu > 4)
                    lu = 4;
                for (int i = 1; i <= lu; i++)
                {
                    using (Bitmap tu = Shexiangtou.zhuapai(i))
                    {
                        // The car number, weight and unit are drawn in yellow onto each frame
                        // before saving.
                        using (Graphics g = Graphics.FromImage(tu))
                        using (Font ziti = new Font("宋体", 14F))
                            g.DrawString(chehao + "  " + zhongliang + " " + this.kgdun, ziti, Brushes.Yellow, 10, 40);
                        // The file name is serial number + maopi + channel, so maopi "mao" and
                        // channel 2 give …mao2.bmp. Files go to linshi, while chakantupian reads
                        // from zhuapai.
                        tu.Save(Path.Combine(mulu, "linshi", riqi, liushuihao + maopi + i + ".bmp"), ImageFormat.Bmp);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("zhuatupian: " + ex.Message);
            }
        }

        /// <summary>
        /// 查看图片：显示 数据库目录\zhuapai\日期\ 下该流水号的照片，缺的留空
        /// </summary>
        public void chakantupian(string liushuihao, string maopi)
        {
            try
            {
                string mulu = this.shujukulujing.Replace(@"\data\db1.mdb", "").Replace('\\', Path.DirectorySeparatorChar);
                string riqi = liushuihao.Substring(0, liushuihao.IndexOf(" "));
                for (int i = 0; i < this.tupian.Length; i++)
                {
                    string wenjian = Path.Combine(mulu, "zhuapai", riqi, liushuihao + maopi + (i + 1) + ".bmp");
                    if (File.Exists(wenjian))
                    {
                        // Loading from an in-memory copy leaves the file free to move or delete,
                        // which Image.FromFile would keep locked. The panel is shown as soon as
                        // one photo is found. Boxes without a file keep their previous image
                        // unless qingchutupian ran first.
                        this.tupian[i].Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(wenjian)));
                        this.tupianPanel.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除图片：清空并释放照片
        /// </summary>
        public void qingchutupian()
        {
            foreach (PictureBox kuang in this.tupian)
            {
                if (kuang.Image != null)
                {
                    // The bitmap is disposed before the reference is dropped so its memory is
                    // released. The panel's visibility is left unchanged.
                    kuang.Image.Dispose();
                    kuang.Image = null;
                }
            }
        }

        public void zhixingshuzu()
        {
            //智能报表的显示列（查询结果中的列名即汉字名，依次），取自 Color
            using (OleDbConnection mycon = new OleDbConnection(this.SQL))
            {
                mycon.Open();
                // Only the first Color row is used, and jinzu keeps its previous value when the
                // table is empty.
                OleDbDataReader dr = new OleDbCommand("select zhinenghanzimings from Color", mycon).ExecuteReader();
                if (dr.Read())
                    this.jinzu = dr.GetString(0).Split(',');
                dr.Close();
            }
        }

        private void Form2main_Load(object sender, EventArgs e)
        {
            this.data();
        }

        /// <summary>
        /// The grid is docked Fill and added first, so it is docked last and takes whatever space
        /// the photo panel, title and bars leave. The photo panel stays hidden until chakantupian
        /// finds a file.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.statusStrip1 = new StatusStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripLabel10 = new ToolStripLabel();
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.tupianPanel = new FlowLayoutPanel();
            this.tupian = new PictureBox[4];
            for (int i = 0; i < this.tupian.Length; i++)
            {
                this.tupian[i] = new PictureBox();
                this.tupian[i].Size = new Size(176, 144);
                this.tupian[i].SizeMode = PictureBoxSizeMode.Zoom;
                this.tupian[i].BorderStyle = BorderStyle.FixedSingle;
                this.tupianPanel.Controls.Add(this.tupian[i]);
            }
            this.tupianPanel.Dock = DockStyle.Bottom;
            this.tupianPanel.Height = 152;
            this.tupianPanel.Visible = false;
            this.SuspendLayout();
            this.menuStrip1.Dock = DockStyle.Top;
            this.toolStripLabel1.Text = "1号秤";
            this.toolStripLabel10.Text = "2号秤";
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.toolStripLabel10 });
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("宋体", 18F, FontStyle.Bold);
            this.label1.Height = 40;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tupianPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form2main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Form2main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
