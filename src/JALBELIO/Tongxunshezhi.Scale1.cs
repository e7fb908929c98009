/*
 * Decodes the weight output of serial weighing indicators. comboBox9's text is read once, when
 * work() starts, and chooses a branch. Each branch turns the bytes after its start byte into a
 * spaced hex string and then picks characters out of it by index. Once the spaces are removed,
 * byte k of a frame sits at indices 2k-2 and 2k-1, so an odd index gives that byte's low hex
 * digit. Some branches swap or remove marker pairs before picking, and most add a minus when a
 * marker test matches. The result goes to label7, either raw or scaled through comboBox7 with
 * xiaoshuwei or with fixed divisors, while richTextBox1 logs frames or hints.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace JALBELIO
{
    /// <summary>
    /// 通讯设置
    /// </summary>
    public partial class Tongxunshezhi : ImeForm
    {
        /// <summary>
        /// Runs the receive loop for the indicator model named in comboBox9 until bRunning turns
        /// false. Each branch waits for its own start byte, reads a fixed number of bytes after it,
        /// turns them into a hex string with two characters per byte, and picks digit characters
        /// out of that string by index. A frame that fails to parse sets the weight back to "000000"
        /// and is dropped, and reading goes on (huaizhen). A failure of the port itself leaves the
        /// loop; only the XK3101 and Keli branches then print the checklist and close the port.
        /// </summary>
        public void work()
        {

            #region 杭州衡天HT9800系列BCD码 是/显示
            // The model name is compared only here, at entry, so choosing another model in
            // comboBox9 takes effect on a later call to work(), not in a running loop. Both names
            // listed here share one layout, and the next branch repeats the same layout for a
            // third name.
            if (comboBox9.Text.Trim() == "杭州衡天HT9800系列BCD码" || comboBox9.Text.Trim() == "聊城昌信XK3168系列")
            {
            // The label sits outside the try block. When huaizhen returns true, the goto leaves
            // the catch and enters a fresh try, so the while loop resumes with the next start
            // byte. Each branch declares its own label of this name inside its own block, so the
            // gotos never cross branches.
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        // Any byte other than the start byte is skipped. A read that begins in the
                        // middle of a frame therefore drops bytes until the next start byte
                        // arrives, and that is how every branch falls back into step.
                        stemp = sPort.ReadByte();
                        if (stemp == 255)
                        {
                            for (int i4 = 0; i4 < 4; i4++)
                            {
                                      // Four bytes follow the start byte, each appended as two
                                      // uppercase hex digits and a space. Bytes 0x12 and 0xAB give
                                      // "12 AB ".
                                      b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            // The same fixed hint is appended before the frame is parsed. It shows
                            // up even when parsing later fails, and it repeats on every frame
                            // until the random clear below shrinks the log.
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            // The loop pauses 10 ms after reading each frame. Bytes that arrive
                            // meanwhile are read on later passes, where anything before the next
                            // start byte is skipped.
                            Thread.Sleep(10);
                            // After the spaces are gone, cz holds eight characters, two per byte.
                            // Every FF pair becomes 00 first, so an FF byte counts as two zero
                            // digits instead of making int.Parse throw.
                            Char[] cz = b.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Whole bytes are taken in reverse order: byte 4, then byte 3, then
                            // byte 2, so each byte's two hex digits serve as two decimal digits.
                            // Bytes 31 56 34 12 give cz "31563412" and news "123456". Byte 1 is
                            // kept only for the sign test.
                            string news = cz[6].ToString() + cz[7].ToString() + cz[4].ToString() + cz[5].ToString() + cz[2].ToString() + cz[3].ToString();
                            // The weight is negative only when byte 1 is exactly 0x31, with high
                            // digit 3 and low digit 1. Any other first byte leads to the same
                            // positive parse in both remaining arms.
                            if (cz[1].ToString() == "1")
                            {
                                if (cz[0].ToString() == "3")
                                {
                                    // int.Parse drops leading zeros before the minus is added, so
                                    // "000120" becomes "-120". A letter A to E left among the six
                                    // characters throws, and the frame is dropped.
                                    news = "-" + int.Parse(news.Trim()).ToString();
                                }

                                else
                                {
                                    news = int.Parse(news.Trim()).ToString();
                                }
                            }
                            else
                            {
                                news = int.Parse(news.Trim()).ToString();
                            }

                            // PadLeft(6) right-aligns values of up to six characters. Longer text
                            // such as "-123456" is left as it is.
                            label7.Text = news.PadLeft(6, ' ');
                            // The log is cleared only on frames where rom.Next(1, 30) returns 5.
                            // It therefore shrinks now and then instead of growing by a line on
                            // every frame.
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }

                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            else if (comboBox9.Text.Trim() == "聊城华科XK3199系列")
            {
            // This branch uses the same start byte, frame length and digit layout as the branch
            // above, as a separate copy. A change to one layout has to be repeated in the other.
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        if (stemp == 255)
                        {
                            for (int i4 = 0; i4 < 4; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            Char[] cz = b.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            string news = cz[6].ToString() + cz[7].ToString() + cz[4].ToString() + cz[5].ToString() + cz[2].ToString() + cz[3].ToString();
                            if (cz[1].ToString() == "1")
                            {
                                if (cz[0].ToString() == "3")
                                {
                                    news = "-" + int.Parse(news.Trim()).ToString();
                                }

                                else
                                {
                                    news = int.Parse(news.Trim()).ToString();
                                }
                            }
                            else
                            {
                                news = int.Parse(news.Trim()).ToString();
                            }

                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
}
            #endregion

            #region 杭州科利系列XK3138系列
            else if (comboBox9.Text.Trim() == "杭州科利系列XK3138系列"
              )
            {
            // This branch takes every frame setting from form state: the start byte from textBox2,
            // the byte count from dujiwei, the first digit index from kaishidu, the order from
            // zhengfanxu, and the sign position and value from fushuwei and fu. Three more
            // branches below carry their own copies of this decoder.
            chongdu:
                try
                {
                    while (bRunning)
                    {

                        string b = "";


                        int stemp;
                        stemp = sPort.ReadByte();

                        // The start byte comes from textBox2 as a decimal number, and ReadByte
                        // returns 0 to 255. The text is parsed again on every byte, so while
                        // the entry is not a number no frame is read and the weight shows "000000".
                        if (stemp == int.Parse(textBox2.Text.Trim()))
                        {
                            // The loop condition parses dujiwei again on every pass. A count of 0
                            // reads nothing and leaves b empty, so the index lookups below throw
                            // and the frame is dropped.
                            for (int i4 = 0; i4 < int.Parse(dujiwei.Trim()); i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            // The "{0:X2}" format applies only to formattable values. b is a
                            // string, so it is appended unchanged, followed by one space. The
                            // frame is logged before parsing, so a frame that fails to parse still
                            // appears in the log.
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            // Every B becomes 3, so a byte such as 0xB5 reads like 0x35 and its
                            // low digit is still picked. The swap runs before the sign lookup, so
                            // fushuwei reads the swapped text, where no B remains.
                            string szb2 = szb.Replace("B", "3");
                            string c = "";
                            Char[] cz = szb2.ToCharArray();
                            // dd indexes the joined hex text, not the byte list. An odd dd picks
                            // the low digit of each byte and an even dd the high digit, and the
                            // six picks step by 2, which is one per byte.
                            int dd = int.Parse(kaishidu.Trim());// int.Parse(kaishidu.Trim())下标开始
                            // A zhengfanxu of "0" keeps byte order, with the first byte most
                            // significant; any other value reverses it. With dd = 1 and bytes 31
                            // 32 33 34 35 36, forward order gives "123456" and reverse order gives
                            // "654321". With dd = 1, at least six bytes must have been read, or
                            // index dd + 10 falls outside cz and the lookup throws.
                            if (zhengfanxu == "0")
                            {
                                c = cz[dd].ToString() + cz[dd + 2].ToString() + cz[dd + 4].ToString() + cz[dd + 6].ToString() + cz[dd + 8].ToString() + cz[dd + 10].ToString();
                            }
                            else
                            {
                                c = cz[dd + 10].ToString() + cz[dd + 8].ToString() + cz[dd + 6].ToString() + cz[dd + 4].ToString() + cz[dd + 2].ToString() + cz[dd].ToString();
                            }
                            // fushuwei is an index into the same hex text, and fu is compared
                            // after trimming. With fushuwei 0, the test reads the high digit of
                            // the first byte after the start byte.
                            if (cz[int.Parse(fushuwei.Trim())].ToString() == fu.Trim())
                            {//正负
                                // double.Parse followed by ToString strips leading zeros, so
                                // "000120" becomes "-120" here and "120" in the other arm.
                                c = "-" + (double.Parse(c.Trim())).ToString();

                            }
                            else
                            {
                                c = (double.Parse(c.Trim())).ToString();
                            }
                            {
                                // comboBox7 is read again on every frame. "0" shows the parsed
                                // integer. "1", "2" and any other text divide by xiaoshuwei and
                                // round to one, two or three decimals, so c "12345" with
                                // xiaoshuwei 100 and "2" shows 123.45.
                                if (comboBox7.Text.Trim().Equals("0"))
                                {
                                    label7.Text = c.PadLeft(6, ' ');
                                }
                                else if (comboBox7.Text.Trim().Equals("1"))
                                {
                                    // double.Parse accepts leading white space, so the padding has
                                    // no effect here. Only the division and the f1 format shape
                                    // the text.
                                    label7.Text = string.Format("{0:f1}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                                else if (comboBox7.Text.Trim().Equals("2"))
                                {
                                    label7.Text = string.Format("{0:f2}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }

                                else
                                {
                                    label7.Text = string.Format("{0:f3}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 德国富林泰克(flintec)系列FT-11D
            else if (comboBox9.Text.Trim() == "德国富林泰克(flintec)系列FT-11D")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {

                        string b = "";


                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 2 is followed by 16 bytes, but only the low digits of bytes 4
                        // to 9 are used.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            string c = "";
                            Char[] cz = szb.ToCharArray();
                            // Indices 7, 9 and so on up to 17 are the low digits of bytes 4
                            // through 9. Bytes 34 35 36 37 38 39 in those places give "456789".
                            c = cz[7].ToString() + cz[9].ToString() + cz[11].ToString() + cz[13].ToString() + cz[15].ToString() + cz[17].ToString();
                            // No sign test is made, and the picked characters are hex digits only,
                            // so this branch never shows a minus. A letter among them makes
                            // double.Parse throw, and the frame is dropped.
                            c = (double.Parse(c.Trim())).ToString();

                            {
                                if (comboBox7.Text.Trim().Equals("0"))
                                {
                                    label7.Text = c.PadLeft(6, ' ');
                                }
                                else if (comboBox7.Text.Trim().Equals("1"))
                                {
                                    label7.Text = string.Format("{0:f1}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                                else if (comboBox7.Text.Trim().Equals("2"))
                                {
                                    label7.Text = string.Format("{0:f2}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }

                                else
                                {
                                    label7.Text = string.Format("{0:f3}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
         
            #region 特殊型号
            else if (comboBox9.Text.Trim() == "特殊型号仪表" )
            {
            // This is another copy of the configurable decoder with comboBox7 scaling, driven by
            // textBox2, dujiwei, kaishidu, zhengfanxu, fushuwei and fu. Edits to one copy do not
            // reach the others.
            chongdu:
                try
                {
                    while (bRunning)
                    {

                        string b = "";


                        int stemp;
                        stemp = sPort.ReadByte();

                        if (stemp == int.Parse(textBox2.Text.Trim()))
                        {
                            for (int i4 = 0; i4 < int.Parse(dujiwei.Trim()); i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            string szb2 = szb.Replace("B", "3");
                            string c = "";
                            Char[] cz = szb2.ToCharArray();
                            int dd = int.Parse(kaishidu.Trim());// int.Parse(kaishidu.Trim())下标开始
                            if (zhengfanxu == "0")
                            {
                                c = cz[dd].ToString() + cz[dd + 2].ToString() + cz[dd + 4].ToString() + cz[dd + 6].ToString() + cz[dd + 8].ToString() + cz[dd + 10].ToString();
                            }
                            else
                            {
                                c = cz[dd + 10].ToString() + cz[dd + 8].ToString() + cz[dd + 6].ToString() + cz[dd + 4].ToString() + cz[dd + 2].ToString() + cz[dd].ToString();
                            }
                            if (cz[int.Parse(fushuwei.Trim())].ToString() == fu.Trim())
                            {//正负
                                c = "-" + (double.Parse(c.Trim())).ToString();

                            }
                            else
                            {
                                c = (double.Parse(c.Trim())).ToString();
                            }
                            {
                                if (comboBox7.Text.Trim().Equals("0"))
                                {
                                    label7.Text = c.PadLeft(6, ' ');
                                }
                                else if (comboBox7.Text.Trim().Equals("1"))
                                {
                                    label7.Text = string.Format("{0:f1}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                                else if (comboBox7.Text.Trim().Equals("2"))
                                {
                                    label7.Text = string.Format("{0:f2}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }

                                else
                                {
                                    label7.Text = string.Format("{0:f3}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海秋毫QDI系列
            else if (comboBox9.Text.Trim() == "上海秋毫QDI系列1")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";


                        int stemp;


                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by 16 bytes, and the digits are the low digits
                        // of bytes 4 to 9, in byte order.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            // Every D becomes 0, so a byte such as 0x2D or 0xD0 contributes zeros
                            // instead of a letter. The sign test below still checks szb, the text
                            // before this swap.
                            string szb2 = szb.Replace("D", "0");

                            Char[] cz = szb2.ToCharArray();
                            string news = cz[7].ToString() + cz[9].ToString() + cz[11].ToString() + cz[13].ToString() + cz[15].ToString() + cz[17].ToString();
                            // The minus is added whenever the pair 2D appears anywhere in the
                            // unswapped text, wherever it sits in the frame.
                            if (szb.Contains("2D"))
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = (double.Parse(news.Trim())).ToString();
                            }


                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海秋毫QDI系列2
            else if (comboBox9.Text.Trim() == "上海秋毫QDI系列2")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 61 is followed by 16 bytes, and the digits are read in
                        // reverse byte order.
                        if (stemp == 61)
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            // Every 2D pair is removed, which shifts the rest of the text two
                            // places left. The digit indices below therefore skip over the marker
                            // wherever it was.
                            string szb2 = szb.Replace("2D", "");

                            Char[] cz = szb2.ToCharArray();
                            // These are the low digits of bytes 6 back to 1, so the first byte is
                            // the least significant. Bytes 35 34 33 32 31 30 give "012345", which
                            // parses as 12345.
                            string news = cz[11].ToString() + cz[9].ToString() + cz[7].ToString() + cz[5].ToString() + cz[3].ToString() + cz[1].ToString();
                            if (szb.Contains("2D"))
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = (double.Parse(news.Trim())).ToString();
                            }


                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region XK310 6位据/显示

            else if (comboBox9.Text.Trim() == "XK3101系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 13 is followed by eight bytes, which make 16 hex characters.
                        if (stemp == 13)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";


                            }
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            // Each 2E pair becomes "3.", which keeps the length unchanged and puts
                            // '.' at the odd index the picks use. A decimal point in the frame
                            // therefore reaches double.Parse.
                            string szb2 = szb.Replace("2E", "3.");
                            Char[] c = szb2.ToCharArray();
                            // c[5] is the low digit of byte 3. When it is D, five digits from
                            // bytes 4 to 8 are made negative; otherwise six digits come from bytes
                            // 3 to 8. Bytes 20 20 31 32 33 2E 34 35 give "123.45".
                            if (c[5] == 'D')
                            {
                                szb2 = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString();
                                szb2 = "-" + double.Parse(szb2.Trim()).ToString();
                            }
                            else
                            {
                                szb2 = c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString();
                                szb2 = (double.Parse(szb2.Trim())).ToString();
                            }
                            // Unlike the configurable branches, this value is not scaled by
                            // comboBox7. Any decimal point comes only from the frame itself.
                            label7.Text = szb2.PadLeft(6, ' ');
                            richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!" + "\n");
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A frame that fails to parse, or a read timeout, is dropped and reading goes
                    // on. The checklist is printed only when the port itself fails, for example
                    // when it is closed or broken.
                    if (huaizhen(ex, label7)) { goto chongdu; }
                    // The checklist is written only after huaizhen has returned false, once the
                    // loop has been left for good.
                    richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！" + "\n");
                    richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍" + "\n");
                    richTextBox1.AppendText("2：数据线是否 焊接正确" + "\n");
                    richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送" + "\n");
                    richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 " + "\n");
                    richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！" + "\n");
                    try
                    {
                        // Clearing bRunning means a later call to work() skips its while loop
                        // until the flag is set again. The port is emptied and closed only while
                        // it is open, and any error from that is swallowed, so the checklist stays
                        // the last output.
                        bRunning = false;
                        if (sPort.IsOpen == true)//如果打开状态
                        {
                            sPort.DiscardInBuffer();
                            sPort.Close();//关闭串口

                        }
                    }catch
                    {
                    }

                }
            }
            #endregion
            #region 杭州顶松系列DS822
            else if (comboBox9.Text.Trim() == "杭州顶松系列DS822")
            {

            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";
                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by ten bytes. Byte 3 drives the sign, bytes 4
                        // to 9 give the low digits and byte 10 gives the decimal count.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 10; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string news = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                             // Only a low digit B in byte 3 means positive. Any other value there,
                             // including a plain digit, gives a negative weight.
                             if (c[5].ToString() == "B")
                            {
                                news = (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            // The low digit of byte 10 sets the decimals directly and ignores
                            // comboBox7 and xiaoshuwei. 0 shows the integer, 3 divides by 1000, 2
                            // by 100 and anything else by 10, so news "12345" with a 2 there shows
                            // 123.45.
                            if (c[19].ToString() == "0")
                            {
                                label7.Text = news.PadLeft(6, ' ');
                            }
                            else if (c[19].ToString() == "3")
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(news) / 1000);
                            }
                            else if (c[19].ToString() == "2")
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(news) / 100);
                            }
                            else { label7.Text = string.Format("{0:f1}", double.Parse(news) / 10); }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region UWA/BSW-HW系列
            else if (comboBox9.Text.Trim() == "UWA-H BSW-H系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Frames start with byte 58, followed by 8 bytes.
                        if (stemp == 58)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string szb = b.Replace(" ", "").Trim();
                            // The swap keeps the text's length, so odd indices still map to one
                            // byte each when the digits are picked below.
                            szb = szb.Replace("20", "30").Trim();//20属于其中一个位数，去掉选用30位数
                            // The dot and minus pairs are removed rather than swapped, and each
                            // removal shortens the text by two. The digit count drops by one per
                            // removed marker: eight with none, seven with one, six with both.
                            if (szb.Contains("2E") || szb.Contains("2e"))
                            {
                                szb = szb.Replace("2E", "").Trim();
                                szb = szb.Replace("2e", "").Trim();
                                if (szb.Contains("2D"))
                                {
                                    szb = szb.Replace("2D", "").Trim();
                                    Char[] c = szb.ToCharArray();
                                    // news is not declared in this branch, so this writes a member
                                    // of the form rather than a local. The member is also used by
                                    // another branch further down.
                                    news = c[1].ToString() + c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString();
                                    news = "-" + double.Parse(news.Trim()).ToString();
                                }
                                else
                                {
                                    Char[] c = szb.ToCharArray();
                                    // Bytes 20 20 31 32 33 2E 34 35 become "30303132333435" once
                                    // the 2E pair is gone. Indices 1 to 13 then give "0012345",
                                    // shown as 12345 before any scaling.
                                    news = c[1].ToString() + c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString();
                                    news = double.Parse(news.Trim()).ToString();
                                }
                            }
                            else if (szb.Contains("2D"))
                            {
                                szb = szb.Replace("2D", "").Trim();
                                Char[] c = szb.ToCharArray();
                                news = c[1].ToString() + c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString();
                                news = "-" + double.Parse(news.Trim()).ToString();
                            }
                            else
                            {
                                Char[] c = szb.ToCharArray();
                                news = c[1].ToString() + c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString();
                                news = double.Parse(news.Trim()).ToString();
                            }
                            // The padding is eight here, not six, which leaves room for the longer
                            // values this layout can produce. double.Parse below ignores the
                            // padding.
                            news = news.PadLeft(8, ' ');

                            // Because the dot pair was removed, decimals can reappear only through
                            // this comboBox7 choice and the division by xiaoshuwei.
                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = news;
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(news) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(news) / xiaoshuwei);
                            }

                            else
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(news) / xiaoshuwei);
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }


                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 志美9018 PT650F系列
            else if (comboBox9.Text.Trim() == "志美PT650F")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 44 is followed by eight bytes, and the digits are read in
                        // reverse byte order.
                        if (stemp == 44)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            // Each 2E pair first becomes "3." so that a dot keeps its place. A 2D
                            // or 2B pair, when present, is then removed and decides the sign.
                            string sss = szb.Replace("2E", "3.");
                            string aa = "";
                            // A 2D pair gives a negative value and a 2B pair a positive one.
                            // Either removal leaves 14 characters and seven digits, against eight
                            // digits when neither marker is present.
                            if (sss.Contains("2D"))
                            {
                                sss = sss.Replace("2D", "");
                                Char[] c = sss.ToCharArray();
                                aa = c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = "-" + double.Parse(aa.Trim()).ToString();
                            }
                            else if (sss.Contains("2B"))
                            {
                                sss = sss.Replace("2B", "");
                                Char[] c = sss.ToCharArray();
                                // Bytes 35 34 2E 33 32 31 30 2B become "35343.33323130". Indices
                                // 13 down to 1 give "0123.45", which parses as 123.45.
                                aa = c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = double.Parse(aa.Trim()).ToString();
                            }
                            else
                            {
                                Char[] c = sss.ToCharArray();
                                aa = c[15].ToString() + c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = double.Parse(aa.Trim()).ToString();
                            }
                            // comboBox7 and xiaoshuwei scale the value as in the configurable
                            // branches. A dot that came from the frame stays in the value before
                            // the division.
                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = aa.PadLeft(6, ' ');
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }

                            else
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }


                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海唐衡 上海三积分
            else if (comboBox9.Text.Trim() == "上海唐衡T9901" || comboBox9.Text.Trim() == "上海三积分系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 61 is followed by seven bytes, which make 14 hex characters.
                        if (stemp == 61)
                        {
                            for (int i4 = 0; i4 < 7; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string sss = szb.Replace("2E", "3.");
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string aa = "";
                            // Once a 2D pair is removed, 12 characters remain, and indices 11 down
                            // to 1 cover all six remaining bytes in reverse.
                            if (sss.Contains("2D"))
                            {
                                sss = sss.Replace("2D", "");
                                Char[] c = sss.ToCharArray();
                                // Bytes 35 34 33 2E 32 31 2D become "3534333.3231". Read backwards
                                // this is "12.345", shown as -12.345 before scaling.
                                aa = c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = "-" + double.Parse(aa.Trim()).ToString();
                            }

                            else
                            {
                                // Replace changes nothing when no 20 pair exists, so both arms
                                // pick the same six indices from whatever text is left. With a 20
                                // pair removed, the text is 12 characters; without one, it is 14
                                // and the last byte is not read.
                                if (sss.Contains("20"))
                                {
                                    sss = sss.Replace("20", "");
                                    Char[] c = sss.ToCharArray();
                                    aa = c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                    aa = double.Parse(aa.Trim()).ToString();
                                }
                                else
                                {
                                    sss = sss.Replace("20", "");
                                    Char[] c = sss.ToCharArray();
                                    aa = c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                    aa = double.Parse(aa.Trim()).ToString();
                                }

                            }
                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = aa.PadLeft(6, ' ');
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }

                            else
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }


                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海友声XK3100A2 A3 B3 系列
            else if (comboBox9.Text.Trim() == "上海友声XK3100A2 A3 B3 系列")
            {
            // Start byte 61 is followed by eight bytes, decoded exactly as in the branch with
            // start byte 44: dot swap, then removal of 2D or 2B, then digits in reverse order.
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        if (stemp == 61)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string sss = szb.Replace("2E", "3.");
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string aa = "";
                            if (sss.Contains("2D"))
                            {
                                sss = sss.Replace("2D", "");
                                Char[] c = sss.ToCharArray();
                                aa = c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = "-" + double.Parse(aa.Trim()).ToString();
                            }
                            else if (sss.Contains("2B"))
                            {
                                sss = sss.Replace("2B", "");
                                Char[] c = sss.ToCharArray();
                                aa = c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = double.Parse(aa.Trim()).ToString();
                            }
                            else
                            {
                                Char[] c = sss.ToCharArray();
                                aa = c[15].ToString() + c[13].ToString() + c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                aa = double.Parse(aa.Trim()).ToString();
                            }
                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = aa.PadLeft(6, ' ');
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }

                            else
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }


                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海友声XK3100B2 ACS天平 TCS台秤 D1 D2+
            else if (comboBox9.Text.Trim() == "上海友声XK3100B2 ACS天平 TCS台秤全系列" || comboBox9.Text.Trim() == "上海友声XK3100-D1 D2+ D2+P")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        // The input buffer is emptied at the top of every pass, so the start byte
                        // is looked for only among bytes that arrive afterwards. A frame already
                        // partly buffered is lost.
                        sPort.DiscardInBuffer();
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 255 is followed by four bytes, with the same reverse
                        // whole-byte digit layout as the first branch but without the FF-to-00
                        // swap.
                        if (stemp == 255)
                        {
                            for (int i4 = 0; i4 < 4; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            Char[] cz = b.Replace(" ", "").ToCharArray();
                            string news = cz[6].ToString() + cz[7].ToString() + cz[4].ToString() + cz[5].ToString() + cz[2].ToString() + cz[3].ToString();
                            // The high digit of byte 1 decides the sign, and 6 means negative.
                            // Bytes 60 56 34 12 give news "123456" and a weight of -123456.
                            if (cz[0].ToString().Equals("6"))
                            {
                                // IndexOf returns -1 when there is no match, so any frame with
                                // FF in its digits, at the start too, is dropped.
                                if (news.IndexOf("FF") >= 0)
                                {
                                    // continue skips the display and the random log clear for this
                                    // frame, and the next pass empties the buffer again.
                                    continue;
                                }
                                // uint.Parse accepts decimal digits only. Any other hex character
                                // left in news throws, and the frame is dropped.
                                news = "-" + (uint.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                if (news.IndexOf("FF") >= 0)
                                {
                                    continue;
                                }
                                news = (uint.Parse(news.Trim())).ToString();
                            }


                            // Unlike the other scaling blocks, "3" is tested on its own here. Any
                            // other text divides by xiaoshuwei and shows four decimals.
                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = news.PadLeft(6, ' ');
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(news.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(news.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("3"))
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(news.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else
                            {
                                label7.Text = string.Format("{0:f4}", double.Parse(news.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 耀华XK3190 A9
            else if ( comboBox9.Text.Trim() == "上海耀华XK3190系列3" || comboBox9.Text.Trim() == "大华XK3199D2 + 系列"|| comboBox9.Text.Trim() == "上海彩信XK315A系列2反序")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 61 is followed by seven bytes, and the digits are read in
                        // reverse byte order.
                        if (stemp == 61)
                        {
                            for (int i4 = 0; i4 < 7; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string sss = szb.Replace("2E", "3.");
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string aa = "";
                            // The 2D pair is only tested, not removed, so the text keeps 14
                            // characters. The digits always come from bytes 6 back to 1, and byte
                            // 7 is never picked.
                            if (sss.Contains("2D"))
                            {
                                Char[] cz = sss.ToCharArray();
                                // Bytes 35 34 2E 33 32 31 2D become "35343.3332312D". Indices 11
                                // down to 1 give "123.45", shown as -123.45.
                                aa = cz[11].ToString() + cz[9].ToString() + cz[7].ToString() + cz[5].ToString() + cz[3].ToString() + cz[1].ToString();
                                aa = "-" + double.Parse(aa.Trim()).ToString();
                            }
                            else
                            {
                                Char[] cz = sss.ToCharArray();
                                aa = cz[11].ToString() + cz[9].ToString() + cz[7].ToString() + cz[5].ToString() + cz[3].ToString() + cz[1].ToString();
                                aa = double.Parse(aa.Trim()).ToString();
                            }


                            if (comboBox7.Text.Trim().Equals("0"))
                            {
                                label7.Text = aa.PadLeft(6, ' ');
                            }
                            else if (comboBox7.Text.Trim().Equals("1"))
                            {
                                label7.Text = string.Format("{0:f1}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }
                            else if (comboBox7.Text.Trim().Equals("2"))
                            {
                                label7.Text = string.Format("{0:f2}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }

                            else
                            {
                                label7.Text = string.Format("{0:f3}", double.Parse(aa.PadLeft(6, ' ')) / xiaoshuwei);
                            }

                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
           
            #region 宁波博达-北京瑞迪宇衡XK3180系列
            else if (comboBox9.Text.Trim() == "宁波博达-北京瑞迪宇衡XK3180系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;

                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by nine bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 9; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string aa = "";
                            Char[] c = szb.ToCharArray();
                            // A low digit 2 in byte 2 makes the weight negative. The six digits
                            // are the low digits of bytes 4 to 9 in both arms.
                            if (c[3].ToString() == "2")
                            {
                                aa = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                                aa = "-" + (double.Parse(aa.Trim())).ToString();
                            }
                            else
                            {
                                aa = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                                aa = (double.Parse(aa.Trim())).ToString();
                            }
                            label7.Text = aa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海东南衡器XK3188-A9系列 上海东南衡器XK3188-A30系列
            else if (comboBox9.Text.Trim() == "上海东南衡器XK3188-A9系列" || comboBox9.Text.Trim() == "上海东南衡器XK3188-A30系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by nine bytes, of which only bytes 1 to 7 are
                        // read below.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 9; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，请电话联系 开发人员 " + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");

                            string aa = "";
                            Char[] c = szb.ToCharArray();
                            // These are the low digits of bytes 2 to 7. A low digit B in byte 1
                            // means positive, and anything else means negative.
                            aa = c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString();
                            if (c[1].ToString() == "B")
                            {
                                aa = double.Parse(aa.Trim()).ToString();
                            }
                            else
                            {
                                aa = "-" + (double.Parse(aa.Trim())).ToString();
                            }
                            label7.Text = aa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region  宁波柯力D2008 D2009 XK3118 D11系列
            else if (comboBox9.Text.Trim() == "上海耀华XK3190系列1" || comboBox9.Text.Trim() == "上海耀华XK3190系列2" || comboBox9.Text.Trim() == "杭州万博WS-822" || comboBox9.Text.Trim() == "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列" || comboBox9.Text.Trim() == "福州科杰XK3198 ORMT-J2000系列")
            {
            chongdu:
                try
                {

                    while (bRunning)
                    {

                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by eight bytes. Byte 1 gives the sign, bytes 2
                        // to 7 the digits and byte 8 the decimal count.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            // 2E becomes "3." so that a dot among bytes 2 to 7 lands at a picked
                            // index and reaches double.Parse.
                            string szb2 = szb.Replace("2E", "3.");
                            Char[] c = szb2.ToCharArray();
                            string news = c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString();
                            if (c[1] == 'B')
                            {
                                news = double.Parse(news.Trim()).ToString();
                            }
                            else
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }

                            // The low digit of byte 8 sets the decimals with fixed divisors, not
                            // xiaoshuwei. It also writes comboBox7.Text, so any choice made there
                            // is replaced on every frame. Bytes 2B 30 31 32 33 34 35 32 give
                            // 12345, shown as 123.45.
                            if (c[15].ToString() == "0")
                            {
                                comboBox7.Text = "0";
                                label7.Text = news.PadLeft(6, ' ');
                                richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!" + "\n");
                            }
                            else if (c[15].ToString() == "2")
                            {
                                comboBox7.Text = "2";
                                label7.Text = string.Format("{0:f2}", double.Parse(news.PadLeft(6, ' ')) / 100);
                                richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!" + "\n");
                            }
                            else if (c[15].ToString() == "1")
                            {
                                comboBox7.Text = "1";
                                label7.Text = string.Format("{0:f1}", double.Parse(news.PadLeft(6, ' ')) / 10);
                                richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!" + "\n");
                            }
                            else if (c[15].ToString() == "3")
                            {
                                comboBox7.Text = "3";
                                label7.Text = string.Format("{0:f3}", double.Parse(news.PadLeft(6, ' ')) / 1000);
                                richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!" + "\n");
                            }
                            else
                            {
                                // Any other value in byte 8 shows the integer and resets comboBox7
                                // to "0".
                                label7.Text = news.PadLeft(6, ' ');
                                richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]" + "\n");
                                comboBox7.Text = "0";
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }

                        }
                    }

                }
                catch (Exception ex)
                {
                    // The exit path matches the other branch that prints the checklist: when
                    // huaizhen returns false, the checklist is printed, bRunning is cleared and an
                    // open port is emptied and closed.
                    if (huaizhen(ex, label7)) { goto chongdu; }
                    richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！" + "\n");
                    richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍" + "\n");
                    richTextBox1.AppendText("2：数据线是否 焊接正确" + "\n");
                    richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送" + "\n");
                    richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 " + "\n");
                    richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！" + "\n");
                    try
                    {
                        bRunning = false;
                        if (sPort.IsOpen == true)//如果打开状态
                        {
                            sPort.DiscardInBuffer();
                            sPort.Close();//关闭串口

                        }
                    }
                    catch
                    {
                    }

                }
            }
            #endregion
            #region  北京能克XK319A系列
            else if (comboBox9.Text.Trim() == "北京能克XK319A系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by nine bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 9; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string news = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            // A low digit A in byte 2 makes the weight negative. The digits are
                            // the low digits of bytes 4 to 9.
                            if (c[3].ToString() == "A")
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = (double.Parse(news.Trim())).ToString();
                            }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }
                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 四方XK3196系列
            else if (comboBox9.Text.Trim() == "四方XK3196系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 205 is followed by seven bytes.
                        if (stemp == 205)
                        {
                            for (int i4 = 0; i4 < 7; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }

                            richTextBox1.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            // Every A and B becomes 0 before the picks, so letter digits read as
                            // zeros. The sign test checks szb, the text before this swap, so any B
                            // in any of the seven bytes makes the weight negative.
                            string szb2 = szb.Replace("A", "0").Replace("B", "0");
                            Char[] c = szb2.ToCharArray();
                            // These are the low digits of bytes 1 to 6. Bytes 30 31 32 33 34 35
                            // give "012345", shown as 12345.
                            string news = c[1].ToString() + c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString();
                            if (szb.Contains("B"))
                            {
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = (double.Parse(news.Trim())).ToString();
                            }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海彩信XK315 A6 系列
            else if (comboBox9.Text.Trim() == "上海彩信XK315 A6 系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by 16 bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string aa = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            // A low digit 2 in byte 2 makes the weight negative. The digits are
                            // the low digits of bytes 4 to 9.
                            if (c[3].ToString() == "2")
                            {
                                aa = "-" + (double.Parse(aa.Trim())).ToString();
                            }
                            else
                            {
                                aa = (double.Parse(aa.Trim())).ToString();
                            }
                            label7.Text = aa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 上海彩信XK315A系列1正序
            else if (comboBox9.Text.Trim() == "上海彩信XK315A系列1正序")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // This is the configurable decoder again, but its value goes to label7
                        // without comboBox7 or xiaoshuwei scaling.
                        if (stemp == int.Parse(textBox2.Text.Trim()))
                        {
                            for (int i4 = 0; i4 < int.Parse(dujiwei.Trim()); i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            string szb2 = szb.Replace("B", "3");
                            string aa = "";
                            Char[] c = szb2.ToCharArray();
                            int dd = int.Parse(kaishidu.Trim());// int.Parse(kaishidu.Trim())下标开始
                            if (zhengfanxu == "0")
                            {
                                aa = c[dd].ToString() + c[dd + 2].ToString() + c[dd + 4].ToString() + c[dd + 6].ToString() + c[dd + 8].ToString() + c[dd + 10].ToString();
                            }
                            else
                            {
                                aa = c[dd + 10].ToString() + c[dd + 8].ToString() + c[dd + 6].ToString() + c[dd + 4].ToString() + c[dd + 2].ToString() + c[dd].ToString();
                            }
                            if (c[int.Parse(fushuwei.Trim())].ToString() == fu.Trim())
                            {//正负
                                aa = "-" + (double.Parse(aa.Trim())).ToString();
                            }
                            else
                            {
                                aa = (double.Parse(aa.Trim())).ToString();
                            }
                            label7.Text = aa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 常州托利多XK3127 T800 8142-07A 系列
            else if (comboBox9.Text.Trim() == "常州托利多XK3127系列T800系列8142-07A" || comboBox9.Text.Trim() == "南方称重8142-07")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";
                        // The byte is compared as hex text, so "82" matches byte 0x82, which is
                        // 130. The frame bytes that follow are read the same way as in the other
                        // branches.
                        string stemp = string.Format("{0:X2}", sPort.ReadByte());

                        if (stemp == "82")
                        {
                            for ( int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string news = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            news = (double.Parse(news.Trim())).ToString();
                            // The minus is prefixed after parsing, so a zero reading with a low
                            // digit 3 in byte 2 shows as "-0".
                            if (c[3].ToString() == "3")
                            { news = "-" + news; }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 常州托利多XK3130系列
            else if (comboBox9.Text.Trim() == "常州托利多XK3130系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 58 is followed by eight bytes.
                        if (stemp == 58)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            // These are seven digits, the low digits of bytes 2 to 8. A low digit
                            // 3 in byte 1 makes the weight negative.
                            string news = c[3].ToString() + c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString();
                            news = (double.Parse(news.Trim())).ToString();
                            if (c[1].ToString() == "3")
                            { news = "-" + news; }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 常州托利多8142系列
            else if (comboBox9.Text.Trim() == "常州托利多8142系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by 16 bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string news = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            news = (double.Parse(news.Trim())).ToString();
                            // A low digit 2 in byte 2 makes the weight negative. As in the branch
                            // matching "82", the minus is prefixed after parsing.
                            if (c[3].ToString() == "2")
                            { news = "-" + news; }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 宁波柯力D2002系列
            else if (comboBox9.Text.Trim() == "宁波柯力D2002系列" || comboBox9.Text.Trim() == "上海东南衡器XK3188-T3系列")
            {
            chongdu:
                try
                {

                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 46 is followed by seven bytes, which make 14 hex characters.
                        if (stemp == 46)
                        {
                            for (int i4 = 0; i4 < 7; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string szb = b.Replace(" ", "").Trim();
                            // Only the first 13 characters are kept, so byte 7 keeps its high
                            // digit and loses its low one. The indices used below reach 11 at
                            // most.
                            string szb2 = szb.Substring(0, 13);
                            Char[] c = szb2.ToCharArray();
                            // c[11] is the low digit of byte 6. When it is D, five digits from
                            // bytes 5 back to 1 are made negative; otherwise six come from bytes 6
                            // back to 1, so bytes 35 34 33 32 31 30 give 12345. news here is the
                            // same form member as in the earlier branch.
                            if (c[11].ToString() == "D")
                            {
                                news = c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = c[11].ToString() + c[9].ToString() + c[7].ToString() + c[5].ToString() + c[3].ToString() + c[1].ToString();
                                news = (double.Parse(news.Trim())).ToString();
                            }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }

                        
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 济南金钟3102系列
            else if ( comboBox9.Text.Trim() == "济南金钟3102系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 10 is followed by 18 bytes, which make 36 hex characters.
                        if (stemp == 10)
                        {
                            for (int i4 = 0; i4 < 18; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string news = "";
                            Char[] c = szb.ToCharArray();
                            // When a 2D pair appears anywhere, five digits come from the low
                            // digits of bytes 10 to 14 and the weight is negative. Without one,
                            // six digits come from bytes 9 to 14.
                            if (szb.Contains("2D"))
                            {
                                news = c[19].ToString() + c[21].ToString() + c[23].ToString() + c[25].ToString() + c[27].ToString();
                                news = "-" + (double.Parse(news.Trim())).ToString();
                            }
                            else
                            {
                                news = c[17].ToString() + c[19].ToString() + c[21].ToString() + c[23].ToString() + c[25].ToString() + c[27].ToString();
                                news = (double.Parse(news.Trim())).ToString();
                            }
                            label7.Text = news.PadLeft(6, ' ');

                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion

            #region UMC555江苏赛摩系列
            else if (comboBox9.Text.Trim() == "UMC555江苏赛摩系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();
                        // Start byte 2 is followed by eight bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 8; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");

                            string aa = "";
                            Char[] c = szb.ToCharArray();
                            // These are the low digits of bytes 3 to 8. A low digit D in byte 1
                            // makes the weight negative.
                            aa = c[5].ToString() + c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString();
                            if (c[1] == 'D')
                            {
                                aa = "-" + double.Parse(aa.Trim()).ToString();
                            }
                            else { aa = double.Parse(aa.Trim()).ToString(); }

                            label7.Text = aa.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region 杭州衡天HT9800系列1
            else if (comboBox9.Text.Trim() == "杭州衡天HT9800系列1" )
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {

                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 2 is followed by nine bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 9; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            // The 2E swap runs while the spaces are still in b. Only a whole byte
                            // 0x2E matches, never a 2 and an E from two neighbouring bytes, and
                            // the spaces are stripped afterwards.
                            string news = b.Replace("2E", "3.").Replace(" ", "");
                            Char[] c = news.ToCharArray();
                            // These are the low digits of bytes 4 to 9. A 2D pair anywhere in the
                            // swapped text makes the weight negative.
                            string szb = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            if (news.Contains("2D"))
                            {
                                szb = "-" + (double.Parse(szb.Trim())).ToString();
                            }
                            else
                            {
                                szb = (double.Parse(szb.Trim())).ToString();
                            }
                            label7.Text = szb.PadLeft(6, ' ');

                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }
                    }

                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion
            #region  杭州科利系列XK3110
            else if (comboBox9.Text.Trim() == "杭州科利系列XK3110")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // Start byte 2 is followed by nine bytes.
                        if (stemp == 2)
                        {
                            for (int i4 = 0; i4 < 9; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";

                            }
                            richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            string c = "";
                            Char[] cz = szb.ToCharArray();
                            c = cz[7].ToString() + cz[9].ToString() + cz[11].ToString() + cz[13].ToString() + cz[15].ToString() + cz[17].ToString();

                            // A low digit 2 in byte 2 makes the weight negative. The digits are
                            // the low digits of bytes 4 to 9.
                            if (cz[3].ToString() == "2")
                            {//正负
                                c = "-" + (double.Parse(c.Trim())).ToString();

                            }
                            else
                            {
                                c = (double.Parse(c.Trim())).ToString();
                            }
                            label7.Text = c.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion

            #region 正鼎联邦DK3230系列
            else if (comboBox9.Text.Trim() == "正鼎联邦DK3230系列")
            {
            chongdu:
                try
                {
                    while (bRunning)
                    {
                        string b = "";
                        // This branch uses the same hex-text start byte and 16-byte frame as the
                        // branch matching "82" earlier. Here, however, a low digit 2 in byte 2
                        // marks a negative weight, where that branch tests for 3.
                        string stemp = string.Format("{0:X2}", sPort.ReadByte());

                        if (stemp == "82")
                        {
                            for (int i4 = 0; i4 < 16; i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            Thread.Sleep(10);
                            string szb = b.Replace(" ", "");
                            Char[] c = szb.ToCharArray();
                            string news = c[7].ToString() + c[9].ToString() + c[11].ToString() + c[13].ToString() + c[15].ToString() + c[17].ToString();
                            news = (double.Parse(news.Trim())).ToString();
                            if (c[3].ToString() == "2")
                            { news = "-" + news; }
                            label7.Text = news.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }
                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
            }
            #endregion

            #region 久宝田KS－C100200210系列
            else if (comboBox9.Text.Trim() == "久宝田KS－C100200210系列")
            {
            // This is the last copy of the configurable decoder, with comboBox7 and xiaoshuwei
            // scaling as in the first copy.
            chongdu:
                try
                {
                    while (bRunning)
                    {

                        string b = "";

                        int stemp;
                        stemp = sPort.ReadByte();

                        // The same rules as the other copies apply: a textBox2 entry that is not a
                        // number throws on each byte, and a kaishidu value that puts dd + 10 past
                        // the bytes read throws at the pick, so the frame is dropped.
                        if (stemp == int.Parse(textBox2.Text.Trim()))
                        {
                            for (int i4 = 0; i4 < int.Parse(dujiwei.Trim()); i4++)
                            {
                                b = b + string.Format("{0:X2}", sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox1.AppendText(string.Format("{0:X2} ", b) + "\n");
                            string szb = b.Replace(" ", "");
                            string szb2 = szb.Replace("B", "3");
                            string c = "";
                            Char[] cz = szb2.ToCharArray();
                            int dd = int.Parse(kaishidu.Trim());// int.Parse(kaishidu.Trim())下标开始
                            if (zhengfanxu == "0")
                            {
                                c = cz[dd].ToString() + cz[dd + 2].ToString() + cz[dd + 4].ToString() + cz[dd + 6].ToString() + cz[dd + 8].ToString() + cz[dd + 10].ToString();
                            }
                            else
                            {
                                c = cz[dd + 10].ToString() + cz[dd + 8].ToString() + cz[dd + 6].ToString() + cz[dd + 4].ToString() + cz[dd + 2].ToString() + cz[dd].ToString();
                            }
                            if (cz[int.Parse(fushuwei.Trim())].ToString() == fu.Trim())
                            {//正负
                                c = "-" + (double.Parse(c.Trim())).ToString();

                            }
                            else
                            {
                                c = (double.Parse(c.Trim())).ToString();
                            }
                            {
                                if (comboBox7.Text.Trim().Equals("0"))
                                {
                                    label7.Text = c.PadLeft(6, ' ');
                                }
                                else if (comboBox7.Text.Trim().Equals("1"))
                                {
                                    label7.Text = string.Format("{0:f1}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                                else if (comboBox7.Text.Trim().Equals("2"))
                                {
                                    label7.Text = string.Format("{0:f2}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }

                                else
                                {
                                    label7.Text = string.Format("{0:f3}", double.Parse(c.PadLeft(6, ' ')) / xiaoshuwei);
                                }
                            }
                            if (rom.Next(1, 30) == 5) { richTextBox1.Clear(); }
                        }

                    }
                }

                catch (Exception ex) { if (huaizhen(ex, label7)) { goto chongdu; } }
}
            #endregion

        }
    }
}
