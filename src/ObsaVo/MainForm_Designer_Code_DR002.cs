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
		private Bitmap[] imageSet1Bitmaps;
		private Size imageSet1Size;
		private string[] imageSet1Labels;
		private string[] imageSet1Values;

		private Bitmap[] imageSet2Bitmaps;
		private Size imageSet2Size;
		private string[] imageSet2Labels;
		private string[] imageSet2Values;

		private Bitmap[] imageSet3Bitmaps;
		private Size imageSet3Size;
		private string[] imageSet3Labels;
		private string[] imageSet3Values;

		/// <summary>
		/// Parallel arrays for the colour choices: colourValues[i] is named by colorNames[i], and
		/// both must keep the same length and order.
		/// </summary>
		private Size colorItemSize;
		private Color[] colorValues;
		private string[] colorNames;
		/// <summary>
		/// Numeric options held separately from the image and colour sets.
		/// </summary>
		private double[] numericValues;

		private Size imageSet4Size;
		private Bitmap[] imageSet4Bitmaps;
		private string[] imageSet4Labels;
		private string[] imageSet4Values;

		/// <summary>
		/// Unlike the other image sets, set 5 keeps no item size of its own.
		/// </summary>
		private Bitmap[] imageSet5Bitmaps;
		private string[] imageSet5Labels;
		private string[] imageSet5Values;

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
	}
}
