using System; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Data.OleDb; 
using System.Management; 
namespace JALBELIO
{
	/// <summary>
	/// Shougongludan 的摘要说明。
	/// </summary>
	public partial class Shougongludan : ImeForm
	{
        private void button5_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0d
                      && textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0d
                      && double.Parse(textBox8.Text.Trim()) == 0d)
                {
                    MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
                    textBox3.Text = "";
                    textBox9.Text = "0";
                    qingchu();
                    return;
                }
                if (double.Parse(textBox8.Text.Trim()) > 0d && Form1denglu.main.bixushoufei == "1")//如果启用 必须收费
                {
                    if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0d)
                    {
                    }
                    else
                    {
                        if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0")
                        {
                            MessageBox.Show("启用了强制收费！但"+ Form1denglu.main.bangfeiname + " 为0 不允许保存", "保存失败！");
                            return;
                        }
                    }
                }

                try
                {
                    if (textBox6.Text.Trim().Length == 0) textBox6.Text = "0";
                    if (textBox7.Text.Trim().Length == 0) textBox7.Text = "0";
                    if (textBox5.Text.Trim().Length == 0) textBox5.Text = "0";
                    if (textBox10.Text.Trim().Length == 0) textBox10.Text = "0";
                    if (textBox9.Text.Trim().Length == 0) textBox9.Text = "0";
                    if (textBox8.Text.Trim().Length == 0) textBox8.Text = "0";
                    if (textBox13.Text.Trim().Length == 0) textBox13.Text = "0";
                    if (textBox32.Text.Trim().Length == 0) textBox32.Text = "0";
                    if (textBox34.Text.Trim().Length == 0) textBox34.Text = "0";
                }
                catch
                { }

                DateTime firstoutdate, maxdate, riqi;
                firstoutdate = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
                maxdate = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim());
                if (firstoutdate > maxdate)
                {
                    riqi = firstoutdate;
                }
                else
                {
                    riqi = maxdate;
                }
                try
                {
                    //																	生产记录数据
                    //-------------------------------------------------------------------------------------------------------------		
                    string chehao;
                    chehao = chehaoBox.Text + textBox3.Text;
                    if (maopibb == "mao" || maopibb == "pi" || maopibb == "yuzhi")//如果是先磅后厢
                    {


                        //-------------------------------------------------------------    执行生产记录
                        if (maopibb == "mao" || maopibb == "pi")//如果是先磅后厢
                        {
                            string liushuihaoxiugai;
                            liushuihaoxiugai = "";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan='"
                                                  + Form1denglu.main.zhibanliushuihao.ToString()
                                    + "',zhenghao='" + textBox3.Text.Trim() + "',jinedaxie='"
                                    + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',pinming='"
                                    + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox6.Text.ToString().Trim()) + "',pizhong='"
                                    + double.Parse(textBox7.Text.ToString().Trim())
                                    + "',jingzhong='" + double.Parse(textBox8.Text.ToString().Trim())
                                    + "',maozhongsibang='" + comboBox1.Text.Trim() + "',pizhongsibang='"
                                    + comboBox2.Text.Trim() + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim() + "',pizhongshijian='"  + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim() + "',riqi='"
                                    + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='"
                                    + shijikouliang + "',lingkoupinming='" + comboBox3.Text.Trim()
                                    + "',lingkou='" + textBox5.Text.Trim() + "',shizhong='"
                                    + double.Parse(textBox9.Text.Trim()) + "',wancheng='1',danjia='"
                                    + textBox10.Text
                                    + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text.Trim()
                                    + "',bei2='" + comboBox8.Text.Trim() + "' ";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan='"
                                                     + Form1denglu.main.zhibanliushuihao.ToString()
                                    + "',zhenghao='" + textBox3.Text.Trim() + "',jinedaxie='"
                                    + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',pinming='"
                                    + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox6.Text.ToString().Trim()) * 1000d + "',pizhong='"
                                    + double.Parse(textBox7.Text.ToString().Trim()) * 1000d + "',jingzhong='"
                                    + double.Parse(textBox8.Text.ToString().Trim()) * 1000d + "',maozhongsibang='"
                                    + comboBox1.Text.Trim() + "',pizhongsibang='" + comboBox2.Text.Trim()
                                    + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim() + "',riqi='"
                                    + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='"
                                    + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "',lingkoupinming='"
                                    + comboBox3.Text.Trim()
                                    + "',lingkou='" + textBox5.Text.Trim() + "',shizhong='"
                                    + double.Parse(textBox9.Text.Trim()) * 1000d
                                    + "',wancheng='1',danjia='"
                                    + textBox10.Text
                                    + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text.Trim()
                                    + "',bei2='" + comboBox8.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan='"
                                                     + Form1denglu.main.zhibanliushuihao.ToString()

                                    + "',zhenghao='" + textBox3.Text.Trim() + "',jinedaxie='"
                                    + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',pinming='"
                                    + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox6.Text.ToString().Trim()) * 1000d + "',pizhong='"
                                    + double.Parse(textBox7.Text.ToString().Trim()) * 1000d + "',jingzhong='"
                                    + double.Parse(textBox8.Text.ToString().Trim()) * 1000d + "',maozhongsibang='"
                                    + comboBox1.Text.Trim() + "',pizhongsibang='" + comboBox2.Text.Trim()
                                    + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim() + "',pizhongshijian='"+ dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim() + "',riqi='"
                                    + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='"
                                    + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "',lingkoupinming='" + comboBox3.Text.Trim()
                                    + "',lingkou='" + textBox5.Text.Trim() + "',shizhong='"
                                    + double.Parse(textBox9.Text.Trim()) * 1000d
                                    + "',wancheng='1',danjia='"
                                    + textBox10.Text
                                    + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text.Trim()
                                    + "',bei2='" + comboBox8.Text.Trim() + "' ";
                                }
                                else
                                {
                                    liushuihaoxiugai = "UPDATE  chengzhong set zhuangtai='手工录单',fahuoyuan='"
                                                     + Form1denglu.main.zhibanliushuihao.ToString()

                                    + "',zhenghao='" + textBox3.Text.Trim() + "',jinedaxie='"
                                    + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',pinming='"
                                    + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox6.Text.ToString().Trim()) * 1000d + "',pizhong='"
                                    + double.Parse(textBox7.Text.ToString().Trim()) * 1000d + "',jingzhong='"
                                    + double.Parse(textBox8.Text.ToString().Trim()) * 1000d + "',maozhongsibang='"
                                    + comboBox1.Text.Trim() + "',pizhongsibang='" + comboBox2.Text.Trim()
                                    + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                    + dateTimePicker3.Text.Trim() + "',riqi='"
                                    + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='"
                                    + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "',lingkoupinming='"
                                    + comboBox3.Text.Trim() + "',lingkou='"
                                    + (double.Parse(textBox5.Text.Trim()) * 1000d).ToString() + "',shizhong='"
                                    + double.Parse(textBox9.Text.Trim()) * 1000d
                                    + "',wancheng='1',danjia='"
                                    + textBox10.Text
                                    + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text.Trim()
                                    + "',bei2='" + comboBox8.Text.Trim() + "' ";
                                }

                            }

                            double dayincishu1;
                            dayincishu1 = dayincishu + 1d;

                            string insertsql;
                            insertsql = "UPDATE  emp set zhefangxishu='" + textBox32.Text.Trim()
                                            + "',fangliang='" + textBox34.Text.Trim() + "',dayincishu='"
                                            + dayincishu1 + "',kgdun='" + Form1denglu.main.kgdun + "',jinedaxie='"
                                            + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',liushuihao='"
                                            + liushuihaol.Text.Substring(kongge(liushuihaol.Text))
                                            + "',bilishoufei='"
                                            + Form1denglu.main.bilishoufei.ToString() + "',chehao='" + chehao.Trim() + "',pinming='"
                                            + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                            + double.Parse(textBox6.Text.ToString().Trim()) + "',pizhong='"
                                            + double.Parse(textBox7.Text.ToString().Trim())
                                            + "',jingzhong='" + double.Parse(textBox8.Text.ToString().Trim())
                                            + "',maozhongsibang='" + comboBox1.Text.Trim() + "',pizhongsibang='"
                                            + comboBox2.Text.Trim() + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim() + "',riqi='"
                                            + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                            + "',gongsiname='" + Form1denglu.main.gongsiname + "',dianhua='"
                                            + Form1denglu.main.dianhua + "',zhongliang='" + zhongliang
                                            + "',shijikouliang='" + shijikouliang + "',lingkoupinming='"
                                            + comboBox3.Text.Trim() + "',lingkou='" + textBox5.Text.Trim()
                                            + "',shizhong='" + double.Parse(textBox9.Text.Trim())
                                            + "'";

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    insertsql = insertsql + ",ruchangshijian='" + dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    insertsql = insertsql + ",ruchangshijian='" + dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }

                            }
                            catch
                            {

                            }

                            insertsql = insertsql + ",pinmingname='" + textBox15.Text + "',danweiname='" + textBox16.Text
                                    + "',maozhongsibangname='" + textBox28.Text + "',pizhongsibangname='" + textBox27.Text
                                    + "',maozhongname='" + textBox18.Text + "',pizhongname='" + textBox19.Text
                                    + "',jingzhongname='" + textBox20.Text
                                    + "',shizhongname='" + textBox24.Text + "',bangfeiname='"
                                    + textBox26.Text + "',kouliangname='" + textBox25.Text + "' ";
                            insertsql = insertsql + ",bei1name='" + textBox23.Text
                                    + "',danjianame='" + Form1denglu.main.danjianame
                                    + "',danjia='" + textBox10.Text
                                    + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text.Trim()
                                    + "',bei2='" + comboBox8.Text.Trim() + "'";

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                liushuihaoxiugai = liushuihaoxiugai
                                                 + " ,feiyong='" + double.Parse(textBox13.Text.Trim())
                                                 + "',feiyong2='" + double.Parse(label21.Text.ToString().Trim()) + "'";

                                insertsql = insertsql + " ,feiyong='"
                                                 + double.Parse(textBox13.Text.Trim()) + "',feiyong2='" + double.Parse(label21.Text.ToString().Trim()) + "'";
                            }
                            else
                            {
                                liushuihaoxiugai = liushuihaoxiugai
                                                 + ",feiyong='0',feiyong2='0'";

                                insertsql = insertsql + ",feiyong='0',feiyong2='0'";
                            }
                            if (maopibb == "mao")
                            {
                                Form1denglu.main.maopibangfei = "pi";
                            }
                            else if (maopibb == "pi")
                            {
                                Form1denglu.main.maopibangfei = "mao";
                            }
                            liushuihaoxiugai = liushuihaoxiugai + " where  liushuihao='" + liushuihaol.Text.Trim() + "'";

                            System.Data.OleDb.OleDbConnection conte = new System.Data.OleDb.OleDbConnection();
                            conte.ConnectionString = Form1denglu.main.SQL;
                            try
                            {
                                conte.Open();
                                OleDbCommand comm = new OleDbCommand(liushuihaoxiugai, conte);
                                comm.ExecuteNonQuery();
                                conte.Close();
                            }
                            catch
                            { }
                            finally
                            {
                                conte.Close();
                            }
                            System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                            conte2.ConnectionString = Form1denglu.main.SQL;

                            try
                            {
                                conte2.Open();
                                OleDbCommand comm2 = new OleDbCommand(insertsql, conte2);
                                comm2.ExecuteNonQuery();
                                conte2.Close();
                            }
                            catch
                            { }
                            finally
                            {
                                conte2.Close();
                            }
                            MessageBox.Show("保存成功！");

                            //--------------------------------------------------------
                        }
                        else
                        {
                            yuzhipizhongbaocun();
                        }
                    }
                    else if (textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0d)
                    {
                        chanshengliushuihao();
                        string cc;
                        string mypar = "";
                        mypar = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values( ";
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0d)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + double.Parse(textBox8.Text.Trim()) + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() 
                                + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                       + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                                else//运算符式就是相加
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                       + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim()
                                       + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + (double.Parse(textBox5.Text.Trim()) * 1000d).ToString()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                            }
                            double dayincishu4;
                            dayincishu4 = dayincishu + 1d;

                            cc = "UPDATE  emp set zhefangxishu='" + textBox32.Text.Trim()
                                        + "',fangliang='" + textBox34.Text.Trim() + "',dayincishu='"
                                        + dayincishu4 + "',kgdun='" + Form1denglu.main.kgdun + "',jinedaxie='"
                                        + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',liushuihao='"
                                        + liushuihaol.Text.Substring(kongge(liushuihaol.Text))
                                        + "',bilishoufei='"
                                        + Form1denglu.main.bilishoufei.ToString() + "',chehao='" + chehao.Trim() + "',pinming='"
                                        + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                        + double.Parse(textBox6.Text.ToString().Trim()) + "',pizhong='"
                                        + double.Parse(textBox7.Text.Trim())
                                        + "',jingzhong='" + double.Parse(textBox8.Text.Trim())
                                        + "',maozhongsibang='" + comboBox1.Text.Trim() + "',pizhongsibang='"
                                        + comboBox2.Text.Trim() + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker3.Text.Trim() + "',riqi='"
                                        + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                        + "',gongsiname='" + Form1denglu.main.gongsiname + "',feiyong='" + double.Parse(textBox13.Text.Trim())		
                                        + "',dianhua='" + Form1denglu.main.dianhua
                                        + "',zhongliang='" + zhongliang
                                        + "',shijikouliang='" + shijikouliang + "',lingkoupinming='"
                                        + comboBox3.Text.Trim() + "',lingkou='" + textBox5.Text.Trim()
                                        + "',shizhong='" + double.Parse(textBox9.Text.Trim())
                                        + "',danjia='" + textBox10.Text.Trim()
                                        + "',bei1='" + comboBox7.Text.Trim() + "',guige='" + comboBox6.Text.Trim()
                                        + "',bei2='" + comboBox8.Text.Trim()
                                        + "'";

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                cc = cc + ",feiyong2='" + double.Parse(label21.Text.Trim()) + "'";
                                mypar = mypar + ",'" + textBox10.Text
                                + "','" + comboBox7.Text + "','"
                                + double.Parse(label21.Text.Trim()) + "','"
                                + comboBox6.Text.Trim() + "','"
                                + comboBox8.Text.Trim() + "','"
                                + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                            else
                            {
                                cc = cc + ",feiyong2='0'";
                                mypar = mypar + ",'" + textBox10.Text + "','"
                                + comboBox7.Text
                                + "','0','" +
                                comboBox6.Text.Trim() + "','"
                                + comboBox8.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) + "','0','0','"
                                + comboBox1.Text.Trim() + "',' ','"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','0','"
                                + zhongliang + "','" + shijikouliang + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() 
                                + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','0','0','"
                                       + comboBox1.Text.Trim() + "',' ','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                        + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','0','"
                                       + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','0','0','"
                                       + comboBox1.Text.Trim() + "',' ','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                       + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','0','"
                                       + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                                else
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                       + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','0','0','"
                                       + comboBox1.Text.Trim() + "',' ','"
                                       + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                       + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','0','"
                                       + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + (double.Parse(textBox5.Text.Trim()) * 1000d).ToString()
                                       + "','" + double.Parse(textBox9.Text.Trim()) * 1000d 
                                       + "'";
                                }
                            }
                            double dayincishu3;
                            dayincishu3 = dayincishu + 1d;

                            cc = "UPDATE  emp set zhefangxishu='" + textBox32.Text.Trim()
                                        + "',fangliang='" + textBox34.Text.Trim() + "',dayincishu='"
                                        + dayincishu3 + "',kgdun='" + Form1denglu.main.kgdun + "',jinedaxie='"
                                        + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',liushuihao='"
                                        + liushuihaol.Text.Substring(kongge(liushuihaol.Text))
                                        + "',bilishoufei='"
                                        + Form1denglu.main.bilishoufei.ToString() + "',chehao='" + chehao.Trim() + "',pinming='"
                                        + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                        + double.Parse(textBox6.Text.ToString().Trim())
                                        + "',pizhong='0',jingzhong='0',maozhongsibang='"
                                        + comboBox1.Text.Trim() + "',pizhongsibang=' ',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                        + dateTimePicker5.Text.Trim() + "',riqi='" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',"
                                        + "gongsiname='" + Form1denglu.main.gongsiname + "',feiyong='" + double.Parse(textBox13.Text.Trim())
                                        + "',dianhua='" + Form1denglu.main.dianhua + "',zhongliang='" + zhongliang
                                        + "',shijikouliang='" + shijikouliang + "',lingkoupinming='"
                                        + comboBox3.Text.Trim() + "',lingkou='" + textBox5.Text.Trim()
                                        + "',shizhong='" + double.Parse(textBox9.Text.Trim())
                                        + "',danjia='" + textBox10.Text.Trim()
                                        + "',bei1='" + comboBox7.Text.Trim() + "',guige='" + comboBox6.Text.Trim()
                                        + "',bei2='" + comboBox8.Text.Trim()
                                        + "'";

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                cc = cc + ",feiyong2='" + double.Parse(label21.Text.Trim()) + "'";
                                mypar = mypar + ",'" + textBox10.Text
                                + "','" + comboBox7.Text + "','"
                                + double.Parse(label21.Text.Trim()) + "','"
                                + comboBox6.Text.Trim() + "','"
                                + comboBox8.Text.Trim() + "','"
                                + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                            else
                            {
                                cc = cc + ",feiyong2='0'";
                                mypar = mypar + ",'" + textBox10.Text + "','"
                                + comboBox7.Text
                                + "','0','" +
                                comboBox6.Text.Trim() + "','"
                                + comboBox8.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                        }
                        Form1denglu.main.maopibangfei = "mao";

                        System.Data.OleDb.OleDbConnection conte1 = new System.Data.OleDb.OleDbConnection();
                        conte1.ConnectionString = Form1denglu.main.SQL;
                        try
                        {
                            OleDbCommand comm1 = new OleDbCommand(mypar, conte1);
                            conte1.Open();
                            comm1.ExecuteNonQuery();
                            conte1.Close();
                        }
                        catch
                        { }
                        finally
                        {
                            conte1.Close();
                        }

                        cc = cc + ",pinmingname='" + textBox15.Text + "',danweiname='" + textBox16.Text
                              + "',maozhongsibangname='" + textBox28.Text + "',pizhongsibangname='" + textBox27.Text
                              + "',maozhongname='" + textBox18.Text + "',pizhongname='" + textBox19.Text
                              + "',jingzhongname='" + textBox20.Text
                              + "',shizhongname='" + textBox24.Text + "',bangfeiname='"
                              + textBox26.Text + "',kouliangname='" + textBox25.Text + "' ";
                        cc = cc + ",danjianame='" + Form1denglu.main.danjianame
                              + "',bei1name='" + textBox23.Text
                              + "',guigename='" + textBox17.Text
                              + "',bei2name='" + textBox21.Text + "'";

                        System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                        conte2.ConnectionString = Form1denglu.main.SQL;
                        try
                        {
                            conte2.Open();
                            OleDbCommand comm2 = new OleDbCommand(cc, conte2);
                            comm2.ExecuteNonQuery();
                            conte2.Close();
                        }
                        catch
                        { }
                        finally
                        {
                            conte2.Close();
                        }
                        MessageBox.Show("保存成功！");
                    }
                    else if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0d)
                    {
                        chanshengliushuihao();
                        string cc;
                        string mypar = "";
                        mypar = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values( ";
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0d)
                        {
                            Form1denglu.main.maopibangfei = "mao";

                            if (Form1denglu.main.kgdun == "kg")
                            {
                                mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + double.Parse(textBox8.Text.Trim()) + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                        + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                                else
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','" + double.Parse(textBox6.Text.Trim()) * 1000d + "','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','" + double.Parse(textBox8.Text.Trim()) * 1000d + "','" + comboBox1.Text.Trim() + "','" + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim()
                                        + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim()
                                        + "','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + (double.Parse(textBox5.Text.Trim()) * 1000d).ToString()
                                        + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                            }
                            double dayincishu4;
                            dayincishu4 = dayincishu + 1d;

                            cc = "UPDATE  emp set zhefangxishu='" + textBox32.Text.Trim()
                                            + "',fangliang='" + textBox34.Text.Trim() + "',dayincishu='"
                                            + dayincishu4 + "',kgdun='" + Form1denglu.main.kgdun + "',jinedaxie='"
                                            + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',liushuihao='"
                                            + liushuihaol.Text.Substring(kongge(liushuihaol.Text))
                                            + "',bilishoufei='"
                                            + Form1denglu.main.bilishoufei.ToString() + "',chehao='" + chehao.Trim() + "',pinming='"
                                            + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='"
                                            + double.Parse(textBox6.Text.ToString().Trim()) + "',pizhong='"
                                            + double.Parse(textBox7.Text.Trim())
                                            + "',jingzhong='" + double.Parse(textBox8.Text.Trim())
                                            + "',maozhongsibang='" + comboBox1.Text.Trim() + "',pizhongsibang='"
                                            + comboBox2.Text.Trim() + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim() + "',riqi='"
                                            + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim()
                                            + "',gongsiname='" + Form1denglu.main.gongsiname + "',feiyong='',dianhua='"
                                            + Form1denglu.main.dianhua + "',zhongliang='" + zhongliang
                                            + "',shijikouliang='" + shijikouliang + "',lingkoupinming='"
                                            + comboBox3.Text.Trim() + "',lingkou='" + textBox5.Text.Trim()
                                            + "',shizhong='" + double.Parse(textBox9.Text.Trim())
                                            + "'";

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                cc = cc + ",feiyong2='" + double.Parse(label21.Text.Trim()) + "'";
                                mypar = mypar + ",'" + textBox10.Text
                                + "','" + comboBox7.Text + "','"
                                + double.Parse(label21.Text.Trim()) + "','"
                                + comboBox6.Text + "','"
                                + comboBox8.Text + "','"
                                + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                            else
                            {
                                cc = cc + ",feiyong2='0'";
                                mypar = mypar + ",'" + textBox10.Text + "','"
                                + comboBox7.Text
                                + "','0','" +
                                comboBox6.Text + "','"
                                + comboBox8.Text + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                        }
                        else
                        {
                            Form1denglu.main.maopibangfei = "pi";


                            if (Form1denglu.main.kgdun == "kg")
                            {
                                mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                + comboBox5.Text.Trim() + "','0','" + double.Parse(textBox7.Text.Trim()) + "','0',' ','"
                                + comboBox2.Text.Trim() + "','"
                                + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()
                                + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','0','2','"
                                + zhongliang + "','" + shijikouliang + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.kgdun == "吨")
                            {
                                if (Form1denglu.main.gongshikouzhong == "%")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','0','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','0',' ','"
                                        + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()
                                        + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','0','2','"
                                        + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相乘")
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','0','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','0',' ','"
                                        + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()
                                        + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','0','2','"
                                        + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + textBox5.Text.Trim() + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                                else
                                {
                                    mypar = mypar + "'" + liushuihaol.Text.Trim() + "','" + chehao.Trim() + "','" + comboBox4.Text.Trim() + "','"
                                        + comboBox5.Text.Trim() + "','0','" + double.Parse(textBox7.Text.Trim()) * 1000d + "','0',' ','"
                                        + comboBox2.Text.Trim() + "','"
                                        + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim()
                                        + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + textBox32.Text.Trim() + "','" + textBox34.Text.Trim() + "','0','2','"
                                        + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000d).ToString() + "','" + comboBox3.Text.Trim() + "','" + (double.Parse(textBox5.Text.Trim()) * 1000d).ToString() + "','" + double.Parse(textBox9.Text.Trim()) * 1000d + "'";
                                }
                            }
                            double dayincishu3;
                            dayincishu3 = dayincishu + 1d;

                            cc = "UPDATE emp set zhefangxishu='" + textBox32.Text.Trim()
                                            + "',fangliang='" + textBox34.Text.Trim() + "',dayincishu='"
                                            + dayincishu3 + "',kgdun='" + Form1denglu.main.kgdun + "',jinedaxie='"
                                            + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',liushuihao='"
                                            + liushuihaol.Text.Substring(kongge(liushuihaol.Text))
                                            + "',bilishoufei='"
                                            + Form1denglu.main.bilishoufei.ToString() + "',chehao='" + chehao.Trim() + "',pinming='"
                                            + comboBox4.Text.Trim() + "',danwei='" + comboBox5.Text.Trim() + "',maozhong='0',pizhong='"
                                            + double.Parse(textBox7.Text.ToString().Trim())
                                            + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='"
                                            + comboBox2.Text.Trim() + "',maozhongshijian='"
                                            + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ")
                                            + dateTimePicker3.Text.Trim() + "',riqi='"
                                            + riqi.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',gongsiname='"
                                            + Form1denglu.main.gongsiname + "',dianhua='" + Form1denglu.main.dianhua
                                              + "',zhongliang='" + zhongliang
                                            + "',shijikouliang='" + shijikouliang + "',lingkoupinming='"
                                            + comboBox3.Text.Trim() + "',lingkou='" + textBox5.Text.Trim()
                                            + "',shizhong='" + double.Parse(textBox9.Text.Trim())
                                            + "'";

                            try//更新 生产记录 日期为到达堆场时间时间
                            {
                                DateTime riqisj1, riqisj2;
                                riqisj1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                riqisj2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (riqisj1 > riqisj2)
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker2.Text + " "
                                      + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    cc = cc + ",ruchangshijian='" + dateTimePicker1.Text + " "
                                      + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }

                            }
                            catch
                            {

                            }

                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                cc = cc
                                 + ",feiyong='" + double.Parse(textBox13.Text.Trim())
                                 + "',feiyong2='" + double.Parse(label21.Text.Trim()) + "'";
                                mypar = mypar + ",'" + textBox10.Text
                                + "','" + comboBox7.Text + "','"
                                + double.Parse(label21.Text.Trim()) + "','"
                                + comboBox6.Text + "','"
                                + comboBox8.Text + "','"
                                + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                            else
                            {
                                cc = cc + ",feiyong='"  + double.Parse(textBox13.Text.Trim()) 
                                 + "',feiyong2='" + double.Parse(label21.Text.Trim()) + "'";
                                mypar = mypar + ",'" + textBox10.Text
                                + "','" + comboBox7.Text + "','"
                                + double.Parse(label21.Text.Trim()) + "','"
                                + comboBox6.Text + "','"
                                + comboBox8.Text + "','"
                                + JinDaxie.ConvertSum(textBox13.Text.Trim())
                                        + "','" + textBox3.Text.Trim()
                                        + "','" + Form1denglu.main.zhibanliushuihao.ToString()
                                        + "','手工录单')";
                            }
                        }

                        cc = cc + ",pinmingname='" + textBox15.Text + "',danweiname='" + textBox16.Text
                              + "',maozhongsibangname='" + textBox28.Text + "',pizhongsibangname='" + textBox27.Text
                              + "',maozhongname='" + textBox18.Text + "',pizhongname='" + textBox19.Text
                              + "',jingzhongname='" + textBox20.Text
                              + "',shizhongname='" + textBox24.Text + "',bangfeiname='"
                              + textBox26.Text + "',kouliangname='" + textBox25.Text + "' ";

                        //加入更新和插入时的 运输单价
                        cc = cc + ",danjianame='" + Form1denglu.main.danjianame
                              + "',bei1name='" + textBox23.Text
                          + "',danjia='" + textBox10.Text
                          + "',bei1='" + comboBox7.Text + "',guige='" + comboBox6.Text
                          + "',bei2='" + comboBox8.Text 
                          + "',guigename='" + textBox17.Text
                          + "',bei2name='" + textBox21.Text + "' ";

                        System.Data.OleDb.OleDbConnection conte1 = new System.Data.OleDb.OleDbConnection();
                        conte1.ConnectionString = Form1denglu.main.SQL;
                        System.Data.OleDb.OleDbConnection conte2 = new System.Data.OleDb.OleDbConnection();
                        conte2.ConnectionString = Form1denglu.main.SQL;

                        try
                        {
                            OleDbCommand comm1 = new OleDbCommand(mypar, conte1);
                            conte1.Open();
                            comm1.ExecuteNonQuery();
                            conte1.Close();

                            conte2.Open();
                            OleDbCommand comm2 = new OleDbCommand(cc, conte2);
                            comm2.ExecuteNonQuery();
                            conte2.Close();
                        }
                        catch
                        { }
                        finally
                        {
                            conte1.Close();
                            conte2.Close();
                        }
                        MessageBox.Show("保存成功！");
                    }

                    button5.BackColor = Color.Transparent;
                    button5.Enabled = false;
                    button6.Enabled=true;
                    button6.BackColor = Color.PaleGreen;

                    try
                    {
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                            {
                                if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0d)//费用不为0，要输入预存款
                                {
                                    if (double.Parse(textBox8.Text.Trim()) > 0d && Form1denglu.main.jingzhongshoufei == "1"
                                        || Form1denglu.main.zongzhongshoufei == "1" && double.Parse(textBox6.Text.Trim()) > 0d && double.Parse(textBox8.Text.Trim()) == 0d)
                                    {
                                        chuliyucun();
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    Form1denglu.main.data();
                    Form1denglu.main.tianmaozh();
                    Form1denglu.main.tianpizh();
                }
                catch
                {
                }
            }
            catch
            {

            }
        }
        }
}
