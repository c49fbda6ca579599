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
        private bool SaveSetupToAssociativeNoteObject()
        {
            #region GENERAL

            if ((string)cbxPropertiesType.SelectedItem == m.GetValue("", 61594))
            {
                anAssociativeNoteObject.DeleteAssociativeNotes = true;
            }
            else
            {
                anAssociativeNoteObject.DeleteAssociativeNotes = false;
            }

            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)cbxApplyToObjects.SelectedIndex))
            {
                anAssociativeNoteObject.ApplyToObjects = (MyBaseObject.ApplyToObjectsOptions)cbxApplyToObjects.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.NOTHING;
            }

            if (anAssociativeNoteObject.ApplyToObjects == MyBaseObject.ApplyToObjectsOptions.NOTHING)
            {
                return true; // Ne keys to be saved
            }

            // RebarClasses
            bool rebarClassIsValid = true;
            if (!TestInputField(txtRebarClass1.Text, 0, anAssociativeNoteObject.RebarClasses))
                rebarClassIsValid = false;
            if (!TestInputField(txtRebarClass2.Text, 1, anAssociativeNoteObject.RebarClasses))
                rebarClassIsValid = false;
            if (!TestInputField(txtRebarClass3.Text, 2, anAssociativeNoteObject.RebarClasses))
                rebarClassIsValid = false;
            if (!TestInputField(txtRebarClass4.Text, 3, anAssociativeNoteObject.RebarClasses))
                rebarClassIsValid = false;
            if (!rebarClassIsValid)
            {
                ShowMessageBox(m.GetValue("", 63447),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation);
                return false;
            }

            // NoteStartPositions, NoteStartConfigurations
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxStartRebarNoteTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteStartPositions[0] = (MyAssociativeNote.NotePositions)cbxStartRebarNoteTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteStartPositions[0] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxStartPadTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteStartPositions[1] = (MyAssociativeNote.NotePositions)cbxStartPadTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteStartPositions[1] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxStartStripTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteStartPositions[2] = (MyAssociativeNote.NotePositions)cbxStartStripTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteStartPositions[2] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxStartSlabTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteStartPositions[3] = (MyAssociativeNote.NotePositions)cbxStartSlabTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteStartPositions[3] = MyAssociativeNote.NotePositions.NOTHING;
            }

            // NoteEndPositions, NoteEndConfigurations
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxEndRebarNoteTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteEndPositions[0] = (MyAssociativeNote.NotePositions)cbxEndRebarNoteTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteEndPositions[0] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxEndPadTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteEndPositions[1] = (MyAssociativeNote.NotePositions)cbxEndPadTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteEndPositions[1] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxEndStripTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteEndPositions[2] = (MyAssociativeNote.NotePositions)cbxEndStripTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteEndPositions[2] = MyAssociativeNote.NotePositions.NOTHING;
            }
            if (Enum.IsDefined(typeof(MyAssociativeNote.NotePositions), (MyAssociativeNote.NotePositions)cbxEndSlabTxtPositioning.SelectedIndex))
            {
                anAssociativeNoteObject.NoteEndPositions[3] = (MyAssociativeNote.NotePositions)cbxEndSlabTxtPositioning.SelectedIndex;
            }
            else
            {
                anAssociativeNoteObject.NoteEndPositions[3] = MyAssociativeNote.NotePositions.NOTHING;
            }

            string[] startConfigurations = new string[] { txtStartRebarNoteTextConfiguration.Text,
                                                               txtStartPadTextConfiguration.Text,
                                                               txtStartStripTextConfiguration.Text,
                                                               txtStartSlabTextConfiguration.Text };

            for (int i = 0; i < startConfigurations.Length; i++)
            {
                if (startConfigurations[i] != string.Empty)
                {
                    anAssociativeNoteObject.NoteStartConfigurations.Add(startConfigurations[i]);
                }
                else
                {
                    anAssociativeNoteObject.NoteStartConfigurations.Add(m.GetValue("", 57935));
                }
            }

            string[] endConfigurations = new string[] { txtEndRebarNoteTextConfiguration.Text,
                                                             txtEndPadTextConfiguration.Text,
                                                             txtEndStripTextConfiguration.Text,
                                                             txtEndSlabTextConfiguration.Text };

            for (int i = 0; i < endConfigurations.Length; i++)
            {
                if (endConfigurations[i] != string.Empty)
                {
                    anAssociativeNoteObject.NoteEndConfigurations.Add(endConfigurations[i]);
                }
                else
                {
                    anAssociativeNoteObject.NoteEndConfigurations.Add(m.GetValue("", 57935));
                }
            }

            #endregion

            return true;
        }

        private Bitmap LoadBitmap(string aPath, string aBitmapName)
        {
            Bitmap bitmap = System.Drawing.Image.FromFile(aPath + aBitmapName) as Bitmap;
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            return bitmap;
        }

        private Bitmap CreateBitmap(System.Drawing.Size aSize, string aString)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(aSize.Width, aSize.Height, PixelFormat.Format24bppRgb);
                Graphics gfx = Graphics.FromImage(bitmap);
                gfx.FillRectangle(System.Drawing.Brushes.White, new System.Drawing.Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                gfx.DrawString(aString, this.Font, new SolidBrush(Color.Black), new System.Drawing.Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                gfx.Dispose();
                bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            }
            catch (Exception)
            {
                bitmap = null;
            }

            return bitmap;
        }

        private void ShowApplicationIcon()
        {
            string aPath = myModel.GetPathToTeklaBitmapsDirectory();
            if (aPath == null)
            {
                return;
            }

            try
            {
                Bitmap bitmap = LoadBitmap(aPath, m.GetValue("", 60768));
                picApplicationIcon.Image = bitmap;
                picApplicationIcon.Visible = true;
            }
            catch (Exception)
            {
                picApplicationIcon.Visible = false;
                picApplicationIcon.Image = null;
            }
        }

        private Bitmap[] GetSymbols(string[] aSymbolNameArray, System.Drawing.Size size, string[] aString)
        {
            string aPath = myModel.GetPathToTeklaBitmapsDirectory();
            if (string.IsNullOrEmpty(aPath))
            {
                MessageBox.Show(m.GetValue("", 61640), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            Bitmap[] aBitmapArray = new Bitmap[aSymbolNameArray.Length];
            for (int i = 0; i < aSymbolNameArray.Length; i++)
            {
                try
                {
                    aBitmapArray[i] = LoadBitmap(aPath, aSymbolNameArray[i]);
                }
                catch (Exception)
                {
                    aBitmapArray[i] = CreateBitmap(size, aString[i]);

                    if (aBitmapArray[i] == null)
                    {
                        MessageBox.Show(m.GetValue("", 58369) + aPath + aSymbolNameArray[i],
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    else
                    {
                        MessageBox.Show(m.GetValue("", 58369) + aPath + aSymbolNameArray[i],
                                        Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }
                }
            }
            return aBitmapArray;
        }

        private bool ConnectToTeklaAndLoadInitialValues()
        {
            if (myModel.CreateAndCheckConnectionToTS())// Connection to a running Tekla Structures and a loaded model.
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

                ShowApplicationIcon();
                AddHelp();
                string aLang = TeklaControls.Language.GetTeklaStructuresLanguage();
                fileIOControl = new TeklaControls.TeklaSaveLoadControl(m.GetValue("", 63537), aLang)
                {
                    Dock = DockStyle.Top,
                    Name = m.GetValue("", 58892),
                    TabIndex = 1,
                    PathToHelpFile = help.HelpNamespace,
                };

                this.Controls.Add(fileIOControl);
                fileIOControl.InitializeFileList();
                btnLoad.Text = m.GetValue("", 61593);
            }
            else
            {
                ShowMessageBox(m.GetValue("", 57785), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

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
                help.HelpNamespace = aFilePath;
                help.SetHelpNavigator(this, HelpNavigator.Topic);
                help.SetHelpKeyword(this, m.GetValue("", 57705));
                help.SetShowHelp(this, true);
            }
        }

        private bool LoadInitialValuesPage0() // First tab page.
        {
            panelRebarClasses.Hide();
            panelRebarNoteTxtPos.Hide();

            txtRebarNoteText1.Text = string.Empty;
            txtRebarNoteText2.Text = string.Empty;
            txtRebarNoteText3.Text = string.Empty;
            txtRebarNoteText4.Text = string.Empty;
            txtStartNoteText1.Text = string.Empty;
            txtStartNoteText2.Text = string.Empty;
            txtStartNoteText3.Text = string.Empty;
            txtStartNoteText4.Text = string.Empty;
            txtEndNoteText1.Text = string.Empty;
            txtEndNoteText2.Text = string.Empty;
            txtEndNoteText3.Text = string.Empty;
            txtEndNoteText4.Text = string.Empty;

            #region Position positionControls

            object[] aObjectArray = new object[256]; // Integer "index values" are initialized to object array instead of creating a separate integer array and convert it to object array.
            for (int i = 0; i < aObjectArray.Length; i++)
            {
                aObjectArray[i] = i;
            }

            cbxClassIconPositioningRB.Items.AddRange(aObjectArray);
            cbxClassIconPositioningPB.Items.AddRange(aObjectArray);
            cbxClassIconPositioningSFB.Items.AddRange(aObjectArray);
            cbxClassIconPositioningSB.Items.AddRange(aObjectArray);
            cbxClassIconPositioningRB.SelectedIndex = 84;
            cbxClassIconPositioningPB.SelectedIndex = 0;
            cbxClassIconPositioningSFB.SelectedIndex = 0;
            cbxClassIconPositioningSB.SelectedIndex = 0;

            cbxStartSymbolPositioningRB.Items.AddRange(aObjectArray);
            cbxStartSymbolPositioningPB.Items.AddRange(aObjectArray);
            cbxStartSymbolPositioningSFB.Items.AddRange(aObjectArray);
            cbxStartSymbolPositioningSB.Items.AddRange(aObjectArray);
            cbxEndSymbolPositioningRB.Items.AddRange(aObjectArray);
            cbxEndSymbolPositioningPB.Items.AddRange(aObjectArray);
            cbxEndSymbolPositioningSFB.Items.AddRange(aObjectArray);
            cbxEndSymbolPositioningSB.Items.AddRange(aObjectArray);
            cbxStartSymbolPositioningRB.SelectedIndex = 84;
            cbxStartSymbolPositioningPB.SelectedIndex = 0;
            cbxStartSymbolPositioningSFB.SelectedIndex = 0;
            cbxStartSymbolPositioningSB.SelectedIndex = 0;
            cbxEndSymbolPositioningRB.SelectedIndex = 84;
            cbxEndSymbolPositioningPB.SelectedIndex = 0;
            cbxEndSymbolPositioningSFB.SelectedIndex = 0;
            cbxEndSymbolPositioningSB.SelectedIndex = 0;

            #endregion

            ShowRebarClass();

            #region Rebar Class Text - Inputed Values

            string[] aArray = new String[4];
            aArray[0] = rebarClasses[0].ToString() + m.GetValue("", 58495);
            aArray[1] = rebarClasses[1].ToString() + m.GetValue("", 58495);
            aArray[2] = rebarClasses[2].ToString() + m.GetValue("", 58495);
            aArray[3] = rebarClasses[3].ToString() + m.GetValue("", 58495);
            cbxTextClass.Items.AddRange(aArray);
            cbxTextHeight.Items.AddRange(aArray);
            cbxTextWidth.Items.AddRange(aArray);
            cbxTextThickness.Items.AddRange(aArray);
            cbxTextClass.SelectedIndex = 0;
            cbxTextHeight.SelectedIndex = 0;
            cbxTextWidth.SelectedIndex = 0;
            cbxTextThickness.SelectedIndex = 0;

            cbxStartTextClass.Items.AddRange(aArray);
            cbxStartTextHeight.Items.AddRange(aArray);
            cbxStartTextWidth.Items.AddRange(aArray);
            cbxStartTextThickness.Items.AddRange(aArray);
            cbxEndTextClass.Items.AddRange(aArray);
            cbxEndTextHeight.Items.AddRange(aArray);
            cbxEndTextWidth.Items.AddRange(aArray);
            cbxEndTextThickness.Items.AddRange(aArray);
            cbxStartTextClass.SelectedIndex = 0;
            cbxStartTextHeight.SelectedIndex = 0;
            cbxStartTextWidth.SelectedIndex = 0;
            cbxStartTextThickness.SelectedIndex = 0;
            cbxEndTextClass.SelectedIndex = 0;
            cbxEndTextHeight.SelectedIndex = 0;
            cbxEndTextWidth.SelectedIndex = 0;
            cbxEndTextThickness.SelectedIndex = 0;

            #endregion

            #region Text sizes

            txtRebarTextSize1.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtRebarTextSize2.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtRebarTextSize3.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtRebarTextSize4.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtStartTextSize1.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtStartTextSize2.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtStartTextSize3.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtStartTextSize4.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtEndTextSize1.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtEndTextSize2.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtEndTextSize3.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);
            txtEndTextSize4.Text = 8d.ToString(m.GetValue("", 62409), new CultureInfo(m.GetValue("", 60662)).NumberFormat);

            #endregion

            #region Symbol libraries (system files)

            Tekla.Structures.Drawing.StringList stringArray = Tekla.Structures.Drawing.SymbolLibrary.GetSymbolLibraries(true);
            if (stringArray == null || stringArray.Count < 1)
            {
                ShowMessageBox(m.GetValue("", 59825), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            #endregion

            #region Symbol Libraries

            object[] objectArray = stringArray.ToArray();
            cbxSymbolLibraries.Items.AddRange(objectArray);
            cbxSymbolLibraries1.Items.AddRange(objectArray);
            cbxSymbolLibraries2.Items.AddRange(objectArray);
            cbxSymbolLibraries3.Items.AddRange(objectArray);
            cbxStartSymbolLibraries.Items.AddRange(objectArray);
            cbxStartSymbolLibraries1.Items.AddRange(objectArray);
            cbxStartSymbolLibraries2.Items.AddRange(objectArray);
            cbxStartSymbolLibraries3.Items.AddRange(objectArray);
            cbxEndSymbolLibraries.Items.AddRange(objectArray);
            cbxEndSymbolLibraries1.Items.AddRange(objectArray);
            cbxEndSymbolLibraries2.Items.AddRange(objectArray);
            cbxEndSymbolLibraries3.Items.AddRange(objectArray);

            int aSelectedIndex = stringArray.Contains("Standard") ? stringArray.IndexOf("Standard") : 0;
            cbxSymbolLibraries.SelectedIndex = aSelectedIndex;
            cbxSymbolLibraries1.SelectedIndex = aSelectedIndex;
            cbxSymbolLibraries2.SelectedIndex = aSelectedIndex;
            cbxSymbolLibraries3.SelectedIndex = aSelectedIndex;
            cbxStartSymbolLibraries.SelectedIndex = aSelectedIndex;
            cbxStartSymbolLibraries1.SelectedIndex = aSelectedIndex;
            cbxStartSymbolLibraries2.SelectedIndex = aSelectedIndex;
            cbxStartSymbolLibraries3.SelectedIndex = aSelectedIndex;
            cbxEndSymbolLibraries.SelectedIndex = aSelectedIndex;
            cbxEndSymbolLibraries1.SelectedIndex = aSelectedIndex;
            cbxEndSymbolLibraries2.SelectedIndex = aSelectedIndex;
            cbxEndSymbolLibraries3.SelectedIndex = aSelectedIndex;

            #endregion

            #region REBAR

            if (!InitializeStartRebarSymbolLibrariesCategoryField())
            {
                return false;
            }
            if (!InitializeStartRebarSymbolLibrariesSymbolField())
            {
                return false;
            }
            if (!InitializeStartRebarSymbolLibrariesMainSymbolField())
            {
                return false;
            }
            if (!InitializeStartRebarSymbolLibrariesAndMainSymbolField())
            {
                return false;
            }
            if (!InitializeStartRebarSymbolUserDefinedDataField())
            {
                return false;
            }

            // Symbol libraries initialization
            cbxStartRebarSymbolManage.SelectedIndex = 0;
            cbxEndRebarSymbolManage.SelectedIndex = 0;
            cbxSymbolCategory.SelectedIndex = 0;
            txtEndSourceFile.Text = m.GetValue("", 59275);
            txtEndSymbolName.Text = m.GetValue("", 62362);
            cbxStartSymbolLibrary.SelectedIndex = 0;
            cbxEndSymbolLibrary.SelectedIndex = 0;

            #endregion

            cbxSymbolLibraries0.SelectedIndex = 0;

            return true;
        }

        private bool LoadInitialValuesPage1() // Second tab page.
        {
            txtRebarClass1.Text = string.Empty;
            txtRebarClass2.Text = string.Empty;
            txtRebarClass3.Text = string.Empty;
            txtRebarClass4.Text = string.Empty;
            txtStartRebarNoteTextConfiguration.Text = string.Empty;
            txtStartPadTextConfiguration.Text = string.Empty;
            txtStartStripTextConfiguration.Text = string.Empty;
            txtStartSlabTextConfiguration.Text = string.Empty;
            txtEndRebarNoteTextConfiguration.Text = string.Empty;
            txtEndPadTextConfiguration.Text = string.Empty;
            txtEndStripTextConfiguration.Text = string.Empty;
            txtEndSlabTextConfiguration.Text = string.Empty;

            if (!InitializeRebarNoteStartFields())
            {
                return false;
            }
            if (!InitializeRebarNoteEndFields())
            {
                return false;
            }

            cbxApplyToObjects.SelectedIndex = 0;
            cbxPropertiesType.SelectedIndex = 0;

            return true;
        }
    }
}
