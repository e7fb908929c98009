/*
 * Sets up the Qiyeban window when it loads. It sets the icon and the locale date formats, then
 * fills comboBox2 through comboBox6 from string arrays on Form1denglu.main and shows, hides, moves
 * and resizes controls according to the string settings on that same object. The window position
 * comes from an exact-match table on Form2main.kuan and Form2main.gao. The field layout comes from
 * a long run of separate if-blocks keyed on qiyongbei1, qiyongbei2, qiyongguige, qiyongdanjia,
 * kaiqishoufei, qiyonglingkou, qiyongfangliang, zhijiedanjia and gongshikouzhong, and later blocks
 * overwrite what earlier ones set, so their order decides the final layout. Last, it loads
 * comboBox1 from the lingkoujiegou table, applies the maopi mode and splits cheche between
 * chehaoBox and textBox3.
 */
using System;

using System.ComponentModel;



using System.Windows.Forms;

using System.Drawing;

using System.Data.OleDb;

using System.Data;


using System.Management;



using System.Net.Sockets;

using System.Timers;



namespace JALBELIO
{
	public partial class Qiyeban : ImeForm
	{

		/// <summary>
		/// Runs the whole setup in one pass and returns nothing. Most reads of Form1denglu.main sit
		/// outside any try block. A null main object, or a null setting string such as
		/// maozhongname, therefore throws out of this handler. Steps wrapped in empty catch blocks
		/// fail silently and leave the designer's values in place. Settings are compared as
		/// strings: some tests use != "0" and others == "1", so a value such as "2" counts as on
		/// for the first kind and off for the second.
		/// </summary>
		private void maopizhong_Load(object sender, System.EventArgs e)
		{
			try
			{
			
				// The icon path is the startup folder plus \ico\apple.ico. If that file cannot be
				// read, the Icon constructor throws. Because the locale calls share this try
				// block, they are skipped as well, and the form keeps its designer icon.
				Icon=new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath+"\\ico\\apple.ico");

					// Writes three format patterns into the locale whose id GetSystemDefaultLCID
					// returns: yy-MM-dd gives a two-digit year for the short date, yyyy-MM-dd a
					// four-digit year for the long date, and HH:mm:ss a 24-hour clock. The return
					// values of SetLocaleInfo are not checked, so a rejected pattern goes
					// unnoticed. As a Win32 call, SetLocaleInfo writes the user's locale settings
					// rather than a setting that belongs to this form.
					int m_locid = GetSystemDefaultLCID();
					SetLocaleInfo( m_locid, LOCALE_SSHORTDATE, "yy-MM-dd" );       // 短日期 
					SetLocaleInfo( m_locid, LOCALE_SLONGDATE, "yyyy-MM-dd" );
					SetLocaleInfo( m_locid, LOCALE_STIME, "HH:mm:ss" );
			
			}
			catch
			{
			}


			// Called before any list or layout work and outside a try block, so an exception from
			// it stops the rest of this handler.
			shezhiyanse();

			try
			{

				// Each loop stops at Length-1, so the last element of every array is never added.
				// An array of four entries adds indexes 0, 1 and 2, and an empty array adds
				// nothing because the bound is -1. Entries are trimmed before they are added. All
				// five loops share one try block, so a null array or a null entry ends that loop
				// and every loop after it, leaving the later combo boxes without items.
				for(int a=0;a<Form1denglu.main.pinmingzu.Length-1;a++)
				{comboBox2.Items.Add(Form1denglu.main.pinmingzu[a].Trim());}
				// Arrays map to boxes in a fixed order: danweizu feeds comboBox3, guigezu
				// comboBox4, bei1zu comboBox5 and bei2zu comboBox6, after pinmingzu has filled
				// comboBox2.
				for(int a=0;a<Form1denglu.main.danweizu.Length-1;a++)
				{comboBox3.Items.Add(Form1denglu.main.danweizu[a].Trim());}
				for(int a=0;a<Form1denglu.main.guigezu.Length-1;a++)
				{comboBox4.Items.Add(Form1denglu.main.guigezu[a].Trim());}
				for(int a=0;a<Form1denglu.main.bei1zu.Length-1;a++)
				{comboBox5.Items.Add(Form1denglu.main.bei1zu[a].Trim());}
				for(int a=0;a<Form1denglu.main.bei2zu.Length-1;a++)
				{comboBox6.Items.Add(Form1denglu.main.bei2zu[a].Trim());}
			}
			catch
			{}

			fengfengge();
																	

			// Both captions are assigned even when the group is about to be hidden, so later code
			// that measures label46.Text.Length and label47.Text.Length sees the configured names.
			// Only the exact string "0" hides the five controls; any other value leaves them
			// visible.
			label46.Text=Form1denglu.main.fangliangxishuname;
			label47.Text=Form1denglu.main.fangliangname;
			if(Form1denglu.main.qiyongfangliang=="0")
			{
				label46.Visible=false;
				label47.Visible=false;
				textBox11.Visible=false;
				textBox12.Visible=false;
				label48.Visible=false;
			}

		
			// Autocomplete is switched on for any zidongyunxing value other than "0". CustomSource
			// makes each box draw its suggestions from the matching collection on
			// Form1denglu.main. Suggest mode lists matches in a drop-down without writing text
			// into the box. All five boxes share one try block, so an exception on one assignment
			// leaves the boxes after it without suggestions.
			if(Form1denglu.main.zidongyunxing!="0")
			{
				try
				{
					comboBox2.AutoCompleteCustomSource=Form1denglu.main.pinmings;
					comboBox2.AutoCompleteSource=AutoCompleteSource.CustomSource;
					comboBox2.AutoCompleteMode=AutoCompleteMode.Suggest;

					comboBox3.AutoCompleteCustomSource=Form1denglu.main.danweis;
					comboBox3.AutoCompleteSource=AutoCompleteSource.CustomSource;
					comboBox3.AutoCompleteMode=AutoCompleteMode.Suggest;
					
					comboBox4.AutoCompleteCustomSource=Form1denglu.main.guiges;
					comboBox4.AutoCompleteSource=AutoCompleteSource.CustomSource;
					comboBox4.AutoCompleteMode=AutoCompleteMode.Suggest;

					comboBox5.AutoCompleteCustomSource=Form1denglu.main.bei1s;
					comboBox5.AutoCompleteSource=AutoCompleteSource.CustomSource;
					comboBox5.AutoCompleteMode=AutoCompleteMode.Suggest;
					
					comboBox6.AutoCompleteCustomSource=Form1denglu.main.bei2s;
					comboBox6.AutoCompleteSource=AutoCompleteSource.CustomSource;
					comboBox6.AutoCompleteMode=AutoCompleteMode.Suggest;
				}
				catch
				{}			
			}

		


			// Only the exact string "√" hides 字体颜色ToolStripMenuItem; any other value, including
			// "1", keeps it visible.
			if(Form1denglu.main.jinzhibeijing=="√")
			{
				字体颜色ToolStripMenuItem.Visible=false;
			}

			// For any main.name other than the exact literal "管理员", toolStripMenuItem2 is hidden
			// unconditionally. button8 is also hidden when pizhongcaozuo is "0". The match is
			// exact, so a name with surrounding spaces counts as a different name.
			if(Form1denglu.main.name!="管理员")
			{
				if(Form1denglu.main.pizhongcaozuo=="0")
				{
					button8.Visible=false;
				}

				toolStripMenuItem2.Visible=false;
			}

			
			// checkBox2 appears only when duoci is exactly "1". When yunxuyucun is also "0", it
			// moves to (384,24). checkBox1 takes that same spot further down when duoci is "0",
			// and the two cases cannot both apply, because checkBox1 is shown only when yunxuyucun
			// is "1".
			if(Form1denglu.main.duoci=="1")
			{
				
				checkBox2.Visible=true;
				if(Form1denglu.main.yunxuyucun=="0")
				{
					checkBox2.Location	=new Point(384,24);
				}
			}

			if(Form1denglu.main.qiyongxp=="0")
			{
				button9.Visible=false;
			}

			// textBox9 is editable only for the exact value "1"; every other value, not only "0",
			// makes it read-only.
			if(Form1denglu.main.yunxujinebianji=="1")
			{textBox9.ReadOnly=false;}
			else
			{textBox9.ReadOnly=true;}


			// label25 is made visible at (200,100) unconditionally, and no later step in this
			// handler moves or hides it.
			label25.Visible=true;
			label25.Location=new Point(200,100);

			// These four labels change text only for the exact string "吨"; any other kgdun value
			// leaves their designer text. label34 is handled separately further down, where its
			// text comes from gongshikouzhong and a kgdun test against "kg".
			if(Form1denglu.main.kgdun=="吨")
			{
				label12.Text="吨";
				label13.Text="吨";
				label14.Text="吨";
				label30.Text="吨";
			}	

			// Lengths are measured after Trim, so a name of four or more characters gets a bold 宋体
			// 10 font on its button, while a three-character name keeps the designer font. The
			// button texts set just below use the untrimmed names.
			if(Form1denglu.main.maozhongname.Trim().Length>3)
			{
				button1.Font=new Font("宋体",10,FontStyle.Bold);
			}
			if(Form1denglu.main.pizhongname.Trim().Length>3)
			{
				button2.Font=new Font("宋体",10,FontStyle.Bold);
			}
			if(Form1denglu.main.jingzhongname.Trim().Length>3)
			{
				button3.Font=new Font("宋体",10,FontStyle.Bold);
			}

			// button1 and button2 always get their name plus "记录". button3 is renamed to "当日" plus
			// jingzhongname only when qiyonglingdan is "0". For any other value it keeps its
			// designer text, though it may still have taken the bold font chosen above.
			button1.Text=Form1denglu.main.maozhongname+"记录";
			button2.Text=Form1denglu.main.pizhongname+"记录";

			if(Form1denglu.main.qiyonglingdan=="0")
			{
				button3.Text="当日"+Form1denglu.main.jingzhongname;
			}
																										

			// Placement is an exact-match table. A kuan with no branch falls to the final else. A
			// listed kuan paired with an unlisted gao sets nothing, so Location stays as it was.
			// Within a matched pair, shipin "1" together with lushu "4" picks a lower position.
			// Example: kuan 1280 with gao 768 gives (350,222) when shipin is "1" and lushu is "4",
			// and (350,122) otherwise.
			if(Form2main.kuan==800)
			{
				// Size (588,404) and a Refresh happen only when kuan is 800. The Size assignments
				// in the late layout blocks run afterwards and replace this size when their
				// conditions hold.
				Size=new Size(588,404);
				Location=new Point(112,126);
				this.Refresh();
			}
			else if(Form2main.kuan==1024)
			{
				// (208,120) is written first and is replaced by (248,190) when shipin is "1" and
				// lushu is "4".
				Location=new Point(208,120);
				if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
				{
					Location=new Point(248,190);
				}
			}
			else if(Form2main.kuan==1152)
			{

				if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
				{
					Location=new Point(288,222);
				}
				else
				{
					Location=new Point(262,130);
				}
				// This test runs after the if/else above and wins: with shipin "0" the location
				// becomes (282,120) whatever lushu holds. (262,130) survives only for other shipin
				// values that are not paired as "1" with lushu "4", for example shipin "1" with
				// lushu "2".
				if(Form1denglu.main.shipin=="0")
				{
					Location=new Point(282,120);
				}

			}
				
			else if(Form2main.kuan==1280)
			{
				if(Form2main.gao==720)
				{
					Location=new Point(320,110);
				}
				else if(Form2main.gao==768)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(350,222);
					}
					else
					{
						Location=new Point(350,122);
					}
				}
				else if(Form2main.gao==800)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(320,240);
					}
					else
					{
						Location=new Point(340,116);
					}
				}
				else if(Form2main.gao==960)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(360,322);
					}
					else
					{
						Location=new Point(340,146);
					}
				}
				else if(Form2main.gao==1024)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(350,322);
					}
					else
					{
						Location=new Point(340,210);
					}
				}
			}
			else if(Form2main.kuan==1360||Form2main.kuan==1366)
			{
				if(Form2main.gao==768)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(380,220);
					}
					else
					{
						Location=new Point(380,114);
					}
				}
				else if(Form2main.gao==1024)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(380,322);
					}
					else
					{
						Location=new Point(390,146);
					}
				}
			
			}
			else if(Form2main.kuan==1440)
			{
				if(Form2main.gao==900)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(420,300);
					}
					else
					{
						Location=new Point(420,160);
					}
				}
			}
			else if(Form2main.kuan==1600)
			{
				if(Form2main.gao==900)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(470,300);
					}
					else
					{
						Location=new Point(470,160);
					}
				}
			}
			else if(Form2main.kuan==1400)
			{
				if(Form2main.gao==1050)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(380,352);
					}
					else
					{
						Location=new Point(390,128);
					}
				}
			}
			else if(Form2main.kuan==1680)
			{
				if(Form2main.gao==1050)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(480,352);
					}
					else
					{
						Location=new Point(490,128);
					}
				}
			}
			else if(Form2main.kuan==1920)
			{
				if(Form2main.gao==1080)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(580,352);
					}
					else
					{
						Location=new Point(590,128);
					}
				}
				else if(Form2main.gao==1200)
				{
					if(Form1denglu.main.shipin=="1"&&Form1denglu.main.lushu=="4")
					{
						Location=new Point(580,382);
					}
					else
					{
						Location=new Point(590,158);
					}
				}
			}
			else
			{
				// Any kuan not listed above lands here, and only shipin chooses between the two
				// positions; lushu is not consulted.
				if(Form1denglu.main.shipin=="1")
				{
					Location=new Point(320,126);
				}
				else
				{
					Location=new Point(320,146);
				}
			}
			
			

			// With chehaoBox hidden, textBox3 is widened to 192 and moved to x 88 so it covers the
			// space chehaoBox used on that row. Any value other than "0" leaves both controls as
			// designed.
			if(Form1denglu.main.qiyongshengfenzimu=="0")
			{
				chehaoBox.Visible=false;
				textBox3.Size=new Size(192,26);
				textBox3.Location=new Point(88,53);
			}

			// Values "0" and "1" give button7 the "继 续" caption; every other value gives "响 铃".
			if(Form1denglu.main.xiangling=="0"||Form1denglu.main.xiangling=="1")
			{
				button7.Text="继 续";
			}
			else
			{
				button7.Text="响 铃" ;
			}

		
			// Caption labels follow one alignment rule. In the left column a three-character
			// caption sits at x 28, a four-character one at x 22 with bold 宋体 10, and any other
			// length keeps its designer place and font. The y value picks the row: 59, 98, 135,
			// 173, 212 and 250 for the six left rows here. Example: a four-character chehaoname
			// puts label5 6 pixels left of where a three-character name would sit, leaving room
			// for the extra bold character.
			label5.Text=Form1denglu.main.chehaoname;
			if(label5.Text.Length==3)
			{label5.Location=new Point(28,59);}
			else if(label5.Text.Length==4)
			{label5.Location=new Point(22,59);label5.Font=new Font("宋体",10,FontStyle.Bold);}


			label6.Text=Form1denglu.main.pinmingname;
			if(label6.Text.Length==3)
			{label6.Location=new Point(28,98);}
			else if(label6.Text.Length==4)
			{label6.Location=new Point(22,98);label6.Font=new Font("宋体",10,FontStyle.Bold);}


			label8.Text=Form1denglu.main.danweiname;
			if(label8.Text.Length==3)
			{label8.Location=new Point(28,135);}
			else if(label8.Text.Length==4)
			{label8.Location=new Point(22,135);label8.Font=new Font("宋体",10,FontStyle.Bold);}


			label42.Text=Form1denglu.main.guigename;
			if(label42.Text.Length==3)
			{label42.Location=new Point(28,173);}
			else if(label42.Text.Length==4)
			{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}

		

			label26.Text=Form1denglu.main.bei1name;
			if(label26.Text.Length==3)
			{label26.Location=new Point(28,212);}
			else if(label26.Text.Length==4)
			{label26.Location=new Point(22,212);label26.Font=new Font("宋体",10,FontStyle.Bold);}


			label41.Text=Form1denglu.main.bei2name;
			if(label41.Text.Length==3)
			{label41.Location=new Point(28,250);}
			else if(label41.Text.Length==4)
			{label41.Location=new Point(22,250);label41.Font=new Font("宋体",10,FontStyle.Bold);}




			// The right column uses the same rule shifted to x 320 for three characters and x 314
			// with bold for four. These three labels use rows 59, 98 and 135, and the labels that
			// follow use 173, 212, 250 and 289.
			label9.Text=Form1denglu.main.maozhongname;
			if(label9.Text.Length==3)
			{label9.Location=new Point(320,59);}
			else if(label9.Text.Length==4)
			{label9.Location=new Point(314,59);label9.Font=new Font("宋体",10,FontStyle.Bold);}


			label10.Text=Form1denglu.main.pizhongname;
			if(label10.Text.Length==3)
			{label10.Location=new Point(320,98);}
			else if(label10.Text.Length==4)
			{label10.Location=new Point(314,98);label10.Font=new Font("宋体",10,FontStyle.Bold);}


			label11.Text=Form1denglu.main.jingzhongname;
			if(label11.Text.Length==3)
			{label11.Location=new Point(320,135);}
			else if(label11.Text.Length==4)
			{label11.Location=new Point(314,135);label11.Font=new Font("宋体",10,FontStyle.Bold);}


			// These labels test length 4 before length 3. The result is the same as the other
			// order, because the two cases cannot both hold.
			label37.Text=Form1denglu.main.shizhongname;
			if(label37.Text.Length==4)
			{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
			else if(label37.Text.Length==3)
			{label37.Location=new Point(320,212);}

			

			label24.Text=Form1denglu.main.danjianame;
			if(label24.Text.Length==4)
			{label24.Location=new Point(314,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
			else if(label24.Text.Length==3)
			{label24.Location=new Point(320,250);}



			label33.Text=Form1denglu.main.bangfeiname;
			if(label33.Text.Length==4)
			{label33.Location=new Point(314,289);label33.Font=new Font("宋体",10,FontStyle.Bold);}
			else if(label33.Text.Length==3)
			{label33.Location=new Point(320,289);}

			

			label36.Text=Form1denglu.main.kouliangname;
			if(label36.Text.Length==4)
			{label36.Location=new Point(314,173);label36.Font=new Font("宋体",10,FontStyle.Bold);}
			else if(label36.Text.Length==3)
			{label36.Location=new Point(320,173);}

			

			// label3 and label4 take their text without any length-based placement. button7 is
			// forced visible whatever caption it received earlier.
			label3.Text=Form1denglu.main.maozhongsibangname;
			label4.Text=Form1denglu.main.pizhongsibangname;
			
			button7.Visible=true;

			// label1 moves left as the trimmed gongsiname grows: up to 4 characters x 210, up to 6
			// x 196, up to 8 x 180, up to 10 x 160, up to 14 x 146, up to 18 x 120. Example: a
			// 7-character name fails the first two tests and lands at x 180. Names longer than 18
			// characters keep the designer position. The text set later from the form's own
			// gongsiname field does not repeat this placement.
			label1.Text=Form1denglu.main.gongsiname;

				if(Form1denglu.main.gongsiname.Trim().Length<=4)
				{
					label1.Location=new Point(210,6);
				}
				else if(Form1denglu.main.gongsiname.Trim().Length<=6)
				{
					label1.Location=new Point(196,6);
				}
				else if(Form1denglu.main.gongsiname.Trim().Length<=8)
				{
					label1.Location=new Point(180,6);
				}
				else if(Form1denglu.main.gongsiname.Trim().Length<=10)
				{
					label1.Location=new Point(160,6);
				}
				else if(Form1denglu.main.gongsiname.Trim().Length<=14)
				{
					label1.Location=new Point(146,6);
				}
				else if(Form1denglu.main.gongsiname.Trim().Length<=18)
				{
					label1.Location=new Point(120,6);
				}

			// The bei1 row (label26, comboBox5, button13) is hidden for "0". Later blocks move
			// controls based on qiyongbei1 but never make these three visible again.
			if(Form1denglu.main.qiyongbei1=="0")
			{
				label26.Visible=false;
				comboBox5.Visible=false;
				button13.Visible=false;
			}

			// With qiyongdanjia "0", label24, textBox4 and label35 are hidden. Otherwise, when
			// zhijiedanjia is "1", label24 takes the bangfeiname caption and the
			// label33/textBox9/label43 group is hidden, so textBox4 stands under the bangfeiname
			// caption. Later blocks move these controls, and only a few branches change their
			// visibility again.
			if(Form1denglu.main.qiyongdanjia=="0")
			{
				label24.Visible=false;
				textBox4.Visible=false;
				label35.Visible=false;
			}
			else  if(Form1denglu.main.zhijiedanjia=="1")
			{
				label24.Text=Form1denglu.main.bangfeiname;
				label33.Visible=false;
				textBox9.Visible=false;
				label43.Visible=false;
			}

			// label34's text depends on the trimmed gongshikouzhong. For "相加" it follows kgdun:
			// exactly "kg" gives "kg" and any other value gives "吨". For any other gongshikouzhong
			// it becomes "%". The "相乘" branches below set label34 to "kg" afterwards, so for that
			// value this choice does not last.
			if(Form1denglu.main.qiyonglingkou=="1")
			{
				if(Form1denglu.main.gongshikouzhong.Trim().Equals("相加"))
				{
					if(Form1denglu.main.kgdun=="kg")
					{label34.Text="kg";}
					else
					{label34.Text="吨";}
				}
				else
				{label34.Text="%";}
			}

			// qiyonglingkou "0" hides the whole group, including comboBox1, label30 and label38.
			// For any other value, a trimmed "相乘" shows comboBox1 beside a narrowed textBox5 and
			// sets label34 to "kg", and any other gongshikouzhong hides comboBox1.
			if(Form1denglu.main.qiyonglingkou=="0")
			{
				label36.Visible=false;
				textBox5.Visible=false;
				label34.Visible=false;
				label37.Visible=false;
				label38.Visible=false;
				label30.Visible=false;
				comboBox1.Visible=false;
			}

			else if(Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
			{
				comboBox1.Visible=true;
				textBox5.Size=new Size(77,29);
				label34.Visible=true;
				label34.Text="kg";

				// With qiyongguige, qiyongbei1 and qiyongbei2 all "0", comboBox1 and textBox5 move
				// into the left column at row 169, the space those rows would otherwise use.
				// label36 is first put at x 33 and then moved to 28 or 22 for three- or
				// four-character captions, so x 33 remains only for other lengths.
				if(Form1denglu.main.qiyongguige=="0"&&Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongbei2=="0")
				{
					comboBox1.Location=new Point(88,169);
					comboBox1.Size=new Size(104,27);
					label36.Location=new Point(33,175);
					if(label36.Text.Length==3)
					{label36.Location=new Point(28,175);}
					else if(label36.Text.Length==4)
					{label36.Location=new Point(22,175);label36.Font=new Font("宋体",10,FontStyle.Bold);}

					textBox5.Location=new Point(197,169);
					textBox5.Size=new Size(82,27);
					label34.Location=new Point(283,177);
					label34.Visible=true;
					label34.Text="kg";

				}
				
				// With only qiyongguige on, the label42/comboBox4/button12 row moves down to row
				// 212 (combo at y 206), and comboBox1 stays in the left column at y 167. label42
				// falls back to x 33 when its caption is neither three nor four characters long.
				if(Form1denglu.main.qiyongguige=="1"&&Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongbei2=="0")
				{
					comboBox1.Location=new Point(88,167);
					if(label42.Text.Length==3)
					{label42.Location=new Point(28,212);}
					else if(label42.Text.Length==4)
					{label42.Location=new Point(22,212);label42.Font=new Font("宋体",10,FontStyle.Bold);}
					else
					{label42.Location=new Point(33,212);}
					comboBox4.Location=new Point(88,206);
					comboBox4.Size=new Size(192,28);
					button12.Location=new Point(283,205);

				}
			}

			else
			{
				comboBox1.Visible=false;
			}					
																		

			// These hides run after the block above, but that block requires qiyongguige "1", so
			// it never places a row that is then hidden here.
			if(Form1denglu.main.qiyongguige=="0")
			{
				label42.Visible=false;
				comboBox4.Visible=false;
				button12.Visible=false;
			}

			
			if(Form1denglu.main.qiyongbei2=="0")
			{
				label41.Visible=false;
				comboBox6.Visible=false;
				button14.Visible=false;
			}
																										

			// panel4 gets this pale background unconditionally. The same
			// Color.FromArgb(249,255,230) is assigned again to panel2, panel3 and panel4
			// throughout the blocks below.
			panel4.BackColor=Color.FromArgb(249,255,230);

			// From here on the layout blocks are separate if statements, not an else chain.
			// Several can match one configuration, and each later match overwrites locations,
			// sizes and visibility set by an earlier one. This first block covers both bei rows
			// off, qiyongdanjia "1" or kaiqishoufei not "0", qiyonglingkou "1" and a
			// gongshikouzhong other than "相乘", and it splits on zhijiedanjia.
			if(Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongbei2=="0")
			{
				if(Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
				{
					if(Form1denglu.main.qiyonglingkou=="1")
					{
						if(!Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
						{
							comboBox1.Visible=false;
							label34.Visible=true;

							if(Form1denglu.main.zhijiedanjia=="1")
							{
								panel3.Visible=true;
								panel1.Location=new Point(6,84);
								panel1.Size=new Size(512,280);
								panel4.Visible=true;
								panel4.BackColor=Color.FromArgb(249,255,230);
								panel4.Location=new Point(7,64);
								panel2.Location=new Point(7,324);
								panel3.Location=new Point(8,3);
								panel2.BackColor=Color.FromArgb(249,255,230);
							
								// The three record buttons are sized 105x54 at x 9, 131 and 255,
								// with button8 at x 522, all at y 5. This same group of lines
								// recurs in most blocks below. The qiyongguige-on block further
								// down uses height 56 and y 9 instead, and whichever block runs
								// last decides.
								button1.Size=new Size(105,54);
								button2.Size=new Size(105,54);
								button3.Size=new Size(105,54);
								button1.Location=new Point(9,5);
								button2.Location=new Point(131,5);
								button3.Location=new Point(255,5);
								button8.Location=new Point(522,5);


								// label24 is re-captioned with bangfeiname and placed on left row
								// 212, with textBox4 at 185 wide beside it. A caption shorter than
								// three characters goes to x 33.
								label24.Text=Form1denglu.main.bangfeiname;
								if(label24.Text.Length==4)
								{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label24.Text.Length==3)
								{label24.Location=new Point(28,212);}
								else if(label24.Text.Length<3)
								{label24.Location=new Point(33,212);}

								textBox4.Location=new Point(88,206);
								textBox4.Size=new Size(185,29);
								label35.Location=new Point(280,212);
							}
							else
							{
								// Without zhijiedanjia "1", panel3 is hidden, panel1 grows to 300
								// tall and panel2 becomes a 26-pixel strip at y 362.
								// label24/textBox4 go to left row 250 and label33/textBox9 to
								// right row 250, so both share one line.
								panel3.Visible=false;
								panel1.Location=new Point(6,84);
								panel1.Size=new Size(512,300);
								panel2.Location=new Point(7,362);
								panel2.Size=new Size(510,26);
								panel3.Location=new Point(8,2);
								panel2.BackColor=Color.FromArgb(249,255,230);

								button1.Size=new Size(105,54);
								button2.Size=new Size(105,54);
								button3.Size=new Size(105,54);
								button1.Location=new Point(9,5);
								button2.Location=new Point(131,5);
								button3.Location=new Point(255,5);
								button8.Location=new Point(522,5);


								panel4.Visible=true;
								panel4.BackColor=Color.FromArgb(249,255,230);
								panel4.Location=new Point(7,64);


								if(label24.Text.Length==3)
								{label24.Location=new Point(28,250);}
								else if(label24.Text.Length==4)
								{label24.Location=new Point(22,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label24.Location=new Point(33,250);}

								textBox4.Location=new Point(88,244);
								textBox4.Size=new Size(185,29);
								label35.Location=new Point(280,251);


								if(label33.Text.Length==4)
								{label33.Location=new Point(314,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label33.Text.Length==3)
								{label33.Location=new Point(320,250);}	
								else
								{label33.Location=new Point(326,250);}	

								textBox9.Location=new Point(381,244);

								label43.Location=new Point(461,251);
							}
						}
					}
				}
			}
			// This block reacts to qiyongbei2 "0" alone, whatever qiyongbei1 holds. Its first
			// branch (qiyongdanjia "1" or kaiqishoufei not "0", with qiyonglingkou not "1") moves
			// label24/textBox4 to right row 173 and label33/textBox9 to right row 212. The else-if
			// is reached whenever that test fails, which includes every qiyonglingkou "1" case.
			// Example: bei rows off, qiyongdanjia "1", kaiqishoufei "0", zhijiedanjia "1",
			// qiyonglingkou "1", "相加": the first block left label24 on left row 212, and the
			// else-if here moves it to right row 250 with textBox4 at (381,244).
			if(Form1denglu.main.qiyongbei2=="0")
			{
				if((Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")&&Form1denglu.main.qiyonglingkou!="1")
				{
						if(label24.Text.Length==4)
						{label24.Location=new Point(314,173);label24.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label24.Text.Length==3)
						{label24.Location=new Point(320,173);}	
						else
						{label24.Location=new Point(326,173);}	

						
						textBox4.Location=new Point(381,167);


						label35.Location=new Point(461,174);


						// Unlike label24 above, label33 has no plain else here, so a caption
						// longer than four characters keeps whatever position it already had.
						if(label33.Text.Length==4)
						{label33.Location=new Point(314,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label33.Text.Length==3)
						{label33.Location=new Point(320,212);}	
						else if(label33.Text.Length<3)
						{label33.Location=new Point(326,212);}	
						

						textBox9.Location=new Point(381,207);


						label43.Location=new Point(461,213);


						// In this branch panel2 is 52 tall at y 324 and panel3 is shown. The
						// else-if branch below instead hides panel3 and shrinks panel2 to a
						// 16-pixel strip at y 362.
						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,290);
						panel2.Location=new Point(7,324);
						panel2.Size=new Size(510,52);
						panel3.Visible=true;
						panel3.Location=new Point(7,10);
						panel2.BackColor=Color.FromArgb(249,255,230);
					
						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);


						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel4.Location=new Point(7,64);

				}
				else if(Form1denglu.main.zhijiedanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
				{
					if(Form1denglu.main.gongshikouzhong.Trim()!="相乘")
					{
						if(Form1denglu.main.zhijiedanjia=="1")
						{
							if(label24.Text.Length==4)
							{label24.Location=new Point(314,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label24.Text.Length==3)
							{label24.Location=new Point(320,250);}	
							else
							{label24.Location=new Point(326,250);}	
						

						
							textBox4.Location=new Point(381,244);


							label35.Location=new Point(461,251);
						}
						if(Form1denglu.main.kaiqishoufei!="0")
						{
							if(label33.Text.Length==4)
							{label33.Location=new Point(314,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(320,250);}	
							else if(label33.Text.Length<3)
							{label33.Location=new Point(326,250);}	

						

							textBox9.Location=new Point(381,244);


							label43.Location=new Point(461,251);
						}

						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,290);
						panel2.Location=new Point(7,362);
						panel2.Size=new Size(510,16);
						panel3.Visible=false;
						panel3.Location=new Point(8,3);
						panel2.BackColor=Color.FromArgb(249,255,230);
					
						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);


						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel4.Location=new Point(7,64);

					}
				}



				// With qiyongdanjia and kaiqishoufei both "0" and qiyonglingkou "1": for "相乘",
				// comboBox1 (62 wide) and textBox5 share right row 167 with label34 "kg" after
				// them, while label37, label38 and label30 take right row 212. For any other
				// value, comboBox1 is hidden and only the panel and button layout is applied.
				if(Form1denglu.main.qiyongdanjia=="0"&&Form1denglu.main.kaiqishoufei=="0"&&Form1denglu.main.qiyonglingkou=="1")
				{
					if(Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
					{
						comboBox1.Visible=true;
						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,280);
						panel4.Location=new Point(7,64);
						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel2.Location=new Point(7,324);
						panel2.Size=new Size(510,58);
						panel2.BackColor=Color.FromArgb(249,255,230);
						panel3.Visible=true;
						panel3.Location=new Point(7,13);

						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);
						
						label30.Location=new Point(461,213);
						label38.Location=new Point(388,212);

						if(label37.Text.Length==4)
						{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label37.Text.Length==3)
						{label37.Location=new Point(320,212);}	
						else if(label37.Text.Length<3)
						{label37.Location=new Point(326,212);}	

						comboBox1.Location=new Point(316,167);
						comboBox1.Size=new Size(62,28);
						textBox5.Location=new Point(381,167);
						textBox5.Size=new Size(77,29);
						label34.Visible=true;
						label34.Text="kg";
						label34.Location=new Point(461,174);
					}
					else
					{
						comboBox1.Visible=false;
						label34.Visible=true;
						
						panel3.Visible=true;
						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,290);
						panel2.Location=new Point(7,324);
						panel2.Size=new Size(510,54);
						panel3.Location=new Point(7,10);
						panel2.BackColor=Color.FromArgb(249,255,230);

						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);


						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel4.Location=new Point(7,64);

					}
				}


			}



			// This is the qiyongbei2 "1" counterpart. When qiyonglingkou is not "1",
			// label24/textBox4 and label33/textBox9 again go to right rows 173 and 212, but panel2
			// becomes a 20-pixel strip at y 362 and panel3 is hidden rather than shown.
			if(Form1denglu.main.qiyongbei2=="1")
			{
				if(Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
				{
					if(Form1denglu.main.qiyonglingkou!="1")
					{
						if(label24.Text.Length==4)
						{label24.Location=new Point(314,173);label24.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label24.Text.Length==3)
						{label24.Location=new Point(320,173);}	
						else
						{label24.Location=new Point(326,173);}	

						
						textBox4.Location=new Point(381,167);


						label35.Location=new Point(461,174);


						if(label33.Text.Length==4)
						{label33.Location=new Point(314,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label33.Text.Length==3)
						{label33.Location=new Point(320,212);}	
						else if(label33.Text.Length<3)
						{label33.Location=new Point(326,212);}	

						

						textBox9.Location=new Point(381,207);


						label43.Location=new Point(461,213);

						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,290);
						panel2.Location=new Point(7,362);
						panel2.Size=new Size(510,20);
						panel3.Visible=false;
						panel2.BackColor=Color.FromArgb(249,255,230);

						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);

						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel4.Location=new Point(7,64);

					}
				}

				// The same qiyongdanjia-and-kaiqishoufei-off, qiyonglingkou "1" case as in the
				// qiyongbei2 "0" block, but panel3 is hidden and panel2 shrinks to a 10-pixel
				// strip at y 362, or 20 pixels for values other than "相乘".
				if(Form1denglu.main.qiyongdanjia=="0"&&Form1denglu.main.kaiqishoufei=="0"&&Form1denglu.main.qiyonglingkou=="1")
				{
					if(Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
					{
						comboBox1.Visible=true;
						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,280);
						panel4.Location=new Point(7,64);
						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel2.Location=new Point(7,362);
						panel2.Size=new Size(510,10);
						panel3.Visible=false;
						panel2.BackColor=Color.FromArgb(249,255,230);

						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);


						if(label37.Text.Length==4)
						{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label37.Text.Length==3)
						{label37.Location=new Point(320,212);}	
						else if(label37.Text.Length<3)
						{label37.Location=new Point(326,212);}	

						label30.Location=new Point(461,213);
						label38.Location=new Point(388,212);

						comboBox1.Location=new Point(316,167);
						comboBox1.Size=new Size(62,28);
						textBox5.Size=new Size(77,29);
						textBox5.Location=new Point(381,167);
						label34.Visible=true;
						label34.Text="kg";
						label34.Location=new Point(461,174);

					}
					else
					{
						comboBox1.Visible=false;
						label34.Visible=true;

						panel1.Location=new Point(6,84);
						panel1.Size=new Size(512,290);
						panel2.Location=new Point(7,362);
						panel2.Size=new Size(510,20);
						panel3.Visible=false;
						panel2.BackColor=Color.FromArgb(249,255,230);

						button1.Size=new Size(105,54);
						button2.Size=new Size(105,54);
						button3.Size=new Size(105,54);
						button1.Location=new Point(9,5);
						button2.Location=new Point(131,5);
						button3.Location=new Point(255,5);
						button8.Location=new Point(522,5);

						panel4.Visible=true;
						panel4.BackColor=Color.FromArgb(249,255,230);
						panel4.Location=new Point(7,64);

					}
				}

				// && binds tighter than ||, so this reads (qiyongdanjia "1" and zhijiedanjia "1")
				// or kaiqishoufei "1". kaiqishoufei is compared with "1" here, while other tests
				// treat any value other than "0" as on; a value such as "2" passes those tests but
				// not this one.
				if(Form1denglu.main.qiyongdanjia=="1"&&Form1denglu.main.zhijiedanjia=="1"||Form1denglu.main.kaiqishoufei=="1")
				{
					if(Form1denglu.main.qiyonglingkou=="1")
					{
						// panel3 is shown at (8,3) with the pale background. For kaiqishoufei "1",
						// label33/textBox9 move to right row 250, and for "相乘", comboBox1 is
						// narrowed to 63 at (315,168) next to textBox5.
						panel2.Location=new Point(7,348);
						panel2.Size=new Size(510,40);
						panel3.Location=new Point(8,3);
						panel3.Visible=true;
						panel2.BackColor=Color.FromArgb(249,255,230);
						panel3.BackColor=Color.FromArgb(249,255,230);

						if(Form1denglu.main.kaiqishoufei=="1")
						{
							if(label33.Text.Length==4)
							{label33.Location=new Point(314,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(320,250);}	
							else
							{label33.Location=new Point(326,250);}	

							textBox9.Location=new Point(381,244);
							label43.Location=new Point(461,251);
						}

						if(Form1denglu.main.gongshikouzhong.Trim()=="相乘")
						{
							comboBox1.Size=new Size(63,27);
							comboBox1.Location=new Point(315,168);
						}
					}
				}
			}



			// This block covers qiyongguige and both bei rows off, qiyongdanjia "1" or
			// kaiqishoufei not "0", and qiyonglingkou "1". For values other than "相乘",
			// label24/textBox4 and label33/textBox9 stack in the left column at rows 173 and 212,
			// with each box widened to 192. The three-character x is 26 here, not the 28 used
			// elsewhere.
			if(Form1denglu.main.qiyongguige=="0"&&Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongbei2=="0")
			{
				if(Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
				{
					if(Form1denglu.main.qiyonglingkou=="1")
					{
						if(Form1denglu.main.gongshikouzhong.Trim()!="相乘")
						{

							if(label24.Text.Length==3)
							{label24.Location=new Point(26,173);}
							else if(label24.Text.Length==4)
							{label24.Location=new Point(22,173);label24.Font=new Font("宋体",10,FontStyle.Bold);}
							else
							{label24.Location=new Point(33,173);}

							
							textBox4.Location=new Point(88,167);
							textBox4.Size=new Size(192,29);

							label35.Location=new Point(285,176);

							textBox9.Location=new Point(88,206);
							textBox9.Size=new Size(192,29);

							label43.Location=new Point(285,214);


							if(label33.Text.Length==3)
							{label33.Location=new Point(26,212);}
							else if(label33.Text.Length==4)
							{label33.Location=new Point(22,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else
							{label33.Location=new Point(33,212);}	

							

							panel1.Location=new Point(6,84);
							panel1.Size=new Size(512,290);
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,59);
							panel3.Visible=true;
							panel3.Location=new Point(7,7);
							panel2.BackColor=Color.FromArgb(249,255,230);
						
							button1.Size=new Size(105,54);
							button2.Size=new Size(105,54);
							button3.Size=new Size(105,54);
							button1.Location=new Point(9,5);
							button2.Location=new Point(131,5);
							button3.Location=new Point(255,5);
							button8.Location=new Point(522,5);


							panel4.Visible=true;
							panel4.BackColor=Color.FromArgb(249,255,230);
							panel4.Location=new Point(7,64);

						}
						else
						{
							// In the "相乘" case comboBox1 keeps right row 167, so the other rows
							// are placed around it. With zhijiedanjia "1" or kaiqishoufei not "0",
							// textBox4 and textBox9 are narrowed to 78 at right y 206, and
							// label37's row moves up to 173.
							if(Form1denglu.main.zhijiedanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
							{
								if(label24.Text.Length==3)
								{label24.Location=new Point(320,212);}
								else if(label24.Text.Length==4)
								{label24.Location=new Point(314,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label24.Location=new Point(326,212);}

								
								textBox4.Location=new Point(381,206);
								textBox4.Size=new Size(78,29);

								label35.Location=new Point(461,213);

								if(label37.Text.Length==3)
								{label37.Location=new Point(320,173);}
								else if(label37.Text.Length==4)
								{label37.Location=new Point(314,173);label37.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label37.Location=new Point(326,173);}

								label30.Location=new Point(461,174);
								label38.Location=new Point(388,173);

								
							

								if(label33.Text.Length==3)
								{label33.Location=new Point(320,212);}
								else if(label33.Text.Length==4)
								{label33.Location=new Point(314,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label33.Location=new Point(326,212);}	

								

								textBox9.Location=new Point(381,206);
								textBox9.Size=new Size(78,29);

								label43.Location=new Point(461,213);



								
							}
							else
							{

								if(label37.Text.Length==3)
								{label37.Location=new Point(320,173);}
								else if(label37.Text.Length==4)
								{label37.Location=new Point(314,173);label37.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label37.Location=new Point(326,173);}

								label30.Location=new Point(461,174);
								label38.Location=new Point(388,173);

								
							

								if(label33.Text.Length==3)
								{label33.Location=new Point(320,212);}
								else if(label33.Text.Length==4)
								{label33.Location=new Point(314,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label33.Location=new Point(326,212);}	

								

								textBox9.Location=new Point(381,206);
								textBox9.Size=new Size(78,29);

								label43.Location=new Point(461,213);




                                if (label24.Text.Length == 3)
								{label24.Location=new Point(26,212);}
								else if(label24.Text.Length==4)
								{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else
								{label24.Location=new Point(33,212);}

								textBox4.Location=new Point(88,206);
								textBox4.Size=new Size(192,28);

								label35.Location=new Point(283,214);


								label33.Visible=true;
							}		
							// These panel and button settings follow both sub-branches, so every
							// "相乘" configuration of this block shares them.
							panel1.Location=new Point(6,84);
							panel1.Size=new Size(512,290);
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,59);
							panel3.Visible=true;
							panel3.Location=new Point(7,7);
							panel2.BackColor=Color.FromArgb(249,255,230);

							button1.Size=new Size(105,54);
							button2.Size=new Size(105,54);
							button3.Size=new Size(105,54);
							button1.Location=new Point(9,5);
							button2.Location=new Point(131,5);
							button3.Location=new Point(255,5);
							button8.Location=new Point(522,5);

							panel4.Visible=true;
							panel4.BackColor=Color.FromArgb(249,255,230);
							panel4.Location=new Point(7,64);
						}

					}
				}
			}


			// This block covers qiyongguige on with both bei rows off. The test reads kaiqishoufei
			// not "0", or qiyongdanjia and zhijiedanjia both "1", because && binds tighter than
			// ||. In both gongshikouzhong cases the guige row moves to left row 173, and left row
			// 212 goes to label33/textBox9 when kaiqishoufei is not "0", otherwise to
			// label24/textBox4. panel1 and panel4 sit 10 pixels lower than in other blocks, and
			// the buttons grow to 56 tall at y 9.
			if(Form1denglu.main.qiyongguige=="1"&&Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongbei2=="0")
			{
				if(Form1denglu.main.kaiqishoufei!="0"||Form1denglu.main.qiyongdanjia=="1"&&Form1denglu.main.zhijiedanjia=="1")
				{
					if(Form1denglu.main.qiyonglingkou=="1")
					{
						// This comparison and several below do not trim gongshikouzhong, while the
						// earlier ones do. A stored value with surrounding spaces passes the
						// trimmed tests as "相乘" but fails these.
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							comboBox1.Location=new Point(316,167);
							comboBox1.Size=new Size(63,28);
							textBox5.Size=new Size(77,29);
							textBox5.Location=new Point(381,167);
							label34.Location=new Point(461,174);
							label34.Visible=true;
							label34.Text="kg";
							if(label42.Text.Length==3)
							{label42.Location=new Point(28,173);}
							else if(label42.Text.Length==4)
							{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}
							else
							{label42.Location=new Point(33,173);}
							comboBox4.Location=new Point(88,167);
							comboBox4.Size=new Size(192,28);
							button12.Location=new Point(283,165);
							
							if(Form1denglu.main.kaiqishoufei!="0")
							{
								if(label33.Text.Length==4)
								{label33.Location=new Point(22,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label33.Text.Length==3)
								{label33.Location=new Point(26,212);}
								else
								{label33.Location=new Point(33,212);}

								textBox9.Location=new Point(88,206);
								textBox9.Size=new Size(192,29);

								label43.Location=new Point(285,214);
							}
							else
							{
								if(label24.Text.Length==4)
								{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label24.Text.Length==3)
								{label24.Location=new Point(28,212);}
								else
								{label24.Location=new Point(33,212);}
								
								textBox4.Location=new Point(88,206);
								textBox4.Size=new Size(192,28);

								label35.Location=new Point(279,212);
							}



							panel1.Location=new Point(6,94);
							panel1.Size=new Size(512,290);
							panel4.Visible=true;
							panel4.BackColor=Color.FromArgb(249,255,230);
							panel4.Location=new Point(7,74);
							panel2.Location=new Point(7,334);
							panel2.Size=new Size(510,50);
							panel3.Visible=true;
							panel3.Location=new Point(7,5);
							panel2.BackColor=Color.FromArgb(249,255,230);

							button1.Size=new Size(105,56);
							button2.Size=new Size(105,56);
							button3.Size=new Size(105,56);
							button1.Location=new Point(9,9);
							button2.Location=new Point(131,9);
							button3.Location=new Point(255,9);
							button8.Location=new Point(522,9);

						}
						else
						{
							if(label42.Text.Length==3)
							{label42.Location=new Point(28,173);}
							else if(label42.Text.Length==4)
							{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}
							else
							{label42.Location=new Point(33,173);}
							comboBox4.Location=new Point(88,167);
							comboBox4.Size=new Size(192,28);
							button12.Location=new Point(283,165);
							
							if(Form1denglu.main.kaiqishoufei!="0")
							{
								if(label33.Text.Length==4)
								{label33.Location=new Point(22,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label33.Text.Length==3)
								{label33.Location=new Point(28,212);}
								else
								{label33.Location=new Point(33,212);}

								textBox9.Location=new Point(88,206);
								textBox9.Size=new Size(192,29);

								label43.Location=new Point(285,213);
							}
							else
							{
								if(label24.Text.Length==4)
								{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label24.Text.Length==3)
								{label24.Location=new Point(28,212);}
								else
								{label24.Location=new Point(33,212);}
								
								textBox4.Location=new Point(88,206);
								textBox4.Size=new Size(192,28);

								label35.Location=new Point(286,212);
							}



							panel1.Location=new Point(6,94);
							panel1.Size=new Size(512,290);
							panel4.Visible=true;
							panel4.BackColor=Color.FromArgb(249,255,230);
							panel4.Location=new Point(7,74);
							panel2.Location=new Point(7,334);
							panel2.Size=new Size(510,50);
							panel3.Visible=true;
							panel3.Location=new Point(7,5);
							panel2.BackColor=Color.FromArgb(249,255,230);

							button1.Size=new Size(105,56);
							button2.Size=new Size(105,56);
							button3.Size=new Size(105,56);
							button1.Location=new Point(9,9);
							button2.Location=new Point(131,9);
							button3.Location=new Point(255,9);
							button8.Location=new Point(522,9);
						}
					}
				}
			}



			// This block covers qiyongbei1 "1", qiyongbei2 "0" and qiyonglingkou "1". When
			// kaiqishoufei is not "0" and the value is "相乘", label33 is re-captioned with
			// bangfeiname, its row moves to right row 250 and panel5 is shown at y 369.
			// Afterwards, with qiyongdanjia and zhijiedanjia "1", label24 takes bangfeiname too,
			// so both captions can show the same text.
			if(Form1denglu.main.qiyongbei1=="1"&&Form1denglu.main.qiyongbei2=="0"&&Form1denglu.main.qiyonglingkou=="1")
			{
				if(Form1denglu.main.kaiqishoufei!="0"&&Form1denglu.main.gongshikouzhong=="相乘")
				{
					comboBox1.Size=new Size(63,27);
					comboBox1.Location=new Point(315,168);
					label33.Text=Form1denglu.main.bangfeiname;
					if(label33.Text.Length==4)
					{label33.Location=new Point(314,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
					else if(label33.Text.Length==3)
					{label33.Location=new Point(320,250);}	
					else
					{label33.Location=new Point(326,250);}	

					textBox9.Location=new Point(381,244);
					label43.Location=new Point(461,251);
					panel2.Location=new Point(7,348);
					panel2.Size=new Size(510,49);
					panel2.BackColor=Color.FromArgb(249,255,230);
					panel3.Visible=false;
					panel5.Visible=true;
					panel5.Location=new Point(7,369);
				}
				// For qiyongdanjia "1", a "相乘" value narrows comboBox1 to 63 at (315,168) in both
				// sub-branches. Only the zhijiedanjia "1" branch also moves label24/textBox4 to
				// right row 250 and shows panel3.
				if(Form1denglu.main.qiyongdanjia=="1")
				{
					if(Form1denglu.main.zhijiedanjia=="1")
					{
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							comboBox1.Size=new Size(63,27);
							comboBox1.Location=new Point(315,168);
							label24.Text=Form1denglu.main.bangfeiname;
							if(label24.Text.Length==4)
							{label24.Location=new Point(314,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label24.Text.Length==3)
							{label24.Location=new Point(320,250);}	
							else
							{label24.Location=new Point(326,250);}	

							textBox4.Location=new Point(381,244);
							label35.Location=new Point(461,251);
							panel2.Location=new Point(7,348);
							panel3.Visible=true;
						}
					}
					else
					{
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							comboBox1.Size=new Size(63,27);
							comboBox1.Location=new Point(315,168);
						}
					}
				}
				
			}


			// The label46/textBox11, label47/textBox12 and label48 controls are placed only when
			// qiyongfangliang is "1". The three branches below exclude one another. The first is
			// qiyongdanjia, kaiqishoufei and qiyonglingkou all off. The second is exactly one side
			// on. The third is qiyongdanjia or kaiqishoufei on with qiyonglingkou not "0".
			if(Form1denglu.main.qiyongfangliang=="1")
			{
				// With nothing else using the right column, the two rows take right rows 174 and
				// 212. panel2, panel3 and panel5 then depend on qiyongbei2 and zhijiedanjia.
				// Without zhijiedanjia, panel4 also moves up to y 63 and panel1 to y 80.
				if(Form1denglu.main.qiyongdanjia=="0"&&Form1denglu.main.kaiqishoufei=="0"&&Form1denglu.main.qiyonglingkou=="0")
				{
					if(label46.Text.Length==4)
					{label46.Location=new Point(314,174);label46.Font=new Font("宋体",10,FontStyle.Bold);}
					else if(label46.Text.Length==3)
					{label46.Location=new Point(320,174);}	
					else
					{label46.Location=new Point(326,174);}	

					if(label47.Text.Length==4)
					{label47.Location=new Point(314,212);label47.Font=new Font("宋体",10,FontStyle.Bold);}
					else if(label47.Text.Length==3)
					{label47.Location=new Point(320,212);}
					else
					{label47.Location=new Point(326,212);}
					
					textBox11.Location=new Point(382,167);
					textBox12.Location=new Point(382,206);
					label48.Location=new Point(461,213);
					if(Form1denglu.main.qiyongbei2=="1")
					{
						panel5.Location=new Point(7,378);
						panel5.Visible=true;
						panel2.Location=new Point(7,348);
						panel2.BackColor=Color.FromArgb(249,255,230);
						panel3.Visible=false;
					}
					else
					{
						if(Form1denglu.main.zhijiedanjia=="1")
						{
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,60);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=true;
							panel3.Location=new Point(7,9);
							panel5.Location=new Point(7,370);
							panel5.Visible=true;
						}
						else
						{
							panel4.Location=new Point(7,63);
							panel1.Location=new Point(6,80);


							panel2.Location=new Point(7,320);
							panel2.Size=new Size(510,60);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=true;
							panel3.Location=new Point(7,9);
							panel5.Location=new Point(7,370);
							panel5.Visible=true;

						}
	
					}
				}
				else if((Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")&&Form1denglu.main.qiyonglingkou=="0"
						||Form1denglu.main.qiyongdanjia=="0"&&Form1denglu.main.kaiqishoufei=="0"&&Form1denglu.main.qiyonglingkou=="1")
				{
					// This branch runs when ((qiyongdanjia "1" or kaiqishoufei not "0") and
					// qiyonglingkou "0") or (qiyongdanjia "0" and kaiqishoufei "0" and
					// qiyonglingkou "1"). Example: qiyongdanjia "1", kaiqishoufei "0",
					// qiyonglingkou "0" matches the first half, and qiyongdanjia "0", kaiqishoufei
					// "0", qiyonglingkou "1" matches the second. The sub-branches then test
					// qiyongbei2, qiyongbei1 and qiyongguige in that order.
					if(Form1denglu.main.qiyongbei2=="1")
					{
						if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(314,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(320,212);}	
							else
							{label46.Location=new Point(326,212);}

							if(label47.Text.Length==4)
							{label47.Location=new Point(314,250);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(320,250);}
							else
							{label47.Location=new Point(326,250);}
								
							textBox11.Location=new Point(381,206);
							textBox12.Location=new Point(381,244);
							label48.Location=new Point(461,252);
							panel2.Location=new Point(7,362);
							panel2.Size=new Size(510,14);
							panel2.BackColor=Color.FromArgb(249,255,230);
							
							panel3.Visible=false;
							panel5.Visible=false;
							
						}
						else
						{
							// Unless zhijiedanjia and qiyongdanjia are both "1", the rows drop to
							// right rows 250 and 289, panel1 moves up to y 62 and grows to 320
							// tall, and panels 2 through 5 are hidden. When qiyongdanjia and
							// kaiqishoufei are both "0", label33, label43 and textBox9 are hidden
							// as well.
							if(label46.Text.Length==4)
							{label46.Location=new Point(314,250);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(320,250);}	
							else
							{label46.Location=new Point(326,250);}

							if(label47.Text.Length==4)
							{label47.Location=new Point(314,289);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(320,289);}
							else
							{label47.Location=new Point(326,289);}
								
							textBox11.Location=new Point(381,244);
							textBox12.Location=new Point(381,283);
							label48.Location=new Point(461,290);
							panel1.Location=new Point(6,62);
							panel1.Size=new Size(512,320);

							panel2.Visible=false;
							panel3.Visible=false;
							panel4.Visible=false;
							panel5.Visible=false;
							if(Form1denglu.main.kaiqishoufei=="0"&&Form1denglu.main.qiyongdanjia=="0")
							{
								label33.Visible=false;
								label43.Visible=false;
								textBox9.Visible=false;
							}
						}
						// For "相乘", label36 is hidden and comboBox1 sits on right row 167 before
						// textBox5. panel2 gets a new place and size here, but its Visible flag is
						// not touched. If the branch above hid panel2, it stays hidden while
						// panel5 is shown at y 385.
						if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
						{
							if(label37.Text.Length==4)
							{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label37.Text.Length==3)
							{label37.Location=new Point(320,212);}	
							else
							{label37.Location=new Point(326,212);}	

							label38.Location=new Point(388,212);
							label30.Location=new Point(461,213);
							label36.Visible=false;
							textBox5.Size=new Size(77,29);
							textBox5.Location=new Point(381,167);
							comboBox1.Location=new Point(315,168);
							comboBox1.Size=new Size(64,29);
							panel2.Location=new Point(7,358);
							panel2.Size=new Size(510,71);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=false;
							panel5.Location=new Point(7,385);
							panel5.Visible=true;
						}
						
					}
					
					else if(Form1denglu.main.qiyongbei1=="1")
					{
						if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(314,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(320,212);}	
							else
							{label46.Location=new Point(326,212);}
								
							textBox11.Location=new Point(381,206);
						}
						else
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,250);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,250);}	
							else
							{label46.Location=new Point(33,250);}	

							textBox11.Location=new Point(88,244);
						}


						if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
						{
							if(label37.Text.Length==4)
							{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label37.Text.Length==3)
							{label37.Location=new Point(320,212);}	
							else
							{label37.Location=new Point(326,212);}	

							label38.Location=new Point(388,212);
							label30.Location=new Point(461,213);
							label36.Visible=false;
							textBox5.Size=new Size(77,29);
							textBox5.Location=new Point(381,167);
							comboBox1.Location=new Point(315,168);
							comboBox1.Size=new Size(64,29);
							
							
							// For "相乘", label47 and textBox12 squeeze into left row 250 after
							// textBox11. textBox11 narrows by caption length (62 for four
							// characters, 63 for three, 65 otherwise), so textBox12 can start at x
							// 220.
							if(label47.Text.Length==4)
							{label47.Location=new Point(152,251);label47.Font=new Font("宋体",10,FontStyle.Bold);textBox11.Size=new Size(62,29);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(157,250);textBox11.Size=new Size(63,29);}
							else
							{label47.Location=new Point(168,250);textBox11.Size=new Size(65,29);}

							textBox12.Location=new Point(220,244);
							label48.Location=new Point(297,251);
						}
						else
						{
							if(label47.Text.Length==4)
							{label47.Location=new Point(314,250);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(320,250);}	
							else
							{label47.Location=new Point(326,250);}

							textBox12.Location=new Point(381,244);
							label48.Location=new Point(461,251);
						
						}

						// These panel settings apply to both cases of this branch: panel3 and
						// panel5 end hidden, and panel2 is a 16-pixel strip at y 362.
						panel2.Location=new Point(7,362);
						panel2.Size=new Size(510,16);
						panel2.BackColor=Color.FromArgb(249,255,230);
						panel3.Visible=false;

						panel3.Location=new Point(7,10);
						panel5.Location=new Point(7,362);
						panel5.Visible=false;	

					}
					else if(Form1denglu.main.qiyongguige=="1")
					{
						if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
						{
							if(label42.Text.Length==4)
							{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label42.Text.Length==3)
							{label42.Location=new Point(28,173);}
							else
							{label42.Location=new Point(33,173);}
							comboBox4.Location=new Point(88,167);
							comboBox4.Size=new Size(192,28);
							button12.Location=new Point(283,165);
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,212);}	
							else
							{label46.Location=new Point(33,212);}	

							if(label47.Text.Length==4)
							{label47.Location=new Point(153,212);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(158,212);}
							else
							{label47.Location=new Point(167,212);}
							textBox11.Size=new Size(65,29);
							textBox11.Location=new Point(88,206);
							textBox12.Size=new Size(72,29);
							textBox12.Location=new Point(216,206);
							label48.Location=new Point(291,214);
							if(label37.Text.Length==4)
							{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label37.Text.Length==3)
							{label37.Location=new Point(320,212);}	
							else
							{label37.Location=new Point(326,212);}	

							label38.Location=new Point(388,212);
							label30.Location=new Point(461,213);
							label36.Visible=false;
							textBox5.Size=new Size(77,29);
							textBox5.Location=new Point(381,167);
							comboBox1.Location=new Point(315,168);
							comboBox1.Size=new Size(64,29);
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,45);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=false;
						}
						else
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,212);}	
							else
							{label46.Location=new Point(33,212);}	

							if(label47.Text.Length==4)
							{label47.Location=new Point(153,212);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(158,212);}
							else
							{label47.Location=new Point(167,212);}
							textBox11.Size=new Size(65,29);
							textBox11.Location=new Point(88,206);
							textBox12.Size=new Size(72,29);
							textBox12.Location=new Point(216,206);
							label48.Location=new Point(291,214);

							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,51);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=true;
							panel3.Location=new Point(7,11);
						}
					}
					else
					{
						if(label46.Text.Length==4)
						{label46.Location=new Point(22,173);label46.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label46.Text.Length==3)
						{label46.Location=new Point(28,173);}	
						else
						{label46.Location=new Point(33,173);}	

						if(label47.Text.Length==4)
						{label47.Location=new Point(153,173);label47.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label47.Text.Length==3)
						{label47.Location=new Point(154,173);}
						else
						{label47.Location=new Point(162,173);}
						label48.Location=new Point(292,173);
						
						textBox11.Location=new Point(88,167);
						textBox11.Size=new Size(65,29);
						textBox12.Location=new Point(216,167);
						textBox12.Size=new Size(72,29);

						if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
						{
							panel2.Location=new Point(7,286);
							panel2.Size=new Size(510,91);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=true;
							panel3.Location=new Point(7,16);
							panel5.Location=new Point(7,350);
							panel5.Visible=true;
						}

						if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
						{
							if(label37.Text.Length==4)
							{label37.Location=new Point(314,212);label37.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label37.Text.Length==3)
							{label37.Location=new Point(320,212);}	
							else
							{label37.Location=new Point(326,212);}	

							label38.Location=new Point(388,212);
							label30.Location=new Point(461,213);
							label36.Visible=false;
							textBox5.Size=new Size(77,29);
							textBox5.Location=new Point(381,167);
							comboBox1.Location=new Point(315,168);
							comboBox1.Size=new Size(64,29);
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,71);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Visible=false;
							panel5.Location=new Point(7,350);
							panel5.Visible=true;
						}
					}
				}
				else if(Form1denglu.main.qiyongdanjia=="1"||Form1denglu.main.kaiqishoufei!="0")
				{
					if(Form1denglu.main.qiyonglingkou=="1")
					{
						if(Form1denglu.main.qiyongbei2=="1")
						{
							// With qiyongbei2 on and zhijiedanjia and qiyongdanjia both "1",
							// label24 goes to left row 289, label46 and label47 take right rows
							// 250 and 289, and panels 2, 3 and 5 are hidden.
							if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
							{
								if(label24.Text.Length==4)
								{label24.Location=new Point(22,289);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label24.Text.Length==3)
								{label24.Location=new Point(28,289);}
								else
								{label24.Location=new Point(33,289);}

								textBox4.Location=new Point(89,284);
								label35.Location=new Point(174,292);

								if(label46.Text.Length==4)
								{label46.Location=new Point(314,250);label46.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label46.Text.Length==3)
								{label46.Location=new Point(320,250);}	
								else
								{label46.Location=new Point(326,250);}

								if(label47.Text.Length==4)
								{label47.Location=new Point(314,289);label47.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label47.Text.Length==3)
								{label47.Location=new Point(320,289);}
								else
								{label47.Location=new Point(326,289);}

								textBox9.Location=new Point(89,284);
								label43.Location=new Point(184,289);
								textBox11.Location=new Point(381,244);
								textBox12.Location=new Point(381,283);
								label48.Location=new Point(461,290);

								panel2.Visible=false;
								panel3.Visible=false;
								panel5.Visible=false;
								if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
								{
									textBox5.Size=new Size(77,29);
								}
							}
							else
							{
								// Otherwise both boxes share left row 289. For three- or
								// four-character label47 captions, textBox11 is narrowed to 62 so
								// that label47 fits at x 151 or 153.
								if(label46.Text.Length==4)
								{label46.Location=new Point(22,289);label46.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label46.Text.Length==3)
								{label46.Location=new Point(28,289);}	
								else
								{label46.Location=new Point(33,289);}

								if(label47.Text.Length==4)
								{textBox11.Size=new Size(62,29);label47.Location=new Point(151,290);label47.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label47.Text.Length==3)
								{textBox11.Size=new Size(62,29);label47.Location=new Point(153,289);}
								else
								{label47.Location=new Point(168,289);}

								textBox11.Location=new Point(89,283);
								textBox12.Location=new Point(213,283);
								label48.Location=new Point(290,291);

								panel3.Visible=false;
								panel5.Visible=false;
								panel2.Visible=false;
								if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
								{
									textBox5.Size=new Size(77,29);
									comboBox1.Location=new Point(315,168);
									comboBox1.Size=new Size(64,29);
								}
							}
						}
						else if(Form1denglu.main.qiyongbei1=="1")
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,250);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,250);}	
							else
							{label46.Location=new Point(33,250);}

							if(label47.Text.Length==4)
							{label47.Location=new Point(149,250);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(152,250);}
							else
							{label47.Location=new Point(162,250);}

							label43.Location=new Point(184,289);
							textBox11.Location=new Point(88,244);
							textBox11.Size=new Size(60,29);
							textBox12.Location=new Point(214,244);
							label48.Location=new Point(292,250);

							if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
							{
								panel2.Location=new Point(7,362);
								panel2.Size=new Size(510,14);
								panel2.BackColor=Color.FromArgb(249,255,230);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Visible=false;
							}
							else
							{
								label43.Location=new Point(461,290);
								panel2.Visible=false;
								panel3.Visible=false;
								panel5.Visible=false;
							}

							if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
							{
								panel2.Location=new Point(7,348);
								panel2.Size=new Size(510,34);
								panel2.BackColor=Color.FromArgb(249,255,230);
								textBox5.Size=new Size(77,29);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Location=new Point(7,368);
								panel5.Visible=true;
							}
						}
						else if(Form1denglu.main.qiyongguige=="1")
						{
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,212);}	
							else
							{label46.Location=new Point(33,212);}

							// label47's caption length sizes textBox11 and textBox4 together: 64
							// for four characters, 72 for three, 67 otherwise. textBox4 keeps that
							// width on the shared row at y 244 below.
							if(label47.Text.Length==4)
							{label47.Location=new Point(152,212);label47.Font=new Font("宋体",10,FontStyle.Bold);textBox11.Size=new Size(64,29);textBox4.Size=new Size(64,29);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(160,212);textBox11.Size=new Size(72,29);textBox4.Size=new Size(72,29);}
							else
							{label47.Location=new Point(162,212);textBox11.Size=new Size(67,29);textBox4.Size=new Size(67,29);}

							label43.Location=new Point(184,289);
							textBox11.Location=new Point(88,206);
							textBox12.Location=new Point(216,206);
							textBox12.Size=new Size(72,29);
							label48.Location=new Point(292,212);

							if(label24.Text.Length==4)
							{label24.Location=new Point(22,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label24.Text.Length==3)
							{label24.Location=new Point(28,250);}
							else
							{label24.Location=new Point(33,250);}

							// label24/textBox4 and label33/textBox9 share left row 250: label24 at
							// the left edge, textBox4 at x 88, label33 at x 149 to 162 and
							// textBox9 (72 wide) at x 216. label35 is hidden because label33 sits
							// where it would appear.
							if(label33.Text.Length==4)
							{label33.Location=new Point(149,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(152,250);}
							else
							{label33.Location=new Point(162,250);}

							label35.Visible=false;
							textBox4.Location=new Point(88,244);
							textBox9.Location=new Point(216,244);
							textBox9.Size=new Size(72,29);
							label43.Location=new Point(292,252);

							// When zhijiedanjia and qiyongdanjia are both "1", label24/textBox4
							// move back to right row 250 at width 78 and label35 is shown again,
							// replacing the shared-row placement just made.
							if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
							{
								if(label24.Text.Length==4)
								{label24.Location=new Point(314,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label24.Text.Length==3)
								{label24.Location=new Point(320,250);}
								else
								{label24.Location=new Point(326,250);}

								textBox4.Location=new Point(381,244);
								textBox4.Size=new Size(78,29);
								label35.Location=new Point(461,251);
								label35.Visible=true;
								panel2.Location=new Point(7,372);
								panel2.Size=new Size(510,10);
								panel2.BackColor=Color.FromArgb(249,255,230);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Visible=false;
							}
							else
							{
								panel2.Location=new Point(7,362);
								panel2.Size=new Size(510,24);
								panel2.BackColor=Color.FromArgb(249,255,230);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Visible=false;
							}

							// For "相乘", the guige row is shown on left row 173 and
							// comboBox1/textBox5 on right row 167. panel5 goes below panel2, at y
							// 381 when zhijiedanjia and qiyongdanjia are "1" and at y 371
							// otherwise.
							if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
							{
								comboBox1.Location=new Point(315,168);
								comboBox1.Size=new Size(64,29);
								if(label42.Text.Length==4)
								{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}
								else if(label42.Text.Length==3)
								{label42.Location=new Point(28,173);}
								else
								{label42.Location=new Point(33,173);}
								label42.Visible=true;
								comboBox4.Location=new Point(88,167);
								comboBox4.Size=new Size(192,28);
								button12.Location=new Point(283,165);
								textBox5.Location=new Point(381,167);
								textBox5.Size=new Size(77,29);

								if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
								{
									panel2.Location=new Point(7,372);
									panel2.Size=new Size(510,30);
									panel2.BackColor=Color.FromArgb(249,255,230);
									panel2.Visible=true;
									panel3.Visible=false;
									panel5.Location=new Point(7,381);
									panel5.Visible=true;
								}
								else
								{
									panel2.Location=new Point(7,348);
									panel2.Size=new Size(510,30);
									panel2.BackColor=Color.FromArgb(249,255,230);
									panel2.Visible=true;
									panel3.Visible=false;
									panel5.Location=new Point(7,371);
									panel5.Visible=true;
								}
							}
						}
						else
						{
							// With no bei or guige rows, the label46/label47 pair shares left row
							// 173 and label24/label33 share left row 212. textBox11 and textBox4
							// are sized from label47's length as in the guige case above.
							if(label46.Text.Length==4)
							{label46.Location=new Point(22,173);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(28,173);}	
							else
							{label46.Location=new Point(33,173);}

							if(label47.Text.Length==4)
							{label47.Location=new Point(153,173);label47.Font=new Font("宋体",10,FontStyle.Bold);textBox11.Size=new Size(64,29);textBox4.Size=new Size(64,29);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(156,173);textBox11.Size=new Size(64,29);textBox4.Size=new Size(64,29);}
							else
							{label47.Location=new Point(162,173);textBox11.Size=new Size(67,29);textBox4.Size=new Size(67,29);}

							label48.Location=new Point(292,173);
							textBox11.Location=new Point(88,167);
							textBox12.Location=new Point(216,167);
							textBox12.Size=new Size(72,29);

							if(label24.Text.Length==4)
							{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label24.Text.Length==3)
							{label24.Location=new Point(28,212);}
							else
							{label24.Location=new Point(33,212);}

							if(label33.Text.Length==4)
							{label33.Location=new Point(149,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(152,212);}
							else
							{label33.Location=new Point(162,212);}

							label35.Visible=false;
							textBox4.Location=new Point(88,206);
							textBox9.Location=new Point(216,206);
							textBox9.Size=new Size(72,29);
							label43.Location=new Point(292,212);

							if(Form1denglu.main.zhijiedanjia=="1"&&Form1denglu.main.qiyongdanjia=="1")
							{
								panel2.Location=new Point(7,324);
								panel2.Size=new Size(510,45);
								panel2.BackColor=Color.FromArgb(249,255,230);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Location=new Point(7,364);
								panel5.Visible=true;
							}
							else
							{
								// label24 receives danjianame again here, replacing a bangfeiname
								// caption that an earlier block may have set. Both sub-branches
								// otherwise apply the same panel settings.
								label24.Text=Form1denglu.main.danjianame;
								panel2.Location=new Point(7,324);
								panel2.Size=new Size(510,45);
								panel2.BackColor=Color.FromArgb(249,255,230);
								panel2.Visible=true;
								panel3.Visible=false;
								panel5.Location=new Point(7,364);
								panel5.Visible=true;
							}

							if(Form1denglu.main.gongshikouzhong=="相乘"&&Form1denglu.main.qiyonglingkou=="1")
							{
								textBox5.Size=new Size(77,29);
								comboBox1.Location=new Point(315,168);
								comboBox1.Size=new Size(64,29);
							}
						}
					}
				}
			
			}
			// This block runs after all qiyongfangliang placement, and only when qiyongfangliang
			// is "0" while qiyonglingkou and qiyongdanjia are "1". Apart from the kuan 800 branch,
			// it is the only place that sets the form Size: 624x448 with zhijiedanjia "1", 624x440
			// without, and 624x430 in the qiyongguige sub-block. Each of these replaces any
			// earlier Size.
			if(Form1denglu.main.qiyongfangliang=="0"&&Form1denglu.main.qiyonglingkou=="1"&&Form1denglu.main.qiyongdanjia=="1")
			{
				if(Form1denglu.main.qiyongbei2=="0"&&Form1denglu.main.qiyongbei1=="1")
				{
					// With zhijiedanjia "1", label24/textBox4 move to right row 250. panel5 then
					// sits at y 371 for "相乘" or y 376 otherwise, with panel2 just above it.
					if(Form1denglu.main.zhijiedanjia=="1")
					{
						if(label24.Text.Length==4)
						{label24.Location=new Point(314,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label24.Text.Length==3)
						{label24.Location=new Point(320,250);}	
						else
						{label24.Location=new Point(326,250);}	

						textBox4.Location=new Point(381,244);
						label35.Location=new Point(461,251);
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							panel2.Location=new Point(7,348);
							panel2.Size=new Size(510,36);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Location=new Point(8,5);
							panel3.Size=new Size(502,39);
							panel2.Visible=true;
							panel3.Visible=false;
							panel5.Visible=true;
							panel5.Location=new Point(7,371);
							Size=new Size(624,448);
						}
						else
						{
							panel2.Location=new Point(7,362);
							panel2.Size=new Size(510,36);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Location=new Point(8,5);
							panel3.Size=new Size(502,39);
							panel2.Visible=true;
							panel3.Visible=false;
							panel5.Visible=true;
							panel5.Location=new Point(7,376);
							Size=new Size(624,448);
						}

					}
					else
					{
						// Without zhijiedanjia "1", label24/textBox4 take left row 250 at width
						// 192 and label33/textBox9 take right row 250, with panel3 shown and
						// panel5 hidden.
						if(label24.Text.Length==4)
						{label24.Location=new Point(22,250);label24.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label24.Text.Length==3)
						{label24.Location=new Point(28,250);}	
						else
						{label24.Location=new Point(33,250);}	

						if(label33.Text.Length==4)
						{label33.Location=new Point(314,250);label33.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label33.Text.Length==3)
						{label33.Location=new Point(320,250);}	
						else
						{label33.Location=new Point(326,250);}	

						label35.Location=new Point(288,253);
						textBox4.Location=new Point(88,244);
						textBox4.Size=new Size(192,28);

						textBox9.Location=new Point(381,244);


						label43.Location=new Point(461,251);
						panel2.Location=new Point(7,348);
						panel2.Size=new Size(510,45);
						panel2.BackColor=Color.FromArgb(249,255,230);

						

						panel3.Location=new Point(8,3);
						panel3.Size=new Size(502,39);
						panel2.Visible=true;
						panel3.Visible=true;
						panel5.Visible=false;
						Size=new Size(624,440);

						
					}
				}
				// With qiyongguige on and qiyongbei1 off, zhijiedanjia "1" adjusts only the "相乘"
				// comboBox1/textBox5 row. Otherwise label24/textBox4 and label33/textBox9 share
				// left row 212, with textBox4 at 61 wide, textBox9 at 69 and label35 hidden.
				if(Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongguige=="1")
				{
					if(Form1denglu.main.zhijiedanjia=="1")
					{
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							label34.Visible=true;
							label34.Text="kg";
							comboBox1.Size=new Size(64,29);
							comboBox1.Location=new Point(316,168);
							textBox5.Location=new Point(383,167);
							textBox5.Size=new Size(77,29);
							label35.Location=new Point(284,214);
						}
					}
					else
					{
						if(label24.Text.Length==4)
						{label24.Location=new Point(22,212);label24.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label24.Text.Length==3)
						{label24.Location=new Point(28,212);}	
						else
						{label24.Location=new Point(33,212);}	

						if(label33.Text.Length==4)
						{label33.Location=new Point(146,212);label33.Font=new Font("宋体",10,FontStyle.Bold);}
						else if(label33.Text.Length==3)
						{label33.Location=new Point(150,212);}	
						else
						{label33.Location=new Point(158,212);}

						label35.Visible=false;
						
						textBox4.Location=new Point(88,206);
						textBox4.Size=new Size(61,29);
						textBox9.Location=new Point(211,206);
						textBox9.Size=new Size(69,29);
						label43.Location=new Point(286,213);
						if(Form1denglu.main.gongshikouzhong=="相乘")
						{
							comboBox1.Size=new Size(64,29);
							comboBox1.Location=new Point(316,168);
							textBox5.Location=new Point(383,167);
							textBox5.Size=new Size(77,29);
							label34.Visible=true;
							label34.Text="kg";
							if(label42.Text.Length==4)
							{label42.Location=new Point(22,173);label42.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label42.Text.Length==3)
							{label42.Location=new Point(28,173);}
							else
							{label42.Location=new Point(33,173);}
							comboBox4.Location=new Point(88,167);
							comboBox4.Size=new Size(192,28);
							button12.Location=new Point(283,165);
							panel2.Location=new Point(7,310);
							panel2.Size=new Size(510,62);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Location=new Point(8,8);
							panel3.Size=new Size(502,39);
							panel2.Visible=true;
							panel3.Visible=true;
							panel5.Visible=true;
							panel5.Location=new Point(7,371);
							Size=new Size(624,430);
						}
						else
						{
							panel2.Location=new Point(7,324);
							panel2.Size=new Size(510,55);
							panel2.BackColor=Color.FromArgb(249,255,230);
							panel3.Location=new Point(8,8);
							panel3.Size=new Size(502,39);
							panel2.Visible=true;
							panel3.Visible=true;
							panel5.Visible=true;
							panel5.Location=new Point(7,371);
							Size=new Size(624,430);
						}
					}
				}
			
			}

			// These are the final adjustments when qiyonglingkou is "0". With a bei row on and
			// kaiqishoufei not "0", label33/textBox9 move to right row 173. When qiyongfangliang
			// is also "1", label46 and label47 follow at right rows 212 and 250, and panel2/panel3
			// are shown only when qiyongbei2 is "1".
			if(Form1denglu.main.qiyonglingkou=="0")
			{
				
				if(Form1denglu.main.qiyongbei2=="1"||Form1denglu.main.qiyongbei1=="1")
				{
					if(Form1denglu.main.qiyongfangliang=="0")
					{
						if(Form1denglu.main.kaiqishoufei!="0")
						{
							if(label33.Text.Length==4)
							{label33.Location=new Point(314,173);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(320,173);}	
							else
							{label33.Location=new Point(326,173);}			
						
							textBox9.Location=new Point(381,167);
							textBox9.Size=new Size(78,29);
							label43.Location=new Point(461,174);
						}
					}
					else
					{
						if(Form1denglu.main.kaiqishoufei!="0")
						{
							if(label33.Text.Length==4)
							{label33.Location=new Point(314,173);label33.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label33.Text.Length==3)
							{label33.Location=new Point(320,173);}	
							else
							{label33.Location=new Point(326,173);}		
						
							textBox9.Location=new Point(381,167);
							textBox9.Size=new Size(78,29);
							label43.Location=new Point(461,174);

							if(label46.Text.Length==4)
							{label46.Location=new Point(314,212);label46.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label46.Text.Length==3)
							{label46.Location=new Point(320,212);}	
							else
							{label46.Location=new Point(326,212);}		
						
							textBox11.Location=new Point(381,206);
							textBox11.Size=new Size(78,29);

							if(label47.Text.Length==4)
							{label47.Location=new Point(314,250);label47.Font=new Font("宋体",10,FontStyle.Bold);}
							else if(label47.Text.Length==3)
							{label47.Location=new Point(320,250);}	
							else
							{label47.Location=new Point(326,250);}		
						
							textBox12.Location=new Point(381,244);
							textBox12.Size=new Size(78,29);
							label48.Location=new Point(461,251);
							if(Form1denglu.main.qiyongbei2=="1")
							{
								panel2.Location=new Point(7,340);
								panel2.Size=new Size(510,49);
								panel2.Visible=true;
								panel3.Location=new Point(7,6);
								panel3.Size=new Size(502,39);
								panel3.Visible=true;
							}
						}			
					}

				}
				else if(Form1denglu.main.qiyongfangliang=="1"&&Form1denglu.main.qiyongbei1=="0"&&Form1denglu.main.qiyongguige=="0")
				{
					// qiyongbei2 cannot be "1" here, because the first test failed.
					// label33/textBox9 go to right row 173 without any kaiqishoufei check, and
					// panel2, panel3 and panel5 are all shown.
					if(label33.Text.Length==4)
					{label33.Location=new Point(314,173);label33.Font=new Font("宋体",10,FontStyle.Bold);}
					else if(label33.Text.Length==3)
					{label33.Location=new Point(320,173);}	
					else
					{label33.Location=new Point(326,173);}			
						
					textBox9.Location=new Point(381,167);
					textBox9.Size=new Size(78,29);
					label43.Location=new Point(461,174);
					panel2.Location=new Point(7,286);
					panel2.Size=new Size(510,79);
					panel2.Visible=true;
					panel3.Location=new Point(7,22);
					panel3.Size=new Size(502,39);
					panel3.Visible=true;
					panel5.Location=new Point(7,363);
					panel5.Size=new Size(510,49);
					panel5.Visible=true;
					textBox12.Size=new Size(67,29);
					label48.Location=new Point(285,174);

				
				}
			
			
			}


																		

			// Loads comboBox1's items from the lingkouwu column of lingkoujiegou, using the
			// connection string in Form1denglu.main.SQL. Values are trimmed and appended, in
			// reader order, after any items already present. A failure, including GetString
			// meeting a database null, is swallowed and leaves the rows read so far. finally
			// closes the connection again, which OleDbConnection allows after an earlier Close.
			string sql="select lingkouwu from lingkoujiegou";
						
			OleDbConnection conn=new OleDbConnection(Form1denglu.main.SQL);
			try
			{
				OleDbCommand cmd=new OleDbCommand(sql,conn);
				conn.Open();
				OleDbDataReader reader=cmd.ExecuteReader();
				while(reader.Read())
				{
					comboBox1.Items.Add(reader.GetString(0).Trim());

				}
				reader.Close();
				conn.Close();
			}
			catch
			{}
			finally
			{conn.Close();}

			// When qiyonglingkou is "1" and gongshikouzhong is exactly "相乘" (untrimmed) and
			// comboBox1 has no text, the first loaded item becomes the default. With no items,
			// Items[0] throws and the empty catch leaves the text blank.
			if(Form1denglu.main.qiyonglingkou=="1"&&Form1denglu.main.gongshikouzhong=="相乘")
			{
				try
				{
					if(comboBox1.Text.Trim().Length==0)
					{
							comboBox1.Text=comboBox1.Items[0].ToString();
					}
				}
				catch
				{
				}
			}

			try
			{
				
				// maopi picks the mode: "pz" highlights button2 and "mz" highlights button1 in
				// PaleGreen. checkBox2's caption uses the other mode's name: maozhongname for "pz"
				// and pizhongname for "mz". Any other value changes none of these. A null maopi
				// throws, and the outer catch then also skips the label1, chehaoBox and textBox3
				// steps below.
				if(maopi.Equals("pz"))
				{
					button1.BackColor=Color.Transparent;
					button2.BackColor=Color.PaleGreen;
					checkBox2.Text="作为下次"+Form1denglu.main.maozhongname;

					// checkBox1 is shown only in "pz" mode with yunxuyucun "1". When duoci is "0",
					// checkBox2 is not visible, so checkBox1 takes (384,24).
					if(Form1denglu.main.yunxuyucun=="1")
					{
						checkBox1.Visible=true;
						if(Form1denglu.main.duoci=="0")
						{
							checkBox1.Location	=new Point(384,24);
						}

					}

					if(Form1denglu.main.zidongyunxing!="0")
					{
                       try
						{
							// textBox3 suggests from maozhs in "pz" mode and from pizhs in "mz"
							// mode, in both cases only when zidongyunxing is not "0".
							textBox3.AutoCompleteCustomSource=Form1denglu.main.maozhs;
							textBox3.AutoCompleteSource=AutoCompleteSource.CustomSource;
							textBox3.AutoCompleteMode=AutoCompleteMode.Suggest;

							
						}
						catch
						{}
					}
				}
				else if(maopi.Equals("mz"))
				{
					button1.BackColor=Color.PaleGreen;
					button2.BackColor=Color.Transparent;
					checkBox2.Text="作为下次"+Form1denglu.main.pizhongname;
					// label27 is captioned only in "mz" mode; in "pz" mode it keeps its designer
					// text.
					label27.Text="上次"+Form1denglu.main.maozhongname+":";

					if(Form1denglu.main.zidongyunxing!="0")
					{
						try
						{
							textBox3.AutoCompleteCustomSource=Form1denglu.main.pizhs;
							textBox3.AutoCompleteSource=AutoCompleteSource.CustomSource;
							textBox3.AutoCompleteMode=AutoCompleteMode.Suggest;

						
						}
						catch
						{}
					}
				}

                
				// Replaces the caption set from Form1denglu.main.gongsiname with this form's own
				// gongsiname field. label1's position, chosen from the length of the first name,
				// is not recomputed.
				label1.Text=gongsiname;

				// chehaoshengfen is appended to chehaoBox's items and selected, so it is the
				// starting value even when chehaoBox has been hidden.
				chehaoBox.Items.Add(chehaoshengfen);
				chehaoBox.SelectedItem=chehaoshengfen;




				// textBox3 starts with the trimmed zimu text, and setting SelectionStart to the
				// text length puts the caret after it so typing continues from there.
				textBox3.Text=Form1denglu.main.zimu.Trim();
				textBox3.SelectionStart=textBox3.Text.Length;
				


			}
			catch
			{}

			try
			{
				// A non-empty cheche is split after its first character: for "X123", chehaoBox
				// gets "X" and textBox3 gets "123", replacing the zimu text set above, and
				// shuruchehao is then called. A null cheche throws on Length, and the empty catch
				// skips both the split and the call.
				if(cheche.Length>0)
				{
					chehaoBox.Text=cheche.Substring(0,1);
					textBox3.Text=cheche.Substring(1);
					

					shuruchehao();

				}

			}
			catch
			{
			}

		}

	}
}
