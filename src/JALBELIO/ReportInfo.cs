/*
 * Holds a flat set of public string fields that code outside this class fills and reads; the class
 * has no logic, so it never parses, checks or formats a value, and any field stays null until
 * something assigns it.
 */
namespace JALBELIO
{
    public class ReportInfo
    {
        /// <summary>
        /// The empty constructor initializes nothing, so a new instance has every field null; a
        /// reader that needs a blank string must handle null itself.
        /// </summary>
        public ReportInfo()
        {
        }
        /// <summary>
        /// Each field is public and mutable, and all of them are strings, including fields whose
        /// values may look numeric, so number handling happens wherever they are set or read.
        /// </summary>
        public string fangliangname;
        public string fangliangxishuname;
        public string gongsiname;
        public string liushuihao;
        public string chehao;
        public string pinming;
        public string danwei;
        public string maozhong;
        public string pizhong;
        public string jingzhong;
        public string mzsb;
        public string pzsb;
        public string mzsj;
        public string pzsj;
        public string daxie;
        public string zhefangxishu;
        public string fangliang;
        public string jine;
        public string taitou;
        public string riqi;
        public string ruchangshijian;
        public string chuchangshijian;
        public string shizhong;
        public string shijikouliang;
        public string zhongliang;
        public string shurukouliang;
        public string lingkoupinming;
        public string dayincishu;
        public string danjia;
        public string bei1;
        public string bei2;
        public string yingshoujine;
        public string guigename;
        public string bei2name;
        public string guige;
        public string kgdun;
        public string dibuwenzi;
        public string jinedaxie;
        public string wancheng;
        /// <summary>
        /// Several fields ending in "name" share a stem with an earlier field, such as chehao and
        /// chehaoname, but the class does nothing to link them.
        /// </summary>
        public string chehaoname;
        public string pinmingname;
        public string danweiname;
        public string danjianame;
        public string bei1name;
        public string maozhongsibangname;
        public string pizhongsibangname;
        public string maozhongname;
        public string pizhongname;
        public string jingzhongname;
        public string shizhongname;
        public string bangfeiname;
        public string mingchengname;
        public string kouliangname;
    }
}
