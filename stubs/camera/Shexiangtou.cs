// Stand-in for the capture card / network cameras the weighing station takes snapshots from.
// A snapshot is a blank frame with the channel number and the time drawn on it.
using System;
using System.Drawing;

namespace JALBELIO
{
    public static class Shexiangtou
    {
        public static Bitmap zhuapai(int tongdao)
        {
            Bitmap tu = new Bitmap(352, 288);
            using (Graphics g = Graphics.FromImage(tu))
            using (Font ziti = new Font("宋体", 14F))
            {
                g.Clear(Color.DimGray);
                g.DrawString("通道 " + tongdao, ziti, Brushes.White, 10, 10);
                g.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ziti, Brushes.White, 10, 258);
            }
            return tu;
        }
    }
}
