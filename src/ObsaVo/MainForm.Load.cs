/*
 * Builds the form's starting state when it loads, and copies associative-note settings from the
 * form into myAssociativeNote. MainForm_Load calls ConnectToTeklaAndLoadInitialValues. That method
 * checks the Tekla Structures connection, fills the controls of two pages in order, then finds a
 * help file and adds a save/load control that reuses the help path. The bitmap helpers load images
 * from the directory that tsManager reports and make each image's top-left pixel colour
 * transparent; when a file cannot be read, they draw the item's label as text instead.
 * SaveSetupToAssociativeNoteObject casts combo box indexes directly to enums, so the item order in
 * those boxes must match the enums' numeric values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

namespace ObsaVo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false only when a rebar class text box is rejected, after showing a warning.
        /// Every other path returns true, including the early exit when nothing is to be applied.
        /// Fields are written in place on myAssociativeNote, so a false return can leave the
        /// earlier fields already changed.
        /// </summary>
        private bool SaveSetupToAssociativeNoteObject()
        {
            #region GENERAL

            // The selected item is compared with a localized string from m. Any other selection,
            // including no selection, sets the flag to false.
            if ((string)comboBox114.SelectedItem == m.GetValue("", 61594))
            {
                myAssociativeNote.DeleteAssociativeNotes = true;
            }
            else
            {
                myAssociativeNote.DeleteAssociativeNotes = false;
            }

            // The combo box index is used as the raw enum value. An index that is not a defined
            // member, for example one past the last enum value, falls back to NOTHING instead of
            // storing an undefined enum.
            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)comboBox107.SelectedIndex))
            {
                myAssociativeNote.ApplyToObjects = (MyBaseObject.ApplyToObjectsOptions)comboBox107.SelectedIndex;
            }
            else
            {
                myAssociativeNote.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.NOTHING;
            }

            // With NOTHING selected, the rebar classes, positions and configurations are left
            // untouched and no validation happens.
            if (myAssociativeNote.ApplyToObjects == MyBaseObject.ApplyToObjectsOptions.NOTHING)
            {
                return true; // No keys to be saved
            }

            // RebarClasses
            bool rebarClassIsValid = true;
            // Each box is checked on its own, without short-circuiting, so all four boxes are
            // passed to AddRebarClasses with slots 0 to 3 even after one fails. The single warning
            // below then covers all failures together.
            if (!AddRebarClasses(textBox5.Text, 0, myAssociativeNote.RebarClasses))
                rebarClassIsValid = false;
            if (!AddRebarClasses(textBox6.Text, 1, myAssociativeNote.RebarClasses))
                rebarClassIsValid = false;
            if (!AddRebarClasses(textBox7.Text, 2, myAssociativeNote.RebarClasses))
                rebarClassIsValid = false;
            if (!AddRebarClasses(textBox8.Text, 3, myAssociativeNote.RebarClasses))
                rebarClassIsValid = false;
            if (!rebarClassIsValid)
            {
                ShowMessageBox(m.GetValue("", 63447),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation);
                return false;
            }

            // NoteStartPositions, NoteStartConfigurations
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox25.SelectedIndex))
            {
                myAssociativeNote.NoteStartPositions[0] = (MyAssociativeNote.NotePositions)comboBox25.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteStartPositions[0] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox26.SelectedIndex))
            {
                myAssociativeNote.NoteStartPositions[1] = (MyAssociativeNote.NotePositions)comboBox26.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteStartPositions[1] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox27.SelectedIndex))
            {
                myAssociativeNote.NoteStartPositions[2] = (MyAssociativeNote.NotePositions)comboBox27.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteStartPositions[2] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox28.SelectedIndex))
            {
                myAssociativeNote.NoteStartPositions[3] = (MyAssociativeNote.NotePositions)comboBox28.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteStartPositions[3] = MyAssociativeNote.NotePositions.NOTHING;
            }

            // NoteEndPositions, NoteEndConfigurations
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox29.SelectedIndex))
            {
                myAssociativeNote.NoteEndPositions[0] = (MyAssociativeNote.NotePositions)comboBox29.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteEndPositions[0] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox30.SelectedIndex))
            {
                myAssociativeNote.NoteEndPositions[1] = (MyAssociativeNote.NotePositions)comboBox30.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteEndPositions[1] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox31.SelectedIndex))
            {
                myAssociativeNote.NoteEndPositions[2] = (MyAssociativeNote.NotePositions)comboBox31.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteEndPositions[2] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)comboBox32.SelectedIndex))
            {
                myAssociativeNote.NoteEndPositions[3] = (MyAssociativeNote.NotePositions)comboBox32.SelectedIndex;
            }
            else
            {
                myAssociativeNote.NoteEndPositions[3] = MyAssociativeNote.NotePositions.NOTHING;
            }

            // The order of these boxes fixes the order in which the configurations are appended.
            string[] startConfigurations = new string[] { textBox9.Text,
                                                               textBox10.Text,
                                                               textBox11.Text,
                                                               textBox12.Text };

            // An empty box is replaced by a default string from m, so each call appends exactly
            // four entries in box order. The entries are added to the list and the list is not
            // cleared first.
            for (int i = 0; i < startConfigurations.Length; i++)
            {
                if (startConfigurations[i] != string.Empty)
                {
                    myAssociativeNote.NoteStartConfigurations.Add(startConfigurations[i]);
                }
                else
                {
                    myAssociativeNote.NoteStartConfigurations.Add(m.GetValue("", 57935));
                }
            }

            string[] endConfigurations = new string[] { textBox13.Text,
                                                             textBox14.Text,
                                                             textBox15.Text,
                                                             textBox16.Text };

            // Same rule as the start configurations: four entries per call, with the default
            // string standing in for empty boxes.
            for (int i = 0; i < endConfigurations.Length; i++)
            {
                if (endConfigurations[i] != string.Empty)
                {
                    myAssociativeNote.NoteEndConfigurations.Add(endConfigurations[i]);
                }
                else
                {
                    myAssociativeNote.NoteEndConfigurations.Add(m.GetValue("", 57935));
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// The directory and file name are joined by plain concatenation, so aPath must already end
        /// with a separator. Exceptions from Image.FromFile, such as a missing or unreadable file,
        /// are not caught here; callers handle them. The colour of pixel (0, 0) becomes transparent
        /// across the whole image.
        /// </summary>
        private Bitmap LoadBitmap(string aPath, string aBitmapName)
        {
            Bitmap bitmap = System.Drawing.Image.FromFile(aPath + aBitmapName) as Bitmap;
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            return bitmap;
        }

        /// <summary>
        /// Draws aString in black, using the form's font, inside a white rectangle of aSize. The
        /// text wraps within those bounds. Any failure, including an invalid size, yields null
        /// instead of an exception.
        /// </summary>
        private Bitmap CreateBitmap(System.Drawing.Size aSize, string aString)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(aSize.Width, aSize.Height, PixelFormat.Format24bppRgb);
                using (Graphics gfx = Graphics.FromImage(bitmap))
                {
                    gfx.FillRectangle(System.Drawing.Brushes.White, new System.Drawing.Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                    gfx.DrawString(aString, this.Font, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                }
                // Pixel (0, 0) is normally the white background, so the background becomes
                // transparent and the text stays visible.
                bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            }
            catch (Exception)
            {
                bitmap = null;
            }

            return bitmap;
        }

        /// <summary>
        /// A null directory leaves pictureBox1 as it is. A load failure hides the box and clears
        /// its image instead of propagating the exception.
        /// </summary>
        private void ShowApplicationIcon()
        {
            string aPath = tsManager.GetPathToTeklaBitmapsDirectory();
            if (aPath == null)
            {
                return;
            }

            try
            {
                Bitmap bitmap = LoadBitmap(aPath, m.GetValue("", 60768));
                pictureBox1.Image = bitmap;
                pictureBox1.Visible = true;
            }
            catch (Exception)
            {
                pictureBox1.Visible = false;
                pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// Returns an array with one bitmap per name, in the same order, or null. Null is returned
        /// when the directory is null or empty, or when a placeholder cannot be drawn. aLabelArray
        /// is read at the same index as the failing name, so it supplies each placeholder's text.
        /// </summary>
        private Bitmap[] LoadItemBitmaps(string[] aBitmapNameArray, System.Drawing.Size size, string[] aLabelArray)
        {
            string aPath = tsManager.GetPathToTeklaBitmapsDirectory();
            if (string.IsNullOrEmpty(aPath))
            {
                MessageBox.Show(m.GetValue("", 61640), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            Bitmap[] aBitmapArray = new Bitmap[aBitmapNameArray.Length];
            for (int i = 0; i < aBitmapNameArray.Length; i++)
            {
                try
                {
                    aBitmapArray[i] = LoadBitmap(aPath, aBitmapNameArray[i]);
                }
                catch (Exception)
                {
                    // A missing image is replaced by a text bitmap of the requested size. The user
                    // is told which full path failed: as an error when even the placeholder fails
                    // and the whole result is abandoned, or as a warning when the placeholder is
                    // used.
                    aBitmapArray[i] = CreateBitmap(size, aLabelArray[i]);

                    if (aBitmapArray[i] == null)
                    {
                        MessageBox.Show(m.GetValue("", 58369) + aPath + aBitmapNameArray[i],
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    else
                    {
                        MessageBox.Show(m.GetValue("", 58369) + aPath + aBitmapNameArray[i],
                                        Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }
                }
            }
            return aBitmapArray;
        }

        /// <summary>
        /// If connecting or loading fails, the form closes during its own Load event, so it is
        /// never used with half-filled controls.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (!ConnectToTeklaAndLoadInitialValues())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Loads page 0, then page 1, and stops at the first failure. Those loaders show their own
        /// messages where they show any. The message here is shown only when the connection check
        /// fails.
        /// </summary>
        private bool ConnectToTeklaAndLoadInitialValues()
        {
            if (tsManager.CreateAndCheckConnectionToTS())// Connection to a running Tekla Structures and a loaded model.
            {
                bool aFlag = LoadInitialValuesPage0();
                if (!aFlag)
                {
                    return false;
                }

                aFlag = LoadInitialValuesPage1();
                if (!aFlag)
                {
                    return false;
                }

                // AddHelp must run before the save/load control is created, because PathToHelpFile
                // copies helpProvider1.HelpNamespace at that moment. If no help file is found, the
                // control gets whatever HelpNamespace held before.
                ShowApplicationIcon();
                AddHelp();
                string aLang = TeklaControls.Language.GetTeklaStructuresLanguage();
                saveLoadControl = new TeklaControls.TeklaSaveLoadControl(m.GetValue("", 63537), aLang)
                {
                    Dock = DockStyle.Top,
                    Name = m.GetValue("", 58892),
                    TabIndex = 1,
                    PathToHelpFile = helpProvider1.HelpNamespace,
                };

                // The control is docked at the top. Its file list is initialized after the control
                // is added to the form.
                this.Controls.Add(saveLoadControl);
                saveLoadControl.InitializeFileList();
                button5.Text = m.GetValue("", 61593);
            }
            else
            {
                ShowMessageBox(m.GetValue("", 57785), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Searches up to three locations for the same help file name. First it tries the advanced
        /// option named by m. If the file is not there, it tries XS_SYSTEM, then a subfolder of
        /// XS_PROFIL. aTeklaPath is overwritten by each lookup. F1 help is enabled only when the
        /// final candidate exists; otherwise helpProvider1 is left unchanged.
        /// </summary>
        private void AddHelp()
        {
            string aTeklaPath = string.Empty;
            cs_net_lib.Misc.GetTeklaAdvancedOption(m.GetValue("", 63298), ref aTeklaPath);
            string aFilePath = Path.Combine(aTeklaPath, m.GetValue("", 59581));
            if (!System.IO.File.Exists(aFilePath))
            {
                cs_net_lib.Misc.GetTeklaAdvancedOption(@"XS_SYSTEM", ref aTeklaPath);
                aFilePath = Path.Combine(aTeklaPath, m.GetValue("", 59581));
            }

            if (!System.IO.File.Exists(aFilePath))
            {
                cs_net_lib.Misc.GetTeklaAdvancedOption(@"XS_PROFIL", ref aTeklaPath);
                aFilePath = System.IO.Path.Combine(aTeklaPath, m.GetValue("", 59598));
                aFilePath = System.IO.Path.Combine(aFilePath, m.GetValue("", 59581));
            }

            if (System.IO.File.Exists(aFilePath))
            {
                helpProvider1.HelpNamespace = aFilePath;
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider1.SetHelpKeyword(this, m.GetValue("", 57705));
                helpProvider1.SetShowHelp(this, true);
            }
        }

        /// <summary>
        /// Fills the combo boxes by appending items, so it expects to run once on boxes that start
        /// empty. Returns false, and stops, as soon as the symbol library list is empty or any Fill
        /// method fails.
        /// </summary>
        private bool LoadInitialValuesPage0() // Symbols, attributes and dimension lines pages.
        {
            panel1.Hide();
            panel2.Hide();

            textBox4.Text = string.Empty;
            textBox3.Text = string.Empty;
            textBox2.Text = string.Empty;
            textBox1.Text = string.Empty;
            textBox20.Text = string.Empty;
            textBox19.Text = string.Empty;
            textBox18.Text = string.Empty;
            textBox17.Text = string.Empty;
            textBox24.Text = string.Empty;
            textBox23.Text = string.Empty;
            textBox22.Text = string.Empty;
            textBox21.Text = string.Empty;

            #region Symbol numbers

            // The values are 0 to 255, boxed once and shared by all symbol number combo boxes.
            // Each item's index therefore equals its value, so SelectedIndex 84 selects the number
            // 84.
            object[] aObjectArray = new object[256]; // Integer "index values" are initialized to object array instead of creating a separate integer array and convert it to object array.
            for (int i = 0; i < aObjectArray.Length; i++)
            {
                aObjectArray[i] = i;
            }

            comboBox8.Items.AddRange(aObjectArray);
            comboBox6.Items.AddRange(aObjectArray);
            comboBox4.Items.AddRange(aObjectArray);
            comboBox2.Items.AddRange(aObjectArray);
            comboBox8.SelectedIndex = 84;
            comboBox6.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;

            comboBox56.Items.AddRange(aObjectArray);
            comboBox54.Items.AddRange(aObjectArray);
            comboBox52.Items.AddRange(aObjectArray);
            comboBox50.Items.AddRange(aObjectArray);
            comboBox81.Items.AddRange(aObjectArray);
            comboBox79.Items.AddRange(aObjectArray);
            comboBox77.Items.AddRange(aObjectArray);
            comboBox75.Items.AddRange(aObjectArray);
            comboBox56.SelectedIndex = 84;
            comboBox54.SelectedIndex = 0;
            comboBox52.SelectedIndex = 0;
            comboBox50.SelectedIndex = 0;
            comboBox81.SelectedIndex = 84;
            comboBox79.SelectedIndex = 0;
            comboBox77.SelectedIndex = 0;
            comboBox75.SelectedIndex = 0;

            #endregion

            FillColorComboBoxes();

            #region Symbol rotations

            // Only the first four entries of rotationValues are used. Each is shown with a suffix
            // from m, and every rotation box starts on entry 0.
            string[] aArray = new String[4];
            aArray[0] = rotationValues[0].ToString() + m.GetValue("", 58495);
            aArray[1] = rotationValues[1].ToString() + m.GetValue("", 58495);
            aArray[2] = rotationValues[2].ToString() + m.GetValue("", 58495);
            aArray[3] = rotationValues[3].ToString() + m.GetValue("", 58495);
            comboBox16.Items.AddRange(aArray);
            comboBox15.Items.AddRange(aArray);
            comboBox14.Items.AddRange(aArray);
            comboBox13.Items.AddRange(aArray);
            comboBox16.SelectedIndex = 0;
            comboBox15.SelectedIndex = 0;
            comboBox14.SelectedIndex = 0;
            comboBox13.SelectedIndex = 0;

            comboBox44.Items.AddRange(aArray);
            comboBox43.Items.AddRange(aArray);
            comboBox42.Items.AddRange(aArray);
            comboBox41.Items.AddRange(aArray);
            comboBox69.Items.AddRange(aArray);
            comboBox68.Items.AddRange(aArray);
            comboBox67.Items.AddRange(aArray);
            comboBox66.Items.AddRange(aArray);
            comboBox44.SelectedIndex = 0;
            comboBox43.SelectedIndex = 0;
            comboBox42.SelectedIndex = 0;
            comboBox41.SelectedIndex = 0;
            comboBox69.SelectedIndex = 0;
            comboBox68.SelectedIndex = 0;
            comboBox67.SelectedIndex = 0;
            comboBox66.SelectedIndex = 0;

            #endregion

            #region Symbol heights

            // The same value, 8, is formatted with a format string and a culture taken from m, not
            // the user's current culture. The decimal separator therefore follows that culture
            // regardless of the machine's locale.
            textBox27.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox26.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox25.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox28.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox36.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox35.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox34.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox33.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox32.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox31.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox30.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            textBox29.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);

            #endregion

            #region Symbol libraries (system files)

            // No symbol library means the symbol pages cannot be set up, so loading stops with an
            // error and the form closes.
            Tekla.Structures.Drawing.StringList stringArray = Tekla.Structures.Drawing.SymbolLibrary.GetSymbolLibraries(true);
            if (stringArray == null || stringArray.Count < 1)
            {
                ShowMessageBox(m.GetValue("", 59825), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            #endregion

            #region Symbol Libraries

            object[] objectArray = stringArray.ToArray();
            comboBox12.Items.AddRange(objectArray);
            comboBox11.Items.AddRange(objectArray);
            comboBox10.Items.AddRange(objectArray);
            comboBox9.Items.AddRange(objectArray);
            comboBox48.Items.AddRange(objectArray);
            comboBox47.Items.AddRange(objectArray);
            comboBox46.Items.AddRange(objectArray);
            comboBox45.Items.AddRange(objectArray);
            comboBox73.Items.AddRange(objectArray);
            comboBox72.Items.AddRange(objectArray);
            comboBox71.Items.AddRange(objectArray);
            comboBox70.Items.AddRange(objectArray);

            // Selects "Standard" when the list contains it, otherwise the first library, which
            // exists because of the count check above.
            int aSelectedIndex = stringArray.Contains("Standard") ? stringArray.IndexOf("Standard") : 0;
            comboBox12.SelectedIndex = aSelectedIndex;
            comboBox11.SelectedIndex = aSelectedIndex;
            comboBox10.SelectedIndex = aSelectedIndex;
            comboBox9.SelectedIndex = aSelectedIndex;
            comboBox48.SelectedIndex = aSelectedIndex;
            comboBox47.SelectedIndex = aSelectedIndex;
            comboBox46.SelectedIndex = aSelectedIndex;
            comboBox45.SelectedIndex = aSelectedIndex;
            comboBox73.SelectedIndex = aSelectedIndex;
            comboBox72.SelectedIndex = aSelectedIndex;
            comboBox71.SelectedIndex = aSelectedIndex;
            comboBox70.SelectedIndex = aSelectedIndex;

            #endregion

            #region REBAR

            // Each Fill method reports success as a bool. The first failure stops the load, and
            // the later boxes stay unfilled.
            if (!FillSymbolCreateOptionComboBox())
            {
                return false;
            }
            if (!FillSymbolPositionComboBoxes())
            {
                return false;
            }
            if (!FillSymbolDirectionComboBoxes())
            {
                return false;
            }
            if (!FillAttributeComboBoxes())
            {
                return false;
            }
            if (!FillDimensionAttributeComboBoxes())
            {
                return false;
            }

            // First items of the remaining lists, dimension line values
            comboBox106.SelectedIndex = 0;
            comboBox109.SelectedIndex = 0;
            comboBox57.SelectedIndex = 0;
            textBox37.Text = m.GetValue("", 59275);
            textBox38.Text = m.GetValue("", 62362);
            comboBox112.SelectedIndex = 0;
            comboBox113.SelectedIndex = 0;

            #endregion

            comboBox115.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// Clears the associative-note text boxes that SaveSetupToAssociativeNoteObject later
        /// reads. An empty box there becomes the default configuration string or whatever
        /// AddRebarClasses makes of empty text. Returns false if either position list cannot be
        /// filled.
        /// </summary>
        private bool LoadInitialValuesPage1() // Associative notes page.
        {
            textBox5.Text = string.Empty;
            textBox6.Text = string.Empty;
            textBox7.Text = string.Empty;
            textBox8.Text = string.Empty;
            textBox9.Text = string.Empty;
            textBox10.Text = string.Empty;
            textBox11.Text = string.Empty;
            textBox12.Text = string.Empty;
            textBox13.Text = string.Empty;
            textBox14.Text = string.Empty;
            textBox15.Text = string.Empty;
            textBox16.Text = string.Empty;

            if (!FillNoteStartPositionComboBoxes())
            {
                return false;
            }
            if (!FillNoteEndPositionComboBoxes())
            {
                return false;
            }

            // Index 0 of comboBox107 is later cast to ApplyToObjectsOptions value 0, so the
            // initial apply option is whatever that enum defines as 0.
            comboBox107.SelectedIndex = 0;
            comboBox114.SelectedIndex = 0;

            return true;
        }
    }
}
