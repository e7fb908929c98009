/*
 * Spells numbers in Chinese uppercase numerals. Daxie.daxie spells a weight, reading each decimal
 * digit after 点 one by one. JinDaxie.ConvertSum spells money as yuan, jiao and fen. Both hand the
 * integer part to zhengshu, which walks the digits in groups of four and appends a group unit
 * after each group that holds a non-zero digit.
 */
using System;

namespace JALBELIO
{
    /// <summary>
    /// 重量大写：数字转为中文大写数字，如 18000 为 "壹万捌仟"
    /// </summary>
    public class Daxie
    {
        private static readonly string[] shuzi = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] wei = { "", "拾", "佰", "仟" };
        private static readonly string[] jie = { "", "万", "亿", "万亿" };

        public static string daxie(double zhi)
        {
            string fu = zhi < 0 ? "负" : "";
            // The format keeps up to ten decimals without trailing zeros, and the invariant
            // culture guarantees a '.' separator. A whole number such as 18000 therefore gives the
            // single part "18000".
            string[] bufen = Math.Abs(zhi).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture).Split('.');
            string jieguo = fu + zhengshu(bufen[0]);
            if (bufen.Length > 1)
            {
                jieguo += "点";
                foreach (char c in bufen[1])
                {
                    jieguo += shuzi[c - '0'];
                }
            }
            return jieguo;
        }

        /// <summary>
        /// 整数部分：每四位一节，节内和节间的零只读一个
        /// </summary>
        internal static string zhengshu(string s)
        {
            s = s.TrimStart('0');
            if (s.Length == 0)
            {
                return shuzi[0];
            }
            string jieguo = "";
            // ling records that zeros were skipped since the last written digit. A single 零 is
            // added only when a non-zero digit follows and something is already written, so
            // trailing zeros add nothing.
            bool ling = false;
            for (int i = 0; i < s.Length; i++)
            {
                int weizhi = s.Length - 1 - i;
                int d = s[i] - '0';
                if (d == 0)
                {
                    ling = true;
                }
                else
                {
                    if (ling && jieguo.Length > 0)
                    {
                        jieguo += shuzi[0];
                    }
                    ling = false;
                    jieguo += shuzi[d] + wei[weizhi % 4];
                }
                // At the last digit of a four-digit group (position 4, 8 or 12) the group unit is
                // added only if that group has a non-zero digit. Trace 18000: 壹 then 万, 8 at
                // position 3 gives 捌仟, zeros add nothing, result 壹万捌仟. For 100000000 the group
                // 0000 gets no 万, giving 壹亿.
                if (weizhi % 4 == 0 && weizhi > 0)
                {
                    int kaishi = Math.Max(0, i - 3);
                    if (s.Substring(kaishi, i - kaishi + 1).Trim('0').Length > 0)
                    {
                        jieguo += jie[weizhi / 4];
                    }
                }
            }
            return jieguo;
        }
    }

    /// <summary>
    /// 金额大写：如 "75" 为 "柒拾伍元整"，"12.5" 为 "壹拾贰元伍角"
    /// </summary>
    public class JinDaxie
    {
        private static readonly string[] shuzi = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

        public static string ConvertSum(string str)
        {
            double jine;
            // Text that does not parse in the current culture yields the empty string instead of
            // an exception.
            if (!double.TryParse(str.Trim(), out jine))
            {
                return "";
            }
            string fu = jine < 0 ? "负" : "";
            // Rounding to whole fen before splitting lets integer division pick out the units. For
            // example, 10.05 becomes 1005 fen, which gives yuan 10, jiao 0 and fen1 5.
            long fen = (long)Math.Round(Math.Abs(jine) * 100, MidpointRounding.AwayFromZero);
            long yuan = fen / 100;
            int jiao = (int)(fen / 10 % 10);
            int fen1 = (int)(fen % 10);
            string jieguo = fu;
            // The yuan part is written if there is any yuan or the whole amount is zero. So 0
            // gives 零元整, while 0.5 gives 伍角整 with no 元.
            if (yuan > 0 || (jiao == 0 && fen1 == 0))
            {
                jieguo += Daxie.zhengshu(yuan.ToString()) + "元";
            }
            if (jiao == 0 && fen1 == 0)
            {
                return jieguo + "整";
            }
            if (jiao > 0)
            {
                jieguo += shuzi[jiao] + "角";
            }
            else if (yuan > 0)
            {
                jieguo += shuzi[0];
            }
            if (fen1 > 0)
            {
                jieguo += shuzi[fen1] + "分";
            }
            else
            {
                jieguo += "整";
            }
            return jieguo;
        }
    }
}
