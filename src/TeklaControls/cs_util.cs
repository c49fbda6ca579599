/*
 * Provides helpers for Tekla Structures tools: one shared model connection, a cache of setting
 * values, a list of attribute directories and file searches over them, invariant number parsing
 * for distance lists, a case-aware string sorter, and a dialog that shows a code derived from the
 * drive serial. EnvironmentVariables.Add asks ModelAccess for a live model and falls back to
 * process variables and envvar.txt files. EnvironmentFiles builds its directory list from the
 * model path and those cached values when the type is first used, then searches it and orders
 * found names with Sorter.SortString. A cached setting is never replaced once stored, so the first
 * lookup of a key fixes its value for the process.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Runtime.InteropServices;
using Tekla.Structures;


namespace TeklaControls
{
    public class Language
    {
        /// <summary>
        /// An unset variable comes back from the cache as an empty string, which falls back to
        /// "ENGLISH".
        /// </summary>
        public static string GetTeklaStructuresLanguage()
        {
            string sLanguage = EnvironmentVariables.GetEnvironmentVariable("XS_XSTEFL");
            if (sLanguage == null || sLanguage == "")
                sLanguage = "ENGLISH";
            return sLanguage;
        }
    }
}

namespace TeklaControls
{
	/// <summary>
	/// Class with some static parsing functions
	/// </summary>
	public class Parsers
	{
		/// <summary>
		/// Shared by every parse call so that input always uses "." as decimal and "," as group
		/// separator, whatever the thread culture.
		/// </summary>
		private static System.Globalization.NumberFormatInfo formatting = new System.Globalization.NumberFormatInfo();

		private const string DotSymbol    = ".";
		private const string CommaSymbol  = ",";

		static Parsers()
		{
			formatting.NumberDecimalSeparator = DotSymbol;
			formatting.NumberGroupSeparator = CommaSymbol;
			formatting.CurrencyDecimalSeparator = DotSymbol;
			formatting.CurrencyGroupSeparator = CommaSymbol;
			formatting.PercentDecimalSeparator = DotSymbol;
			formatting.PercentGroupSeparator = CommaSymbol;
		}



        ///<summary>
        ///Parses a distance list text to a List<double>.
        ///<list type="bullet">
        ///<item><term>Example:3*10.5 14 20.5</term>
        /// <description>formats to => [ 10.5,10.5,10.5, 14.0, 20.5]</description>
        ///</item>
        ///</list>
        ///</summary>
        public static List<double> DistanceListToList(string text)
        {
            // Only spaces separate tokens, and empty entries are dropped, so "3*10.5   14" still
            // gives two tokens; a null text throws at Trim.
            string[] distanceArray = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<double> myList = new List<double>();
            for (int i = 0; i < distanceArray.GetLength(0); i++)
            {
                // A token with '*' is count*value, e.g. "3*10.5" adds 10.5 three times. A bad
                // count falls back to 1 ("x*5" adds one 5.0), a bad value falls back to 0 ("2*abc"
                // adds 0.0 twice), a negative count adds nothing, and in "2*3*4" only the first
                // two parts are used, adding 3.0 twice.
                if (distanceArray[i].IndexOf(@"*") > -1)
                {
                    int amount = ParseInt(distanceArray[i].Split('*')[0], 1);
                    double distance = ParseDouble(distanceArray[i].Split('*')[1]);
                    for (int j = 0; j < amount; j++)
                    {
                        myList.Add(distance);
                    }
                }
                else
                {
                    // double.MinValue is a sentinel, so an unparseable plain token is skipped
                    // rather than added as zero.
                    double distance = ParseDouble(distanceArray[i], double.MinValue);
                    if (distance != double.MinValue) myList.Add(distance);
                }
            }
            return myList;
        }

        ///<summary>
        ///Parses a distance list text to an Array.
        ///<list type="bullet">
        ///<item><term>Example:3*10.5 14 20.5</term>
        /// <description>as an output it returns an array [ 10.5,10.5,10.5, 14.0, 20.5]</description>
        ///</item>
        ///</list>
        ///</summary>
        public static double[] DistanceListToArray(string text)
        {
            return DistanceListToList(text).ToArray();
        }


		#region ParsingDoublesAndIntegers
		public static double ParseDouble(string text)
		{
			return ParseDouble(text, 0);
		}
		/// <summary>
		/// This overload parses with the Float and AllowThousands styles, so "1,000.5" gives
		/// 1000.5; any exception, including a null text, returns def.
		/// </summary>
		public static double ParseDouble(string text, double def)
		{
			try
			{
				return double.Parse(text, formatting);
			}
			catch
			{
				return def;
			}
		}
		public static int ParseInt(string text)
		{
			return ParseInt(text, 0);
		}
		/// <summary>
		/// Integer style allows no group separators, so "1,000" returns def, as do null,
		/// non-numeric and out-of-range text.
		/// </summary>
		public static int ParseInt(string text, int def)
		{
			try
			{
				return int.Parse(text, formatting);
			}
			catch
			{
				return def;
			}
		}
		#endregion        
	}
}
namespace TeklaControls
{
	public class EnvironmentFiles
	{
		/// <summary>
		/// Filled when the type is first touched, which connects to the model and reads several
		/// settings; it stays as built unless the setter replaces it.
		/// </summary>
		private static List<string> _PropertyFileDirectories = GetStandardPropertyFileDirectories();
		public static List<string> PropertyFileDirectories
		{
			get { return _PropertyFileDirectories; }
			set { _PropertyFileDirectories = value; }
		}


		/// <summary>
		/// Returns the existing attribute directories: the attributes directory of the open model,
		/// the default environment attributes directory when no model directory was found,
		/// and the directories listed in several environment variables.
		/// </summary>
		/// <returns></returns>
		public static List<string> GetStandardPropertyFileDirectories()
		{
			List<string> PropertyFileList = new List<string>();
			try
			{
				Tekla.Structures.Model.Model OModel;
				// Only one model directory is taken: Environment\attributes under the model path
				// wins over attributes.
				if (ModelAccess.ConnectToModel(out OModel))
				{
					string baseDir = OModel.GetInfo().ModelPath;
					if (IsValidDirectory(baseDir + @"\Environment\attributes")) PropertyFileList.Add(baseDir + @"\Environment\attributes");
					else if (IsValidDirectory(baseDir + @"\attributes")) PropertyFileList.Add(baseDir + @"\attributes");
				}
				// The ProgramData attributes directory is only a fallback when no model directory
				// was added.
				if (PropertyFileList.Count == 0 && IsValidDirectory(@"c:\ProgramData\Tekla Structures\Environment\attributes")) PropertyFileList.Add(@"c:\ProgramData\Tekla Structures\Environment\attributes");
				// The order of these calls sets search priority: model or default directory first,
				// then each variable's entries in turn. An exception anywhere logs it and returns
				// the directories gathered so far.
				GetEnvironmentVariableDirectories(PropertyFileList, "XS_INSTALL_DIR_VISUAL");
				GetEnvironmentVariableDirectories(PropertyFileList, "XS_CUSTOM_ENVIRONMENT1");
				GetEnvironmentVariableDirectories(PropertyFileList, "XS_CUSTOM_ENVIRONMENT2");
			}
			catch (Exception e) { Console.WriteLine("Error while trying to find property file directorys\n{0}\n{1}", e.Message, e.StackTrace); }
			return PropertyFileList;
		}

        /// <summary>
        /// Splits the cached value on ';' and turns forward slashes into backslashes. An unset
        /// variable yields one empty entry, which IsValidDirectory rejects. Duplicates already in
        /// the list are not filtered.
        /// </summary>
        private static void GetEnvironmentVariableDirectories(List<string> directories, string variableName)
        {
            foreach (string s in EnvironmentVariables.GetEnvironmentVariable(variableName).Split(new char[] { ';' }))
            {
                string baseDir = s.Replace("/", "\\");

                if (IsValidDirectory(baseDir)) directories.Add(baseDir);
            }

        }
		/// <summary>
		/// Null or empty returns false without touching the file system.
		/// </summary>
		public static bool IsValidDirectory(string directory)
		{
			if (directory != null && directory != "")
				return Directory.Exists(directory);
			return false;
		}


		/// <summary>
		/// Looks up multiple directories for filepaths with a specific extension. Returns the names of the found files without the extension, without duplicates, as a sorted list.
		/// </summary>
		public static List<string> GetMultiDirectoryFileList(string fileExtension)
		{
			return GetMultiDirectoryFileList(PropertyFileDirectories, fileExtension);
		}
		public static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string fileExtension)
		{
			List<string> FoundList = new List<string>();
			// The extension is expected without a dot. An empty extension searches "*" but then
			// keeps only files whose Extension is empty.
			if (fileExtension.Length > 0) fileExtension = "." + fileExtension;
			//loops through all directories
			foreach (string directory in searchDirectories)
			{
				try
				{
					if (Directory.Exists(directory))
					{
						DirectoryInfo dirInfo = new DirectoryInfo(directory);

						//get all files with extension
						FileInfo[] foundFiles = dirInfo.GetFiles("*" + fileExtension);

						foreach (FileInfo foundFile in foundFiles)
						{
							// add extensionless file name to the list of found names
							if (foundFile != null && foundFile.Exists && string.Equals(foundFile.Extension, fileExtension, StringComparison.OrdinalIgnoreCase))
							{
								string foundFilename = foundFile.Name.Substring(0, foundFile.Name.Length - fileExtension.Length);

								//don't add duplicates
								if (!FoundList.Contains(foundFilename))
								{
									FoundList.Add(foundFilename);
								}
							} // end if foundfile != null
						} // end foreach file
					} //end if
				}
				catch (System.Exception e) { MessageBox.Show(e.Message + "\n" + e.StackTrace); }
			} // end foreach directory
			// The resulting order puts an uppercase letter before a lowercase one at the first
			// differing position.
			FoundList.Sort(delegate(string x, string y) { return Sorter.SortString.Compare(x, y); });
			return FoundList;
		}



		/// <summary>Returns the fileinfo for the first file with the given name found in the Property file directories. </summary>
		public static FileInfo GetAttributeFile(string fileName)
		{
			return GetAttributeFile(PropertyFileDirectories, fileName);
		}
		/// <summary>Returns the fileinfo for the first file with the given name found in the given list of searchdirectories. </summary>
		public static FileInfo GetAttributeFile(List<string> searchDirectories, string fileName)
		{
			try
			{
				foreach (string directory in searchDirectories)
				{
					if (File.Exists(Path.Combine(directory, fileName)))
					{
						return new FileInfo(Path.Combine(directory, fileName));
					}
				}
			}
			catch (Exception e) { Console.WriteLine("Error while trying to find property file directorys\n{0}\n{1}", e.Message, e.StackTrace); }

			return null;
		}


	}
}
namespace TeklaControls
{
	public class ModelAccess
	{
		/// <summary>
		/// the modal dialog interupts the connection to the model, 
		/// we only want one model handle in the enviroment prevent closing the modelhandle as well be using out static accessor
		/// </summary>
		private static Tekla.Structures.Model.Model staticModel = null;

		private static bool IsConnected
		{
			get
			{
				bool ConnectedToModel = false;
				ConnectToModel(out ConnectedToModel);
				return ConnectedToModel;
			}
		}

		/// <summary>
		/// Discards the connected flag, so the caller gets the shared instance, or null, even when
		/// no model is open.
		/// </summary>
		public static Tekla.Structures.Model.Model ConnectToModel()
		{
			bool ConnectedToModel = false;
			return ConnectToModel(out ConnectedToModel);
		}

		/// <summary>
		/// The out model can be non-null while the result is false, e.g. Tekla is running but no
		/// model is open.
		/// </summary>
		public static bool ConnectToModel(out Tekla.Structures.Model.Model model)
		{
			bool ConnectedToModel = false;
			ConnectToModel(out ConnectedToModel);
			model = staticModel;
			return ConnectedToModel;
		}

		/// <summary>
		/// Counts as connected only when the connection status is true and the open model has a
		/// non-empty name. The return is the shared instance either way, possibly null.
		/// </summary>
		public static Tekla.Structures.Model.Model ConnectToModel(out bool ConnectedToModel)
		{
			ConnectedToModel = false;
			if (staticModel == null)
			{
				try { staticModel = new Tekla.Structures.Model.Model(); }
				catch { ConnectedToModel = false; }
			}
			if (staticModel != null && staticModel.GetConnectionStatus())
			{
				if (staticModel.GetInfo().ModelName == "") ConnectedToModel = false;
				else ConnectedToModel = true;
			}
			return staticModel;
		}
	}
}

internal class Sorter
{
    /// <summary>
    /// Compares two strings; at the first differing character an uppercase character sorts before a lowercase one,
    /// otherwise the culture-sensitive comparison of the current thread is used.
    /// </summary>
    public class SortString : IComparable<string>, IComparer
    {
        /// <summary>
        /// Compares only the overlapping characters. For "Abc" vs "abc", index 0 holds an
        /// uppercase/lowercase pair, so the result is -1. For "ab" vs "aB" it is 1. A difference
        /// that is not such a pair, e.g. digits, or one string being a prefix of the other, falls
        /// to the culture comparison of the whole strings. Null input throws.
        /// </summary>
        public static int Compare(string x, string y)
        {
            char[] xchars = x.ToCharArray();
            char[] ychars = y.ToCharArray();

            for (int i = 0, s = xchars.Length < ychars.Length ? xchars.Length : ychars.Length; i < s; i++)
            {
                if (xchars[i] != ychars[i])
                {
                    //if x is uppercase and y is lower x < y
                    if (Char.IsUpper(xchars[i]) && Char.IsLower(ychars[i])) return -1;
                    //if y is uppercase and x is lower x > y
                    else if (Char.IsUpper(ychars[i]) && Char.IsLower(xchars[i])) return 1;
                    else return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
                }
            }
            return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
        }



        #region overloads voor IComparable
        public int CompareTo(string value)
        {
            return Compare(this, value);
        }
        #endregion
        #region overloads voor IComparer
        /// <summary>
        /// The case rule applies only when both arguments are strings; a differing pair that is not
        /// upper/lower breaks out to the culture comparison. Non-strings go straight to Comparer,
        /// which needs them to be comparable, and a null x throws at GetType.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x.GetType().Name.ToLower() == "string" && y.GetType().Name.ToLower() == "string")
            {
                char[] xchars = ((string)x).ToCharArray();
                char[] ychars = ((string)y).ToCharArray();
                for (int i = 0, s = xchars.Length < ychars.Length ? xchars.Length : ychars.Length; i < s; i++)
                {
                    if (xchars[i] != ychars[i])
                    {
                        if (Char.IsUpper(xchars[i]) && Char.IsLower(ychars[i])) return -1;
                        else if (Char.IsUpper(ychars[i]) && Char.IsLower(xchars[i])) return 1;
                        else break;
                    }
                }
            }
            return new Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
        }
        #endregion

    }
}
namespace TeklaControls
{
	public static class EnvironmentVariables
	{
		/// <summary>
		/// Key to resolved value. Unresolved settings are stored as "" so that a key is looked up
		/// only once.
		/// </summary>
		private static SortedList<string, string> myKeyVal = new SortedList<string, string>();
		/// <summary>
		/// XS_FIRM and XS_PROJECT are loaded first so that later keys can also be read from the
		/// firm\project envvar.txt. While these two are being loaded, that file is not consulted,
		/// since both are not yet cached.
		/// </summary>
		static EnvironmentVariables()
		{
			if (myKeyVal.Count == 0)
			{
				Add("XS_FIRM");
				Add("XS_PROJECT");
			}
		}
		/// <summary>
		/// Resolves and caches a missing key, then returns it, so the result is never null.
		/// </summary>
		public static string GetEnvironmentVariable(string variableName)
		{
			if (myKeyVal.ContainsKey(variableName))
			{
				return myKeyVal[variableName];
			}
			else
			{
				Add(variableName);
				return Get(variableName);
			}
		}
		

		/// <summary>
		/// Priority: the advanced option, if a model is connected and the lookup succeeds.
		/// Otherwise the process variable, replaced by a match in the ProgramData envvar.txt, in
		/// turn replaced by a match in the firm\project envvar.txt.
		/// </summary>
		public static void Add(string key)
		{
			if (myKeyVal.ContainsKey(key))
				return;
			string val = string.Empty;
			try
			{
				bool ConnectedToModel = false;
				bool getAdvancedOptionWorks = false;
				ModelAccess.ConnectToModel(out ConnectedToModel);
				if (ConnectedToModel)
				{
                    // val is filled by ref; when the call returns false, the file fallback below
                    // runs instead.
                    getAdvancedOptionWorks = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(key, ref val);
				}
				if (!(ConnectedToModel && getAdvancedOptionWorks))
				{
					val = System.Environment.GetEnvironmentVariable(key);

					//search at envvar.txt files:
					if (File.Exists(@"c:\ProgramData\Tekla Structures\envvar.txt"))
					{
						StreamReader rd = File.OpenText(@"c:\ProgramData\Tekla Structures\envvar.txt");
						String line = rd.ReadLine();
						while (line != null)
						{
							// Matching includes '=', so key XS_FIRM does not match a line
							// "XS_FIRM2=..."; the comparison is case-sensitive, and the first
							// matching line in each file is used.
							if (line.StartsWith(key + "="))
							{
								// The value is everything after the first '=', so further '='
								// characters stay in the value.
								val = line.Substring(line.IndexOf("=") + 1);
								break;
							}
							line = rd.ReadLine();
						}
						rd.Close();
					}
					if (myKeyVal.ContainsKey("XS_FIRM") && myKeyVal.ContainsKey("XS_PROJECT"))
					{
						// Built by plain concatenation, e.g. firm "D:\firm" and project "p1" give
						// "D:\firm\p1\envvar.txt".
						string firmenv = myKeyVal["XS_FIRM"] + @"\" + myKeyVal["XS_PROJECT"] + @"\envvar.txt";
						if (File.Exists(firmenv))
						{
							StreamReader rd = File.OpenText(firmenv);
							String line = rd.ReadLine();
							while (line != null)
							{
								if (line.StartsWith(key + "="))
								{
									val = line.Substring(line.IndexOf("=") + 1);
									break;
								}
								line = rd.ReadLine();
							}
							rd.Close();
						}
					}
				}
				// A null from the process environment is stored as "", keeping the cache free of
				// nulls.
				if (val == null) val = "";
				myKeyVal.Add(key, val);
			}
			catch (Exception e)
			{
				// On any failure the key is cached as "", so it is not retried later.
				System.Windows.Forms.MessageBox.Show(e.Message + "\n" + e.StackTrace);
				myKeyVal.Add(key, "");
			}
		}
		

		/// <summary>
		/// Reads the cache only and never triggers a lookup; unknown keys give an empty string.
		/// </summary>
		public static string Get(string key)
		{
			if (myKeyVal.ContainsKey(key))
			{
				return myKeyVal[key];
			}
			else
			{
				return string.Empty;
			}
		}
	}
}


namespace cs_net_lib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.IO;

    /// <summary>
    /// Shows a text box with two buttons. Connect stores the typed text in SerialNumber and closes
    /// with OK. Cancel leaves the form open and fills the box with a drive code and key computed
    /// from the volume serial.
    /// </summary>
    public class SerialNumberDialog : Form
	{
		private Button CancelButton;
		private TextBox HardDriveSerialNumberTextBox;
		private Button Button1;
		private string m_SerialNumber;
		private IContainer components = null;

		/// <summary>
		/// Fills VolumeSerialNumber by ref for the root path given, e.g. "C:\".
		/// </summary>
		[DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
            string PathName,
            System.Text.StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            System.Text.StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Button1 = new Button();
			this.HardDriveSerialNumberTextBox = new TextBox();
			this.CancelButton = new Button();
			this.SuspendLayout();
			this.Button1.Location = new Point(12, 0x7d);
			this.Button1.Name = "UpdateLabs Submit";
			this.Button1.Size = new Size(90, 0x2d);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "Connect";
			this.Button1.UseVisualStyleBackColor = true;
			this.Button1.Click += new EventHandler(this.ConvertButton_Click);
			this.HardDriveSerialNumberTextBox.Location = new Point(12, 12);
			this.HardDriveSerialNumberTextBox.Multiline = true;
			this.HardDriveSerialNumberTextBox.Name = "HardDriveSerialNumberTextBox";
			this.HardDriveSerialNumberTextBox.Size = new Size(270, 100);
			this.HardDriveSerialNumberTextBox.TabIndex = 2;
			this.CancelButton.Location = new Point(0xc0, 0x7d);
			this.CancelButton.Name = "cancelButton";
			this.CancelButton.Size = new Size(90, 0x2d);
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(0x124, 0xb6);
			base.Controls.Add(this.CancelButton);
			base.Controls.Add(this.HardDriveSerialNumberTextBox);
			base.Controls.Add(this.Button1);
			base.Name = "SerialNumberDialog";
			this.Text = "DR002 Activation Key";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// InitializeProperties runs after the controls exist, so SerialNumber reads as empty
		/// unless Connect was clicked.
		/// </summary>
		public SerialNumberDialog()
		{
			this.InitializeComponent();
			this.InitializeProperties();
		}

		/// <summary>
		/// The text is copied before Close, so callers can read SerialNumber after ShowDialog
		/// returns OK.
		/// </summary>
		private void ConvertButton_Click(object sender, EventArgs e)
		{
			m_SerialNumber = HardDriveSerialNumberTextBox.Text;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		public string SerialNumber
		{
			get
			{
				return m_SerialNumber; 
			}
			// Assignments are ignored; the value only comes from the text box.
			set{}
		}

		public void InitializeProperties()
		{
			m_SerialNumber = string.Empty;
		}

		private void CancelButton_Click(Object sender, EventArgs e)
		{
			string serialNumberList=string.Empty;

			DirectoryInfo currentDirectory = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
			string rootPath = currentDirectory.Root.ToString();

			// The drive letter is taken from the root of the application's start-up folder.
			char nameChar = rootPath[0];
			string driveName = nameChar + ":\\";
            uint serialNumber = 0;
            uint maxComponentLength = 0;
            uint fileSystemFlags = 0;
            StringBuilder volumeLabel = new StringBuilder(256);
            StringBuilder fileSystemName = new StringBuilder(256);

			driveName = driveName + "";

			try
			{
                // The return value is not checked, so when the call fails serialNumber keeps 0
                // unless an exception resets it.
                long retVal = GetVolumeInformation(driveName, volumeLabel, (uint)volumeLabel.Capacity, ref serialNumber, ref maxComponentLength, ref fileSystemFlags, fileSystemName, (uint)fileSystemName.Capacity);  
			}
			catch (System.Exception ex)
			{
				serialNumber = 0;
                MessageBox.Show(ex.Message);
			}             
            // The subtraction is on uint and wraps, so a serial of 0 gives 4294965332. A serial of
            // 123456789 gives 123454825.
            uint serNum = serialNumber - 1964;
            // The key is the last four digits of serNum times 7, e.g. 4825 * 7 = 33775. A serNum
            // with fewer than four digits makes Substring throw.
            int test = int.Parse(serNum.ToString().Substring(serNum.ToString().Length - 4, 4)) * 7;

            serialNumberList = "DR002 Activation Key:\r\n" + @"Drive: " + serNum + @" Key: " + test + Environment.NewLine + @"Please send your request.";
            HardDriveSerialNumberTextBox.Text = serialNumberList;
            HardDriveSerialNumberTextBox.Update();
		}
	}
}
