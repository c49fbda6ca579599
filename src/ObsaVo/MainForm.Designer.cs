using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TeklaControls;

namespace ObsaVo
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number style for parsing user-entered sizes: surrounding spaces, a decimal point and
		/// group separators are accepted, but no sign and no exponent, so a value such as "-2" or
		/// "1e3" fails to parse. Culture is not fixed here, so which characters count as the
		/// decimal point and group separator depends on the culture passed at the parse call.
		/// </summary>
		private const System.Globalization.NumberStyles NumberStyle = System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands;

		private TSManager tsManager;
		private MySymbol mySymbol;
		private MyAssociativeNote myAssociativeNote;
		private TeklaSaveLoadControl saveLoadControl;
		/// <summary>
		/// Public so other code can raise message boxes through the form; callers depend on this
		/// field's name and delegate type.
		/// </summary>
		public MainForm.ShowMessageBoxDelegate m_ShowMessageBoxDelegate;
		private MainForm.ButtonClickedOptions buttonClicked;

		/// <summary>
		/// Each image set keeps four parallel members: bitmaps, item size, labels and values. Index
		/// i of the bitmap, label and value arrays describes the same choice, so the arrays must
		/// stay the same length and in the same order.
		/// </summary>
		private Bitmap[] symbolCreateOptionBitmaps;
		private Size symbolCreateOptionSize = new Size(48, 24);
		private string[] symbolCreateOptionLabels = new string[] { "No symbols, no real shape", "Only symbols", "Only real shape", "Symbols and real shape" };
		private string[] symbolCreateOptionValues = new string[] { "DR002_SymbolCreateOption_1.bmp", "DR002_SymbolCreateOption_2.bmp", "DR002_SymbolCreateOption_3.bmp", "DR002_SymbolCreateOption_4.bmp" };

		private Bitmap[] symbolPositionBitmaps;
		private Size symbolPositionSize = new Size(32, 32);
		private string[] symbolPositionLabels = new string[] { "Right, top", "Right, middle", "Right, bottom", "Centre, top", "Centre, middle", "Centre, bottom", "Left, top", "Left, middle", "Left, bottom" };
		private string[] symbolPositionValues = new string[] { "DR002_SymbolPosition_1.bmp", "DR002_SymbolPosition_2.bmp", "DR002_SymbolPosition_3.bmp", "DR002_SymbolPosition_4.bmp", "DR002_SymbolPosition_5.bmp", "DR002_SymbolPosition_6.bmp", "DR002_SymbolPosition_7.bmp", "DR002_SymbolPosition_8.bmp", "DR002_SymbolPosition_9.bmp" };

		private Bitmap[] symbolDirectionBitmaps;
		private Size symbolDirectionSize = new Size(32, 32);
		private string[] symbolDirectionLabels = new string[] { "Up, right", "Up, left", "Down, left", "Down, right" };
		private string[] symbolDirectionValues = new string[] { "DR002_SymbolDirection_1.bmp", "DR002_SymbolDirection_2.bmp", "DR002_SymbolDirection_3.bmp", "DR002_SymbolDirection_4.bmp" };

		/// <summary>
		/// Parallel arrays for the colour choices: colorValues[i] is named by colorNames[i], and
		/// both must keep the same length and order.
		/// </summary>
		private Size colorItemSize = new Size(30, 10);
		private Color[] colorValues = new Color[] { Color.White, Color.Black, Color.Red, Color.Lime, Color.Blue, Color.Cyan, Color.Yellow, Color.Magenta, Color.Gray };
		private string[] colorNames = new string[] { "Invisible", "Black", "Red", "Green", "Blue", "Cyan", "Yellow", "Magenta", "Gray" };
		/// <summary>
		/// The symbol rotations, in degrees, offered in the rotation lists.
		/// </summary>
		private double[] rotationValues = new double[] { 0, 90, 180, 270 };

		private Size noteStartPositionSize = new Size(40, 32);
		private Bitmap[] noteStartPositionBitmaps;
		private string[] noteStartPositionLabels = new string[] { "Nothing", "Top, inside", "Top, outside", "Middle", "Bottom, outside", "Bottom, inside" };
		private string[] noteStartPositionValues = new string[] { "DR002_NoteStartPosition_1.bmp", "DR002_NoteStartPosition_2.bmp", "DR002_NoteStartPosition_3.bmp", "DR002_NoteStartPosition_4.bmp", "DR002_NoteStartPosition_5.bmp", "DR002_NoteStartPosition_6.bmp" };

		/// <summary>
		/// Unlike the other image sets, the note end positions keep no item size of their own: they
		/// use noteStartPositionSize.
		/// </summary>
		private Bitmap[] noteEndPositionBitmaps;
		private string[] noteEndPositionLabels = new string[] { "Nothing", "Top, inside", "Top, outside", "Middle", "Bottom, outside", "Bottom, inside" };
		private string[] noteEndPositionValues = new string[] { "DR002_NoteEndPosition_1.bmp", "DR002_NoteEndPosition_2.bmp", "DR002_NoteEndPosition_3.bmp", "DR002_NoteEndPosition_4.bmp", "DR002_NoteEndPosition_5.bmp", "DR002_NoteEndPosition_6.bmp" };

		/// <summary>
		/// Control fields are numbered by creation order, not by tab or layout position, so the
		/// number says nothing about which page a control sits on.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Label label1;
		private Label label2;
		private ComboBox comboBox1;
		private ComboBox comboBox2;
		private ComboBox comboBox3;
		private ComboBox comboBox4;
		private ComboBox comboBox5;
		private ComboBox comboBox6;
		private ComboBox comboBox7;
		private Label label3;
		private ComboBox comboBox8;
		private Button button1;
		private Button button2;
		private Button button3;
		private Label label4;
		private ComboBox comboBox9;
		private ComboBox comboBox10;
		private ComboBox comboBox11;
		private ComboBox comboBox12;
		private PictureBox pictureBox1;
		private Label label5;
		private Label label6;
		private Button button4;
		private Label label7;
		private ComboBox comboBox13;
		private ComboBox comboBox14;
		private ComboBox comboBox15;
		private ComboBox comboBox16;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private Label label8;
		private ComboBox comboBox17;
		private ComboBox comboBox18;
		private ComboBox comboBox19;
		private ComboBox comboBox20;
		private TabPage tabPage3;
		private TextBox textBox5;
		private Label label9;
		private TextBox textBox6;
		private TextBox textBox7;
		private TextBox textBox8;
		private ComboBox comboBox21;
		private ComboBox comboBox22;
		private Label label10;
		private ComboBox comboBox23;
		private ComboBox comboBox24;
		private ComboBox comboBox25;
		private ComboBox comboBox26;
		private ComboBox comboBox27;
		private ComboBox comboBox28;
		private Label label11;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox textBox11;
		private TextBox textBox12;
		private Label label12;
		private Button button5;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox textBox15;
		private Label label13;
		private TextBox textBox16;
		private ComboBox comboBox29;
		private ComboBox comboBox30;
		private ComboBox comboBox31;
		private ComboBox comboBox32;
		private Label label14;
		private Label label15;
		private Label label16;
		private Panel panel1;
		private Panel panel2;
		private ComboBox comboBox33;
		private ComboBox comboBox34;
		private ComboBox comboBox35;
		private ComboBox comboBox36;
		private Label label17;
		private Label label18;
		private ComboBox comboBox37;
		private ComboBox comboBox38;
		private ComboBox comboBox39;
		private ComboBox comboBox40;
		private TextBox textBox17;
		private TextBox textBox18;
		private TextBox textBox19;
		private TextBox textBox20;
		private Label label19;
		private ComboBox comboBox41;
		private ComboBox comboBox42;
		private ComboBox comboBox43;
		private ComboBox comboBox44;
		private Label label20;
		private ComboBox comboBox45;
		private ComboBox comboBox46;
		private ComboBox comboBox47;
		private ComboBox comboBox48;
		private ComboBox comboBox49;
		private ComboBox comboBox50;
		private ComboBox comboBox51;
		private ComboBox comboBox52;
		private ComboBox comboBox53;
		private ComboBox comboBox54;
		private ComboBox comboBox55;
		private Label label21;
		private ComboBox comboBox56;
		private Label label22;
		private Label label23;
		private Label label24;
		private ComboBox comboBox57;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private Label label30;
		private Label label31;
		private Label label32;
		private ComboBox comboBox58;
		private ComboBox comboBox59;
		private ComboBox comboBox60;
		private ComboBox comboBox61;
		private Label label33;
		private Label label34;
		private ComboBox comboBox62;
		private ComboBox comboBox63;
		private ComboBox comboBox64;
		private ComboBox comboBox65;
		private TextBox textBox21;
		private TextBox textBox22;
		private TextBox textBox23;
		private TextBox textBox24;
		private Label label35;
		private ComboBox comboBox66;
		private ComboBox comboBox67;
		private ComboBox comboBox68;
		private ComboBox comboBox69;
		private Label label36;
		private ComboBox comboBox70;
		private ComboBox comboBox71;
		private ComboBox comboBox72;
		private ComboBox comboBox73;
		private ComboBox comboBox74;
		private ComboBox comboBox75;
		private ComboBox comboBox76;
		private ComboBox comboBox77;
		private ComboBox comboBox78;
		private ComboBox comboBox79;
		private ComboBox comboBox80;
		private Label label37;
		private ComboBox comboBox81;
		private Label label38;
		private Label label39;
		private TextBox textBox25;
		private TextBox textBox26;
		private TextBox textBox27;
		private Label label40;
		private TextBox textBox28;
		private Label label41;
		private TextBox textBox29;
		private TextBox textBox30;
		private TextBox textBox31;
		private TextBox textBox32;
		private Label label42;
		private TextBox textBox33;
		private TextBox textBox34;
		private TextBox textBox35;
		private TextBox textBox36;
		private ComboBox comboBox82;
		private ComboBox comboBox83;
		private ComboBox comboBox84;
		private ComboBox comboBox85;
		private Label label43;
		private Label label44;
		private ComboBox comboBox86;
		private ComboBox comboBox87;
		private ComboBox comboBox88;
		private ComboBox comboBox89;
		private Label label45;
		private ComboBox comboBox90;
		private ComboBox comboBox91;
		private ComboBox comboBox92;
		private ComboBox comboBox93;
		private ComboBox comboBox94;
		private ComboBox comboBox95;
		private ComboBox comboBox96;
		private ComboBox comboBox97;
		private ComboBox comboBox98;
		private ComboBox comboBox99;
		private ComboBox comboBox100;
		private ComboBox comboBox101;
		private ComboBox comboBox102;
		private ComboBox comboBox103;
		private ComboBox comboBox104;
		private ComboBox comboBox105;
		private Label label46;
		private Label label47;
		private Label label48;
		private Label label49;
		private Label label50;
		private Label label51;
		private ComboBox comboBox106;
		private Label label52;
		private ComboBox comboBox107;
		private Label label53;
		private ComboBox comboBox108;
		private Label label54;
		private ComboBox comboBox109;
		private Label label55;
		private GroupBox groupBox1;
		private TextBox textBox37;
		private Label label56;
		private ComboBox comboBox110;
		private Label label57;
		private TextBox textBox38;
		private Label label58;
		private ComboBox comboBox111;
		private Label label59;
		private TabPage tabPage4;
		private Label label60;
		private ComboBox comboBox112;
		private Label label61;
		private ComboBox comboBox113;
		private ComboBox comboBox114;
		private Label label62;
		private ComboBox comboBox115;
		private Label label63;
		private GroupBox groupBox2;
		/// <summary>
		/// Supplies per-control help text for the help display.
		/// </summary>
		private HelpProvider helpProvider1;
		/// <summary>
		/// Holds designer-created components that need disposal; it may be null when none were
		/// created, hence the check in Dispose.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Standard Windows Forms dispose pattern. Owned components are released only on an
		/// explicit dispose (disposing is true), never from the finalizer path, because they may
		/// already be finalized there.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                {
				    components.Dispose();
                }
			}
			// The base call must always run, whether disposing or not, so the form's own window
			// handle and child controls are released.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.comboBox6 = new System.Windows.Forms.ComboBox();
			this.comboBox7 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox8 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox9 = new System.Windows.Forms.ComboBox();
			this.comboBox10 = new System.Windows.Forms.ComboBox();
			this.comboBox11 = new System.Windows.Forms.ComboBox();
			this.comboBox12 = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBox13 = new System.Windows.Forms.ComboBox();
			this.comboBox14 = new System.Windows.Forms.ComboBox();
			this.comboBox15 = new System.Windows.Forms.ComboBox();
			this.comboBox16 = new System.Windows.Forms.ComboBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBox17 = new System.Windows.Forms.ComboBox();
			this.comboBox18 = new System.Windows.Forms.ComboBox();
			this.comboBox19 = new System.Windows.Forms.ComboBox();
			this.comboBox20 = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.comboBox21 = new System.Windows.Forms.ComboBox();
			this.comboBox22 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBox23 = new System.Windows.Forms.ComboBox();
			this.comboBox24 = new System.Windows.Forms.ComboBox();
			this.comboBox25 = new System.Windows.Forms.ComboBox();
			this.comboBox26 = new System.Windows.Forms.ComboBox();
			this.comboBox27 = new System.Windows.Forms.ComboBox();
			this.comboBox28 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.button5 = new System.Windows.Forms.Button();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.comboBox29 = new System.Windows.Forms.ComboBox();
			this.comboBox30 = new System.Windows.Forms.ComboBox();
			this.comboBox31 = new System.Windows.Forms.ComboBox();
			this.comboBox32 = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboBox33 = new System.Windows.Forms.ComboBox();
			this.comboBox34 = new System.Windows.Forms.ComboBox();
			this.comboBox35 = new System.Windows.Forms.ComboBox();
			this.comboBox36 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.comboBox37 = new System.Windows.Forms.ComboBox();
			this.comboBox38 = new System.Windows.Forms.ComboBox();
			this.comboBox39 = new System.Windows.Forms.ComboBox();
			this.comboBox40 = new System.Windows.Forms.ComboBox();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBox41 = new System.Windows.Forms.ComboBox();
			this.comboBox42 = new System.Windows.Forms.ComboBox();
			this.comboBox43 = new System.Windows.Forms.ComboBox();
			this.comboBox44 = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.comboBox45 = new System.Windows.Forms.ComboBox();
			this.comboBox46 = new System.Windows.Forms.ComboBox();
			this.comboBox47 = new System.Windows.Forms.ComboBox();
			this.comboBox48 = new System.Windows.Forms.ComboBox();
			this.comboBox49 = new System.Windows.Forms.ComboBox();
			this.comboBox50 = new System.Windows.Forms.ComboBox();
			this.comboBox51 = new System.Windows.Forms.ComboBox();
			this.comboBox52 = new System.Windows.Forms.ComboBox();
			this.comboBox53 = new System.Windows.Forms.ComboBox();
			this.comboBox54 = new System.Windows.Forms.ComboBox();
			this.comboBox55 = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBox56 = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.comboBox57 = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.comboBox58 = new System.Windows.Forms.ComboBox();
			this.comboBox59 = new System.Windows.Forms.ComboBox();
			this.comboBox60 = new System.Windows.Forms.ComboBox();
			this.comboBox61 = new System.Windows.Forms.ComboBox();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.comboBox62 = new System.Windows.Forms.ComboBox();
			this.comboBox63 = new System.Windows.Forms.ComboBox();
			this.comboBox64 = new System.Windows.Forms.ComboBox();
			this.comboBox65 = new System.Windows.Forms.ComboBox();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.comboBox66 = new System.Windows.Forms.ComboBox();
			this.comboBox67 = new System.Windows.Forms.ComboBox();
			this.comboBox68 = new System.Windows.Forms.ComboBox();
			this.comboBox69 = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.comboBox70 = new System.Windows.Forms.ComboBox();
			this.comboBox71 = new System.Windows.Forms.ComboBox();
			this.comboBox72 = new System.Windows.Forms.ComboBox();
			this.comboBox73 = new System.Windows.Forms.ComboBox();
			this.comboBox74 = new System.Windows.Forms.ComboBox();
			this.comboBox75 = new System.Windows.Forms.ComboBox();
			this.comboBox76 = new System.Windows.Forms.ComboBox();
			this.comboBox77 = new System.Windows.Forms.ComboBox();
			this.comboBox78 = new System.Windows.Forms.ComboBox();
			this.comboBox79 = new System.Windows.Forms.ComboBox();
			this.comboBox80 = new System.Windows.Forms.ComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.comboBox81 = new System.Windows.Forms.ComboBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.textBox25 = new System.Windows.Forms.TextBox();
			this.textBox26 = new System.Windows.Forms.TextBox();
			this.textBox27 = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.textBox28 = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.textBox29 = new System.Windows.Forms.TextBox();
			this.textBox30 = new System.Windows.Forms.TextBox();
			this.textBox31 = new System.Windows.Forms.TextBox();
			this.textBox32 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.textBox33 = new System.Windows.Forms.TextBox();
			this.textBox34 = new System.Windows.Forms.TextBox();
			this.textBox35 = new System.Windows.Forms.TextBox();
			this.textBox36 = new System.Windows.Forms.TextBox();
			this.comboBox82 = new System.Windows.Forms.ComboBox();
			this.comboBox83 = new System.Windows.Forms.ComboBox();
			this.comboBox84 = new System.Windows.Forms.ComboBox();
			this.comboBox85 = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.comboBox86 = new System.Windows.Forms.ComboBox();
			this.comboBox87 = new System.Windows.Forms.ComboBox();
			this.comboBox88 = new System.Windows.Forms.ComboBox();
			this.comboBox89 = new System.Windows.Forms.ComboBox();
			this.label45 = new System.Windows.Forms.Label();
			this.comboBox90 = new System.Windows.Forms.ComboBox();
			this.comboBox91 = new System.Windows.Forms.ComboBox();
			this.comboBox92 = new System.Windows.Forms.ComboBox();
			this.comboBox93 = new System.Windows.Forms.ComboBox();
			this.comboBox94 = new System.Windows.Forms.ComboBox();
			this.comboBox95 = new System.Windows.Forms.ComboBox();
			this.comboBox96 = new System.Windows.Forms.ComboBox();
			this.comboBox97 = new System.Windows.Forms.ComboBox();
			this.comboBox98 = new System.Windows.Forms.ComboBox();
			this.comboBox99 = new System.Windows.Forms.ComboBox();
			this.comboBox100 = new System.Windows.Forms.ComboBox();
			this.comboBox101 = new System.Windows.Forms.ComboBox();
			this.comboBox102 = new System.Windows.Forms.ComboBox();
			this.comboBox103 = new System.Windows.Forms.ComboBox();
			this.comboBox104 = new System.Windows.Forms.ComboBox();
			this.comboBox105 = new System.Windows.Forms.ComboBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.comboBox106 = new System.Windows.Forms.ComboBox();
			this.label52 = new System.Windows.Forms.Label();
			this.comboBox107 = new System.Windows.Forms.ComboBox();
			this.label53 = new System.Windows.Forms.Label();
			this.comboBox108 = new System.Windows.Forms.ComboBox();
			this.label54 = new System.Windows.Forms.Label();
			this.comboBox109 = new System.Windows.Forms.ComboBox();
			this.label55 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox37 = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.comboBox110 = new System.Windows.Forms.ComboBox();
			this.label57 = new System.Windows.Forms.Label();
			this.textBox38 = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.comboBox111 = new System.Windows.Forms.ComboBox();
			this.label59 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label60 = new System.Windows.Forms.Label();
			this.comboBox112 = new System.Windows.Forms.ComboBox();
			this.label61 = new System.Windows.Forms.Label();
			this.comboBox113 = new System.Windows.Forms.ComboBox();
			this.comboBox114 = new System.Windows.Forms.ComboBox();
			this.label62 = new System.Windows.Forms.Label();
			this.comboBox115 = new System.Windows.Forms.ComboBox();
			this.label63 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(6, 40);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(652, 420);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.comboBox57);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.comboBox106);
			this.tabPage1.Controls.Add(this.label59);
			this.tabPage1.Controls.Add(this.comboBox111);
			this.tabPage1.Controls.Add(this.pictureBox1);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Controls.Add(this.label24);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(644, 394);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Symbols";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Symbols depend on";
			// 
			// comboBox57
			// 
			this.comboBox57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox57.FormattingEnabled = true;
			this.comboBox57.Items.AddRange(new object[] {
			"Class",
			"Layer"});
			this.comboBox57.Location = new System.Drawing.Point(128, 10);
			this.comboBox57.Name = "comboBox57";
			this.comboBox57.Size = new System.Drawing.Size(90, 21);
			this.comboBox57.TabIndex = 1;
			this.comboBox57.SelectedIndexChanged += new System.EventHandler(this.comboBox57_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(234, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Apply to";
			// 
			// comboBox106
			// 
			this.comboBox106.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox106.FormattingEnabled = true;
			this.comboBox106.Items.AddRange(new object[] {
			"Rebars",
			"Meshes",
			"Rebars and meshes"});
			this.comboBox106.Location = new System.Drawing.Point(290, 10);
			this.comboBox106.Name = "comboBox106";
			this.comboBox106.Size = new System.Drawing.Size(130, 21);
			this.comboBox106.TabIndex = 3;
			this.comboBox106.SelectedIndexChanged += new System.EventHandler(this.comboBox106_SelectedIndexChanged);
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(436, 14);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(24, 13);
			this.label59.TabIndex = 4;
			this.label59.Text = "Draw";
			// 
			// comboBox111
			// 
			this.comboBox111.FormattingEnabled = true;
			this.comboBox111.Location = new System.Drawing.Point(474, 10);
			this.comboBox111.Name = "comboBox111";
			this.comboBox111.Size = new System.Drawing.Size(71, 21);
			this.comboBox111.TabIndex = 5;
			this.comboBox111.SelectedIndexChanged += new System.EventHandler(this.cbxSymbolDrawingOptions_SelectedIndexChanged);
			this.comboBox111.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox111_DrawItem);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Location = new System.Drawing.Point(590, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Classes";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(132, 58);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Symbol file";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(258, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Number";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(320, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Colour";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(390, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "Height";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(446, 58);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(49, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "Position";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(507, 58);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(49, 13);
			this.label9.TabIndex = 13;
			this.label9.Text = "Rotation";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(569, 58);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(55, 13);
			this.label10.TabIndex = 14;
			this.label10.Text = "Direction";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.textBox4);
			this.panel1.Controls.Add(this.comboBox12);
			this.panel1.Controls.Add(this.comboBox8);
			this.panel1.Controls.Add(this.comboBox20);
			this.panel1.Controls.Add(this.textBox27);
			this.panel1.Controls.Add(this.comboBox7);
			this.panel1.Controls.Add(this.comboBox16);
			this.panel1.Controls.Add(this.comboBox22);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.textBox3);
			this.panel1.Controls.Add(this.comboBox11);
			this.panel1.Controls.Add(this.comboBox6);
			this.panel1.Controls.Add(this.comboBox19);
			this.panel1.Controls.Add(this.textBox26);
			this.panel1.Controls.Add(this.comboBox5);
			this.panel1.Controls.Add(this.comboBox15);
			this.panel1.Controls.Add(this.comboBox21);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.textBox2);
			this.panel1.Controls.Add(this.comboBox10);
			this.panel1.Controls.Add(this.comboBox4);
			this.panel1.Controls.Add(this.comboBox18);
			this.panel1.Controls.Add(this.textBox25);
			this.panel1.Controls.Add(this.comboBox3);
			this.panel1.Controls.Add(this.comboBox14);
			this.panel1.Controls.Add(this.comboBox24);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.comboBox9);
			this.panel1.Controls.Add(this.comboBox2);
			this.panel1.Controls.Add(this.comboBox17);
			this.panel1.Controls.Add(this.textBox28);
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Controls.Add(this.comboBox13);
			this.panel1.Controls.Add(this.comboBox23);
			this.panel1.Location = new System.Drawing.Point(6, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(626, 232);
			this.panel1.TabIndex = 15;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(4, 21);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(6, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "1";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(24, 18);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(96, 20);
			this.textBox4.TabIndex = 1;
			this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
			// 
			// comboBox12
			// 
			this.comboBox12.FormattingEnabled = true;
			this.comboBox12.Location = new System.Drawing.Point(126, 17);
			this.comboBox12.Name = "comboBox12";
			this.comboBox12.Size = new System.Drawing.Size(120, 21);
			this.comboBox12.TabIndex = 2;
			// 
			// comboBox8
			// 
			this.comboBox8.FormattingEnabled = true;
			this.comboBox8.Location = new System.Drawing.Point(252, 17);
			this.comboBox8.Name = "comboBox8";
			this.comboBox8.Size = new System.Drawing.Size(56, 21);
			this.comboBox8.TabIndex = 3;
			// 
			// comboBox20
			// 
			this.comboBox20.FormattingEnabled = true;
			this.comboBox20.Location = new System.Drawing.Point(314, 17);
			this.comboBox20.Name = "comboBox20";
			this.comboBox20.Size = new System.Drawing.Size(64, 21);
			this.comboBox20.TabIndex = 4;
			this.comboBox20.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox20_DrawItem);
			// 
			// textBox27
			// 
			this.textBox27.Location = new System.Drawing.Point(384, 18);
			this.textBox27.Name = "textBox27";
			this.textBox27.Size = new System.Drawing.Size(50, 20);
			this.textBox27.TabIndex = 5;
			this.textBox27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox27_KeyPress);
			// 
			// comboBox7
			// 
			this.comboBox7.FormattingEnabled = true;
			this.comboBox7.Location = new System.Drawing.Point(440, 9);
			this.comboBox7.Name = "comboBox7";
			this.comboBox7.Size = new System.Drawing.Size(55, 21);
			this.comboBox7.TabIndex = 6;
			this.comboBox7.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox7_DrawItem);
			// 
			// comboBox16
			// 
			this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox16.FormattingEnabled = true;
			this.comboBox16.Location = new System.Drawing.Point(501, 17);
			this.comboBox16.Name = "comboBox16";
			this.comboBox16.Size = new System.Drawing.Size(56, 21);
			this.comboBox16.TabIndex = 7;
			// 
			// comboBox22
			// 
			this.comboBox22.FormattingEnabled = true;
			this.comboBox22.Location = new System.Drawing.Point(563, 9);
			this.comboBox22.Name = "comboBox22";
			this.comboBox22.Size = new System.Drawing.Size(55, 21);
			this.comboBox22.TabIndex = 8;
			this.comboBox22.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox22_DrawItem);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(4, 77);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(6, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "2";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(24, 74);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(96, 20);
			this.textBox3.TabIndex = 10;
			this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
			// 
			// comboBox11
			// 
			this.comboBox11.FormattingEnabled = true;
			this.comboBox11.Location = new System.Drawing.Point(126, 73);
			this.comboBox11.Name = "comboBox11";
			this.comboBox11.Size = new System.Drawing.Size(120, 21);
			this.comboBox11.TabIndex = 11;
			// 
			// comboBox6
			// 
			this.comboBox6.FormattingEnabled = true;
			this.comboBox6.Location = new System.Drawing.Point(252, 73);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Size = new System.Drawing.Size(56, 21);
			this.comboBox6.TabIndex = 12;
			// 
			// comboBox19
			// 
			this.comboBox19.FormattingEnabled = true;
			this.comboBox19.Location = new System.Drawing.Point(314, 73);
			this.comboBox19.Name = "comboBox19";
			this.comboBox19.Size = new System.Drawing.Size(64, 21);
			this.comboBox19.TabIndex = 13;
			this.comboBox19.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox19_DrawItem);
			// 
			// textBox26
			// 
			this.textBox26.Location = new System.Drawing.Point(384, 74);
			this.textBox26.Name = "textBox26";
			this.textBox26.Size = new System.Drawing.Size(50, 20);
			this.textBox26.TabIndex = 14;
			this.textBox26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox26_KeyPress);
			// 
			// comboBox5
			// 
			this.comboBox5.FormattingEnabled = true;
			this.comboBox5.Location = new System.Drawing.Point(440, 65);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(55, 21);
			this.comboBox5.TabIndex = 15;
			this.comboBox5.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox5_DrawItem);
			// 
			// comboBox15
			// 
			this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox15.FormattingEnabled = true;
			this.comboBox15.Location = new System.Drawing.Point(501, 73);
			this.comboBox15.Name = "comboBox15";
			this.comboBox15.Size = new System.Drawing.Size(56, 21);
			this.comboBox15.TabIndex = 16;
			// 
			// comboBox21
			// 
			this.comboBox21.FormattingEnabled = true;
			this.comboBox21.Location = new System.Drawing.Point(563, 65);
			this.comboBox21.Name = "comboBox21";
			this.comboBox21.Size = new System.Drawing.Size(55, 21);
			this.comboBox21.TabIndex = 17;
			this.comboBox21.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox21_DrawItem);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(4, 133);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(6, 13);
			this.label13.TabIndex = 18;
			this.label13.Text = "3";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(24, 130);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(96, 20);
			this.textBox2.TabIndex = 19;
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
			// 
			// comboBox10
			// 
			this.comboBox10.FormattingEnabled = true;
			this.comboBox10.Location = new System.Drawing.Point(126, 129);
			this.comboBox10.Name = "comboBox10";
			this.comboBox10.Size = new System.Drawing.Size(120, 21);
			this.comboBox10.TabIndex = 20;
			// 
			// comboBox4
			// 
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Location = new System.Drawing.Point(252, 129);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(56, 21);
			this.comboBox4.TabIndex = 21;
			// 
			// comboBox18
			// 
			this.comboBox18.FormattingEnabled = true;
			this.comboBox18.Location = new System.Drawing.Point(314, 129);
			this.comboBox18.Name = "comboBox18";
			this.comboBox18.Size = new System.Drawing.Size(64, 21);
			this.comboBox18.TabIndex = 22;
			this.comboBox18.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox18_DrawItem);
			// 
			// textBox25
			// 
			this.textBox25.Location = new System.Drawing.Point(384, 130);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(50, 20);
			this.textBox25.TabIndex = 23;
			this.textBox25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox25_KeyPress);
			// 
			// comboBox3
			// 
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new System.Drawing.Point(440, 121);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(55, 21);
			this.comboBox3.TabIndex = 24;
			this.comboBox3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox3_DrawItem);
			// 
			// comboBox14
			// 
			this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox14.FormattingEnabled = true;
			this.comboBox14.Location = new System.Drawing.Point(501, 129);
			this.comboBox14.Name = "comboBox14";
			this.comboBox14.Size = new System.Drawing.Size(56, 21);
			this.comboBox14.TabIndex = 25;
			// 
			// comboBox24
			// 
			this.comboBox24.FormattingEnabled = true;
			this.comboBox24.Location = new System.Drawing.Point(563, 121);
			this.comboBox24.Name = "comboBox24";
			this.comboBox24.Size = new System.Drawing.Size(55, 21);
			this.comboBox24.TabIndex = 26;
			this.comboBox24.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox24_DrawItem);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(4, 189);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(6, 13);
			this.label14.TabIndex = 27;
			this.label14.Text = "4";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(24, 186);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(96, 20);
			this.textBox1.TabIndex = 28;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// comboBox9
			// 
			this.comboBox9.FormattingEnabled = true;
			this.comboBox9.Location = new System.Drawing.Point(126, 185);
			this.comboBox9.Name = "comboBox9";
			this.comboBox9.Size = new System.Drawing.Size(120, 21);
			this.comboBox9.TabIndex = 29;
			// 
			// comboBox2
			// 
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(252, 185);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(56, 21);
			this.comboBox2.TabIndex = 30;
			// 
			// comboBox17
			// 
			this.comboBox17.FormattingEnabled = true;
			this.comboBox17.Location = new System.Drawing.Point(314, 185);
			this.comboBox17.Name = "comboBox17";
			this.comboBox17.Size = new System.Drawing.Size(64, 21);
			this.comboBox17.TabIndex = 31;
			this.comboBox17.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox17_DrawItem);
			// 
			// textBox28
			// 
			this.textBox28.Location = new System.Drawing.Point(384, 186);
			this.textBox28.Name = "textBox28";
			this.textBox28.Size = new System.Drawing.Size(50, 20);
			this.textBox28.TabIndex = 32;
			this.textBox28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox28_KeyPress);
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(440, 177);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(55, 21);
			this.comboBox1.TabIndex = 33;
			this.comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
			// 
			// comboBox13
			// 
			this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox13.FormattingEnabled = true;
			this.comboBox13.Location = new System.Drawing.Point(501, 185);
			this.comboBox13.Name = "comboBox13";
			this.comboBox13.Size = new System.Drawing.Size(56, 21);
			this.comboBox13.TabIndex = 34;
			// 
			// comboBox23
			// 
			this.comboBox23.FormattingEnabled = true;
			this.comboBox23.Location = new System.Drawing.Point(563, 177);
			this.comboBox23.Name = "comboBox23";
			this.comboBox23.Size = new System.Drawing.Size(55, 21);
			this.comboBox23.TabIndex = 35;
			this.comboBox23.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox23_DrawItem);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.textBox20);
			this.panel2.Controls.Add(this.comboBox48);
			this.panel2.Controls.Add(this.comboBox56);
			this.panel2.Controls.Add(this.comboBox40);
			this.panel2.Controls.Add(this.textBox36);
			this.panel2.Controls.Add(this.comboBox55);
			this.panel2.Controls.Add(this.comboBox44);
			this.panel2.Controls.Add(this.comboBox36);
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.textBox19);
			this.panel2.Controls.Add(this.comboBox47);
			this.panel2.Controls.Add(this.comboBox54);
			this.panel2.Controls.Add(this.comboBox39);
			this.panel2.Controls.Add(this.textBox35);
			this.panel2.Controls.Add(this.comboBox53);
			this.panel2.Controls.Add(this.comboBox43);
			this.panel2.Controls.Add(this.comboBox35);
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.textBox18);
			this.panel2.Controls.Add(this.comboBox46);
			this.panel2.Controls.Add(this.comboBox52);
			this.panel2.Controls.Add(this.comboBox38);
			this.panel2.Controls.Add(this.textBox34);
			this.panel2.Controls.Add(this.comboBox51);
			this.panel2.Controls.Add(this.comboBox42);
			this.panel2.Controls.Add(this.comboBox34);
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.textBox17);
			this.panel2.Controls.Add(this.comboBox45);
			this.panel2.Controls.Add(this.comboBox50);
			this.panel2.Controls.Add(this.comboBox37);
			this.panel2.Controls.Add(this.textBox33);
			this.panel2.Controls.Add(this.comboBox49);
			this.panel2.Controls.Add(this.comboBox41);
			this.panel2.Controls.Add(this.comboBox33);
			this.panel2.Controls.Add(this.label20);
			this.panel2.Controls.Add(this.textBox24);
			this.panel2.Controls.Add(this.comboBox73);
			this.panel2.Controls.Add(this.comboBox81);
			this.panel2.Controls.Add(this.comboBox65);
			this.panel2.Controls.Add(this.textBox32);
			this.panel2.Controls.Add(this.comboBox80);
			this.panel2.Controls.Add(this.comboBox69);
			this.panel2.Controls.Add(this.comboBox61);
			this.panel2.Controls.Add(this.label21);
			this.panel2.Controls.Add(this.textBox23);
			this.panel2.Controls.Add(this.comboBox72);
			this.panel2.Controls.Add(this.comboBox79);
			this.panel2.Controls.Add(this.comboBox64);
			this.panel2.Controls.Add(this.textBox31);
			this.panel2.Controls.Add(this.comboBox78);
			this.panel2.Controls.Add(this.comboBox68);
			this.panel2.Controls.Add(this.comboBox60);
			this.panel2.Controls.Add(this.label22);
			this.panel2.Controls.Add(this.textBox22);
			this.panel2.Controls.Add(this.comboBox71);
			this.panel2.Controls.Add(this.comboBox77);
			this.panel2.Controls.Add(this.comboBox63);
			this.panel2.Controls.Add(this.textBox30);
			this.panel2.Controls.Add(this.comboBox76);
			this.panel2.Controls.Add(this.comboBox67);
			this.panel2.Controls.Add(this.comboBox59);
			this.panel2.Controls.Add(this.label23);
			this.panel2.Controls.Add(this.textBox21);
			this.panel2.Controls.Add(this.comboBox70);
			this.panel2.Controls.Add(this.comboBox75);
			this.panel2.Controls.Add(this.comboBox62);
			this.panel2.Controls.Add(this.textBox29);
			this.panel2.Controls.Add(this.comboBox74);
			this.panel2.Controls.Add(this.comboBox66);
			this.panel2.Controls.Add(this.comboBox58);
			this.panel2.Location = new System.Drawing.Point(6, 74);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(626, 456);
			this.panel2.TabIndex = 16;
			this.panel2.Visible = false;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(24, 2);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(93, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "Layer thickness";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(4, 21);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(6, 13);
			this.label16.TabIndex = 1;
			this.label16.Text = "1";
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(24, 18);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(96, 20);
			this.textBox20.TabIndex = 2;
			this.textBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox20_KeyPress);
			// 
			// comboBox48
			// 
			this.comboBox48.FormattingEnabled = true;
			this.comboBox48.Location = new System.Drawing.Point(126, 17);
			this.comboBox48.Name = "comboBox48";
			this.comboBox48.Size = new System.Drawing.Size(120, 21);
			this.comboBox48.TabIndex = 3;
			// 
			// comboBox56
			// 
			this.comboBox56.FormattingEnabled = true;
			this.comboBox56.Location = new System.Drawing.Point(252, 17);
			this.comboBox56.Name = "comboBox56";
			this.comboBox56.Size = new System.Drawing.Size(56, 21);
			this.comboBox56.TabIndex = 4;
			// 
			// comboBox40
			// 
			this.comboBox40.FormattingEnabled = true;
			this.comboBox40.Location = new System.Drawing.Point(314, 17);
			this.comboBox40.Name = "comboBox40";
			this.comboBox40.Size = new System.Drawing.Size(64, 21);
			this.comboBox40.TabIndex = 5;
			this.comboBox40.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox40_DrawItem);
			// 
			// textBox36
			// 
			this.textBox36.Location = new System.Drawing.Point(384, 18);
			this.textBox36.Name = "textBox36";
			this.textBox36.Size = new System.Drawing.Size(50, 20);
			this.textBox36.TabIndex = 6;
			this.textBox36.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox36_KeyPress);
			// 
			// comboBox55
			// 
			this.comboBox55.FormattingEnabled = true;
			this.comboBox55.Location = new System.Drawing.Point(440, 9);
			this.comboBox55.Name = "comboBox55";
			this.comboBox55.Size = new System.Drawing.Size(55, 21);
			this.comboBox55.TabIndex = 7;
			this.comboBox55.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox55_DrawItem);
			// 
			// comboBox44
			// 
			this.comboBox44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox44.FormattingEnabled = true;
			this.comboBox44.Location = new System.Drawing.Point(501, 17);
			this.comboBox44.Name = "comboBox44";
			this.comboBox44.Size = new System.Drawing.Size(56, 21);
			this.comboBox44.TabIndex = 8;
			// 
			// comboBox36
			// 
			this.comboBox36.FormattingEnabled = true;
			this.comboBox36.Location = new System.Drawing.Point(563, 9);
			this.comboBox36.Name = "comboBox36";
			this.comboBox36.Size = new System.Drawing.Size(55, 21);
			this.comboBox36.TabIndex = 9;
			this.comboBox36.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox36_DrawItem);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(4, 77);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(6, 13);
			this.label17.TabIndex = 10;
			this.label17.Text = "2";
			// 
			// textBox19
			// 
			this.textBox19.Location = new System.Drawing.Point(24, 74);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(96, 20);
			this.textBox19.TabIndex = 11;
			this.textBox19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
			// 
			// comboBox47
			// 
			this.comboBox47.FormattingEnabled = true;
			this.comboBox47.Location = new System.Drawing.Point(126, 73);
			this.comboBox47.Name = "comboBox47";
			this.comboBox47.Size = new System.Drawing.Size(120, 21);
			this.comboBox47.TabIndex = 12;
			// 
			// comboBox54
			// 
			this.comboBox54.FormattingEnabled = true;
			this.comboBox54.Location = new System.Drawing.Point(252, 73);
			this.comboBox54.Name = "comboBox54";
			this.comboBox54.Size = new System.Drawing.Size(56, 21);
			this.comboBox54.TabIndex = 13;
			// 
			// comboBox39
			// 
			this.comboBox39.FormattingEnabled = true;
			this.comboBox39.Location = new System.Drawing.Point(314, 73);
			this.comboBox39.Name = "comboBox39";
			this.comboBox39.Size = new System.Drawing.Size(64, 21);
			this.comboBox39.TabIndex = 14;
			this.comboBox39.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox39_DrawItem);
			// 
			// textBox35
			// 
			this.textBox35.Location = new System.Drawing.Point(384, 74);
			this.textBox35.Name = "textBox35";
			this.textBox35.Size = new System.Drawing.Size(50, 20);
			this.textBox35.TabIndex = 15;
			this.textBox35.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox35_KeyPress);
			// 
			// comboBox53
			// 
			this.comboBox53.FormattingEnabled = true;
			this.comboBox53.Location = new System.Drawing.Point(440, 65);
			this.comboBox53.Name = "comboBox53";
			this.comboBox53.Size = new System.Drawing.Size(55, 21);
			this.comboBox53.TabIndex = 16;
			this.comboBox53.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox53_DrawItem);
			// 
			// comboBox43
			// 
			this.comboBox43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox43.FormattingEnabled = true;
			this.comboBox43.Location = new System.Drawing.Point(501, 73);
			this.comboBox43.Name = "comboBox43";
			this.comboBox43.Size = new System.Drawing.Size(56, 21);
			this.comboBox43.TabIndex = 17;
			// 
			// comboBox35
			// 
			this.comboBox35.FormattingEnabled = true;
			this.comboBox35.Location = new System.Drawing.Point(563, 65);
			this.comboBox35.Name = "comboBox35";
			this.comboBox35.Size = new System.Drawing.Size(55, 21);
			this.comboBox35.TabIndex = 18;
			this.comboBox35.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox35_DrawItem);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(4, 133);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(6, 13);
			this.label18.TabIndex = 19;
			this.label18.Text = "3";
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(24, 130);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(96, 20);
			this.textBox18.TabIndex = 20;
			this.textBox18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox18_KeyPress);
			// 
			// comboBox46
			// 
			this.comboBox46.FormattingEnabled = true;
			this.comboBox46.Location = new System.Drawing.Point(126, 129);
			this.comboBox46.Name = "comboBox46";
			this.comboBox46.Size = new System.Drawing.Size(120, 21);
			this.comboBox46.TabIndex = 21;
			// 
			// comboBox52
			// 
			this.comboBox52.FormattingEnabled = true;
			this.comboBox52.Location = new System.Drawing.Point(252, 129);
			this.comboBox52.Name = "comboBox52";
			this.comboBox52.Size = new System.Drawing.Size(56, 21);
			this.comboBox52.TabIndex = 22;
			// 
			// comboBox38
			// 
			this.comboBox38.FormattingEnabled = true;
			this.comboBox38.Location = new System.Drawing.Point(314, 129);
			this.comboBox38.Name = "comboBox38";
			this.comboBox38.Size = new System.Drawing.Size(64, 21);
			this.comboBox38.TabIndex = 23;
			this.comboBox38.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox38_DrawItem);
			// 
			// textBox34
			// 
			this.textBox34.Location = new System.Drawing.Point(384, 130);
			this.textBox34.Name = "textBox34";
			this.textBox34.Size = new System.Drawing.Size(50, 20);
			this.textBox34.TabIndex = 24;
			this.textBox34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox34_KeyPress);
			// 
			// comboBox51
			// 
			this.comboBox51.FormattingEnabled = true;
			this.comboBox51.Location = new System.Drawing.Point(440, 121);
			this.comboBox51.Name = "comboBox51";
			this.comboBox51.Size = new System.Drawing.Size(55, 21);
			this.comboBox51.TabIndex = 25;
			this.comboBox51.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox51_DrawItem);
			// 
			// comboBox42
			// 
			this.comboBox42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox42.FormattingEnabled = true;
			this.comboBox42.Location = new System.Drawing.Point(501, 129);
			this.comboBox42.Name = "comboBox42";
			this.comboBox42.Size = new System.Drawing.Size(56, 21);
			this.comboBox42.TabIndex = 26;
			// 
			// comboBox34
			// 
			this.comboBox34.FormattingEnabled = true;
			this.comboBox34.Location = new System.Drawing.Point(563, 121);
			this.comboBox34.Name = "comboBox34";
			this.comboBox34.Size = new System.Drawing.Size(55, 21);
			this.comboBox34.TabIndex = 27;
			this.comboBox34.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox34_DrawItem);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(4, 189);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(6, 13);
			this.label19.TabIndex = 28;
			this.label19.Text = "4";
			// 
			// textBox17
			// 
			this.textBox17.Location = new System.Drawing.Point(24, 186);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(96, 20);
			this.textBox17.TabIndex = 29;
			this.textBox17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox17_KeyPress);
			// 
			// comboBox45
			// 
			this.comboBox45.FormattingEnabled = true;
			this.comboBox45.Location = new System.Drawing.Point(126, 185);
			this.comboBox45.Name = "comboBox45";
			this.comboBox45.Size = new System.Drawing.Size(120, 21);
			this.comboBox45.TabIndex = 30;
			// 
			// comboBox50
			// 
			this.comboBox50.FormattingEnabled = true;
			this.comboBox50.Location = new System.Drawing.Point(252, 185);
			this.comboBox50.Name = "comboBox50";
			this.comboBox50.Size = new System.Drawing.Size(56, 21);
			this.comboBox50.TabIndex = 31;
			// 
			// comboBox37
			// 
			this.comboBox37.FormattingEnabled = true;
			this.comboBox37.Location = new System.Drawing.Point(314, 185);
			this.comboBox37.Name = "comboBox37";
			this.comboBox37.Size = new System.Drawing.Size(64, 21);
			this.comboBox37.TabIndex = 32;
			this.comboBox37.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox37_DrawItem);
			// 
			// textBox33
			// 
			this.textBox33.Location = new System.Drawing.Point(384, 186);
			this.textBox33.Name = "textBox33";
			this.textBox33.Size = new System.Drawing.Size(50, 20);
			this.textBox33.TabIndex = 33;
			this.textBox33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox33_KeyPress);
			// 
			// comboBox49
			// 
			this.comboBox49.FormattingEnabled = true;
			this.comboBox49.Location = new System.Drawing.Point(440, 177);
			this.comboBox49.Name = "comboBox49";
			this.comboBox49.Size = new System.Drawing.Size(55, 21);
			this.comboBox49.TabIndex = 34;
			this.comboBox49.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox49_DrawItem);
			// 
			// comboBox41
			// 
			this.comboBox41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox41.FormattingEnabled = true;
			this.comboBox41.Location = new System.Drawing.Point(501, 185);
			this.comboBox41.Name = "comboBox41";
			this.comboBox41.Size = new System.Drawing.Size(56, 21);
			this.comboBox41.TabIndex = 35;
			// 
			// comboBox33
			// 
			this.comboBox33.FormattingEnabled = true;
			this.comboBox33.Location = new System.Drawing.Point(563, 177);
			this.comboBox33.Name = "comboBox33";
			this.comboBox33.Size = new System.Drawing.Size(55, 21);
			this.comboBox33.TabIndex = 36;
			this.comboBox33.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox33_DrawItem);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(4, 245);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(6, 13);
			this.label20.TabIndex = 37;
			this.label20.Text = "5";
			// 
			// textBox24
			// 
			this.textBox24.Location = new System.Drawing.Point(24, 242);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(96, 20);
			this.textBox24.TabIndex = 38;
			this.textBox24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox24_KeyPress);
			// 
			// comboBox73
			// 
			this.comboBox73.FormattingEnabled = true;
			this.comboBox73.Location = new System.Drawing.Point(126, 241);
			this.comboBox73.Name = "comboBox73";
			this.comboBox73.Size = new System.Drawing.Size(120, 21);
			this.comboBox73.TabIndex = 39;
			// 
			// comboBox81
			// 
			this.comboBox81.FormattingEnabled = true;
			this.comboBox81.Location = new System.Drawing.Point(252, 241);
			this.comboBox81.Name = "comboBox81";
			this.comboBox81.Size = new System.Drawing.Size(56, 21);
			this.comboBox81.TabIndex = 40;
			// 
			// comboBox65
			// 
			this.comboBox65.FormattingEnabled = true;
			this.comboBox65.Location = new System.Drawing.Point(314, 241);
			this.comboBox65.Name = "comboBox65";
			this.comboBox65.Size = new System.Drawing.Size(64, 21);
			this.comboBox65.TabIndex = 41;
			this.comboBox65.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox65_DrawItem);
			// 
			// textBox32
			// 
			this.textBox32.Location = new System.Drawing.Point(384, 242);
			this.textBox32.Name = "textBox32";
			this.textBox32.Size = new System.Drawing.Size(50, 20);
			this.textBox32.TabIndex = 42;
			this.textBox32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox32_KeyPress);
			// 
			// comboBox80
			// 
			this.comboBox80.FormattingEnabled = true;
			this.comboBox80.Location = new System.Drawing.Point(440, 233);
			this.comboBox80.Name = "comboBox80";
			this.comboBox80.Size = new System.Drawing.Size(55, 21);
			this.comboBox80.TabIndex = 43;
			this.comboBox80.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox80_DrawItem);
			// 
			// comboBox69
			// 
			this.comboBox69.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox69.FormattingEnabled = true;
			this.comboBox69.Location = new System.Drawing.Point(501, 241);
			this.comboBox69.Name = "comboBox69";
			this.comboBox69.Size = new System.Drawing.Size(56, 21);
			this.comboBox69.TabIndex = 44;
			// 
			// comboBox61
			// 
			this.comboBox61.FormattingEnabled = true;
			this.comboBox61.Location = new System.Drawing.Point(563, 233);
			this.comboBox61.Name = "comboBox61";
			this.comboBox61.Size = new System.Drawing.Size(55, 21);
			this.comboBox61.TabIndex = 45;
			this.comboBox61.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox61_DrawItem);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(4, 301);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(6, 13);
			this.label21.TabIndex = 46;
			this.label21.Text = "6";
			// 
			// textBox23
			// 
			this.textBox23.Location = new System.Drawing.Point(24, 298);
			this.textBox23.Name = "textBox23";
			this.textBox23.Size = new System.Drawing.Size(96, 20);
			this.textBox23.TabIndex = 47;
			this.textBox23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox23_KeyPress);
			// 
			// comboBox72
			// 
			this.comboBox72.FormattingEnabled = true;
			this.comboBox72.Location = new System.Drawing.Point(126, 297);
			this.comboBox72.Name = "comboBox72";
			this.comboBox72.Size = new System.Drawing.Size(120, 21);
			this.comboBox72.TabIndex = 48;
			// 
			// comboBox79
			// 
			this.comboBox79.FormattingEnabled = true;
			this.comboBox79.Location = new System.Drawing.Point(252, 297);
			this.comboBox79.Name = "comboBox79";
			this.comboBox79.Size = new System.Drawing.Size(56, 21);
			this.comboBox79.TabIndex = 49;
			// 
			// comboBox64
			// 
			this.comboBox64.FormattingEnabled = true;
			this.comboBox64.Location = new System.Drawing.Point(314, 297);
			this.comboBox64.Name = "comboBox64";
			this.comboBox64.Size = new System.Drawing.Size(64, 21);
			this.comboBox64.TabIndex = 50;
			this.comboBox64.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox64_DrawItem);
			// 
			// textBox31
			// 
			this.textBox31.Location = new System.Drawing.Point(384, 298);
			this.textBox31.Name = "textBox31";
			this.textBox31.Size = new System.Drawing.Size(50, 20);
			this.textBox31.TabIndex = 51;
			this.textBox31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox31_KeyPress);
			// 
			// comboBox78
			// 
			this.comboBox78.FormattingEnabled = true;
			this.comboBox78.Location = new System.Drawing.Point(440, 289);
			this.comboBox78.Name = "comboBox78";
			this.comboBox78.Size = new System.Drawing.Size(55, 21);
			this.comboBox78.TabIndex = 52;
			this.comboBox78.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox78_DrawItem);
			// 
			// comboBox68
			// 
			this.comboBox68.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox68.FormattingEnabled = true;
			this.comboBox68.Location = new System.Drawing.Point(501, 297);
			this.comboBox68.Name = "comboBox68";
			this.comboBox68.Size = new System.Drawing.Size(56, 21);
			this.comboBox68.TabIndex = 53;
			// 
			// comboBox60
			// 
			this.comboBox60.FormattingEnabled = true;
			this.comboBox60.Location = new System.Drawing.Point(563, 289);
			this.comboBox60.Name = "comboBox60";
			this.comboBox60.Size = new System.Drawing.Size(55, 21);
			this.comboBox60.TabIndex = 54;
			this.comboBox60.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox60_DrawItem);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(4, 357);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(6, 13);
			this.label22.TabIndex = 55;
			this.label22.Text = "7";
			// 
			// textBox22
			// 
			this.textBox22.Location = new System.Drawing.Point(24, 354);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(96, 20);
			this.textBox22.TabIndex = 56;
			this.textBox22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox22_KeyPress);
			// 
			// comboBox71
			// 
			this.comboBox71.FormattingEnabled = true;
			this.comboBox71.Location = new System.Drawing.Point(126, 353);
			this.comboBox71.Name = "comboBox71";
			this.comboBox71.Size = new System.Drawing.Size(120, 21);
			this.comboBox71.TabIndex = 57;
			// 
			// comboBox77
			// 
			this.comboBox77.FormattingEnabled = true;
			this.comboBox77.Location = new System.Drawing.Point(252, 353);
			this.comboBox77.Name = "comboBox77";
			this.comboBox77.Size = new System.Drawing.Size(56, 21);
			this.comboBox77.TabIndex = 58;
			// 
			// comboBox63
			// 
			this.comboBox63.FormattingEnabled = true;
			this.comboBox63.Location = new System.Drawing.Point(314, 353);
			this.comboBox63.Name = "comboBox63";
			this.comboBox63.Size = new System.Drawing.Size(64, 21);
			this.comboBox63.TabIndex = 59;
			this.comboBox63.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox63_DrawItem);
			// 
			// textBox30
			// 
			this.textBox30.Location = new System.Drawing.Point(384, 354);
			this.textBox30.Name = "textBox30";
			this.textBox30.Size = new System.Drawing.Size(50, 20);
			this.textBox30.TabIndex = 60;
			this.textBox30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox30_KeyPress);
			// 
			// comboBox76
			// 
			this.comboBox76.FormattingEnabled = true;
			this.comboBox76.Location = new System.Drawing.Point(440, 345);
			this.comboBox76.Name = "comboBox76";
			this.comboBox76.Size = new System.Drawing.Size(55, 21);
			this.comboBox76.TabIndex = 61;
			this.comboBox76.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox76_DrawItem);
			// 
			// comboBox67
			// 
			this.comboBox67.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox67.FormattingEnabled = true;
			this.comboBox67.Location = new System.Drawing.Point(501, 353);
			this.comboBox67.Name = "comboBox67";
			this.comboBox67.Size = new System.Drawing.Size(56, 21);
			this.comboBox67.TabIndex = 62;
			// 
			// comboBox59
			// 
			this.comboBox59.FormattingEnabled = true;
			this.comboBox59.Location = new System.Drawing.Point(563, 345);
			this.comboBox59.Name = "comboBox59";
			this.comboBox59.Size = new System.Drawing.Size(55, 21);
			this.comboBox59.TabIndex = 63;
			this.comboBox59.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox59_DrawItem);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(4, 413);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(6, 13);
			this.label23.TabIndex = 64;
			this.label23.Text = "8";
			// 
			// textBox21
			// 
			this.textBox21.Location = new System.Drawing.Point(24, 410);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(96, 20);
			this.textBox21.TabIndex = 65;
			this.textBox21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox21_KeyPress);
			// 
			// comboBox70
			// 
			this.comboBox70.FormattingEnabled = true;
			this.comboBox70.Location = new System.Drawing.Point(126, 409);
			this.comboBox70.Name = "comboBox70";
			this.comboBox70.Size = new System.Drawing.Size(120, 21);
			this.comboBox70.TabIndex = 66;
			// 
			// comboBox75
			// 
			this.comboBox75.FormattingEnabled = true;
			this.comboBox75.Location = new System.Drawing.Point(252, 409);
			this.comboBox75.Name = "comboBox75";
			this.comboBox75.Size = new System.Drawing.Size(56, 21);
			this.comboBox75.TabIndex = 67;
			// 
			// comboBox62
			// 
			this.comboBox62.FormattingEnabled = true;
			this.comboBox62.Location = new System.Drawing.Point(314, 409);
			this.comboBox62.Name = "comboBox62";
			this.comboBox62.Size = new System.Drawing.Size(64, 21);
			this.comboBox62.TabIndex = 68;
			this.comboBox62.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox62_DrawItem);
			// 
			// textBox29
			// 
			this.textBox29.Location = new System.Drawing.Point(384, 410);
			this.textBox29.Name = "textBox29";
			this.textBox29.Size = new System.Drawing.Size(50, 20);
			this.textBox29.TabIndex = 69;
			this.textBox29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox29_KeyPress);
			// 
			// comboBox74
			// 
			this.comboBox74.FormattingEnabled = true;
			this.comboBox74.Location = new System.Drawing.Point(440, 401);
			this.comboBox74.Name = "comboBox74";
			this.comboBox74.Size = new System.Drawing.Size(55, 21);
			this.comboBox74.TabIndex = 70;
			this.comboBox74.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox74_DrawItem);
			// 
			// comboBox66
			// 
			this.comboBox66.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox66.FormattingEnabled = true;
			this.comboBox66.Location = new System.Drawing.Point(501, 409);
			this.comboBox66.Name = "comboBox66";
			this.comboBox66.Size = new System.Drawing.Size(56, 21);
			this.comboBox66.TabIndex = 71;
			// 
			// comboBox58
			// 
			this.comboBox58.FormattingEnabled = true;
			this.comboBox58.Location = new System.Drawing.Point(563, 401);
			this.comboBox58.Name = "comboBox58";
			this.comboBox58.Size = new System.Drawing.Size(55, 21);
			this.comboBox58.TabIndex = 72;
			this.comboBox58.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox58_DrawItem);
			// 
			// label24
			// 
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label24.Location = new System.Drawing.Point(8, 354);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(628, 28);
			this.label24.TabIndex = 17;
			this.label24.Text = "Classes: rebar class numbers separated by spaces. Layer thickness: layers 1 to 4 are counted from the top of the part down, layers 5 to 8 from the bottom of the part up.";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label25);
			this.tabPage2.Controls.Add(this.label26);
			this.tabPage2.Controls.Add(this.label27);
			this.tabPage2.Controls.Add(this.label28);
			this.tabPage2.Controls.Add(this.comboBox85);
			this.tabPage2.Controls.Add(this.comboBox89);
			this.tabPage2.Controls.Add(this.label29);
			this.tabPage2.Controls.Add(this.comboBox84);
			this.tabPage2.Controls.Add(this.comboBox88);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.comboBox83);
			this.tabPage2.Controls.Add(this.comboBox87);
			this.tabPage2.Controls.Add(this.label31);
			this.tabPage2.Controls.Add(this.comboBox82);
			this.tabPage2.Controls.Add(this.comboBox86);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.label33);
			this.tabPage2.Controls.Add(this.comboBox95);
			this.tabPage2.Controls.Add(this.comboBox105);
			this.tabPage2.Controls.Add(this.label34);
			this.tabPage2.Controls.Add(this.comboBox94);
			this.tabPage2.Controls.Add(this.comboBox104);
			this.tabPage2.Controls.Add(this.label35);
			this.tabPage2.Controls.Add(this.comboBox93);
			this.tabPage2.Controls.Add(this.comboBox103);
			this.tabPage2.Controls.Add(this.label36);
			this.tabPage2.Controls.Add(this.comboBox92);
			this.tabPage2.Controls.Add(this.comboBox102);
			this.tabPage2.Controls.Add(this.label37);
			this.tabPage2.Controls.Add(this.comboBox91);
			this.tabPage2.Controls.Add(this.comboBox101);
			this.tabPage2.Controls.Add(this.label38);
			this.tabPage2.Controls.Add(this.comboBox90);
			this.tabPage2.Controls.Add(this.comboBox100);
			this.tabPage2.Controls.Add(this.label39);
			this.tabPage2.Controls.Add(this.comboBox97);
			this.tabPage2.Controls.Add(this.comboBox99);
			this.tabPage2.Controls.Add(this.label40);
			this.tabPage2.Controls.Add(this.comboBox96);
			this.tabPage2.Controls.Add(this.comboBox98);
			this.tabPage2.Controls.Add(this.label41);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(644, 394);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Attributes";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(96, 10);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(99, 13);
			this.label25.TabIndex = 0;
			this.label25.Text = "Rebar attributes";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(306, 10);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(93, 13);
			this.label26.TabIndex = 1;
			this.label26.Text = "Mesh attributes";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(8, 32);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(43, 13);
			this.label27.TabIndex = 2;
			this.label27.Text = "Classes";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(28, 54);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(6, 13);
			this.label28.TabIndex = 3;
			this.label28.Text = "1";
			// 
			// comboBox85
			// 
			this.comboBox85.FormattingEnabled = true;
			this.comboBox85.Location = new System.Drawing.Point(96, 50);
			this.comboBox85.Name = "comboBox85";
			this.comboBox85.Size = new System.Drawing.Size(200, 21);
			this.comboBox85.TabIndex = 4;
			// 
			// comboBox89
			// 
			this.comboBox89.FormattingEnabled = true;
			this.comboBox89.Location = new System.Drawing.Point(306, 50);
			this.comboBox89.Name = "comboBox89";
			this.comboBox89.Size = new System.Drawing.Size(200, 21);
			this.comboBox89.TabIndex = 5;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(28, 78);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(6, 13);
			this.label29.TabIndex = 6;
			this.label29.Text = "2";
			// 
			// comboBox84
			// 
			this.comboBox84.FormattingEnabled = true;
			this.comboBox84.Location = new System.Drawing.Point(96, 74);
			this.comboBox84.Name = "comboBox84";
			this.comboBox84.Size = new System.Drawing.Size(200, 21);
			this.comboBox84.TabIndex = 7;
			// 
			// comboBox88
			// 
			this.comboBox88.FormattingEnabled = true;
			this.comboBox88.Location = new System.Drawing.Point(306, 74);
			this.comboBox88.Name = "comboBox88";
			this.comboBox88.Size = new System.Drawing.Size(200, 21);
			this.comboBox88.TabIndex = 8;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(28, 102);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(6, 13);
			this.label30.TabIndex = 9;
			this.label30.Text = "3";
			// 
			// comboBox83
			// 
			this.comboBox83.FormattingEnabled = true;
			this.comboBox83.Location = new System.Drawing.Point(96, 98);
			this.comboBox83.Name = "comboBox83";
			this.comboBox83.Size = new System.Drawing.Size(200, 21);
			this.comboBox83.TabIndex = 10;
			// 
			// comboBox87
			// 
			this.comboBox87.FormattingEnabled = true;
			this.comboBox87.Location = new System.Drawing.Point(306, 98);
			this.comboBox87.Name = "comboBox87";
			this.comboBox87.Size = new System.Drawing.Size(200, 21);
			this.comboBox87.TabIndex = 11;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(28, 126);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(6, 13);
			this.label31.TabIndex = 12;
			this.label31.Text = "4";
			// 
			// comboBox82
			// 
			this.comboBox82.FormattingEnabled = true;
			this.comboBox82.Location = new System.Drawing.Point(96, 122);
			this.comboBox82.Name = "comboBox82";
			this.comboBox82.Size = new System.Drawing.Size(200, 21);
			this.comboBox82.TabIndex = 13;
			// 
			// comboBox86
			// 
			this.comboBox86.FormattingEnabled = true;
			this.comboBox86.Location = new System.Drawing.Point(306, 122);
			this.comboBox86.Name = "comboBox86";
			this.comboBox86.Size = new System.Drawing.Size(200, 21);
			this.comboBox86.TabIndex = 14;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 154);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(37, 13);
			this.label32.TabIndex = 15;
			this.label32.Text = "Layers";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(28, 176);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(6, 13);
			this.label33.TabIndex = 16;
			this.label33.Text = "1";
			// 
			// comboBox95
			// 
			this.comboBox95.FormattingEnabled = true;
			this.comboBox95.Location = new System.Drawing.Point(96, 172);
			this.comboBox95.Name = "comboBox95";
			this.comboBox95.Size = new System.Drawing.Size(200, 21);
			this.comboBox95.TabIndex = 17;
			// 
			// comboBox105
			// 
			this.comboBox105.FormattingEnabled = true;
			this.comboBox105.Location = new System.Drawing.Point(306, 172);
			this.comboBox105.Name = "comboBox105";
			this.comboBox105.Size = new System.Drawing.Size(200, 21);
			this.comboBox105.TabIndex = 18;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(28, 200);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(6, 13);
			this.label34.TabIndex = 19;
			this.label34.Text = "2";
			// 
			// comboBox94
			// 
			this.comboBox94.FormattingEnabled = true;
			this.comboBox94.Location = new System.Drawing.Point(96, 196);
			this.comboBox94.Name = "comboBox94";
			this.comboBox94.Size = new System.Drawing.Size(200, 21);
			this.comboBox94.TabIndex = 20;
			// 
			// comboBox104
			// 
			this.comboBox104.FormattingEnabled = true;
			this.comboBox104.Location = new System.Drawing.Point(306, 196);
			this.comboBox104.Name = "comboBox104";
			this.comboBox104.Size = new System.Drawing.Size(200, 21);
			this.comboBox104.TabIndex = 21;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(28, 224);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(6, 13);
			this.label35.TabIndex = 22;
			this.label35.Text = "3";
			// 
			// comboBox93
			// 
			this.comboBox93.FormattingEnabled = true;
			this.comboBox93.Location = new System.Drawing.Point(96, 220);
			this.comboBox93.Name = "comboBox93";
			this.comboBox93.Size = new System.Drawing.Size(200, 21);
			this.comboBox93.TabIndex = 23;
			// 
			// comboBox103
			// 
			this.comboBox103.FormattingEnabled = true;
			this.comboBox103.Location = new System.Drawing.Point(306, 220);
			this.comboBox103.Name = "comboBox103";
			this.comboBox103.Size = new System.Drawing.Size(200, 21);
			this.comboBox103.TabIndex = 24;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(28, 248);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(6, 13);
			this.label36.TabIndex = 25;
			this.label36.Text = "4";
			// 
			// comboBox92
			// 
			this.comboBox92.FormattingEnabled = true;
			this.comboBox92.Location = new System.Drawing.Point(96, 244);
			this.comboBox92.Name = "comboBox92";
			this.comboBox92.Size = new System.Drawing.Size(200, 21);
			this.comboBox92.TabIndex = 26;
			// 
			// comboBox102
			// 
			this.comboBox102.FormattingEnabled = true;
			this.comboBox102.Location = new System.Drawing.Point(306, 244);
			this.comboBox102.Name = "comboBox102";
			this.comboBox102.Size = new System.Drawing.Size(200, 21);
			this.comboBox102.TabIndex = 27;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(28, 272);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(6, 13);
			this.label37.TabIndex = 28;
			this.label37.Text = "5";
			// 
			// comboBox91
			// 
			this.comboBox91.FormattingEnabled = true;
			this.comboBox91.Location = new System.Drawing.Point(96, 268);
			this.comboBox91.Name = "comboBox91";
			this.comboBox91.Size = new System.Drawing.Size(200, 21);
			this.comboBox91.TabIndex = 29;
			// 
			// comboBox101
			// 
			this.comboBox101.FormattingEnabled = true;
			this.comboBox101.Location = new System.Drawing.Point(306, 268);
			this.comboBox101.Name = "comboBox101";
			this.comboBox101.Size = new System.Drawing.Size(200, 21);
			this.comboBox101.TabIndex = 30;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(28, 296);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(6, 13);
			this.label38.TabIndex = 31;
			this.label38.Text = "6";
			// 
			// comboBox90
			// 
			this.comboBox90.FormattingEnabled = true;
			this.comboBox90.Location = new System.Drawing.Point(96, 292);
			this.comboBox90.Name = "comboBox90";
			this.comboBox90.Size = new System.Drawing.Size(200, 21);
			this.comboBox90.TabIndex = 32;
			// 
			// comboBox100
			// 
			this.comboBox100.FormattingEnabled = true;
			this.comboBox100.Location = new System.Drawing.Point(306, 292);
			this.comboBox100.Name = "comboBox100";
			this.comboBox100.Size = new System.Drawing.Size(200, 21);
			this.comboBox100.TabIndex = 33;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(28, 320);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(6, 13);
			this.label39.TabIndex = 34;
			this.label39.Text = "7";
			// 
			// comboBox97
			// 
			this.comboBox97.FormattingEnabled = true;
			this.comboBox97.Location = new System.Drawing.Point(96, 316);
			this.comboBox97.Name = "comboBox97";
			this.comboBox97.Size = new System.Drawing.Size(200, 21);
			this.comboBox97.TabIndex = 35;
			// 
			// comboBox99
			// 
			this.comboBox99.FormattingEnabled = true;
			this.comboBox99.Location = new System.Drawing.Point(306, 316);
			this.comboBox99.Name = "comboBox99";
			this.comboBox99.Size = new System.Drawing.Size(200, 21);
			this.comboBox99.TabIndex = 36;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(28, 344);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(6, 13);
			this.label40.TabIndex = 37;
			this.label40.Text = "8";
			// 
			// comboBox96
			// 
			this.comboBox96.FormattingEnabled = true;
			this.comboBox96.Location = new System.Drawing.Point(96, 340);
			this.comboBox96.Name = "comboBox96";
			this.comboBox96.Size = new System.Drawing.Size(200, 21);
			this.comboBox96.TabIndex = 38;
			// 
			// comboBox98
			// 
			this.comboBox98.FormattingEnabled = true;
			this.comboBox98.Location = new System.Drawing.Point(306, 340);
			this.comboBox98.Name = "comboBox98";
			this.comboBox98.Size = new System.Drawing.Size(200, 21);
			this.comboBox98.TabIndex = 39;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(8, 372);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(601, 13);
			this.label41.TabIndex = 40;
			this.label41.Text = "Rebar (.drbr) and mesh (.drmsh) attribute files for the class and layer rows of the Symbols page.";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label42);
			this.tabPage3.Controls.Add(this.comboBox107);
			this.tabPage3.Controls.Add(this.label43);
			this.tabPage3.Controls.Add(this.label44);
			this.tabPage3.Controls.Add(this.label45);
			this.tabPage3.Controls.Add(this.label46);
			this.tabPage3.Controls.Add(this.label47);
			this.tabPage3.Controls.Add(this.label48);
			this.tabPage3.Controls.Add(this.textBox5);
			this.tabPage3.Controls.Add(this.comboBox25);
			this.tabPage3.Controls.Add(this.textBox9);
			this.tabPage3.Controls.Add(this.textBox13);
			this.tabPage3.Controls.Add(this.comboBox29);
			this.tabPage3.Controls.Add(this.label49);
			this.tabPage3.Controls.Add(this.textBox6);
			this.tabPage3.Controls.Add(this.comboBox26);
			this.tabPage3.Controls.Add(this.textBox10);
			this.tabPage3.Controls.Add(this.textBox14);
			this.tabPage3.Controls.Add(this.comboBox30);
			this.tabPage3.Controls.Add(this.label50);
			this.tabPage3.Controls.Add(this.textBox7);
			this.tabPage3.Controls.Add(this.comboBox27);
			this.tabPage3.Controls.Add(this.textBox11);
			this.tabPage3.Controls.Add(this.textBox15);
			this.tabPage3.Controls.Add(this.comboBox31);
			this.tabPage3.Controls.Add(this.label51);
			this.tabPage3.Controls.Add(this.textBox8);
			this.tabPage3.Controls.Add(this.comboBox28);
			this.tabPage3.Controls.Add(this.textBox12);
			this.tabPage3.Controls.Add(this.textBox16);
			this.tabPage3.Controls.Add(this.comboBox32);
			this.tabPage3.Controls.Add(this.label52);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(644, 394);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Associative notes";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(8, 14);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(130, 13);
			this.label42.TabIndex = 0;
			this.label42.Text = "Associative notes for";
			// 
			// comboBox107
			// 
			this.comboBox107.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox107.FormattingEnabled = true;
			this.comboBox107.Items.AddRange(new object[] {
			"Nothing",
			"Rebars",
			"Meshes",
			"Rebars and meshes"});
			this.comboBox107.Location = new System.Drawing.Point(130, 10);
			this.comboBox107.Name = "comboBox107";
			this.comboBox107.Size = new System.Drawing.Size(130, 21);
			this.comboBox107.TabIndex = 1;
			this.comboBox107.SelectedIndexChanged += new System.EventHandler(this.cbxAssociativeNote_SelectedIndexChanged);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(28, 50);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(43, 13);
			this.label43.TabIndex = 2;
			this.label43.Text = "Classes";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(136, 50);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(31, 13);
			this.label44.TabIndex = 3;
			this.label44.Text = "Start";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(207, 50);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(86, 13);
			this.label45.TabIndex = 4;
			this.label45.Text = "Start settings";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(365, 50);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(74, 13);
			this.label46.TabIndex = 5;
			this.label46.Text = "End settings";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(523, 50);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(18, 13);
			this.label47.TabIndex = 6;
			this.label47.Text = "End";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(8, 78);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(6, 13);
			this.label48.TabIndex = 7;
			this.label48.Text = "1";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(28, 75);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(100, 20);
			this.textBox5.TabIndex = 8;
			// 
			// comboBox25
			// 
			this.comboBox25.FormattingEnabled = true;
			this.comboBox25.Location = new System.Drawing.Point(136, 66);
			this.comboBox25.Name = "comboBox25";
			this.comboBox25.Size = new System.Drawing.Size(63, 21);
			this.comboBox25.TabIndex = 9;
			this.comboBox25.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox25_DrawItem);
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(207, 75);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(150, 20);
			this.textBox9.TabIndex = 10;
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(365, 75);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(150, 20);
			this.textBox13.TabIndex = 11;
			// 
			// comboBox29
			// 
			this.comboBox29.FormattingEnabled = true;
			this.comboBox29.Location = new System.Drawing.Point(523, 66);
			this.comboBox29.Name = "comboBox29";
			this.comboBox29.Size = new System.Drawing.Size(63, 21);
			this.comboBox29.TabIndex = 12;
			this.comboBox29.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox29_DrawItem);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(8, 124);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(6, 13);
			this.label49.TabIndex = 13;
			this.label49.Text = "2";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(28, 121);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(100, 20);
			this.textBox6.TabIndex = 14;
			// 
			// comboBox26
			// 
			this.comboBox26.FormattingEnabled = true;
			this.comboBox26.Location = new System.Drawing.Point(136, 112);
			this.comboBox26.Name = "comboBox26";
			this.comboBox26.Size = new System.Drawing.Size(63, 21);
			this.comboBox26.TabIndex = 15;
			this.comboBox26.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox26_DrawItem);
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(207, 121);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(150, 20);
			this.textBox10.TabIndex = 16;
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(365, 121);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(150, 20);
			this.textBox14.TabIndex = 17;
			// 
			// comboBox30
			// 
			this.comboBox30.FormattingEnabled = true;
			this.comboBox30.Location = new System.Drawing.Point(523, 112);
			this.comboBox30.Name = "comboBox30";
			this.comboBox30.Size = new System.Drawing.Size(63, 21);
			this.comboBox30.TabIndex = 18;
			this.comboBox30.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox30_DrawItem);
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(8, 170);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(6, 13);
			this.label50.TabIndex = 19;
			this.label50.Text = "3";
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(28, 167);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(100, 20);
			this.textBox7.TabIndex = 20;
			// 
			// comboBox27
			// 
			this.comboBox27.FormattingEnabled = true;
			this.comboBox27.Location = new System.Drawing.Point(136, 158);
			this.comboBox27.Name = "comboBox27";
			this.comboBox27.Size = new System.Drawing.Size(63, 21);
			this.comboBox27.TabIndex = 21;
			this.comboBox27.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox27_DrawItem);
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(207, 167);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(150, 20);
			this.textBox11.TabIndex = 22;
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(365, 167);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(150, 20);
			this.textBox15.TabIndex = 23;
			// 
			// comboBox31
			// 
			this.comboBox31.FormattingEnabled = true;
			this.comboBox31.Location = new System.Drawing.Point(523, 158);
			this.comboBox31.Name = "comboBox31";
			this.comboBox31.Size = new System.Drawing.Size(63, 21);
			this.comboBox31.TabIndex = 24;
			this.comboBox31.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox31_DrawItem);
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(8, 216);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(6, 13);
			this.label51.TabIndex = 25;
			this.label51.Text = "4";
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(28, 213);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(100, 20);
			this.textBox8.TabIndex = 26;
			// 
			// comboBox28
			// 
			this.comboBox28.FormattingEnabled = true;
			this.comboBox28.Location = new System.Drawing.Point(136, 204);
			this.comboBox28.Name = "comboBox28";
			this.comboBox28.Size = new System.Drawing.Size(63, 21);
			this.comboBox28.TabIndex = 27;
			this.comboBox28.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox28_DrawItem);
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(207, 213);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(150, 20);
			this.textBox12.TabIndex = 28;
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(365, 213);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(150, 20);
			this.textBox16.TabIndex = 29;
			// 
			// comboBox32
			// 
			this.comboBox32.FormattingEnabled = true;
			this.comboBox32.Location = new System.Drawing.Point(523, 204);
			this.comboBox32.Name = "comboBox32";
			this.comboBox32.Size = new System.Drawing.Size(63, 21);
			this.comboBox32.TabIndex = 30;
			this.comboBox32.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox32_DrawItem);
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(8, 258);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(303, 13);
			this.label52.TabIndex = 31;
			this.label52.Text = "Classes: rebar class numbers separated by spaces.";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox1);
			this.tabPage4.Controls.Add(this.groupBox2);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(644, 394);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Dimension lines";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label53);
			this.groupBox1.Controls.Add(this.comboBox109);
			this.groupBox1.Controls.Add(this.label54);
			this.groupBox1.Controls.Add(this.comboBox108);
			this.groupBox1.Controls.Add(this.label55);
			this.groupBox1.Controls.Add(this.comboBox110);
			this.groupBox1.Controls.Add(this.label56);
			this.groupBox1.Controls.Add(this.textBox37);
			this.groupBox1.Controls.Add(this.label57);
			this.groupBox1.Controls.Add(this.label58);
			this.groupBox1.Controls.Add(this.textBox38);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(620, 162);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dimension lines";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(10, 26);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(93, 13);
			this.label53.TabIndex = 0;
			this.label53.Text = "Dimension lines";
			// 
			// comboBox109
			// 
			this.comboBox109.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox109.FormattingEnabled = true;
			this.comboBox109.Items.AddRange(new object[] {
			"No dimension lines",
			"Only distribution lines",
			"Distribution lines and the smallest dimension line",
			"Distribution lines and two dimension lines",
			"Only the smallest dimension line",
			"Only two dimension lines"});
			this.comboBox109.Location = new System.Drawing.Point(150, 22);
			this.comboBox109.Name = "comboBox109";
			this.comboBox109.Size = new System.Drawing.Size(300, 21);
			this.comboBox109.TabIndex = 1;
			this.comboBox109.SelectedIndexChanged += new System.EventHandler(this.comboBox109_SelectedIndexChanged);
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(10, 53);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(62, 13);
			this.label54.TabIndex = 2;
			this.label54.Text = "Attributes";
			// 
			// comboBox108
			// 
			this.comboBox108.FormattingEnabled = true;
			this.comboBox108.Location = new System.Drawing.Point(150, 49);
			this.comboBox108.Name = "comboBox108";
			this.comboBox108.Size = new System.Drawing.Size(200, 21);
			this.comboBox108.TabIndex = 3;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(10, 80);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(124, 13);
			this.label55.TabIndex = 4;
			this.label55.Text = "Auxiliary attributes";
			// 
			// comboBox110
			// 
			this.comboBox110.FormattingEnabled = true;
			this.comboBox110.Location = new System.Drawing.Point(150, 76);
			this.comboBox110.Name = "comboBox110";
			this.comboBox110.Size = new System.Drawing.Size(200, 21);
			this.comboBox110.TabIndex = 5;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(10, 107);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(37, 13);
			this.label56.TabIndex = 6;
			this.label56.Text = "Offset";
			// 
			// textBox37
			// 
			this.textBox37.Location = new System.Drawing.Point(150, 103);
			this.textBox37.Name = "textBox37";
			this.textBox37.Size = new System.Drawing.Size(80, 20);
			this.textBox37.TabIndex = 7;
			this.textBox37.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox37_KeyPress);
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(236, 107);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(105, 13);
			this.label57.TabIndex = 8;
			this.label57.Text = "(may be negative)";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(10, 134);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(99, 13);
			this.label58.TabIndex = 9;
			this.label58.Text = "Minimum distance";
			// 
			// textBox38
			// 
			this.textBox38.Location = new System.Drawing.Point(150, 130);
			this.textBox38.Name = "textBox38";
			this.textBox38.Size = new System.Drawing.Size(80, 20);
			this.textBox38.TabIndex = 10;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label60);
			this.groupBox2.Controls.Add(this.comboBox112);
			this.groupBox2.Controls.Add(this.label61);
			this.groupBox2.Controls.Add(this.comboBox113);
			this.groupBox2.Controls.Add(this.label62);
			this.groupBox2.Controls.Add(this.comboBox114);
			this.groupBox2.Controls.Add(this.label63);
			this.groupBox2.Controls.Add(this.comboBox115);
			this.groupBox2.Location = new System.Drawing.Point(8, 178);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(620, 136);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Objects created earlier";
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(10, 26);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(43, 13);
			this.label60.TabIndex = 0;
			this.label60.Text = "Symbols";
			// 
			// comboBox112
			// 
			this.comboBox112.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox112.FormattingEnabled = true;
			this.comboBox112.Items.AddRange(new object[] {
			"Keep",
			t.t_general_delete});
			this.comboBox112.Location = new System.Drawing.Point(150, 22);
			this.comboBox112.Name = "comboBox112";
			this.comboBox112.Size = new System.Drawing.Size(120, 21);
			this.comboBox112.TabIndex = 1;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(10, 53);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(99, 13);
			this.label61.TabIndex = 2;
			this.label61.Text = "Real-shape lines";
			// 
			// comboBox113
			// 
			this.comboBox113.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox113.FormattingEnabled = true;
			this.comboBox113.Items.AddRange(new object[] {
			"Keep",
			t.t_general_delete});
			this.comboBox113.Location = new System.Drawing.Point(150, 49);
			this.comboBox113.Name = "comboBox113";
			this.comboBox113.Size = new System.Drawing.Size(120, 21);
			this.comboBox113.TabIndex = 3;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(10, 80);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(105, 13);
			this.label62.TabIndex = 4;
			this.label62.Text = "Associative notes";
			// 
			// comboBox114
			// 
			this.comboBox114.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox114.FormattingEnabled = true;
			this.comboBox114.Items.AddRange(new object[] {
			"Keep",
			m.GetValue("", 61594)});
			this.comboBox114.Location = new System.Drawing.Point(150, 76);
			this.comboBox114.Name = "comboBox114";
			this.comboBox114.Size = new System.Drawing.Size(120, 21);
			this.comboBox114.TabIndex = 5;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(10, 107);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(93, 13);
			this.label63.TabIndex = 6;
			this.label63.Text = "Dimension lines";
			// 
			// comboBox115
			// 
			this.comboBox115.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox115.FormattingEnabled = true;
			this.comboBox115.Items.AddRange(new object[] {
			"Keep",
			t.t_general_delete});
			this.comboBox115.Location = new System.Drawing.Point(150, 103);
			this.comboBox115.Name = "comboBox115";
			this.comboBox115.Size = new System.Drawing.Size(120, 21);
			this.comboBox115.TabIndex = 7;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Location = new System.Drawing.Point(8, 468);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = "Parts";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.cmdSelectPart_Click);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button2.Location = new System.Drawing.Point(104, 468);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 25);
			this.button2.TabIndex = 2;
			this.button2.Text = "Views";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.cmdSelectView_Click);
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button3.Location = new System.Drawing.Point(200, 468);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(90, 25);
			this.button3.TabIndex = 3;
			this.button3.Text = "Drawings";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.cmdSelectDrawing_Click);
			// 
			// button4
			// 
			this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button4.Location = new System.Drawing.Point(296, 468);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(90, 25);
			this.button4.TabIndex = 4;
			this.button4.Text = "Rebars";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.cmdSelectRebar_Click);
			// 
			// button5
			// 
			this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button5.Location = new System.Drawing.Point(566, 468);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(90, 25);
			this.button5.TabIndex = 5;
			this.button5.Text = "Cancel";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(664, 501);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.tabControl1);
			this.Name = "MainForm";
			this.Text = "DR002 - Draw Rebar Symbols";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
