/*
 * The form creates a TSManager from the Tekla script object, shows message boxes owned by the form
 * and reports which button was clicked. Its private helpers turn space-separated digit text into
 * rebar class entries: the text is first checked for allowed characters, then split into integers,
 * and each integer is appended to a caller's list with a settings index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;

namespace ObsaVo
{
    /// <summary>
    /// User Interface
    /// </summary>
    public partial class MainForm : Form
	{
        #region Constructors
        public MainForm(Tekla.Technology.Akit.IScript akit_in)
		{
            InitializeComponent();
            m_ShowMessageBoxDelegate = new ShowMessageBoxDelegate(ShowMessageBox);
            tsManager = new TSManager(this, akit_in);
		}

		#endregion
		//////////////////////////////////////////////////////////////////////////////////////

		#region Public Properties
        public ButtonClickedOptions ActualClickedButton
        {
            get { return buttonClicked; }
        }
        #endregion

        #region Public Functions
		public void ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The form is the owner window and its title is used as the caption.
            MessageBox.Show(this, text, this.Text, buttons, icon);
        }
		#endregion

        #region Private Functions

        /// <summary>
        /// Accepts only digits and spaces, so signs or tabs fail; an empty string passes.
        /// </summary>
        private bool IsValidText(string strValue)
        {
            int i = 0;
            while (i < strValue.Length)
            {
                if ((char.IsDigit(strValue[i])) || (strValue[i].Equals(' ')))
                {
                    i = i + 1;
                }
                else
                {
                    return (false);
                }
            }
            return (true);
        }

        private ArrayList SplitStringToInt(string strValue)
        {
            int numValue;
            string[] numberTexts;
            ArrayList  IntValues = new ArrayList();
            string orgString = strValue.Trim();
            // Runs of spaces give empty entries, which are skipped below, so "3  12" yields 3 and
            // 12.
            numberTexts = orgString.Split(' ');
            for (int i = 0; i < numberTexts.Length; ++i)
            {
                if (numberTexts[i] != string.Empty)
                {
                    // Numbers too large for Int32 fail TryParse and are dropped silently.
                    if (Int32.TryParse(numberTexts[i], out numValue))
                    {
                        IntValues.Add(numValue);
                    }
                }
            }
            return IntValues;
        }

        /// <summary>
        /// Returns false and adds nothing if the text fails validation; duplicates are all added,
        /// and empty text adds nothing but returns true.
        /// </summary>
        private bool AddRebarClasses(string strClassLists, int settingsIndex, 
                           List<MyBaseObject.RebarClassInfo> SettingsList)
        {
            if (!IsValidText(strClassLists))
            {
                return (false);
            }
            ArrayList Values = SplitStringToInt(strClassLists);
            // The local is a value type, so each Add stores a copy and reusing it leaves earlier
            // entries unchanged.
            MyBaseObject.RebarClassInfo rebarClassInfo;
            foreach (int Value in Values)
            {
                rebarClassInfo.RebarClass = Value;
                rebarClassInfo.SettingsIndex = settingsIndex;
                SettingsList.Add(rebarClassInfo);
            }
            return (true);
        }

		#endregion
	}

}
