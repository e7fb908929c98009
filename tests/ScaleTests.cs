// Scale communication (通讯设置): indicator frames sent down a pty reach Tongxunshezhi's own receive loops,
// opened from the saved settings by the main window (scale 1) and from the settings window (scale 2).
// Needs socat, and bin/ptyshim.so in LD_PRELOAD so that Mono's SerialPort opens a pty (see .ci/run).
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JALBELIO.Tests
{
    public class ScaleTests
    {
        // a socat pty pair: the program opens duankou, the test writes the indicator's frames to yibiao
        private static Process Duankou(out string duankou, out string yibiao)
        {
            string ming = Path.Combine(Path.GetTempPath(), "scale-" + Guid.NewGuid().ToString("N"));
            duankou = ming + "-prog";
            yibiao = ming + "-yibiao";
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + yibiao + " pty,raw,echo=0,link=" + duankou) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(yibiao) && File.Exists(duankou)); i++)
                Thread.Sleep(100);
            return socat;
        }

        // sends the frame ten times a second until the label leaves "000000" (at most 5 s); returns its text
        private static string Jieshou(string yibiao, string zhen, Control label)
        {
            byte[] b = Encoding.ASCII.GetBytes(zhen);
            using (FileStream fs = new FileStream(yibiao, FileMode.Open, FileAccess.Write))
            {
                for (int i = 0; i < 50 && label.Text == "000000"; i++)
                {
                    fs.Write(b, 0, b.Length);
                    fs.Flush();
                    Thread.Sleep(100);
                }
            }
            Thread.Sleep(300);
            return label.Text;
        }

        // sends the frame's bytes ten times a second, at most ci times, until the label shows qiwang; returns its text
        private static string Fasong(string yibiao, byte[] zhen, Control label, string qiwang, int ci)
        {
            using (FileStream fs = new FileStream(yibiao, FileMode.Open, FileAccess.Write))
            {
                for (int i = 0; i < ci && label.Text != qiwang; i++)
                {
                    fs.Write(zhen, 0, zhen.Length);
                    fs.Flush();
                    Thread.Sleep(100);
                }
            }
            return label.Text;
        }

        // 杭州衡天HT9800系列BCD码: 255, status, then the weight in packed digits, low pair first
        private static readonly byte[] Bcd123456 = { 0xFF, 0x00, 0x56, 0x34, 0x12 };
        private static readonly byte[] Bcd654321 = { 0xFF, 0x00, 0x21, 0x43, 0x65 };

        private static Control Kongjian(Tongxunshezhi t, string name)
        {
            return t.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MainWindowReadsScale1FromSavedSettings()
        {
            // 上海耀华XK3190系列1 (the stand-in's model): STX, sign, 6 digits, decimal places, XOR check, ETX
            string duankou, yibiao, jiu = Tongxunshezhi.shezhiwenjian;
            Process socat = Duankou(out duankou, out yibiao);
            Tongxunshezhi.shezhiwenjian = Path.GetTempFileName();
            try
            {
                File.WriteAllText(Tongxunshezhi.shezhiwenjian, "comboBox1=" + duankou + "\r\ncomboBox2=9600\r\ncomboBox9=上海耀华XK3190系列1\r\n");
                TestDb.Fresh();
                Form1denglu.main = new Form2main("管理员");
                string zhong = Jieshou(yibiao, "\x02+0123452" + "18\x03", Form1denglu.main.tongxun.label7);
                Assert.Equal("123.45", zhong);
                Assert.Equal("123.45", Form1denglu.main.getshuju());
                Assert.Equal("2", Kongjian(Form1denglu.main.tongxun, "comboBox7").Text);
                Assert.Equal("000000", Form1denglu.main.getshuju2());
            }
            finally
            {
                socat.Kill();
                Form1denglu.main.tongxun.guanbi();
                File.Delete(Tongxunshezhi.shezhiwenjian);
                Tongxunshezhi.shezhiwenjian = jiu;
            }
        }

        [Fact]
        public void MainWindowKeepsReadingScale1AfterBadFrame()
        {
            // one frame with a hex letter in a digit position is dropped; the next frames still show
            string duankou, yibiao, jiu = Tongxunshezhi.shezhiwenjian;
            Process socat = Duankou(out duankou, out yibiao);
            Tongxunshezhi.shezhiwenjian = Path.GetTempFileName();
            try
            {
                File.WriteAllText(Tongxunshezhi.shezhiwenjian, "comboBox1=" + duankou + "\r\ncomboBox2=9600\r\ncomboBox9=杭州衡天HT9800系列BCD码\r\n");
                TestDb.Fresh();
                Form1denglu.main = new Form2main("管理员");
                Control label = Form1denglu.main.tongxun.label7;
                Assert.Equal("123456", Fasong(yibiao, Bcd123456, label, "123456", 50));
                Fasong(yibiao, new byte[] { 0xFF, 0x00, 0x56, 0x34, 0x1A }, label, null, 3);
                Assert.Equal("654321", Fasong(yibiao, Bcd654321, label, "654321", 50));
            }
            finally
            {
                socat.Kill();
                Form1denglu.main.tongxun.guanbi();
                File.Delete(Tongxunshezhi.shezhiwenjian);
                Tongxunshezhi.shezhiwenjian = jiu;
            }
        }

        [Fact]
        public void SettingsWindowSkipsBadFramesOnBothScales()
        {
            // scale 1 上海友声XK3100B2: a frame with FF in its digits is skipped and the last weight stays;
            // scale 2 BCD: a frame with a hex letter in a digit position is dropped and reading goes on
            string duankou, yibiao, duankou2, yibiao2;
            Process socat = Duankou(out duankou, out yibiao);
            Process socat2 = Duankou(out duankou2, out yibiao2);
            Tongxunshezhi t = new Tongxunshezhi();
            try
            {
                Kongjian(t, "comboBox1").Text = duankou;
                Kongjian(t, "comboBox9").Text = "上海友声XK3100B2 ACS天平 TCS台秤全系列";
                Kongjian(t, "comboBox3").Text = duankou2;
                Kongjian(t, "comboBox10").Text = "杭州衡天HT9800系列BCD码";
                t.dakai();
                Assert.Equal("123456", Fasong(yibiao, Bcd123456, t.label7, "123456", 50));
                Assert.Equal("123456", Fasong(yibiao, new byte[] { 0xFF, 0x00, 0x56, 0x34, 0xFF }, t.label7, null, 10));
                Assert.Equal("654321", Fasong(yibiao, Bcd654321, t.label7, "654321", 50));
                Assert.Equal("123456", Fasong(yibiao2, Bcd123456, t.label28, "123456", 50));
                Fasong(yibiao2, new byte[] { 0xFF, 0x00, 0x56, 0x34, 0x1A }, t.label28, null, 3);
                Assert.Equal("654321", Fasong(yibiao2, Bcd654321, t.label28, "654321", 50));
            }
            finally
            {
                socat.Kill();
                socat2.Kill();
                t.guanbi();
            }
        }

        [Fact]
        public void SettingsWindowReopenedWhileIndicatorSilentKeepsReading()
        {
            // 打开串口 three times while the indicator sends nothing; then the indicator starts sending
            string duankou, yibiao;
            Process socat = Duankou(out duankou, out yibiao);
            Tongxunshezhi t = new Tongxunshezhi();
            try
            {
                Kongjian(t, "comboBox1").Text = duankou;
                Kongjian(t, "comboBox9").Text = "上海耀华XK3190系列1";
                for (int i = 0; i < 3; i++)
                {
                    t.dakai();
                    Thread.Sleep(1200);
                }
                byte[] zhen = Encoding.ASCII.GetBytes("\x02+0246801" + "12\x03");
                Assert.Equal("2468.0", Fasong(yibiao, zhen, t.label7, "2468.0", 50));
                // one reader only: every frame shows the weight, none is split between two threads
                StringBuilder xianshi = new StringBuilder();
                for (int i = 0; i < 20; i++)
                {
                    xianshi.Append(Fasong(yibiao, zhen, t.label7, null, 1) + " ");
                }
                Assert.Equal(new StringBuilder().Insert(0, "2468.0 ", 20).ToString(), xianshi.ToString());
            }
            finally
            {
                socat.Kill();
                t.guanbi();
            }
        }

        [Fact]
        public void SettingsWindowDecodesNegativeDecimalOnScale2()
        {
            // 上海耀华XK3190系列3: '=' then the digits lowest first with the point, and '-' for a negative weight
            string duankou, yibiao;
            Process socat = Duankou(out duankou, out yibiao);
            Tongxunshezhi t = new Tongxunshezhi();
            try
            {
                Kongjian(t, "comboBox3").Text = duankou;
                Kongjian(t, "comboBox10").Text = "上海耀华XK3190系列3";
                t.dakai();
                Assert.Equal("-12.34", Jieshou(yibiao, "=43.210-", t.label28));
                Assert.Equal("000000", t.label7.Text);
            }
            finally
            {
                socat.Kill();
                t.guanbi();
            }
        }
    }
}
