/*
 * Shows a 51-cell kana chart on a Windows CE form and plays a syllable's WAV resource when a cell
 * is tapped, with a trial and registration check on top. The constructor builds the grid of
 * picture boxes and wires one click handler per cell. dispType fills the cells from embedded
 * bitmaps, chosen by script (hiragana or katakana) and by mode (plain, daku, handaku) through
 * three name tables. Radio-button handlers re-run dispType whenever either choice changes, and
 * each click handler reads rbNormal and rbDaku to pick the matching sound before handing its
 * stream to PlayWavResource. A startup timer compares a saved key with a fixed list and records
 * the result in reged, which then decides whether the registration panel, the status-line text and
 * the periodic reminder appear.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace PocketKana
{
using System.Threading;
	/// <summary>
	/// A single form runs the whole program. All state lives in its fields, and every change is
	/// driven on the UI thread through event and timer handlers.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Imports PlaySound from the Windows CE core library. It is declared with a byte array so
		/// that a WAV image held in memory can be passed where a file name would normally go, and
		/// the caller supplies the flags.
		/// </summary>
		[DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
		private extern static int WCE_PlaySoundBytes(byte[] szSound, IntPtr hMod, int flags);

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rbHandaku;
		private System.Windows.Forms.RadioButton rbDaku;
		private System.Windows.Forms.RadioButton rbNormal;
		private System.Windows.Forms.RadioButton rbKana;
		private System.Windows.Forms.RadioButton rbGana;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
        private Label label15;

		/// <summary>
		/// Holds one picture box per chart cell, indexed the same way as the three name tables. The
		/// 51 slots give ten rows of five plus a single cell on an eleventh row.
		/// </summary>
		PictureBox[] picBox = new PictureBox[51];


		/// <summary>
		/// Selects which of three status-line texts timer1_Tick shows next, cycling 1, then 2, then
		/// 0, then back to 1. Being static, it is shared by every instance of the form.
		/// </summary>
		static short turn = 1;
		/// <summary>
		/// Holds the registration state: 0 before the saved file has been checked, 1 after the
		/// check found no match, and 999 once a key has matched. timer1_Tick, timer2_Tick and
		/// button3_Click all test for 999.
		/// </summary>
		short reged = 0;
		/// <summary>
		/// Lists the accepted keys; a key is valid only if it equals one entry exactly.
		/// button3_Click uppercases the input before comparing, while the saved file is compared
		/// exactly as read.
		/// </summary>
		string [] regKeys = {"6259-4B2F-C2B3",
							"B3F4-232D-83CC",
							"973C-A627-378B",
							"464E-F421-54EA",
							"AB3C-2DD8-6953",
							"374B-E7AD-9D82",
							"264E-83EA-A3B3",
							"148D-85CC-E839",
							"5A21-4388-2EEA",
							"85A1-BC39-4973"};

		/// <summary>
		/// Names the cells in plain mode. Each entry becomes part of a resource name; entry 6 is
		/// "ka.ki", which gives the bitmap resource ending in img.gana.ka.ki.bmp or
		/// img.kana.ka.ki.bmp. Five spaces mark a cell with no character, and that cell stays
		/// hidden.
		/// </summary>
		string [] ganaStr = {"aa.aa","aa.ii","aa.uu","aa.ee","aa.oo",
							 "ka.ka","ka.ki","ka.ku","ka.ke","ka.ko",
							 "sa.sa","sa.si","sa.su","sa.se","sa.so",
							 "ta.ta","ta.ti","ta.tu","ta.te","ta.to",
							 "na.na","na.ni","na.nu","na.ne","na.no",
							 "ha.ha","ha.hi","ha.hu","ha.he","ha.ho",
							 "ma.ma","ma.mi","ma.mu","ma.me","ma.mo",
							 "ya.ya","     ","ya.yu","     ","ya.yo",
							 "ra.ra","ra.ri","ra.ru","ra.re","ra.ro",
							 "wa.wa","     ","     ","     ","wa.wo",
							 "nn.nn"};

		/// <summary>
		/// Names the daku-mode cells in the same order; only the ka, sa, ta and ha rows are filled.
		/// The array has 55 entries, but dispType reads only the first 51.
		/// </summary>
		string [] dakuStr = {"     ","     ","     ","     ","     ",
							 "ka.ga","ka.gi","ka.gu","ka.ge","ka.go",
							 "sa.za","sa.zi","sa.zu","sa.ze","sa.zo",
							 "ta.da","ta.di","ta.du","ta.de","ta.do",
							 "     ","     ","     ","     ","     ",
							 "ha.ba","ha.bi","ha.bu","ha.be","ha.bo",
							 "     ","     ","     ","     ","     ",
							 "     ","     ","     ","     ","     ",
							 "     ","     ","     ","     ","     ",
							 "     ","     ","     ","     ","     ",
							 "     ","     ","     ","     ","     "};

		/// <summary>
		/// Names the handaku-mode cells; only the ha row (cells 25 to 29) is filled, so every other
		/// cell is hidden in this mode.
		/// </summary>
		string [] handakuStr = {"     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "ha.pa","ha.pi","ha.pu","ha.pe","ha.po",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     ","     ","     ","     ","     ",
							    "     "};

		/// <summary>
		/// Loads the logo, lays out the grid, attaches one handler per cell and draws the default
		/// chart. The grid must exist before dispType runs, because dispType touches every picBox
		/// entry.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			Stream stream;
			// Reads the logo from the embedded resources; the stream is closed once the Bitmap has
			// been built from it.
			stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.logo.bmp");
			picLogo.Image = new Bitmap(stream);
			stream.Close();

			int counter;
			int locY;
			int x = 24;

			// Places the cells left to right in five columns. For counter 12: locY = 12 / 5 * 24 +
			// 4 = 2 * 24 + 4 = 52, and x has run 24, 64 and then 104 since the reset at counter
			// 10, so the cell sits at (104, 52).
			for (counter = 0;counter<51;counter++)
			{
				locY = counter / 5 * 24 + 4;
				picBox[counter] = new PictureBox();
				picBox[counter].Location = new System.Drawing.Point(x,locY);
				picBox[counter].Size = new System.Drawing.Size(21, 21);
				Controls.Add(picBox[counter]);

				x = x + 40;

				// After the fifth column (x = 184), the next value of 224 is over the limit, so x
				// returns to 24 just as counter / 5 moves on to the next row.
				if (x > 184)
				{
					x = 24;
				}
			}

			// Cell i gets handler number i + 1, so picBox[0] uses pictureBox1_Clicked. Adding or
			// moving a cell means keeping this mapping and the name tables in step.
			picBox[0].Click += new EventHandler(pictureBox1_Clicked);
			picBox[1].Click += new EventHandler(pictureBox2_Clicked);
			picBox[2].Click += new EventHandler(pictureBox3_Clicked);
			picBox[3].Click += new EventHandler(pictureBox4_Clicked);
			picBox[4].Click += new EventHandler(pictureBox5_Clicked);
			picBox[5].Click += new EventHandler(pictureBox6_Clicked);
			picBox[6].Click += new EventHandler(pictureBox7_Clicked);
			picBox[7].Click += new EventHandler(pictureBox8_Clicked);
			picBox[8].Click += new EventHandler(pictureBox9_Clicked);
			picBox[9].Click += new EventHandler(pictureBox10_Clicked);
			picBox[10].Click += new EventHandler(pictureBox11_Clicked);
			picBox[11].Click += new EventHandler(pictureBox12_Clicked);
			picBox[12].Click += new EventHandler(pictureBox13_Clicked);
			picBox[13].Click += new EventHandler(pictureBox14_Clicked);
			picBox[14].Click += new EventHandler(pictureBox15_Clicked);
			picBox[15].Click += new EventHandler(pictureBox16_Clicked);
			picBox[16].Click += new EventHandler(pictureBox17_Clicked);
			picBox[17].Click += new EventHandler(pictureBox18_Clicked);
			picBox[18].Click += new EventHandler(pictureBox19_Clicked);
			picBox[19].Click += new EventHandler(pictureBox20_Clicked);
			picBox[20].Click += new EventHandler(pictureBox21_Clicked);
			picBox[21].Click += new EventHandler(pictureBox22_Clicked);
			picBox[22].Click += new EventHandler(pictureBox23_Clicked);
			picBox[23].Click += new EventHandler(pictureBox24_Clicked);
			picBox[24].Click += new EventHandler(pictureBox25_Clicked);
			picBox[25].Click += new EventHandler(pictureBox26_Clicked);
			picBox[26].Click += new EventHandler(pictureBox27_Clicked);
			picBox[27].Click += new EventHandler(pictureBox28_Clicked);
			picBox[28].Click += new EventHandler(pictureBox29_Clicked);
			picBox[29].Click += new EventHandler(pictureBox30_Clicked);
			picBox[30].Click += new EventHandler(pictureBox31_Clicked);
			picBox[31].Click += new EventHandler(pictureBox32_Clicked);
			picBox[32].Click += new EventHandler(pictureBox33_Clicked);
			picBox[33].Click += new EventHandler(pictureBox34_Clicked);
			picBox[34].Click += new EventHandler(pictureBox35_Clicked);
			picBox[35].Click += new EventHandler(pictureBox36_Clicked);
			picBox[36].Click += new EventHandler(pictureBox37_Clicked);
			picBox[37].Click += new EventHandler(pictureBox38_Clicked);
			picBox[38].Click += new EventHandler(pictureBox39_Clicked);
			picBox[39].Click += new EventHandler(pictureBox40_Clicked);
			picBox[40].Click += new EventHandler(pictureBox41_Clicked);
			picBox[41].Click += new EventHandler(pictureBox42_Clicked);
			picBox[42].Click += new EventHandler(pictureBox43_Clicked);
			picBox[43].Click += new EventHandler(pictureBox44_Clicked);
			picBox[44].Click += new EventHandler(pictureBox45_Clicked);
			picBox[45].Click += new EventHandler(pictureBox46_Clicked);
			picBox[46].Click += new EventHandler(pictureBox47_Clicked);
			picBox[47].Click += new EventHandler(pictureBox48_Clicked);
			picBox[48].Click += new EventHandler(pictureBox49_Clicked);
			picBox[49].Click += new EventHandler(pictureBox50_Clicked);
			picBox[50].Click += new EventHandler(pictureBox51_Clicked);

			// Matches the designer defaults, where rbGana and rbNormal start checked: hiragana in
			// plain mode.
			dispType(true,0);
		}

		/// <summary>
		/// Rebuilds all 51 cells. ganaType true reads the gana image folder and false the kana
		/// folder; dakuType 0 uses ganaStr, 1 uses dakuStr and any other value handakuStr. Each
		/// cell is hidden first and shown again only when its table entry is not five spaces and a
		/// stream comes back, so blank slots stay invisible and cannot be clicked.
		/// </summary>
		private void dispType(bool ganaType, short dakuType)
		{
			int counter;
			Stream stream = null;

			for (counter = 0;counter<51;counter++)
			{
				// Disposes the previous bitmap before it is replaced, so switching modes does not
				// pile up images.
				if (picBox[counter].Image != null)
				{
					picBox[counter].Image.Dispose();
				}
				picBox[counter].Visible = false;
				// Clears the stream on each pass so that a stream from the previous cell is never
				// reused for a blank one.
				stream = null;

				if (ganaType)
				{
					if (dakuType == 0)
					{
						if (!ganaStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.gana."+ganaStr[counter]+".bmp");
						}
					}
					else if (dakuType == 1)
					{
						if (!dakuStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.gana."+dakuStr[counter]+".bmp");
						}
					}
					else
					{
						if (!handakuStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.gana."+handakuStr[counter]+".bmp");
						}
					}
				}
				else
				{
					if (dakuType == 0)
					{
						if (!ganaStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.kana."+ganaStr[counter]+".bmp");
						}
					}
					else if (dakuType == 1)
					{
						if (!dakuStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.kana."+dakuStr[counter]+".bmp");
						}
					}
					else
					{
						if (!handakuStr[counter].Equals("     "))
						{
							stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketKana.img.kana."+handakuStr[counter]+".bmp");
						}
					}
				}

				// A null stream means either a blank slot or a name with no matching resource; in
				// both cases the cell stays hidden.
				if (stream != null)
				{
					picBox[counter].Image = new Bitmap(stream);
					picBox[counter].Visible = true;
					stream.Close();
				}
			}
			return;
		}

		/// <summary>
		/// Adds nothing of its own; disposal of the form and its child controls is left to the base
		/// class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed controls. panel1 is the About box, panel2 the plain/daku/handaku
		/// choice, panel3 the hiragana/katakana choice and panel4 the registration form, and all
		/// four start hidden. Radio buttons group by parent panel, so the two choices are
		/// independent. label9 is a status line at the bottom; timer1 starts enabled with a
		/// 2-second interval, and timer2 starts disabled with a 20-second interval.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.rbHandaku = new System.Windows.Forms.RadioButton();
			this.rbDaku = new System.Windows.Forms.RadioButton();
			this.rbNormal = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.rbKana = new System.Windows.Forms.RadioButton();
			this.rbGana = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer();
			this.timer2 = new System.Windows.Forms.Timer();
			this.panel4 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem4);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "E&xit";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "&Option...";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "&About...";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// panel1
			// 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.picLogo);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Size = new System.Drawing.Size(240, 268);
			this.panel1.Visible = false;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label7.ForeColor = System.Drawing.Color.Red;
			this.label7.Location = new System.Drawing.Point(40, 44);
			this.label7.Size = new System.Drawing.Size(160, 16);
			this.label7.Text = "[- Trial Edition -]";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.Navy;
			this.label6.Location = new System.Drawing.Point(0, 180);
			this.label6.Size = new System.Drawing.Size(232, 28);
			this.label6.Text = "For more, please visit www.FenroVex.example";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// picLogo
			// 
			this.picLogo.Location = new System.Drawing.Point(64, 60);
			this.picLogo.Size = new System.Drawing.Size(115, 80);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(80, 236);
			this.button1.Text = "&OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(48, 12);
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.Text = "PocketKana";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.LightGray;
			this.label2.Location = new System.Drawing.Point(48, 28);
			this.label2.Size = new System.Drawing.Size(144, 16);
			this.label2.Text = "version 2002 (b0723)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.Navy;
			this.label3.Location = new System.Drawing.Point(0, 140);
			this.label3.Size = new System.Drawing.Size(232, 12);
			this.label3.Text = "Copyright (c) 2003 FenroVex Ltd.,";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.Navy;
			this.label4.Location = new System.Drawing.Point(8, 156);
			this.label4.Size = new System.Drawing.Size(216, 12);
			this.label4.Text = "All Rights Reserved.";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.Color.Navy;
			this.label8.Location = new System.Drawing.Point(0, 208);
			this.label8.Size = new System.Drawing.Size(232, 16);
			this.label8.Text = "Author: Zenvino (www.seldato.example)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel2
			// 
            this.panel2.BackColor = System.Drawing.Color.AliceBlue;
			this.panel2.Controls.Add(this.button2);
			this.panel2.Controls.Add(this.rbHandaku);
			this.panel2.Controls.Add(this.rbDaku);
			this.panel2.Controls.Add(this.rbNormal);
			this.panel2.Location = new System.Drawing.Point(0, 128);
			this.panel2.Size = new System.Drawing.Size(240, 144);
			this.panel2.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(80, 100);
			this.button2.Text = "&OK";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// rbHandaku
			// 
			this.rbHandaku.Location = new System.Drawing.Point(80, 48);
			this.rbHandaku.Text = "Handaku";
			this.rbHandaku.CheckedChanged += new System.EventHandler(this.rbHandaku_CheckedChanged);
			// 
			// rbDaku
			// 
			this.rbDaku.Location = new System.Drawing.Point(80, 28);
			this.rbDaku.Text = "Daku";
			this.rbDaku.CheckedChanged += new System.EventHandler(this.rbDaku_CheckedChanged);
			// 
			// rbNormal
			// 
			this.rbNormal.Checked = true;
			this.rbNormal.Location = new System.Drawing.Point(80, 8);
			this.rbNormal.Text = "Normal";
			this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.AliceBlue;
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.rbKana);
			this.panel3.Controls.Add(this.rbGana);
			this.panel3.Size = new System.Drawing.Size(240, 128);
			this.panel3.Visible = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(40, 36);
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.Text = "Option:";
			// 
			// rbKana
			// 
			this.rbKana.Location = new System.Drawing.Point(80, 92);
			this.rbKana.Text = "Katakana";
			this.rbKana.CheckedChanged += new System.EventHandler(this.rbKana_CheckedChanged);
			// 
			// rbGana
			// 
			this.rbGana.Checked = true;
			this.rbGana.Location = new System.Drawing.Point(80, 72);
			this.rbGana.Text = "Hiragana";
			this.rbGana.CheckedChanged += new System.EventHandler(this.rbGana_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label9.ForeColor = System.Drawing.Color.FromArgb(128,128,255);
			this.label9.Location = new System.Drawing.Point(88, 252);
			this.label9.Size = new System.Drawing.Size(128, 12);
			this.label9.Text = "www.FenroVex.example";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.timer1.Enabled = true;
			this.timer1.Interval = 2000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer2.Interval = 20000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.button4);
			this.panel4.Controls.Add(this.button3);
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Controls.Add(this.label11);
			this.panel4.Controls.Add(this.textBox2);
			this.panel4.Controls.Add(this.textBox1);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Controls.Add(this.label13);
			this.panel4.Size = new System.Drawing.Size(240, 272);
			this.panel4.Visible = false;
			// 
			// label15
			//
            this.label15.Location = new System.Drawing.Point(32, 56);
			this.label15.Size = new System.Drawing.Size(192, 12);
			this.label15.Text = "Click \"Cancel\" to continue the trial.";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(136, 228);
			this.button4.Size = new System.Drawing.Size(48, 20);
			this.button4.Text = "&Cancel";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(48, 228);
			this.button3.Size = new System.Drawing.Size(48, 20);
			this.button3.Text = "&OK";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label14.Location = new System.Drawing.Point(16, 28);
			this.label14.Text = "Registration";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(48, 180);
			this.label12.Size = new System.Drawing.Size(128, 16);
			this.label12.Text = "e.g. xxxx-xxxx-xxxx";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(40, 144);
			this.label11.Size = new System.Drawing.Size(104, 16);
			this.label11.Text = "Registration Key:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(40, 160);
			this.textBox2.Size = new System.Drawing.Size(152, 20);
			this.textBox2.Text = "";
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(40, 100);
			this.textBox1.Size = new System.Drawing.Size(152, 20);
			this.textBox1.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(40, 84);
			this.label10.Size = new System.Drawing.Size(88, 16);
			this.label10.Text = "Your Name:";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(48, 120);
			this.label13.Size = new System.Drawing.Size(128, 16);
			this.label13.Text = "e.g. John Chan";

			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(234, 272);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label9);
			this.Menu = this.mainMenu1;
			this.Text = "PocketKana";

		}

		/// <summary>
		/// Serves as the entry point: it runs the message loop on a new Form1 until the form closes
		/// or Application.Exit is called.
		/// </summary>
		static void Main()
		{
			Application.Run(new Form1());
		}


		/// <summary>
		/// The WAV image of the last PlaySound call, pinned while it may still be playing.
		/// </summary>
		static GCHandle playing;

		/// <summary>
		/// Reads the whole WAV resource into memory, closes it and passes it to PlaySound. The
		/// stream must not be null; each handler builds the resource name from the assembly name.
		/// </summary>
		public static void PlayWavResource(Stream stream)
		{
			byte[] bData = new byte[stream.Length];
			stream.Read(bData, 0, (int)stream.Length);
			stream.Close();

			// The flags 0x0005 combine SND_ASYNC (1) and SND_MEMORY (4). The byte array is treated
			// as an in-memory WAV image, and the call returns without waiting for playback, so the
			// array stays pinned until the next call has stopped its sound.
			GCHandle pinned = GCHandle.Alloc(bData, GCHandleType.Pinned);
			WCE_PlaySoundBytes(bData, IntPtr.Zero, 0x0005);
			if (playing.IsAllocated)
			{
				playing.Free();
			}
			playing = pinned;
		}

		/// <summary>
		/// Handlers for the a, na, ma, ya, ra and wa rows ignore the mode, because those cells are
		/// visible only in plain mode.
		/// </summary>
		private void pictureBox1_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.aa.aa.wav"));
			return;
		}

		private void pictureBox2_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.aa.ii.wav"));
			return;
		}

		private void pictureBox3_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.aa.uu.wav"));
			return;
		}

		private void pictureBox4_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.aa.ee.wav"));
			return;
		}

		private void pictureBox5_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.aa.oo.wav"));
			return;
		}

		/// <summary>
		/// The ka, sa and ta rows test only rbNormal, and any other mode plays the voiced sound.
		/// These cells are hidden in handaku mode, so only daku mode ever reaches the else branch.
		/// </summary>
		private void pictureBox6_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ka.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ga.wav"));
			}
			return;
		}

		private void pictureBox7_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ki.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.gi.wav"));
			}
			return;
		}

		private void pictureBox8_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ku.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.gu.wav"));
			}
			return;
		}

		private void pictureBox9_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ke.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ge.wav"));
			}
			return;
		}

		private void pictureBox10_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.ko.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ka.go.wav"));
			}
			return;
		}

		private void pictureBox11_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.sa.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.za.wav"));
			}
			return;
		}

		private void pictureBox12_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.si.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.zi.wav"));
			}
			return;
		}

		private void pictureBox13_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.su.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.zu.wav"));
			}
			return;
		}

		private void pictureBox14_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.se.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.ze.wav"));
			}
			return;
		}

		private void pictureBox15_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.so.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.sa.zo.wav"));
			}
			return;
		}

		private void pictureBox16_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.ta.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.da.wav"));
			}
			return;
		}

		private void pictureBox17_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.ti.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.di.wav"));
			}
			return;
		}

		private void pictureBox18_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.tu.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.du.wav"));
			}
			return;
		}

		private void pictureBox19_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.te.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.de.wav"));
			}
			return;
		}

		private void pictureBox20_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.to.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ta.do.wav"));
			}
			return;
		}

		private void pictureBox21_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.na.na.wav"));
			return;
		}

		private void pictureBox22_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.na.ni.wav"));
			return;
		}

		private void pictureBox23_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.na.nu.wav"));
			return;
		}

		private void pictureBox24_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.na.ne.wav"));
			return;
		}

		private void pictureBox25_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.na.no.wav"));
			return;
		}

		/// <summary>
		/// The ha row is the only one with three sounds: plain, then daku, and handaku when neither
		/// rbNormal nor rbDaku is checked.
		/// </summary>
		private void pictureBox26_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.ha.wav"));
			}
			else if (rbDaku.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.ba.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.pa.wav"));
			}
			return;
		}

		private void pictureBox27_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.hi.wav"));
			}
			else if (rbDaku.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.bi.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.pi.wav"));
			}
			return;
		}

		private void pictureBox28_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.hu.wav"));
			}
			else if (rbDaku.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.bu.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.pu.wav"));
			}
			return;
		}

		private void pictureBox29_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.he.wav"));
			}
			else if (rbDaku.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.be.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.pe.wav"));
			}
			return;
		}

		private void pictureBox30_Clicked(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.ho.wav"));
			}
			else if (rbDaku.Checked)
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.bo.wav"));
			}
			else
			{
				PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ha.po.wav"));
			}
			return;
		}

		private void pictureBox31_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ma.ma.wav"));
			return;
		}

		private void pictureBox32_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ma.mi.wav"));
			return;
		}

		private void pictureBox33_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ma.mu.wav"));
			return;
		}

		private void pictureBox34_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ma.me.wav"));
			return;
		}

		private void pictureBox35_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ma.mo.wav"));
			return;
		}

		private void pictureBox36_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ya.ya.wav"));
			return;
		}

		/// <summary>
		/// Is empty because slot 36 is blank in every table, so this cell is never shown.
		/// </summary>
		private void pictureBox37_Clicked(object sender, EventArgs e)
		{
			return;
		}

		private void pictureBox38_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ya.yu.wav"));
			return;
		}

		/// <summary>
		/// Is empty because slot 38 is blank in every table, so this cell is never shown.
		/// </summary>
		private void pictureBox39_Clicked(object sender, EventArgs e)
		{
			return;
		}

		private void pictureBox40_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ya.yo.wav"));
			return;
		}

		private void pictureBox41_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ra.ra.wav"));
			return;
		}

		private void pictureBox42_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ra.ri.wav"));
			return;
		}

		private void pictureBox43_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ra.ru.wav"));
			return;
		}

		private void pictureBox44_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ra.re.wav"));
			return;
		}

		private void pictureBox45_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.ra.ro.wav"));
			return;
		}

		private void pictureBox46_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.wa.wa.wav"));
			return;
		}

		/// <summary>
		/// Like the next two handlers, this one is empty because its wa-row slot is blank in every
		/// table.
		/// </summary>
		private void pictureBox47_Clicked(object sender, EventArgs e)
		{
			return;
		}

		private void pictureBox48_Clicked(object sender, EventArgs e)
		{
			return;
		}

		private void pictureBox49_Clicked(object sender, EventArgs e)
		{
			return;
		}

		private void pictureBox50_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.wa.wo.wav"));
			return;
		}

		private void pictureBox51_Clicked(object sender, EventArgs e)
		{
			PlayWavResource(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name.ToString()+".wav.nn.nn.wav"));
			return;
		}

		/// <summary>
		/// Shows the About panel above the grid; button1_Click hides it again.
		/// </summary>
		private void menuItem4_Click(object sender, EventArgs e)
		{
			panel1.Visible =true;
			panel1.BringToFront();
			return;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			//About
			panel1.Visible = false;
			return;
		}

		/// <summary>
		/// Ends the message loop, which closes the form and returns from Main.
		/// </summary>
		private void menuItem2_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Shows both option panels. panel3 covers the top 128 pixels and panel2 starts at y 128,
		/// so together they cover the chart until button2_Click hides them. BringToFront places
		/// them above the picture boxes added in the constructor.
		/// </summary>
		private void menuItem1_Click(object sender, EventArgs e)
		{
			panel2.Visible = true;
			panel3.Visible = true;
			panel3.BringToFront();
			panel2.BringToFront();
		}

		/// <summary>
		/// Only hides the panels, because the radio-button handlers already redrew the chart as
		/// each choice changed.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			//OK
			panel2.Visible = false;
			panel3.Visible = false;
		}

		/// <summary>
		/// CheckedChanged fires on both the radio button being cleared and the one being set, so one
		/// switch redraws the chart twice. Both calls read the same final state, so the result is
		/// the same.
		/// </summary>
		private void rbKana_CheckedChanged(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				dispType(false,0);
			}
			else if (rbDaku.Checked)
			{
				dispType(false,1);
			}
			else
			{
				dispType(false,2);
			}
		}

		/// <summary>
		/// This mirrors rbKana_CheckedChanged. Hiragana is chosen by passing true.
		/// </summary>
		private void rbGana_CheckedChanged(object sender, EventArgs e)
		{
			if (rbNormal.Checked)
			{
				dispType(true,0);
			}
			else if (rbDaku.Checked)
			{
				dispType(true,1);
			}
			else
			{
				dispType(true,2);
			}
		}

		/// <summary>
		/// Takes the script from rbGana and always passes mode 0. It does not test
		/// rbNormal.Checked, so the call is the same whether this button has just been set or just
		/// cleared. rbDaku and rbHandaku follow the same pattern with modes 1 and 2.
		/// </summary>
		private void rbNormal_CheckedChanged(object sender, EventArgs e)
		{
			if (rbGana.Checked)
			{
				dispType(true,0);
			}
			else
			{
				dispType(false,0);
			}
		}

		private void rbDaku_CheckedChanged(object sender, EventArgs e)
		{
			if (rbGana.Checked)
			{
				dispType(true,1);
			}
			else
			{
				dispType(false,1);
			}
		}

		private void rbHandaku_CheckedChanged(object sender, EventArgs e)
		{
			if (rbGana.Checked)
			{
				dispType(true,2);
			}
			else
			{
				dispType(false,2);
			}
		}

		/// <summary>
		/// Runs once per launch: timer1 is enabled only by the designer code, and this tick
		/// switches it off straight away.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;

			if (reged == 0)
			{
				try
				{
					// Reads the name from the first line and the key from the second, as
					// button3_Click writes them. A missing or unreadable file throws, and the
					// empty catch leaves reged at 0. A file with fewer than two lines yields a
					// null key, which matches no entry.
					StreamReader sw = new StreamReader("\\windows\\kanareg.dat");
					string regName = sw.ReadLine();
					string regKey = sw.ReadLine();
					sw.Close();

					for (int i = 0; i < regKeys.Length; i++)
					{
						// Uses an exact, case-sensitive match. button3_Click saves the key
						// uppercased and trimmed, so a saved valid key compares equal here.
						if (regKeys[i] == regKey)
						{
							reged = 999;
							label9.Visible = false;
							label7.Text = "Registered to: "+regName;
							break;
						}
					}
				}
				catch (Exception)
				{
				}

				// Any outcome other than a match, including a failed read, opens the registration
				// panel and moves reged to 1.
				if (reged != 999)
				{
					panel4.Visible = true;
					reged = 1;
				}
			}

			// Registered users get no status-line text and no reminders; returning here leaves
			// timer2 disabled.
			if (reged == 999)
			{
				label9.Visible = false;
				return;
			}




			// Sets the status-line text. turn starts at 1 and this part runs once per launch, so
			// the first branch is the one that shows.
			if (turn == 1)
			{
				label9.Text = "2003 (c) FenroVex Ltd.";
				label9.ForeColor = System.Drawing.Color.FromArgb(128,128,255);
				turn = 2;
			}
			else if (turn == 2)
			{
				label9.Text = "www.FenroVex.example";
				label9.ForeColor = System.Drawing.Color.FromArgb(128,128,255);
				turn = 0;
			}
			else
			{
				label9.Text = "This is a trial edition.";
				label9.ForeColor = System.Drawing.Color.Red;
				turn = 1;
			}

			timer1.Enabled = false;
			// Hands over to timer2, which shows the reminder every 20 seconds from here on.
			timer2.Enabled = true;
		}

		/// <summary>
		/// Shows the trial reminder on each tick while the program is unregistered.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
            // After a registration in this session, timer2 keeps ticking, but each tick returns
            // here at once.
            if (reged == 999)
            {
                return;
            }

			// Stops the timer while the message box is open so that further ticks cannot stack
			// more boxes behind it. Re-enabling it afterwards restarts the 20-second wait from the
			// moment the box is closed.
			timer2.Enabled = false;

			// Shows no reminder while the registration panel is on screen.
			if (panel4.Visible == false)
			{
                MessageBox.Show("This is a trial edition.", "Information" );
			}

			timer2.Enabled = true;
		}

		/// <summary>
		/// Validates the form, checks the key and records the registration. Name and key must be
		/// non-blank after trimming. The key is uppercased in the text box itself before the list
		/// is searched, so lowercase input is accepted.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (textBox1.Text.Trim() == "")
			{
				MessageBox.Show("Please enter your name.", "Warning" );
				return;
			}

			if (textBox2.Text.Trim() == "")
			{
				MessageBox.Show("Please enter the registration key.", "Warning" );
				return;
			}

			textBox2.Text = textBox2.Text.ToUpper();

			bool foundIt = false;
			for (int i = 0; i < regKeys.Length; i++)
			{
				if (textBox2.Text.Trim() == regKeys[i])
				{
					foundIt = true;
					break;
				}
			}

			if (foundIt == false)
			{
				MessageBox.Show("Invalid registration key!", "ERROR" );
				return;
			}

			// The registration takes effect for this session before the file is written, so a
			// failed write only loses it for later launches.
			reged = 999;
			label9.Visible = false;
			// label7 sits in the About panel and shows the name as typed, while the file gets the
			// trimmed name.
			label7.Text = "Registered to: "+textBox1.Text;

			try
			{
				// Writes the name and then the key on separate lines, the layout timer1_Tick reads
				// back; the key is trimmed and already uppercased.
				StreamWriter sw = new StreamWriter("\\windows\\kanareg.dat");
				sw.WriteLine(textBox1.Text.Trim());
				sw.WriteLine(textBox2.Text.Trim());
				sw.Close();
			}
			catch (Exception)
			{
				MessageBox.Show("Error in saving registration information.", "ERROR" );
			}

			panel4.Visible = false;
		}

		/// <summary>
		/// Closes the registration panel without changing reged, so the value 1 set at startup
		/// keeps the reminders running.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			panel4.Visible = false;
		}

		private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
	}
}
