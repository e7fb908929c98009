namespace JALBELIO
{
    /// <summary>
    /// 预存提示：确认预存（或替换已预存的）皮重，确认返回 "1"
    /// </summary>
    public class yucuntishi : Queren
    {
        public yucuntishi(string chehao, string pizhong, string yuanpizhong, string yuanshijian)
            : base("yucuntishi", "预存提示", 100)
        {
            if (yuanpizhong == "0")
            {
                this.label1.Text = "车号：" + chehao + "\n预存" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun
                    + "\n\n预存后该车以后直接过" + Form1denglu.main.maozhongname + "即可。是否预存？";
            }
            else
            {
                this.label1.Text = "车号：" + chehao + "\n该车已预存" + Form1denglu.main.pizhongname + "：" + yuanpizhong + " " + Form1denglu.main.kgdun + "  " + yuanshijian
                    + "\n本次" + Form1denglu.main.pizhongname + "：" + pizhong + " " + Form1denglu.main.kgdun
                    + "\n\n是否用本次" + Form1denglu.main.pizhongname + "替换预存" + Form1denglu.main.pizhongname + "？";
            }
        }
    }
}
