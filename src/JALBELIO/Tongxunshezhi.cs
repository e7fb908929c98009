/*
 * Sets up serial reading for two scales. The constructor fills the port lists, sets defaults and
 * loads saved name=value settings into the form's controls; button2_Click writes those settings
 * back. dakai first calls guanbi, which clears bRunning/bRunning2, joins the old threads and
 * closes both ports. It then copies the frame-layout text boxes into fields, resets label7 and
 * label28 to "000000", raises the flags and starts one background thread per port through kaiqi
 * (work for sPort, work2 for sPort2). work2 finds frames by their start byte, turns them into hex
 * text, picks the digits out by position and writes the weight to label28. It reads the shared
 * flags, the copied fields and the divisor xiaoshuwei2, which the UI thread sets from comboBox15,
 * and hands read errors to huaizhen, which decides whether to drop the frame or stop.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace JALBELIO
{
    public partial class Tongxunshezhi : ImeForm
    {
        /// <summary>
        /// 通讯设置保存在程序目录下的文件里（不在数据库中，版本升级后需重新设置）
        /// </summary>
        public static string shezhiwenjian = Path.Combine(Application.StartupPath, "tongxun.ini");

        /// <summary>
        /// 1号秤、2号秤读数循环运行中，置 false 则循环停止
        /// </summary>
        public bool bRunning, bRunning2;
        /// <summary>
        /// rom and rom2 only decide when a log box is cleared. In this file work2 draws from rom2
        /// in most branches and from rom in two of them.
        /// </summary>
        Random rom = new Random();
        Random rom2 = new Random();
        /// <summary>
        /// Divisors for raw weights when a decimal setting other than "0" applies. Each is 10
        /// raised to the selected index of comboBox7 or comboBox15, so index 3 gives 1000 and a raw
        /// 12345 shows as 12.345. The starting value of 1 leaves weights unscaled until a selection
        /// sets it.
        /// </summary>
        double xiaoshuwei = 1, xiaoshuwei2 = 1;
        /// <summary>
        /// Copies of the first scale's layout boxes (textBox3 to textBox7), taken in dakai, so
        /// edits to those boxes only apply after the next dakai. The fields named news are shared
        /// scratch strings; many work2 branches declare locals with the same names, but two of them
        /// write the news2 field.
        /// </summary>
        string dujiwei, kaishidu, zhengfanxu, fushuwei, fu, news;
        /// <summary>
        /// The second scale's copies, from textBox8 to textBox11 and textBox13, are used by the
        /// configurable work2 branches: byte count, first digit index, order flag, sign index and
        /// sign character.
        /// </summary>
        string dujiwei2, kaishidu2, zhengfanxu2, fushuwei2, fu2, news2;
        /// <summary>
        /// Threads returned by kaiqi. A field is null when its port was left blank or failed to
        /// open, and guanbi checks for that before joining.
        /// </summary>
        Thread xiancheng, xiancheng2;

        public Tongxunshezhi()
        {
            InitializeComponent();
            // 读数线程直接读本窗体的控件（写的控件见下面的 jiemian）
            Control.CheckForIllegalCrossThreadCalls = false;
            // The port lists are filled only once, here, so a port that appears after the form is
            // built is not offered until a new instance of the form is created.
            comboBox1.Items.AddRange(SerialPort.GetPortNames());
            comboBox3.Items.AddRange(SerialPort.GetPortNames());
            // Defaults are set before duqushezhi runs, so a saved value, when present, replaces
            // them.
            comboBox2.Text = "9600";
            comboBox4.Text = "9600";
            comboBox7.SelectedIndex = 0;
            comboBox15.SelectedIndex = 0;
            // The settings have to be loaded after InitializeComponent, because duqushezhi finds
            // the targets by control name.
            duqushezhi();
        }

        /// <summary>
        /// 读取保存的设置：每行 控件名=内容
        /// </summary>
        void duqushezhi()
        {
            // With no settings file, the defaults set in the constructor stay in place.
            if (!File.Exists(shezhiwenjian))
            {
                return;
            }
            // Each line is handled on its own. A line that does not fit the format is skipped, and
            // reading goes on with the next one.
            foreach (string hang in File.ReadAllLines(shezhiwenjian))
            {
                // Only the first '=' splits a line, so a value can itself contain '='. A line with
                // no '=' or with '=' as its first character gives i <= 0 and is skipped.
                int i = hang.IndexOf('=');
                // Controls.Find with true also searches nested containers such as panels and tabs.
                // A name that matches no control yields an empty array and the line is ignored.
                Control[] kj = i > 0 ? Controls.Find(hang.Substring(0, i), true) : new Control[0];
                if (kj.Length > 0)
                {
                    // Only the first match is set. If a name appears on several lines, the last
                    // one wins. For example, "comboBox2=19200" sets comboBox2.Text to 19200.
                    kj[0].Text = hang.Substring(i + 1);
                }
            }
        }

        /// <summary>
        /// 按当前设置打开两台秤的串口，各起一个读数线程
        /// </summary>
        public void dakai()
        {
            // Stopping first is needed because setting PortName or calling Open on a port that is
            // still open throws. An old thread would also go on reading the same port next to the
            // new one.
            guanbi();
            // Only these copies reach the configurable work2 branches. textBox12 (the start byte)
            // and comboBox15 are still read live on every frame.
            dujiwei = textBox3.Text; kaishidu = textBox4.Text; zhengfanxu = textBox5.Text; fushuwei = textBox6.Text; fu = textBox7.Text;
            dujiwei2 = textBox8.Text; kaishidu2 = textBox9.Text; zhengfanxu2 = textBox10.Text; fushuwei2 = textBox11.Text; fu2 = textBox13.Text;
            // Both labels are reset before the threads start, so a weight from the previous
            // session is not shown as current.
            label7.Text = "000000";
            label28.Text = "000000";
            // The flags are raised before kaiqi starts the threads. Otherwise a new thread could
            // test its while condition while the flag is still false and return at once.
            bRunning = true;
            bRunning2 = true;
            // The two scales are independent. If one port is blank or fails to open, kaiqi returns
            // null for it and the other scale still starts.
            xiancheng = kaiqi(sPort, comboBox1, comboBox2, comboBox9, richTextBox1, work);
            xiancheng2 = kaiqi(sPort2, comboBox3, comboBox4, comboBox10, richTextBox2, work2);
        }

        /// <summary>
        /// Opens one port from the given port, baud and model boxes and runs xunhuan on a new
        /// background thread. It returns null without starting anything when the port or model box
        /// is blank or the port cannot be opened; an open failure is reported in xinxi.
        /// </summary>
        Thread kaiqi(SerialPort port, ComboBox chuankou, ComboBox botelv, ComboBox xinghao, RichTextBox xinxi, ThreadStart xunhuan)
        {
            // A blank model would match no work2 branch, so the thread would end at once. The port
            // is therefore not opened for it.
            if (chuankou.Text.Trim().Length == 0 || xinghao.Text.Trim().Length == 0)
            {
                return null;
            }
            try
            {
                // Trim matters here because the port name comes straight from user-editable text
                // and from the saved file.
                port.PortName = chuankou.Text.Trim();
                // A baud rate that is not a number throws FormatException here, and the catch
                // below reports it in the same way as an open failure.
                port.BaudRate = int.Parse(botelv.Text);
                // 仪表不发数据时读数也每半秒超时一次（重量回到 "000000"），guanbi 才等得到线程停下，
                // 重新打开后不会有两个线程读同一个串口
                port.ReadTimeout = 500;
                // The port must be closed at this point; dakai ensures that by calling guanbi
                // first.
                port.Open();
                // Discards any bytes already buffered, so the first frame is searched for in new
                // data only.
                port.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                // The message is added on the calling thread, and the null return leaves dakai
                // with no thread to store for this scale.
                xinxi.AppendText(chuankou.Text + " 打开失败：" + ex.Message + "\n");
                return null;
            }
            // The thread starts only after the port is open, so its first ReadByte never meets a
            // closed port by ordering alone.
            Thread t = new Thread(xunhuan);
            // A background thread does not keep the process alive, so closing the application ends
            // reading even when guanbi was never called.
            t.IsBackground = true;
            t.Start();
            return t;
        }

        /// <summary>
        /// 停止读数线程，关闭串口
        /// </summary>
        public void guanbi()
        {
            // Clearing the flags ends each loop at its next test. A thread blocked in ReadByte
            // wakes within the 500 ms timeout, huaizhen lets the TimeoutException retry, the goto
            // re-enters the loop, and the false flag ends it.
            bRunning = false;
            bRunning2 = false;
            if (xiancheng != null)
            {
                // Waits at most one second for each thread, which covers one full read timeout.
                // Join returns at once if the thread has already ended.
                xiancheng.Join(1000);
            }
            if (xiancheng2 != null)
            {
                xiancheng2.Join(1000);
            }
            // Close comes after the joins, so the threads normally end on their flag. A thread
            // still reading after that gets InvalidOperationException on its next ReadByte, which
            // huaizhen treats as final.
            sPort.Close();
            sPort2.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Pressing the button again restarts both scales, because dakai first shuts down
            // whatever is running.
            dakai();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string s = "";
            // Exactly these 20 controls are saved, ten per scale, and duqushezhi restores them by
            // name. A control added to this array is restored without any other change, as long as
            // Controls.Find finds it first.
            foreach (Control kj in new Control[] { comboBox1, comboBox2, comboBox9, comboBox7, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7,
                comboBox3, comboBox4, comboBox10, comboBox15, textBox12, textBox8, textBox9, textBox10, textBox11, textBox13 })
            {
                // Each line is Name=Text with CRLF. A Text that contains a line break would be
                // split over several lines and would not read back as saved.
                s = s + kj.Name + "=" + kj.Text + "\r\n";
            }
            // Rewrites the whole file each time. Saving does not affect the running threads, which
            // keep the values dakai copied.
            File.WriteAllText(shezhiwenjian, s);
            MessageBox.Show("保存成功！");
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index i gives 10 to the power i; for example, index 2 gives 100, so a raw 12345
            // becomes 123.45. An index of -1 (nothing selected) gives 0.1.
            xiaoshuwei = Math.Pow(10, comboBox7.SelectedIndex);
        }

        private void comboBox15_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the second scale. work2 divides by this value but picks the printed
            // decimal places from comboBox15's text, so the two agree only when the item at index
            // i reads i.
            xiaoshuwei2 = Math.Pow(10, comboBox15.SelectedIndex);
        }

        /// <summary>
        /// 读数线程写的控件（重量、小数位、信息框）：有窗口句柄时转到界面线程上更新，
        /// Mono 的 X11 界面从别的线程直接更新会卡死
        /// </summary>
        static void jiemian(Control kj, MethodInvoker gengxin)
        {
            // BeginInvoke queues the update and returns without waiting, so a reading thread never
            // blocks on the UI thread. A getter called right after a set can still return the old
            // text.
            if (kj.IsHandleCreated && kj.InvokeRequired)
            {
                kj.BeginInvoke(gengxin);
            }
            else
            {
                // When the control has no handle yet, there is no UI thread to hand the update to,
                // so the update runs on the calling thread.
                gengxin();
            }
        }

        /// <summary>
        /// 读数循环出了异常：重量显示回到 "000000"，旧重量不再当作当前重量（称重时按无数据处理）。
        /// 一帧数据解不出（字节不是数字、位数不够、设置项不是数字）或读超时返回 true：丢掉这一帧接着读；
        /// 串口本身读不了（已关闭、出错）返回 false：读数停止
        /// </summary>
        static bool huaizhen(Exception ex, Control zhongliang)
        {
            // The weight is reset through the control's Text property on the reading thread. When
            // the control is one of the wrapper types below, the write goes through jiemian.
            zhongliang.Text = "000000";
            // TimeoutException from the read timeout, FormatException from a digit that is not a
            // number, and IndexOutOfRangeException from a short frame all return true.
            // ObjectDisposedException derives from InvalidOperationException, so a disposed port
            // also stops the loop.
            return !(ex is IOException || ex is InvalidOperationException);
        }

        /// <summary>
        /// A Label whose Text setter routes through jiemian, so a reading thread can assign it.
        /// Reads use the base getter directly on the calling thread.
        /// </summary>
        public class Xianshi : Label
        {
            public override string Text
            {
                get { return base.Text; }
                // The anonymous method captures value. Under BeginInvoke the base setter runs
                // later on the UI thread, with that captured value.
                set { jiemian(this, delegate { base.Text = value; }); }
            }
        }

        /// <summary>
        /// The same wrapper for a ComboBox's Text. In this file, work2 assigns comboBox15.Text from
        /// the reading thread in one branch.
        /// </summary>
        public class Xiala : ComboBox
        {
            public override string Text
            {
                get { return base.Text; }
                set { jiemian(this, delegate { base.Text = value; }); }
            }
        }

        /// <summary>
        /// AppendText and Clear are hidden with new, not overridden. The wrapper therefore runs
        /// only for calls made through a Xinxikuang-typed reference; a call through a RichTextBox
        /// reference, such as xinxi in kaiqi, goes straight to the base method.
        /// </summary>
        public class Xinxikuang : RichTextBox
        {
            /// <summary>
            /// The text is captured by the closure, so the queued append writes exactly the string
            /// passed in, even if the caller builds a new one before it runs.
            /// </summary>
            public new void AppendText(string text)
            {
                jiemian(this, delegate { base.AppendText(text); });
            }

            /// <summary>
            /// Clear is deferred in the same way, so an append queued before it is wiped and one
            /// queued after it stays.
            /// </summary>
            public new void Clear()
            {
                jiemian(this, delegate { base.Clear(); });
            }
        }

        /// <summary>
        /// Reads frames from sPort2 for as long as bRunning2 is true, decoding them according to
        /// the model name selected in comboBox10. Each received byte is written as two hex
        /// characters, so in the joined string byte k sits at indices 2k and 2k+1. For a byte
        /// between 30 and 39 hex, the odd index holds its decimal digit, and most branches collect
        /// the weight from those odd indices. A frame that fails to decode (index or parse) sets
        /// the label back to "000000" and is dropped, and reading goes on; a failure of the port
        /// itself ends the loop (huaizhen).
        /// </summary>
        public void work2()
        {
            // The model is chosen only once, when the thread starts; changing comboBox10 applies
            // only after dakai restarts the thread. A name that matches no branch falls through
            // every else-if, so the method returns, the thread ends and label28 stays at "000000".
            if (comboBox10.Text.Trim() == "杭州衡天HT9800系列BCD码" || comboBox10.Text.Trim() == "聊城昌信XK3168系列")
            {
            // Every branch has this shape: a label before try, and a catch that jumps back to it
            // when huaizhen allows. A bad frame or a timeout restarts the while loop, which checks
            // bRunning2 again before the next read.
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string bb = "";
                        // Any byte other than the start value is read and dropped, one at a time.
                        // After noise or a cut-off frame, the loop therefore lines up again at the
                        // next start byte.
                        if (sPort2.ReadByte() == 255)
                        {
                            // The four bytes after the start byte give eight hex characters, cc[0]
                            // to cc[7].
                            for (int j = 0; j < 4; j++)
                            {
                                bb = bb + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            // A fixed hint line is logged for each frame, not the frame bytes.
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            // Every "FF" in the joined text becomes "00" before any character is
                            // picked out.
                            char[] cc = bb.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Bytes 3, 2 and 1 after the start byte are taken in that order, each
                            // giving both of its hex digits. For example, 00 45 23 01 gives
                            // "00452301", and aa = "01"+"23"+"45" = "012345".
                            string aa = "" + cc[6].ToString() + cc[7].ToString() + cc[4].ToString() + cc[5].ToString() + cc[2].ToString() + cc[3].ToString();
                            // Negative only when the first byte after the start byte is written
                            // "31" (cc[0]='3', cc[1]='1'). Every other value gives a positive
                            // weight.
                            if (cc[1].ToString() == "1")
                            {
                                if (cc[0].ToString() == "3")
                                {
                                    // int.Parse drops leading zeros, so "012345" becomes "12345"
                                    // and then "-12345". A hex digit A to F throws FormatException
                                    // and the frame is dropped.
                                    aa = "-" + int.Parse(aa.Trim()).ToString();
                                }
                                else
                                {
                                    aa = int.Parse(aa.Trim()).ToString();
                                }
                            }
                            else
                            {
                                aa = int.Parse(aa.Trim()).ToString();
                            }
                            // Right-aligned to six characters, so "12345" becomes " 12345". A
                            // longer value such as "-12345" is not cut.
                            label28.Text = aa.PadLeft(6, ' ');
                            // Next(1, 30) returns 1 to 29, so the log is cleared on about one
                            // frame in 29, which stops it from growing without limit.
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Only a failure of the port itself (IOException or InvalidOperationException)
                    // leaves the catch without the goto, which ends the thread.
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            else if (comboBox10.Text.Trim() == "聊城华科XK3199系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string b = "";
                        // Decodes exactly as the branch above: four bytes after 255, "FF" turned
                        // into "00", bytes 3 to 1 in reverse order, and negative only for a
                        // leading "31".
                        if (sPort2.ReadByte() == 255)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                b = b + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            char[] c = (b.Replace(" ", "").Replace("FF", "00").ToCharArray());
                            string a = "" + c[6].ToString() + c[7].ToString() + c[4].ToString() + c[5].ToString() + c[2].ToString() + c[3].ToString();
                            if (c[1].ToString() == "1")
                            {
                                if (c[0].ToString() == "3")
                                {
                                    a = "-" + int.Parse(a.Trim()).ToString();
                                }
                                else
                                {
                                    a = int.Parse(a.Trim()).ToString();
                                }
                            }
                            else
                            {
                                a = int.Parse(a.Trim()).ToString();
                            }
                            // The weight is shown unscaled; comboBox15 plays no part in either of
                            // the first two branches.
                            label28.Text = a.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            else if (comboBox10.Text.Trim() == "杭州科利系列XK3138系列") 
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Configurable frame: the start byte value comes from textBox12, and the
                        // number of bytes read after it comes from dujiwei2. A non-numeric entry
                        // throws here, and the catch drops the frame with the weight at "000000".
                        if (sPort2.ReadByte() == int.Parse(textBox12.Text.Trim()))
                        {
                            // The loop bound parses dujiwei2 again on each pass. With "8", eight
                            // bytes are read, giving sixteen hex characters.
                            for (int j = 0; j < int.Parse(dujiwei2.Trim()); j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            // The argument is a string, so the X2 format has no effect, and this
                            // logs the raw spaced hex text of the frame.
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                                string aa = news.Replace(" ", "");
                                //字母替换
                                string aa2 = aa.Replace("B", "3");
                                string d = "";
                                char[] data = aa2.ToCharArray();
                                // kaishidu2 is a character index into the hex text, and six
                                // characters two apart are taken from it. For example, with
                                // kaishidu2 = "1", bytes 30 31 32 33 34 35 give "303132333435",
                                // and data[1], [3], ... [11] give "012345".
                                int kaishidu = int.Parse(kaishidu2.Trim());
                                // Any zhengfanxu2 other than exactly "0" reverses the six
                                // characters, so the same bytes give "543210".
                                if (zhengfanxu2 == "0")
                                {
                                    d = "" + data[kaishidu].ToString() + data[kaishidu + 2].ToString() + data[kaishidu + 4].ToString() + data[kaishidu + 6].ToString()+
                                        data[kaishidu + 8].ToString() + data[kaishidu + 10].ToString();
                                }
                                else
                                {
                                    d = "" + data[kaishidu + 10].ToString() + data[kaishidu + 8].ToString() + data[kaishidu + 6].ToString() + data[kaishidu + 4].ToString() +
                                        data[kaishidu + 2].ToString() + data[kaishidu].ToString();
                                }

                                // Negative when the character at index fushuwei2 equals the
                                // trimmed fu2. A fushuwei2 that is not a number, or that lies past
                                // the end of the text, throws, and the frame is dropped.
                                if (data[int.Parse(fushuwei2.Trim())].ToString() == fu2.Trim())
                                {
                                    // double.Parse drops leading zeros, so "012345" becomes
                                    // "12345".
                                    d = "-" + double.Parse(d.Trim()).ToString();
                                }
                                else
                                {
                                    d = double.Parse(d.Trim()).ToString();
                                }
                                // The printed decimals come from comboBox15's text, while the
                                // divisor is xiaoshuwei2. For example, text "2" with xiaoshuwei2 =
                                // 100 turns "12345" into 123.45; text "0" shows the padded
                                // integer.
                                if (comboBox15.Text.Trim().Equals("0"))
                                {
                                    label28.Text = d.PadLeft(6, ' ');
                                }
                                else if (comboBox15.Text.Trim().Equals("1"))
                                {
                                    // double.Parse accepts the leading spaces added by PadLeft, so
                                    // padding before parsing does not change the value.
                                    label28.Text = string.Format("{0:f1}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                                }
                                else if (comboBox15.Text.Trim().Equals("2"))
                                {
                                    label28.Text = string.Format("{0:f2}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                                }
                                else
                                {
                                    // Any other text, an empty box included, is printed with three
                                    // decimals, still divided by xiaoshuwei2.
                                    label28.Text = string.Format("{0:f3}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                                }
                               
                                if (rom2.Next(1, 30) == 5)
                                {
                                    richTextBox2.Clear();
                                }
                            
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #region 上海秋毫QDI系列 6位
            else if (comboBox10.Text.Trim() == "上海秋毫QDI系列1")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 16 bytes, which give 32 hex characters.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string aa = news.Replace(" ", "");
                            // Every 'D' becomes '0' in the characters used for the digits, while
                            // the sign test below looks at aa, which keeps the original text.
                            char[] data = aa.Replace("D", "0").ToCharArray();
                            // Odd indices 7 to 17 are the low hex digits of bytes 3 to 8. For
                            // example, bytes 3 to 8 = 30 31 32 33 34 35 give "012345".
                            string d = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString() + data[17].ToString();

                            // A "2D" anywhere in the frame's hex text makes the weight negative.
                            if (aa.Contains("2D"))
                            {

                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }
                            label28.Text = d.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海秋毫QDI系列 6位
            else if (comboBox10.Text.Trim() == "上海秋毫QDI系列2")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string a2 = "";

                        // Start byte 61, then 16 bytes.
                        if (sPort2.ReadByte() == 61)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                a2 = a2 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string aa2 = a2.Replace(" ", "");
                            // Removing "2D" makes the text two characters shorter, so each later
                            // byte moves one position to the left before the digits are picked.
                            char[] data = aa2.Replace("2D", "").ToCharArray();
                            // The digits are read backwards, from bytes 5 down to 0. For example,
                            // bytes 30 31 32 33 34 35 give data[11]='5' down to data[1]='0', so d2
                            // = "543210", and the first byte received becomes the last digit.
                            string d2 = "" + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();

                            // The sign test uses aa2, which still contains the "2D" that was
                            // removed from data.
                            if (aa2.Contains("2D"))
                            {

                                d2 = "-" + double.Parse(d2.Trim()).ToString();
                            }
                            else
                            {
                                d2 = double.Parse(d2.Trim()).ToString();
                            }
                            label28.Text = d2.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region XK3101系列 6位
            else if (comboBox10.Text.Trim() == "XK3101系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string bb = "";

                        // Start byte 13, then 8 bytes, which give 16 characters, indices 0 to 15.
                        if (sPort2.ReadByte() == 13)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                bb = bb + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string aa = bb.Replace(" ", "");
                            string a1 = "";
                            char[] data = aa.ToCharArray();
                            // data[5] is the low hex digit of byte 2. When it is 'D', bytes 3 to 7
                            // give five digits and the weight is negative; otherwise bytes 2 to 7
                            // give six digits, so 30 31 32 33 34 35 gives "012345", shown as "
                            // 12345".
                            if (data[5].ToString() == "D")
                            {
                                a1 = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString();
                                a1 = "-" + double.Parse(a1.Trim()).ToString();
                            }
                            else
                            {
                                a1 = "" + data[5].ToString() + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString();
                                a1 = double.Parse(a1.Trim()).ToString();
                            }
                            label28.Text = a1.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 杭州顶松系列DS822
            else if (comboBox10.Text.Trim() == "杭州顶松系列DS822")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 10 bytes, which give 20 characters.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 10; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string aa = news.Replace(" ", "");
                            char[] data = aa.ToCharArray();
                            // Odd indices 7 to 17 are the low digits of bytes 3 to 8, in the order
                            // received.
                            string d = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString() + data[17].ToString();

                            // Only 'B' as the low digit of byte 2 gives a positive weight; every
                            // other value makes it negative.
                            if (data[5].ToString() == "B")
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            
                            // The low digit of the last byte (index 19) sets the decimals, using
                            // fixed divisors instead of xiaoshuwei2: '0' shows the integer, '2'
                            // divides by 100, '3' by 1000, and any other character, '1' included,
                            // by 10. For example, "12345" with '2' shows 123.45.
                            if (data[19].ToString() == "0")
                            {
                                label28.Text = d.PadLeft(6, ' ');
                            }
                            else if (data[19].ToString() == "2")
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(d) / 100);
                            }
                            else if (data[19].ToString() == "3")
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(d) / 1000);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(d) / 10);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region UWA-H BSW-H系列
            else if (comboBox10.Text.Trim() == "UWA-H BSW-H系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 58, then 8 bytes, which give 16 characters.
                        if (sPort2.ReadByte() == 58)
                        {

                            for (int j = 0; j < 8; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");

                            string aa2 = news.Replace(" ", "").Trim();
                            // Bytes written "2E" or "20" become "30", so they are read as the
                            // digit 0 instead of breaking the parse.
                            aa2 = aa2.Replace("2E", "30").Trim();
                            aa2 = aa2.Replace("20", "30").Trim();
                            char[] data = aa2.ToCharArray();
                                // Seven digits from bytes 1 to 7, stored in the news2 field rather
                                // than a local. For example, 30 30 31 32 33 34 35 gives "0012345",
                                // which is 12345.
                                news2 = "" + data[3].ToString() + data[5].ToString() + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString();
                                // The replacements above never produce or remove "2D", so this
                                // test sees the same markers as the raw frame.
                                if (aa2.Contains("2D"))
                                {

                                    news2 = "-" + double.Parse(news2.Trim()).ToString();
                                }
                                else
                                {
                                    news2 = double.Parse(news2.Trim()).ToString();
                                }
                                // Padded to seven characters, one wider than most branches, and
                                // never scaled by comboBox15.
                                label28.Text = news2.PadLeft(7, ' ');
                                if (rom2.Next(1, 30) == 5)
                                {
                                    richTextBox2.Clear();
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion
            #region
            else if (comboBox10.Text.Trim() == "志美PT650F")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string bb = "";
                        // Start byte 44, then 8 bytes.
                        if (sPort2.ReadByte() == 44)
                        {

                            for (int j = 0; j < 8; j++)
                            {
                                bb = bb + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2} ", bb) + "\n");

                            string a = bb.Replace(" ", "");
                            // Turning "2E" into "3." keeps the length and puts '.' at that byte's
                            // odd index, so a decimal point can become part of the digit string.
                            string aa = a.Replace("2E", "3.");
                            char[] data = aa.ToCharArray();
                            // Seven characters, read backwards from bytes 7 to 1. For example,
                            // bytes 1 to 7 = 35 34 2E 33 32 31 30 give "0123.45", which
                            // double.Parse reads as 123.45.
                            string a1 = "" + data[15].ToString() + data[13].ToString() + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString();

                            // The sign test runs on aa, after the "2E" change, which never creates
                            // "2D".
                            if (aa.Contains("2D"))
                            {
                                a1 = "-" + double.Parse(a1.Trim()).ToString();
                            }
                            else
                            {
                                a1 = double.Parse(a1.Trim()).ToString();
                            }
                            label28.Text = a1.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海唐衡T9901|上海三积分系列
            else if (comboBox10.Text.Trim() == "上海唐衡T9901" || comboBox10.Text.Trim() == "上海三积分系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string bb = "";

                        // Start byte 61, then 7 bytes, which give 14 characters.
                        if (sPort2.ReadByte() == 61)
                        {
                            for (int j = 0; j < 7; j++)
                            {
                                bb = bb + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2} ", bb) + "\n");

                            string a = bb.Replace(" ", "");
                            // The same "2E" to "3." change as in the PT650F branch, so a decimal
                            // point can appear among the digits.
                            string aa = a.Replace("2E", "3.");
                            string a1 = "";
                            // Removing "2D" or "20" moves every later byte one position left, and
                            // then indices 11 down to 1 pick six characters backwards. For
                            // example, 30 31 32 33 34 35 20 loses the trailing "20" and gives
                            // "543210".
                            if (aa.Contains("2D"))
                            {
                                aa = aa.Replace("2D", "");
                                char[] data = aa.ToCharArray();
                                a1 = "" + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();
                                a1 = "-" + double.Parse(a1.Trim()).ToString();
                            }
                            else if (aa.Contains("20"))
                            {
                                aa = aa.Replace("20", "");
                                char[] data = aa.ToCharArray();
                                a1 = "" + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();
                                a1 = double.Parse(a1.Trim()).ToString();
                            }//z正数没有符号
                            else
                            {
                                aa = aa.Replace("20", "");
                                char[] data = aa.ToCharArray();
                                a1 = "" + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();
                                a1 = double.Parse(a1.Trim()).ToString();
                            }

                            label28.Text = a1.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海友声XK3100A2 A3 B3 系列
            else if (comboBox10.Text.Trim() == "上海友声XK3100A2 A3 B3 系列")
            {
            chongdu:
                try
                {

                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 61, then 8 bytes.
                        if (sPort2.ReadByte() == 61)
                        {

                            for (int j = 0; j < 8; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            string a4 = news.Replace(" ", "");
                            string a5 = a4.Replace("2E", "3.");

                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");

                            char[] ca = a5.ToCharArray();
                            // Seven characters, read backwards from bytes 7 to 1 as in the PT650F
                            // branch, with a possible '.' coming from a "2E" byte.
                            string a6 = "" + ca[15].ToString() + ca[13].ToString() + ca[11].ToString() + ca[9].ToString() + ca[7].ToString() + ca[5].ToString() + ca[3].ToString();
                            // The sign test uses a5, where only "2E" was changed.
                            if (a5.Contains("2D"))
                            {
                                a6 = "-" + double.Parse(a6.Trim()).ToString();
                            }
                            else
                            {
                                a6 = double.Parse(a6.Trim()).ToString();
                            }

                            label28.Text = a6.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海友声XK3100B2 ACS天平 TCS台秤全系列
            else if (comboBox10.Text.Trim() == "上海友声XK3100B2 ACS天平 TCS台秤全系列" || comboBox10.Text.Trim() == "上海友声XK3100-D1 D2+ D2+P" )
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 255, then 4 bytes, as in the first branch but without the
                        // "FF" replacement.
                        if (sPort2.ReadByte() == 255)
                        {

                            for (int j = 0; j < 4; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);

                            string a4 = news.Replace(" ", "");
                            char[] gg = a4.ToCharArray();
                            // Bytes 3, 2 and 1 are taken in that order, each giving both of its
                            // digits. For example, 00 45 23 01 gives "012345".
                            string aa = "" + gg[6].ToString() + gg[7].ToString() + gg[4].ToString() + gg[5].ToString() + gg[2].ToString() + gg[3].ToString();
                            // Negative when the high digit of byte 0 is '6'. int.Parse rejects A
                            // to F, which drops the frame.
                            if (gg[0].ToString().Equals("6"))
                            {
                                aa = "-" + int.Parse(aa.Trim()).ToString();
                            }
                            else
                            {
                                aa = int.Parse(aa.Trim()).ToString();
                            }

                            label28.Text = aa.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海耀华XK3190系列3|大华XK3199D2 +系列|上海彩信XK315A系列2反序
            else if (comboBox10.Text.Trim() == "上海耀华XK3190系列3" || comboBox10.Text.Trim() == "大华XK3199D2 + 系列" || comboBox10.Text.Trim() == "上海彩信XK315A系列2反序")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 61, then 7 bytes.
                        if (sPort2.ReadByte() == 61)
                        {

                            for (int j = 0; j < 7; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            string a4 = news.Replace(" ", "");
                            string a5 = a4.Replace("2E", "3.");

                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");

                            string zhongliang = "";
                            char[] ca = a5.ToCharArray();
                            // Six characters, read backwards from bytes 5 down to 0. Byte 6 is
                            // seen only by the "2D" test.
                            zhongliang = "" + ca[11].ToString() + ca[9].ToString() + ca[7].ToString() + ca[5].ToString() + ca[3].ToString() + ca[1].ToString();
                            if (a5.Contains("2D"))
                            {
                                zhongliang = "-" + double.Parse(zhongliang.Trim()).ToString();
                            }
                            else
                            {
                                zhongliang = double.Parse(zhongliang.Trim()).ToString();
                            }

                            label28.Text = zhongliang.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region  7位 宁波博达-北京瑞迪宇衡XK3180系列
            else if (comboBox10.Text.Trim() == "宁波博达-北京瑞迪宇衡XK3180系列")
            {
            chongdu:
                try
                {

                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 9 bytes, which give 18 characters.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            // This local news2 hides the field of the same name, so this branch
                            // leaves the shared field alone.
                            string news2 = news.Replace(" ", "");
                            char[] data = news2.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string a = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString() + data[17].ToString();
                            // Negative when the low digit of byte 1 is '2'.
                            if (data[3].ToString() == "2")
                            {
                                a = "-" + double.Parse(a.Trim()).ToString();
                            }
                            else
                            {
                                a = double.Parse(a.Trim()).ToString();
                            }

                            label28.Text = a.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }



                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region  7位 上海东南 - XK3188 系列
            else if (comboBox10.Text.Trim() == "上海东南衡器XK3188-A9系列" || comboBox10.Text.Trim() == "上海东南衡器XK3188-A30系列")
            {
            chongdu:
                try
                {

                    while (bRunning2)
                    {
                        string news = "";

                        if (sPort2.ReadByte() == 2)
                        {
                            // Start byte 2, then 9 bytes.
                            for (int j = 0; j < 9; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，请联系开发人员 \n");
                            Thread.Sleep(10);
                            string news2 = news.Replace(" ", "");
                            char[] data = news2.ToCharArray();
                            // The low digits of bytes 1 to 6, in the order received.
                            string a = "" + data[3].ToString() + data[5].ToString() + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString();
                            // 'B' as the low digit of byte 0 means positive; any other value makes
                            // the weight negative.
                            if (data[1].ToString() == "B")
                            {
                                a = double.Parse(a.Trim()).ToString();
                            }
                            else
                            {
                                a = "-" + double.Parse(a.Trim()).ToString();
                            }
                            //带分度值反避需要经度除以
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = a.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                // The divisor is xiaoshuwei2 while the decimals follow
                                // comboBox15's text. For example, text "1" with index 1 turns
                                // "12345" into 1234.5.
                                label28.Text = string.Format("{0:f1}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region  7位 上海耀华 - 杭州万博 - 福州科杰 - XK3190系列
            else if (comboBox10.Text.Trim() == "上海耀华XK3190系列1" || comboBox10.Text.Trim() == "上海耀华XK3190系列2" || comboBox10.Text.Trim() == "杭州万博WS-822" || comboBox10.Text.Trim() == "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列" || comboBox10.Text.Trim() == "福州科杰XK3198 ORMT-J2000系列")
            {
            chongdu:
                try
                {

                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 8 bytes, which give 16 characters.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送!\n");
                            Thread.Sleep(10);
                            string aa2 = news.Replace(" ", "");
                            // "2E" becomes "3.", so a decimal point can appear among the digits
                            // taken from bytes 1 to 6.
                            string a3 = aa2.Replace("2E", "3.");
                            char[] data = a3.ToCharArray(); ;
                            string a1 = "" + data[3].ToString() + data[5].ToString() + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString();
                            // 'B' as the low digit of byte 0 means positive; anything else makes
                            // the weight negative.
                            if (data[1] == 'B')
                            {
                                a1 = double.Parse(a1.Trim()).ToString();
                            }
                            else
                            {
                                a1 = "-" + double.Parse(a1.Trim()).ToString();
                            }
                            // The low digit of byte 7 sets the decimals with fixed divisors and is
                            // written back to comboBox15.Text; xiaoshuwei2 is not used. For
                            // example, '2' with "12345" shows 123.45 and sets the box to "2".
                            if (data[15].ToString() == "0")
                            {
                                comboBox15.Text = "0";
                                label28.Text = a1.PadLeft(6, ' ');
                            }
                            else if (data[15].ToString() == "2")
                            {
                                comboBox15.Text = "2";
                                label28.Text = string.Format("{0:f2}", double.Parse(a1.PadLeft(6, ' ')) / 100);
                            }
                            else if (data[15].ToString() == "1")
                            {
                                comboBox15.Text = "1";
                                label28.Text = string.Format("{0:f1}", double.Parse(a1.PadLeft(6, ' ')) / 10);
                            }
                            else if (data[15].ToString() == "3")
                            {
                                comboBox15.Text = "3";
                                label28.Text = string.Format("{0:f3}", double.Parse(a1.PadLeft(6, ' ')) / 1000);
                            }
                            else
                            {
                                // Any other digit shows the integer and sets the box to "0".
                                label28.Text = a1.PadLeft(6, ' ');
                                comboBox15.Text = "0";
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 7位 北京能克XK319A系列
            else if (comboBox10.Text.Trim() == "北京能克XK319A系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 9 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!\n");
                            Thread.Sleep(10);
                            string news2 = news.Replace(" ", "");
                            char[] data = news2.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string a = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString() + data[17].ToString();
                            // Negative when the low digit of byte 1 is 'A'.
                            if (data[3].ToString() == "A")
                            {
                                a = "-" + double.Parse(a.Trim()).ToString();
                            }
                            else
                            {
                                a = double.Parse(a.Trim()).ToString();
                            }

                            label28.Text = a.PadLeft(6, ' ');
                            // Draws from rom here rather than rom2; the clearing rate is the same.
                            if (rom.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 7位 四方XK3196系列
            else if (comboBox10.Text.Trim() == "四方XK3196系列")
            {
            chongdu:
                try
                {

                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 205, then 7 bytes, which give 14 characters.
                        if (sPort2.ReadByte() == 205)
                        {

                            for (int j = 0; j < 7; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!\n");
                            Thread.Sleep(10);
                            string aa = news.Replace(" ", "");
                            // Every 'A' and 'B' becomes '0', but only in the copy used for the
                            // digits.
                            string aa2 = aa.Replace("A", "0").Replace("B", "0");
                            char[] cc = aa2.ToCharArray();
                            // The low digits of bytes 0 to 5, in the order received.
                            string d = "" + cc[1].ToString() + cc[3].ToString() + cc[5].ToString() + cc[7].ToString() + cc[9].ToString() + cc[11].ToString();
                            // Any 'B' in the original hex text makes the weight negative.
                            if (aa.Contains("B"))
                            {
                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }
                            label28.Text = d.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 7位 上海彩信XK315 A6 系列
            else if (comboBox10.Text.Trim() == "上海彩信XK315 A6 系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // Start byte 2, then 16 bytes.
                        if (sPort2.ReadByte() == 2)
                        {

                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string aa = news.Replace(" ", "");
                            char[] data = aa.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string a = "" + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString() + data[17].ToString();
                            // Negative when the low digit of byte 1 is '2'.
                            if (data[3].ToString() == "2")
                            {
                                a = "-" + double.Parse(a.Trim()).ToString();
                            }
                            else
                            {
                                a = double.Parse(a.Trim()).ToString();
                            }

                            // Scaling follows the same rule as in the other branches: the format
                            // comes from comboBox15's text and the divisor from xiaoshuwei2.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = a.PadLeft(6, ' ');

                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(a.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion
            #region 7位 江苏赛摩系列UMC555
            else if (comboBox10.Text.Trim() == "UMC555江苏赛摩系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string a = "";
                        // Start byte 2, then 8 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                a = a + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string aaa = a.Replace(" ", "");
                            char[] data = aaa.ToCharArray();
                            // The character array was taken before aaa is reassigned, so these
                            // indices still refer to the frame: the low digits of bytes 2 to 7.
                            aaa = "" + data[5].ToString() + data[7].ToString() + data[9].ToString() + data[11].ToString() + data[13].ToString() + data[15].ToString();
                            // Negative when the low digit of byte 0 is 'D'.
                            if (data[1] == 'D')
                            {
                                aaa = "-" + double.Parse(aaa.Trim()).ToString();
                            }
                            else
                            {
                                aaa = double.Parse(aaa.Trim()).ToString();
                            }

                            label28.Text = aaa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }

                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 上海彩信XK315A系列1正序
            else if (comboBox10.Text.Trim() == "上海彩信XK315A系列1正序")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // The same configurable decoding as the XK3138 branch, using textBox12,
                        // dujiwei2, kaishidu2, zhengfanxu2, fushuwei2 and fu2, but the result is
                        // never scaled.
                        if (sPort2.ReadByte() == int.Parse(textBox12.Text.Trim()))
                        {
                            for (int j = 0; j < int.Parse(dujiwei2.Trim()); j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            string aa = news.Replace(" ", "");
                            //字母替换
                            string aa2 = aa.Replace("B", "3");
                            string d = "";
                            char[] data = aa2.ToCharArray();
                            int kaishidu = int.Parse(kaishidu2.Trim());
                            if (zhengfanxu2 == "0")
                            {
                                d = "" + data[kaishidu].ToString() + data[kaishidu + 2].ToString() + data[kaishidu + 4].ToString() + data[kaishidu + 6].ToString() +
                                    data[kaishidu + 8].ToString() + data[kaishidu + 10].ToString();
                            }
                            else
                            {
                                d = "" + data[kaishidu + 10].ToString() + data[kaishidu + 8].ToString() + data[kaishidu + 6].ToString() + data[kaishidu + 4].ToString() +
                                    data[kaishidu + 2].ToString() + data[kaishidu].ToString();
                            }

                            if (data[int.Parse(fushuwei2.Trim())].ToString() == fu2.Trim())
                            {
                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }

                            
                            // comboBox15 is not consulted here, so the weight is always shown as a
                            // padded integer.
                            label28.Text = d.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }


                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region XK3100B2 8-10数据不稳定 常州托利多XK3127系列T800系列 常州托利多8142-07A 南方称重8142-07
            else if (comboBox10.Text.Trim() == "常州托利多XK3127系列T800系列8142-07A" || comboBox10.Text.Trim() == "南方称重8142-07")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // The start byte is compared as two-digit hex text, so "82" matches the
                        // byte 0x82 (130).
                        string start = string.Format("{0:X2}", sPort2.ReadByte());
                        if (start == "82")
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news)+ "\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            char[] num = newnews.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string newww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();
                            // The value is parsed before the sign is added, so the minus is put in
                            // front of the number without its leading zeros.
                            newww = double.Parse(newww.Trim()).ToString();
                            // Negative when the low digit of byte 1 is '3'.
                            if (num[3].ToString() == "3")
                            {
                                newww = "-" + newww;
                            }
                            // Scaled like the configurable branches. For example, text "2" with
                            // xiaoshuwei2 = 100 turns "12345" into 123.45.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = newww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }                           
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 常州托利多XK3130系列
            else if (comboBox10.Text.Trim() == "常州托利多XK3130系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 58, then 8 bytes.
                        if (sPort2.ReadByte() == 58)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            char[] num = newnews.ToCharArray();
                            // Seven digits from bytes 1 to 7, in the order received.
                            string newww = "" + num[3].ToString() + num[5].ToString() + num[7].ToString() + num[9].ToString() + num[11].ToString() +
                                 num[13].ToString() + num[15].ToString();
                            newww = double.Parse(newww.Trim()).ToString();
                            // Negative when the low digit of byte 0 is '3'.
                            if (num[1].ToString() == "3")
                            {
                                newww = "-" + newww;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = newww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 常州托利多8142系列
            else if (comboBox10.Text.Trim() == "常州托利多8142系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 2, then 16 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            char[] num = newnews.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string newww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();
                            newww = double.Parse(newww.Trim()).ToString();
                            // Negative when the low digit of byte 1 is '2'.
                            if (num[3].ToString() == "2")
                            {
                                newww = "-" + newww;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = newww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 7位 宁波柯力D2002系列|上海东南衡器XK3188-T3系列
            else if (comboBox10.Text.Trim() == "宁波柯力D2002系列" || comboBox10.Text.Trim() == "上海东南衡器XK3188-T3系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string ccc = "";

                        // Start byte 46, then 7 bytes, which give 14 characters.
                        if (sPort2.ReadByte() == 46)
                        {
                            for (int j = 0; j < 7; j++)
                            {
                                ccc = ccc + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            string news1 = ccc.Replace(" ", "").Trim();
                            // Keeps the first 13 characters, which still covers index 11, the
                            // highest used below.
                            string news = news1.Substring(0, 13);
                            char[] data = news.ToCharArray();
                            // When the low digit of byte 5 is 'D', five digits are read backwards
                            // from bytes 4 to 0 and the weight is negative. Otherwise six digits
                            // are read backwards from bytes 5 to 0, so 30 31 32 33 34 35 gives
                            // "543210".
                            if (data[11].ToString() == "D")
                            {
                                // Written to the news2 field, which the UWA-H branch also uses.
                                news2 = "" + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();
                                news2 = "-" + double.Parse(news2.Trim()).ToString();
                            }
                            else
                            {
                                news2 = "" + data[11].ToString() + data[9].ToString() + data[7].ToString() + data[5].ToString() + data[3].ToString() + data[1].ToString();
                                news2 = double.Parse(news2.Trim()).ToString();
                            }
                            // Padded before scaling; double.Parse accepts the leading spaces.
                            news2 = news2.PadLeft(6, ' ');
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news2;
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(news2) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(news2) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(news2) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion
            #region 济南金钟3102系列

            else if (comboBox10.Text.Trim() == "济南金钟3102系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 10, then 18 bytes, which give 36 characters.
                        if (sPort2.ReadByte() == 10)
                        {
                            for (int j = 0; j < 18; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            string newww = "";
                            // With a "2D" in the frame, five digits come from bytes 9 to 13 and
                            // the weight is negative. Otherwise six digits come from bytes 8 to
                            // 13.
                            if (newnews.Contains("2D"))
                            {
                                char[] num = newnews.ToCharArray();
                                newww = "" + num[19].ToString() + num[21].ToString() + num[23].ToString() + num[25].ToString() + num[27].ToString();
                                newww = "-" + double.Parse(newww.Trim()).ToString();
                            }
                            else
                            {
                                char[] num = newnews.ToCharArray();
                                newww = "" + num[17].ToString() + num[19].ToString() + num[21].ToString() + num[23].ToString() + num[25].ToString() + num[27].ToString();
                                newww = double.Parse(newww.Trim()).ToString();
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = newww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region
            else if (comboBox10.Text.Trim() == "杭州衡天HT9800系列1")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 2, then 9 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            // "2E" is replaced while each byte is still followed by a space, so
                            // only a byte written "2E" can match, and then the spaces are removed.
                            string newnews = news.Replace("2E", "3.").Replace(" ", "");
                            string newnews2 = newnews;
                            string newww = "";
                            char[] num = newnews2.ToCharArray();
                            // The low digits of bytes 3 to 8; a '.' among them comes from a "2E"
                            // byte.
                            newww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();

                            if (newnews.Contains("2D"))
                            {
                                newww = "-" + double.Parse(newww.Trim()).ToString();

                            }
                            else
                            {

                                newww = double.Parse(newww.Trim()).ToString();
                            }
                            label28.Text = newww.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 杭州科利系列XK3110
            else if (comboBox10.Text.Trim() == "杭州科利系列XK3110")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 2, then 9 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            string newnews2 = newnews;
                            string newww = "";
                            char[] num = newnews2.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            newww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();

                            // Negative when the low digit of byte 1 is '2'.
                            if (num[3].ToString() == "2")
                            {
                                newww = "-" + double.Parse(newww.Trim()).ToString();
                            }
                            else
                            {
                                newww = double.Parse(newww.Trim()).ToString();
                            }
                            label28.Text = newww.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 特殊型号
            else if (comboBox10.Text.Trim() == "特殊型号仪表") //特殊型号仪表
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // This branch is the same as the configurable XK3138 decoding.
                        if (sPort2.ReadByte() == int.Parse(textBox12.Text.Trim()))
                        {

                            // dujiwei2 is parsed again on each pass, and a value that is not a
                            // number throws before any byte is read.
                            for (int j = 0; j < int.Parse(dujiwei2.Trim()); j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");

                            string aa = news.Replace(" ", "");
                            //字母替换
                            string aa2 = aa.Replace("B", "3");
                            string d = "";
                            char[] data = aa2.ToCharArray();
                            int kaishidu = int.Parse(kaishidu2.Trim());
                            if (zhengfanxu2 == "0")
                            {
                                d = "" + data[kaishidu].ToString() + data[kaishidu + 2].ToString() + data[kaishidu + 4].ToString() + data[kaishidu + 6].ToString()+
                                data[kaishidu + 8].ToString() + data[kaishidu + 10].ToString();
                            }
                            else
                            {
                                d = "" + data[kaishidu + 10].ToString() + data[kaishidu + 8].ToString() + data[kaishidu + 6].ToString() + data[kaishidu + 4].ToString() +
                                    data[kaishidu + 2].ToString() + data[kaishidu].ToString();
                            }

                            // The sign character is compared after the 'B' to '3' change, as in
                            // the other configurable branches.
                            if (data[int.Parse(fushuwei2.Trim())].ToString() == fu2.Trim())
                            {
                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }
                            //带分度值反避需要经度除以
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                // Scaling follows comboBox15's text with the xiaoshuwei2 divisor.
                                label28.Text = d.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }

                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }


                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 常州正鼎联邦DK3230系列
            else if (comboBox10.Text.Trim() == "正鼎联邦DK3230系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // As in the Toledo 8142-07A branch, the start byte is matched as the hex
                        // text "82".
                        string start = string.Format("{0:X2}", sPort2.ReadByte());
                        if (start == "82")
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            char[] num = newnews.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            string newww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();
                            newww = double.Parse(newww.Trim()).ToString();
                            // Negative when the low digit of byte 1 is '2'.
                            if (num[3].ToString() == "2")
                            {
                                newww = "-" + newww;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = newww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(newww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 久宝田仪表
            else if (comboBox10.Text.Trim() == "久宝田KS－C100200210系列")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";

                        // This is the configurable decoding again, with the start byte from
                        // textBox12, the length from dujiwei2, and the digits from kaishidu2.
                        if (sPort2.ReadByte() == int.Parse(textBox12.Text.Trim()))
                        {
                            // The frame length comes from dujiwei2, copied in dakai.
                            for (int j = 0; j < int.Parse(dujiwei2.Trim()); j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2} ", news) + "\n");
                            string aa = news.Replace(" ", "");
                            //字母替换
                            string aa2 = aa.Replace("B", "3");
                            string d = "";
                            char[] data = aa2.ToCharArray();
                            int kaishidu = int.Parse(kaishidu2.Trim());
                            if (zhengfanxu2 == "0")
                            {
                                d = "" + data[kaishidu].ToString() + data[kaishidu + 2].ToString() + data[kaishidu + 4].ToString() + data[kaishidu + 6].ToString() +
                                    data[kaishidu + 8].ToString() + data[kaishidu + 10].ToString();
                            }
                            else
                            {
                                d = "" + data[kaishidu + 10].ToString() + data[kaishidu + 8].ToString() + data[kaishidu + 6].ToString() + data[kaishidu + 4].ToString() +
                                    data[kaishidu + 2].ToString() + data[kaishidu].ToString();
                            }

                            // Negative when the character at index fushuwei2 equals the trimmed
                            // fu2.
                            if (data[int.Parse(fushuwei2.Trim())].ToString() == fu2.Trim())
                            {
                                d = "-" + double.Parse(d.Trim()).ToString();
                            }
                            else
                            {
                                d = double.Parse(d.Trim()).ToString();
                            }
                            // Scaling follows comboBox15's text with the xiaoshuwei2 divisor.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = d.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(d.PadLeft(6, ' ')) / xiaoshuwei2);
                            }

                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }


                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion

            #region 11 德国富林泰克(flintec)系列FT-11D

            else if (comboBox10.Text.Trim() == "德国富林泰克(flintec)系列FT-11D")
            {
            chongdu:
                try
                {
                    while (bRunning2)
                    {
                        string news = "";
                        // Start byte 2, then 16 bytes.
                        if (sPort2.ReadByte() == 2)
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                news = news + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string newnews = news.Replace(" ", "");
                            string neww = "";
                            char[] num = newnews.ToCharArray();
                            // The low digits of bytes 3 to 8, in the order received.
                            neww = "" + num[7].ToString() + num[9].ToString() + num[11].ToString() + num[13].ToString() + num[15].ToString() + num[17].ToString();
                            // There is no sign test, so this branch never puts a minus in front of
                            // the weight.
                            neww = double.Parse(neww.Trim()).ToString();
                            // Scaling follows comboBox15's text with the xiaoshuwei2 divisor. For
                            // example, text "3" with 1000 turns "12345" into 12.345.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = neww.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", double.Parse(neww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", double.Parse(neww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", double.Parse(neww.PadLeft(6, ' ')) / xiaoshuwei2);
                            }
                            if (rom2.Next(1, 30) == 5)
                            {
                                richTextBox2.Clear();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (huaizhen(ex, label28)) { goto chongdu; }
                }
            }
            #endregion
        }
    }
}
