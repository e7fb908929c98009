/*
 * A confirmation dialog built on Queren that shows the car number, gross, tare and net weights
 * with the unit label and a prompt. It then asks whether this gross weight should become the car's
 * next tare.
 */
namespace JALBELIO
{
    /// <summary>
    /// 多次装卸：保存净重的同时，确认是否把本次毛重作为该车下次的皮重，确认返回 "1"
    /// </summary>
    public class Duocizhuangxie : Queren
    {
        public Duocizhuangxie(string chehao, string maozhong, string pizhong, string jingzhong, string tishi, string pizhongshijian)
            : base("Duocizhuangxie", "多次装卸", 130)
        {
            // The captions come from the main form's configurable names, so Form1denglu.main must
            // already exist when this is constructed.
            this.label1.Text = "车号：" + chehao
                + "\n" + Form1denglu.main.maozhongname + "：" + maozhong + " " + Form1denglu.main.kgdun
                + "\n" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun + "  " + pizhongshijian
                + "\n" + Form1denglu.main.jingzhongname + "：" + jingzhong + " " + Form1denglu.main.kgdun
                + "\n" + tishi
                + "\n\n多次装卸：是否将本次" + Form1denglu.main.maozhongname + "作为下次" + Form1denglu.main.pizhongname + "？";
        }
    }
}
