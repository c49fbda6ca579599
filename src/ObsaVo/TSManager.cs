//TEKLA OPEN API LIBRARY
using Tekla.Structures;                				//various classes e.g. TeklaStructuresSettings, global constants e.g. DRAWINGS_DIMENSION_FILE_EXTENSION (model independent)
using Tekla.Structures.Drawing;        				//various classes e.g. DrawingHandler, Drawing, MultiDrawing, Part, Tag (model independent)
using Tekla.Structures.Drawing.UI;     				//various classes e.g. ObjectSelector, DrawingObjectSelector UI (model independent)
using Tekla.Structures.Geometry3d;     				//various classes e.g. GeometryPlane (model independent)
using Tekla.Structures.Model;          				//various classes e.g. Model, Part, WeldPreparation, ModelInfo (model dependent)
using Tekla.Structures.Model.UI;

//AKIT LIBRARY 
using Tekla.Technology.Akit;

//MICROSOFT LIBRARY 
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;                       // StreamReader
using System.Collections.Generic;
using System.Collections;


namespace ObsaVo
{
    /// <summary>
    /// Wraps the Tekla Structures connection for a drawing macro. It opens the model and drawing
    /// handles, finds attribute and macro directories, and reads rebar and mesh display settings
    /// through an Akit script. It also computes rebar geometry helpers, collects drawing objects by
    /// type, and deletes objects it tagged earlier with user-defined attributes.
    /// CreateAndCheckConnectionToTS must run first, because the methods that touch the model or
    /// drawing use the handles it stores. Callers also assign Reinforcements,
    /// SelectedReinforcements, SelectedParts and SelectedViews before using the index lookups and
    /// the scoped delete methods that read them. Objects tagged by
    /// SaveInformationAboutObjectOwnerIntoUDA are found again by the same attribute names and
    /// values in the DeleteObjectsCreatedByThisMacro family, which ends with a commit on the active
    /// drawing.
    /// </summary>
    public class TSManager
    {
        //Signing UDAs in AT_UDAs table with Unique Identifiers
        public const string DrawingDimensionAttributeFileExtension = ".dim";
        /// <summary>
        /// File extensions of the attribute kinds this class can list; each one is meant to be
        /// passed whole, dot included, to GetAttributeFilesNames, which matches the name's ending
        /// case-sensitively.
        /// </summary>
        public const string DrawingRebarAttributeFileExtension = ".drbr";
        public const string DrawingMeshAttributeFileExtension = ".drmsh";
        /// <summary>
        /// Names of the user-defined attributes written on every object the macro creates; the
        /// delete methods look an object up by these exact names, so renaming one orphans objects
        /// tagged earlier.
        /// </summary>
        public const string CreatedByUDAPropertyName = "CS_DR002_CREA_BY";
        /// <summary>
        /// Marker value stored in the created-by attribute; an object counts as created by the
        /// macro only when its attribute equals this string exactly.
        /// </summary>
        public const string CreatedByUDAPropertyCorrectValue = "OBSAVO_MACRO";
        public const string PartIDUDAPropertyName = "CS_DR002_PART_ID";
        public const string RebarIDUDAPropertyName = "CS_DR002_REBAR_ID";

        //Enumerators
        public enum SupportedDrawingTypes { NO_DRAWING, UNKNOWN_DRAWING, MULTI_DRAWING, GENERAL_ARRANGEMENT_DRAWING, CAST_UNIT_DRAWING };

        //General
        private MainForm mainForm;
        /// <summary>
        /// Akit script handle given by the host; GetRebarSettingsInDrawing and
        /// GetMeshSettingsInDrawing drive Tekla dialogs through it.
        /// </summary>
        private Tekla.Technology.Akit.IScript akit;
        /// <summary>
        /// Both handles stay null until CreateAndCheckConnectionToTS runs; methods that dereference
        /// them before that throw, or return their empty fallback where a catch wraps the call.
        /// </summary>
        private Tekla.Structures.Model.Model model;
        private Tekla.Structures.Drawing.DrawingHandler drawingHandler;

        //Tekla types
        private List<Tekla.Structures.Drawing.Part> selectedParts;
        /// <summary>
        /// Scopes for the view-based, part-based and drawing-based delete methods; the caller
        /// assigns the view and part lists, and GetSelectedDrawings rebuilds the drawing list.
        /// </summary>
        private List<Tekla.Structures.Drawing.View> selectedViews;
        private List<Tekla.Structures.Drawing.Drawing> selectedDrawings;
        /// <summary>
        /// selectedReinforcements is the user's choice, while allReinforcements is the full list
        /// that rebar indices from GetReinforcementIndexForGivenID and GetRebarSettingsInDrawing
        /// refer to, so both must come from the same source.
        /// </summary>
        private List<Tekla.Structures.Drawing.ReinforcementBase> selectedReinforcements;
        private List<Tekla.Structures.Drawing.ReinforcementBase> allReinforcements;

        /// <summary>
        /// Stores the form used for message boxes and button state, and the Akit script; no Tekla
        /// connection is made here.
        /// </summary>
        public TSManager(MainForm mainForm, Tekla.Technology.Akit.IScript akit_in)
        {
            this.mainForm = mainForm;
            this.akit = akit_in;
        }

        #region INITIATE CONNECTION - TEKLA STRUCTURES
        /// <summary>
        /// Returns true only when both the model and the drawing handler report a live connection;
        /// any exception during creation also yields false.
        /// </summary>
        public bool CreateAndCheckConnectionToTS()
        {
            bool retVal = true;
            try
            {
                // Clearing the handles first means a failed reconnect leaves null rather than
                // stale handles from an earlier call.
                this.model = null;
                this.drawingHandler = null;
                this.model = new Tekla.Structures.Model.Model();
                bool modelConnection = model.GetConnectionStatus();
                this.drawingHandler = new DrawingHandler();
                bool drawingConnection = this.drawingHandler.GetConnectionStatus();
                if (modelConnection == false || drawingConnection == false)
                {
                    retVal = false;
                }
            }
            catch (Exception)
            {
                retVal = false;
            }
            return (retVal);
        }

        /// <summary>
        /// Returns the first directory listed in the XSM_MODEL_PATH advanced option with
        /// \macros\modeling\ appended, or an empty string when the option is missing, empty or the
        /// lookup throws.
        /// </summary>
        public string GetPathToTeklaMacroDirectory()
        {
            string retVal = "";
            List<string> teklaMacroDirectoriesList = new List<string>();
            try
            {
                // The option value may list several paths separated by semicolons; only the first
                // after splitting is used.
                this.GetTeklaSystemDirectories(teklaMacroDirectoriesList, "XSM_MODEL_PATH");
                if (teklaMacroDirectoriesList.Count > 0)
                {
                    retVal = teklaMacroDirectoriesList[0] + @"\macros\modeling\";
                }
                else
                {
                    retVal = "";
                }
            }
            catch (Exception)
            {
                retVal = "";
            }
            return (retVal);
        }

        /// <summary>
        /// Returns null, not an empty string, on any failure, so callers must null-check it rather
        /// than test for emptiness as with the other path getters.
        /// </summary>
        public string GetPathToTeklaBitmapsDirectory()
        {
            string pathToBitmaps = null;
            string rawPath = null;
            bool success = false;
            try
            {
                success = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSBITMAP", ref rawPath);
                if (success && !(string.IsNullOrEmpty(rawPath)))
                {
                    // GetFullPath resolves a relative option value against the process's current
                    // directory.
                    pathToBitmaps = Path.GetFullPath(rawPath);
                }
                else
                {
                    pathToBitmaps = null;
                }
            }
            catch (Exception)
            {
                pathToBitmaps = null;
            }
            return pathToBitmaps;
        }

        /// <summary>
        /// Builds ModelPath\attributes\ from the connected model; with no model connected the null
        /// dereference is caught and an empty string is returned.
        /// </summary>
        public string GetPathToModelAttributesDirectory()
        {
            string pathToAttributes = "";
            try
            {
                ModelInfo modelInfo = this.model.GetInfo();
                pathToAttributes = modelInfo.ModelPath + @"\attributes\";
            }
            catch (Exception)
            {
                pathToAttributes = "";
            }
            return pathToAttributes;
        }

        #endregion

        #region READING .DIM/.DRBR/.DRMSH ATTRIBUTE FILE AND SAVE CONTENTS INTO A STRING

        /// <summary>
        /// Reads a file from the model's attributes folder line by line; any exception, such as a
        /// missing file, is swallowed and the lines read so far are returned, so an absent file
        /// gives an empty list rather than an error.
        /// </summary>
        public List<string> LoadSettingsFromFile(string fileName)
        {
            StreamReader fileReader = null;
            // The capacity of 64 only sizes the initial buffer; longer files grow the list as
            // usual.
            List<string> fileLines = new List<string>(64);
            try
            {
                ModelInfo modelInfo = this.Model.GetInfo();
                string path = modelInfo.ModelPath + @"\attributes\" + fileName; // path\model_name\attributes\fileName

                fileReader = new StreamReader(path);
                string currentLine;

                while ((currentLine = fileReader.ReadLine()) != null)
                {
                    fileLines.Add(currentLine);
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // The reader is closed in finally so a read error midway does not leave the file
                // handle open.
                if (fileReader != null)
                    fileReader.Close();
            }
            return fileLines;
        }

        /// <summary>
        /// Appends to the caller's list the bare names, without extension, of non-empty attribute
        /// files found in the model and system attribute directories; returns false if any
        /// directory access throws, though names found before the failure stay in the list.
        /// </summary>
        public bool GetAttributeFilesNames(string attributeFileExtension, List<string> attributeFileNames)
        {
            bool success = true;
            // Directories come in search order, model attributes first, so the list holds each
            // name once in the order it is first met.
            List<string> directories = GetAttributeFilesDirectories();
            try
            {
                for (int i = 0; i < directories.Count; i++)
                {
                    DirectoryInfo tsAttributesDirectory = new DirectoryInfo(directories[i]);
                    // Missing directories are skipped silently rather than treated as failure.
                    if (tsAttributesDirectory.Exists == false)
                    {
                        continue;
                    }

                    // On Windows a pattern with a three-character extension also matches longer
                    // extensions, for example *.dim matching .dimx, which is why the name checks
                    // below are needed.
                    FileInfo[] teklaFileExtensionAttributeFiles = tsAttributesDirectory.GetFiles("*" + attributeFileExtension);	//all Multiuse Attributes files have extensionName e.g. *.drbr or *.dpl or *.dim files 

                    foreach (FileInfo currentFile in teklaFileExtensionAttributeFiles)
                    {
                        int indexOfAttributeFileNameExtension = currentFile.Name.IndexOf(attributeFileExtension, 0);		//find if the current file has a lower-case extensionType e.g. .drbr or .dpl or .dim

                        // Keeps a file only when it is non-empty, ends with the exact-case
                        // extension, and the first occurrence of the extension is that ending.
                        // Example with .dim: beam.dim has length 8 and the extension is at index
                        // 4, and 8 minus 4 is 4, so it is kept; a.dim.dim has its first match at 1
                        // while 9 minus 4 is 5, so it is skipped.
                        if (currentFile.Length > 0 && currentFile.Name.EndsWith(attributeFileExtension) && (currentFile.Name.Length - attributeFileExtension.Length == (indexOfAttributeFileNameExtension)))
                        {
                            string noExtensionAttributeFileName = currentFile.Name.Substring(0, indexOfAttributeFileNameExtension);//trim .drbr or .dpl or .dim extension from the end of the attributeFileName

                            // A file named only .dim gives an empty base name and is ignored;
                            // names already in the list, whether from an earlier directory or
                            // passed in by the caller, are not added twice.
                            if (noExtensionAttributeFileName.Length > 0 && !attributeFileNames.Contains(noExtensionAttributeFileName))
                            {	//if the attributeFileName is not empty and it doesn't already exist in the attributeFileNames, add it in the list
                                attributeFileNames.Add(noExtensionAttributeFileName);
                            }
                        }
                    }//foreach file
                }//PATHS
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Collects candidate attribute directories: the model's attributes folder first, then the
        /// paths from three advanced options in a fixed order that sets search precedence for
        /// GetAttributeFilesNames.
        /// </summary>
        public List<string> GetAttributeFilesDirectories()
        {
            List<string> filesDirectories = new List<string>();
            // When no model is connected this adds an empty string, which is not filtered out
            // here.
            filesDirectories.Add(GetPathToModelAttributesDirectory());
            this.GetTeklaSystemDirectories(filesDirectories, "XSDRAWING_SETTINGS");
            this.GetTeklaSystemDirectories(filesDirectories, "XSDRAWINGOBJECTLIBRARY");
            this.GetTeklaSystemDirectories(filesDirectories, "U_SETTINGS");
            return filesDirectories;
        }

        /// <summary>
        /// Appends each semicolon-separated path from the named advanced option to the list,
        /// skipping empty entries and exact-string duplicates; a failed lookup or empty value
        /// leaves the list unchanged.
        /// </summary>
        public void GetTeklaSystemDirectories(List<string> directoriesList, string teklaVariableName)
        {
            bool success = false;
            string rawPath = "";
            success = TeklaStructuresSettings.GetAdvancedOption(teklaVariableName, ref rawPath);
            if (!success || rawPath == string.Empty)
                return;
            rawPath = rawPath.Replace("/", @"\\");
            // Example: a value of C:\a;;C:\b; splits into C:\a and C:\b, because
            // RemoveEmptyEntries drops the empty pieces left by the doubled and trailing
            // separators.
            string[] splitPaths = rawPath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string path in splitPaths)
            {
                if (!directoriesList.Contains(path))
                {
                    directoriesList.Add(path);
                }
            }
        }
        #endregion

        #region IS OPENED DRAWING SUPPORTED

        /// <summary>
        /// Gatekeeper for the object-collection methods: when no drawing is open, or the open
        /// drawing's class is not one of the listed kinds, it shows a message on the form's thread
        /// and returns false.
        /// </summary>
        public bool IsOpenSupportedDrawingType()
        {
            SupportedDrawingTypes drawingType = this.GetActiveDrawingType();

            if (drawingType == SupportedDrawingTypes.NO_DRAWING)
            {
                // Invoke runs the delegate on the form's UI thread and waits for it to return
                // before this method continues.
                mainForm.Invoke(mainForm.m_ShowMessageBoxDelegate, new object[] { "Please open a drawing to use the macro \"Draw Rebar Symbols\"", MessageBoxButtons.OK, MessageBoxIcon.Hand });
                return false;
            }
            else if (drawingType == SupportedDrawingTypes.UNKNOWN_DRAWING)
            {
                mainForm.Invoke(mainForm.m_ShowMessageBoxDelegate, new object[] { "This Tekla Structures drawing is not supported by the macro \"Draw Rebar Symbols\"", MessageBoxButtons.OK, MessageBoxIcon.Hand });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the active drawing's runtime class to the enum; a null active drawing means none is
        /// open, and any drawing class not tested here becomes UNKNOWN_DRAWING.
        /// </summary>
        public SupportedDrawingTypes GetActiveDrawingType()
        {
            SupportedDrawingTypes drawingType;

            Drawing currentDrawing = drawingHandler.GetActiveDrawing();
            if (currentDrawing == null)
            {
                drawingType = SupportedDrawingTypes.NO_DRAWING;
            }
            else if (currentDrawing is CastUnitDrawing)
            {
                drawingType = SupportedDrawingTypes.CAST_UNIT_DRAWING;
            }
            else if (currentDrawing is MultiDrawing)
            {
                drawingType = SupportedDrawingTypes.MULTI_DRAWING;
            }
            else if (currentDrawing is GADrawing)
            {
                drawingType = SupportedDrawingTypes.GENERAL_ARRANGEMENT_DRAWING;
            }
            else
            {
                drawingType = SupportedDrawingTypes.UNKNOWN_DRAWING;
            }

            return drawingType;
        }

        #endregion

        #region GET REBAR SETTINGS

        /// <summary>
        /// Reads the display settings of the rebar at rebarIndex in Reinforcements by selecting it
        /// in the drawing, letting the Akit dialog steps write TCUSTOM.REB into the model
        /// attributes folder, and parsing that file; each ref value is changed only when its key is
        /// found with a valid integer, so the caller's values act as defaults.
        /// </summary>
        public void GetRebarSettingsInDrawing(int rebarIndex, ref int representation, ref int visibility_in_groups, ref Tekla.Structures.Drawing.DrawingColors line_colour, ref Tekla.Structures.Drawing.LineTypes line_type)
        {
            Tekla.Structures.Drawing.ReinforcementBase rebar = Reinforcements[rebarIndex];
            // Selection must come before the dialog steps, because the dialog acts on what is
            // selected in the drawing.
            SelectObjectInActiveDrawing(rebar);//select -> then in Show Pop-Up settings, select only objects and finally press OK are the steps to get settings in file TCUSTOM.REB

            // The callback, value change and two button presses are an ordered script; changing
            // their order or names changes what the dialog saves to the file read below.
            Akit.Callback("Callback_ShowPopup_and_OK", "", "Modifica.Dialog_Types_Show_Pop_Up");
            this.Akit.ValueChange("Modifica.Dialog_Types_Show_Pop_Up", "", "");

            this.Akit.PushButton("ShowDia_Show_Pop_Up_3dd8_3f1f", "Modifica.Dialog_Types_Show_Pop_Up");
            this.Akit.PushButton("okButton", "Modifica.Dialog_Types_Show_Pop_Up");

            // If the file is missing or unreadable LoadSettingsFromFile returns an empty list, and
            // every ref parameter keeps the value it came in with.
            List<string> fileLines = LoadSettingsFromFile("TCUSTOM.REB");
            for (int lineIndex = 0; lineIndex < fileLines.Count; lineIndex++)
            {
                // Matching uses Contains, but the value is read from a fixed offset, so it assumes
                // the key starts the line and is followed by one separator character.
                if (fileLines[lineIndex].Contains(@"Rebar/Rep"))
                {
                    // Example: for the line Rebar/Rep 2 the key is 9 characters long, so the
                    // substring starts at index 10 and yields 2.
                    string helpString = fileLines[lineIndex].Substring(@"Rebar/Rep".Length + 1);
                    int foundRepresentation;
                    // A null format provider means the current culture's number format is used;
                    // text that does not parse leaves the value unchanged.
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundRepresentation))
                    {
                        representation = foundRepresentation;
                    }
                }
                else if (fileLines[lineIndex].Contains(@"Rebar/GrVis"))
                {
                    string helpString = fileLines[lineIndex].Substring(@"Rebar/GrVis".Length + 1);
                    int foundVisibility;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundVisibility))
                    {
                        visibility_in_groups = foundVisibility;
                    }
                }
                else if (fileLines[lineIndex].Contains(@"Rebar/Color"))
                {
                    string helpString = fileLines[lineIndex].Substring(@"Rebar/Color".Length + 1);
                    int foundColour;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundColour))
                    {
                        // Only values that name a defined DrawingColors member are accepted, so an
                        // unknown colour code from the file is ignored rather than cast blindly.
                        if (Enum.IsDefined(typeof(DrawingColors), (DrawingColors)foundColour))
                        {
                            line_colour = (DrawingColors)foundColour;
                        }
                    }
                }
                else if (fileLines[lineIndex].Contains(@"Rebar/Line"))
                {
                    string helpString = fileLines[lineIndex].Substring(@"Rebar/Line".Length + 1);
                    int foundType;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundType))
                    {
                        // Same guard for line types: an integer outside the LineTypes enum is
                        // discarded.
                        if (Enum.IsDefined(typeof(LineTypes), (LineTypes)foundType))
                        {
                            line_type = (LineTypes)foundType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mesh counterpart of GetRebarSettingsInDrawing: same selection, dialog script and
        /// TCUSTOM.REB parsing, but it presses a different dialog button and reads the Mesh/ keys
        /// for representation and the longitudinal and crossing visibility.
        /// </summary>
        public void GetMeshSettingsInDrawing(int rebarIndex, ref int representation, ref int visibility_longitudinal, ref int visibility_crossing)
        {
            Tekla.Structures.Drawing.ReinforcementBase rebar = Reinforcements[rebarIndex];
            SelectObjectInActiveDrawing(rebar);//select -> then in Show Pop-Up settings, select only objects and finally press OK are the steps to get settings in file TCUSTOM.REB

            Akit.Callback("Callback_ShowPopup_and_OK", "", "Modifica.Dialog_Types_Show_Pop_Up");
            this.Akit.ValueChange("Modifica.Dialog_Types_Show_Pop_Up", "", "");

            this.Akit.PushButton("ShowDia_Show_Pop_Up_5266_5e66", "Modifica.Dialog_Types_Show_Pop_Up");
            this.Akit.PushButton("okButton", "Modifica.Dialog_Types_Show_Pop_Up");

            List<string> fileLines = LoadSettingsFromFile("TCUSTOM.REB");
            for (int lineIndex = 0; lineIndex < fileLines.Count; lineIndex++)
            {
                if (fileLines[lineIndex].Contains(@"Mesh/Rep"))
                {
                    // As for rebars, the value is taken from just after the key plus one
                    // separator; Mesh/Rep 1 yields 1.
                    string helpString = fileLines[lineIndex].Substring(@"Mesh/Rep".Length + 1);
                    int foundRepresentation;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundRepresentation))
                    {
                        representation = foundRepresentation;
                    }
                }
                else if (fileLines[lineIndex].Contains(@"Mesh/VisLong"))
                {
                    string helpString = fileLines[lineIndex].Substring(@"Mesh/VisLong".Length + 1);
                    int foundVisibility;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundVisibility))
                    {
                        visibility_longitudinal = foundVisibility;
                    }
                }
                else if (fileLines[lineIndex].Contains(@"Mesh/VisCros"))
                {
                    string helpString = fileLines[lineIndex].Substring(@"Mesh/VisCros".Length + 1);
                    int foundVisibility;
                    if (int.TryParse(helpString, System.Globalization.NumberStyles.Integer, null, out foundVisibility))
                    {
                        visibility_crossing = foundVisibility;
                    }
                }
            }
        }

        #endregion

        #region GET LONGEST PART OF REBAR

        /// <summary>
        /// Returns the index i of the longest segment between point i and point i + 1; ties keep
        /// the first such segment, and a list with fewer than two points returns 0.
        /// </summary>
        public int GetLongestRebarPartIndex(List<Tekla.Structures.Geometry3d.Point> rebarGeometryPoints)
        {
            int indexOfLongestRebarPart = 0;
            double maxRebarPartLength = Double.MinValue;
            // Example: points at (0,0,0), (0,100,0), (300,100,0), (300,150,0) give segment lengths
            // 100, 300 and 50, so index 1 is returned.
            for (int rebarPointIndex = 0; rebarPointIndex + 1 < rebarGeometryPoints.Count; rebarPointIndex++)
            {
                double rebarPartLength = Tekla.Structures.Geometry3d.Distance.PointToPoint(rebarGeometryPoints[rebarPointIndex], rebarGeometryPoints[rebarPointIndex + 1]);
                // The strict comparison against a MinValue start means the first segment always
                // sets the maximum, and a later equal length does not replace it.
                if (maxRebarPartLength.CompareTo(rebarPartLength) < 0)
                {
                    maxRebarPartLength = rebarPartLength;
                    indexOfLongestRebarPart = rebarPointIndex;
                }
            }
            return indexOfLongestRebarPart;
        }

        #endregion

        #region GET REBARS'S INDEX

        /// <summary>
        /// Returns the position in Reinforcements of the first rebar whose model ID equals id, or
        /// -1 when none matches; Reinforcements must be assigned before calling.
        /// </summary>
        public int GetReinforcementIndexForGivenID(int id)
        {
            int rebarIndex = allReinforcements.FindIndex(x => x.ModelIdentifier.ID == id);
            return (rebarIndex);
        }

        /// <summary>
        /// A rebar counts as selected only if a selected entry has the same model ID and lies in
        /// the given view, so the same rebar shown in another view does not count.
        /// </summary>
        public bool CheckIfRebarIsSelected(int currentViewRebarIndex, Tekla.Structures.Drawing.View rebarView)
        {
            int currentRebarID = this.allReinforcements[currentViewRebarIndex].ModelIdentifier.ID;
            bool retValue = this.selectedReinforcements.Exists(x => x.ModelIdentifier.ID == currentRebarID && x.GetView().IsSameDatabaseObject(rebarView));
            return retValue;
        }

        #endregion

        #region  MESH

        /// <summary>
        /// Counts the mesh wires whose end-to-end direction is parallel to the line from the mesh's
        /// start point to its end point, and reports the index of the first such wire; with no
        /// parallel wire both outputs stay 0, so callers must check the count before using the
        /// index.
        /// </summary>
        public void GetIndexAndNumberOfLongitudinalWiresInMesh(Tekla.Structures.Model.RebarMesh rebarMesh, out int indexOfLongitudinal, out int countOfLongitudinal)
        {
            // Geometries are taken without hooks, so each wire's first and last points are its
            // straight ends.
            ArrayList modelRebarGeometries = new ArrayList(rebarMesh.GetRebarGeometries(false));

            indexOfLongitudinal = 0;
            countOfLongitudinal = 0;
            Tekla.Structures.Geometry3d.Line meshLine = new Tekla.Structures.Geometry3d.Line(rebarMesh.StartPoint, rebarMesh.EndPoint);
            for (int j = 0; j < modelRebarGeometries.Count; j++)
            {
                ArrayList wirePoints = ((RebarGeometry)modelRebarGeometries[j]).Shape.Points;
                // Each wire is reduced to the line through its first and last shape points; a wire
                // with an empty point list would throw here.
                Tekla.Structures.Geometry3d.Line wireLine = new Tekla.Structures.Geometry3d.Line((Tekla.Structures.Geometry3d.Point)wirePoints[0], (Tekla.Structures.Geometry3d.Point)wirePoints[wirePoints.Count - 1]);
                if (Tekla.Structures.Geometry3d.Parallel.LineToLine(meshLine, wireLine))
                {
                    countOfLongitudinal++;
                    if (countOfLongitudinal == 1)
                        indexOfLongitudinal = j;
                }
            }
        }

        #endregion

        #region CREATE ORDERED LIST OF REBAR POINTS

        /// <summary>
        /// Middle index of a group with truncation toward zero: 5 rebars give 2, 4 give 1 because
        /// 1.5 truncates, and 1 or 0 rebars give 0.
        /// </summary>
        public int GetIndexOfRebarInMiddleOfGroup(int numberOfRebars)
        {
            int middleRebarIndex = (int)((numberOfRebars - 1) * 0.5);
            return (middleRebarIndex);
        }

        /// <summary>
        /// Searches the half-open range from startRebarIndex up to but excluding endRebarIndex and
        /// returns the rebar with the largest straight first-to-last distance, not its path length;
        /// an empty range returns startRebarIndex.
        /// </summary>
        public int GetIndexOfLongestRebarFromList(List<List<Tekla.Structures.Geometry3d.Point>> rebarPointsList, int startRebarIndex, int endRebarIndex)
        {
            int indexOfLongestRebar = startRebarIndex;
            double maxRebarLength = Double.MinValue;
            for (int rebarIndex = startRebarIndex; rebarIndex < endRebarIndex; rebarIndex++)
            {
                double rebarLength = Tekla.Structures.Geometry3d.Distance.PointToPoint(rebarPointsList[rebarIndex][0], rebarPointsList[rebarIndex][rebarPointsList[rebarIndex].Count - 1]);
                if (rebarLength > maxRebarLength)
                {
                    indexOfLongestRebar = rebarIndex;
                    maxRebarLength = rebarLength;
                }
            }
            return (indexOfLongestRebar);
        }

        /// <summary>
        /// Returns one point list per rebar geometry of the model reinforcement, copying the shape
        /// points in order; shapes with no points are skipped, and any exception makes the whole
        /// result null, so callers must distinguish null from an empty list.
        /// </summary>
        public List<List<Tekla.Structures.Geometry3d.Point>> GetRebarPoints(Tekla.Structures.Model.Reinforcement modelRebar, bool withHooks)
        {
            List<List<Tekla.Structures.Geometry3d.Point>> allRebarPoints = new List<List<Tekla.Structures.Geometry3d.Point>>();
            try
            {
                ArrayList rebarGeometries = modelRebar.GetRebarGeometries(withHooks);
                for (int i = 0; i < rebarGeometries.Count; i++)
                {
                    ArrayList shapePoints = ((RebarGeometry)rebarGeometries[i]).Shape.Points;
                    List<Tekla.Structures.Geometry3d.Point> currentList = new List<Tekla.Structures.Geometry3d.Point>();
                    foreach (Tekla.Structures.Geometry3d.Point pntForCurrentRebar in shapePoints)
                    {
                        currentList.Add(pntForCurrentRebar);
                    }
                    // Because empty shapes are dropped, list positions can shift relative to the
                    // geometry indices whenever any shape is empty.
                    if (currentList.Count > 0)
                    {
                        allRebarPoints.Add(currentList);
                    }
                }
            }
            catch
            {
                allRebarPoints = null;
            }
            return allRebarPoints; //returns points for all rebars from the rebarObject/ModelReinforcement
        }

        /// <summary>
        /// Copies the longest rebar of a group and shifts the copy so that its offset from the
        /// first rebar's line moves toward customPosition times the group's spread; the shift runs
        /// along the direction from startPoint to endPoint, or that direction turned a quarter turn
        /// in the XY plane when createNormalVector is set.
        /// </summary>
        public List<Tekla.Structures.Geometry3d.Point> GetCustomizedRebarPoints(List<List<Tekla.Structures.Geometry3d.Point>> rebarsPoints, int startRebarIndex, int endRebarIndex, double customPosition, Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, bool createNormalVector)
        {
            // Reference line through the first and last points of the rebar at startRebarIndex.
            Tekla.Structures.Geometry3d.Line firstModelRebarLine = new Tekla.Structures.Geometry3d.Line(rebarsPoints[startRebarIndex][0], rebarsPoints[startRebarIndex][rebarsPoints[startRebarIndex].Count - 1]);
            Tekla.Structures.Geometry3d.Point testPointInOtherPlane = new Tekla.Structures.Geometry3d.Point(rebarsPoints[endRebarIndex][0]);
            // Group spread is measured from the first point of the rebar at endRebarIndex, which
            // is read here as inclusive, while the longest-rebar search below excludes that index.
            double maxDistanceBetweenPlanes = Tekla.Structures.Geometry3d.Distance.PointToLine(testPointInOtherPlane, firstModelRebarLine);

            int indexOfLongestModelRebar = this.GetIndexOfLongestRebarFromList(rebarsPoints, startRebarIndex, endRebarIndex);

            double distanceOfLongestModelRebar = Tekla.Structures.Geometry3d.Distance.PointToLine(rebarsPoints[indexOfLongestModelRebar][0], firstModelRebarLine);
            // Example: a spread of 600 with customPosition 0.5 gives a target of 300; if the
            // longest rebar lies 200 from the reference line, the copy is shifted by 100.
            double customizedDistanceWithSpecifiedScale = maxDistanceBetweenPlanes * customPosition;
            // Both distances are unsigned, so a negative difference shifts the copy backwards
            // along the vector; the final offset equals the target only when the vector runs in
            // the direction the group spreads.
            double differenceDistance = customizedDistanceWithSpecifiedScale - distanceOfLongestModelRebar;

            Tekla.Structures.Geometry3d.Line line = new Tekla.Structures.Geometry3d.Line(startPoint, endPoint);

            Tekla.Structures.Geometry3d.Vector vector = null;
            if (createNormalVector)
            {
                // Swapping X and Y with one sign flip turns the direction a quarter turn about the
                // Z axis while keeping its Z component.
                vector = new Tekla.Structures.Geometry3d.Vector(-line.Direction.Y, line.Direction.X, line.Direction.Z);
            }
            else
            {
                vector = line.Direction;
            }
            // Scales the vector to length differenceDistance, so the translation below moves every
            // point by exactly that amount.
            vector.Normalize(differenceDistance);

            List<Tekla.Structures.Geometry3d.Point> customLinePoints = new List<Tekla.Structures.Geometry3d.Point>();
            for (int rebarPointIndex = 0; rebarPointIndex < rebarsPoints[indexOfLongestModelRebar].Count; rebarPointIndex++)
            {
                // Each point is copied before translation so the source geometry in rebarsPoints
                // is not moved.
                Tekla.Structures.Geometry3d.Point customPoint = new Tekla.Structures.Geometry3d.Point(rebarsPoints[indexOfLongestModelRebar][rebarPointIndex].X, rebarsPoints[indexOfLongestModelRebar][rebarPointIndex].Y, rebarsPoints[indexOfLongestModelRebar][rebarPointIndex].Z);
                customPoint.Translate(vector.X, vector.Y, vector.Z);
                customLinePoints.Add(customPoint);
            }
            return customLinePoints;
        }

        #endregion

        #region GET DRAWING'S RELATED INFORMATION

        /// <summary>
        /// Rebuilds SelectedDrawings with the active drawing first, if one is open, followed by the
        /// drawings selected in the drawing list, skipping the entry that is the same database
        /// object as the active drawing.
        /// </summary>
        public void GetSelectedDrawings()
        {
            selectedDrawings = new List<Tekla.Structures.Drawing.Drawing>();
            Tekla.Structures.Drawing.Drawing currentDrawing = drawingHandler.GetActiveDrawing();
            if (currentDrawing != null)
            {
                selectedDrawings.Add(currentDrawing);
            }
            Tekla.Structures.Drawing.DrawingEnumerator drawingEnumerator = drawingHandler.GetDrawingSelector().GetSelected();
            while (drawingEnumerator.MoveNext())
            {
                Tekla.Structures.Drawing.Drawing selectedDrawing = drawingEnumerator.Current as Tekla.Structures.Drawing.Drawing;
                // With no active drawing every selected drawing is added, since there is nothing
                // to skip.
                if (currentDrawing != null && currentDrawing.IsSameDatabaseObject(selectedDrawing))
                    continue;
                selectedDrawings.Add(selectedDrawing);
            }
        }

        #endregion

        #region GET OBJECTS FROM DRAWING

        //getting specific library objects from active drawing
        public bool GetAllObjectsWithTypeFromActiveDrawing<T>(out List<T> allObjects) where T : class
        {
            // The out list is always created, so it is empty rather than null when the drawing
            // check fails.
            allObjects = new List<T>();
            if (IsOpenSupportedDrawingType() == false)
            {
                return false;
            }

            // GetAllObjects already filters by type, and the cast below only drops any entry that
            // does not convert to T.
            Tekla.Structures.Drawing.DrawingObjectEnumerator allDrawingObjectsEnumerator = drawingHandler.GetActiveDrawing().GetSheet().GetAllObjects(typeof(T)); //Get a list of the objects of the specific type
            while (allDrawingObjectsEnumerator.MoveNext())
            {
                T drawingObject = allDrawingObjectsEnumerator.Current as T;
                if (drawingObject != null)
                {
                    allObjects.Add(drawingObject);
                }

            }
            return true;
        }

        //getting specific library objects from selected drawing
        public bool GetAllSelectedObjectsWithTypeFromActiveDrawing<T>(out List<T> allSelectedObjects) where T : class
        {
            allSelectedObjects = new List<T>();
            if (IsOpenSupportedDrawingType() == false)
            {
                return false;
            }

            Tekla.Structures.Drawing.DrawingObjectEnumerator selectedDrawingObjectsEnumerator = drawingHandler.GetDrawingObjectSelector().GetSelected();
            while (selectedDrawingObjectsEnumerator.MoveNext())
            {
                T drawingObject = selectedDrawingObjectsEnumerator.Current as T;
                if (drawingObject != null)
                {
                    allSelectedObjects.Add(drawingObject);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns every object of type T in the view, or an empty list for a null view.
        /// </summary>
        public List<T> GetAllObjectsWithTypeFromView<T>(Tekla.Structures.Drawing.View view) where T : class
        {
            List<T> objects = new List<T>();
            if (view != null)
            {
                Tekla.Structures.Drawing.DrawingObjectEnumerator drawingObjectEnumerator = view.GetAllObjects(typeof(T));
                while (drawingObjectEnumerator.MoveNext())
                {
                    T drawingObject = drawingObjectEnumerator.Current as T;
                    if (drawingObject != null)
                    {
                        objects.Add(drawingObject);
                    }
                }
            }
            return objects;
        }

        /// <summary>
        /// Collects the view's single rebars, groups, meshes and strands into one list in that
        /// fixed order; indices into the result depend on this order.
        /// </summary>
        public List<Tekla.Structures.Drawing.ReinforcementBase> GetAllDrawingReinforcementsFromView(Tekla.Structures.Drawing.View view)
        {
            List<Tekla.Structures.Drawing.ReinforcementBase> allDrawingRebars = new List<Tekla.Structures.Drawing.ReinforcementBase>();

            List<Tekla.Structures.Drawing.ReinforcementSingle> allSingleRebars = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.ReinforcementSingle>(view);
            foreach (Tekla.Structures.Drawing.ReinforcementSingle singleRebar in allSingleRebars)
            {
                allDrawingRebars.Add(singleRebar);
            }

            List<Tekla.Structures.Drawing.ReinforcementGroup> allRebarGroups = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.ReinforcementGroup>(view);
            foreach (Tekla.Structures.Drawing.ReinforcementGroup rebarGroup in allRebarGroups)
            {
                allDrawingRebars.Add(rebarGroup);
            }

            List<Tekla.Structures.Drawing.ReinforcementMesh> allMeshRebars = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.ReinforcementMesh>(view);
            foreach (Tekla.Structures.Drawing.ReinforcementMesh meshRebar in allMeshRebars)
            {
                allDrawingRebars.Add(meshRebar);
            }

            List<Tekla.Structures.Drawing.ReinforcementStrand> allStrandRebars = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.ReinforcementStrand>(view);
            foreach (Tekla.Structures.Drawing.ReinforcementStrand strandRebar in allStrandRebars)
            {
                allDrawingRebars.Add(strandRebar);
            }

            return allDrawingRebars;
        }

        /// <summary>
        /// Collects the view's straight, angle, radius and both kinds of curved dimensions into one
        /// list, in that order.
        /// </summary>
        public List<Tekla.Structures.Drawing.DimensionBase> GetAllDimensionLinesFromView(Tekla.Structures.Drawing.View view)
        {
            List<Tekla.Structures.Drawing.DimensionBase> allDrawingDimensions = new List<Tekla.Structures.Drawing.DimensionBase>();

            List<Tekla.Structures.Drawing.StraightDimension> allLinearDimensions = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.StraightDimension>(view);
            foreach (Tekla.Structures.Drawing.StraightDimension linearDimension in allLinearDimensions)
            {
                allDrawingDimensions.Add(linearDimension);
            }

            List<Tekla.Structures.Drawing.AngleDimension> allAngleDimensions = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.AngleDimension>(view);
            foreach (Tekla.Structures.Drawing.AngleDimension angleDimension in allAngleDimensions)
            {
                allDrawingDimensions.Add(angleDimension);
            }

            List<Tekla.Structures.Drawing.RadiusDimension> allRadiusDimensions = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.RadiusDimension>(view);
            foreach (Tekla.Structures.Drawing.RadiusDimension radiusDimension in allRadiusDimensions)
            {
                allDrawingDimensions.Add(radiusDimension);
            }

            List<Tekla.Structures.Drawing.CurvedDimensionOrthogonal> allOrthogonalDimensions = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.CurvedDimensionOrthogonal>(view);
            foreach (Tekla.Structures.Drawing.CurvedDimensionOrthogonal orthogonalDimension in allOrthogonalDimensions)
            {
                allDrawingDimensions.Add(orthogonalDimension);
            }

            List<Tekla.Structures.Drawing.CurvedDimensionRadial> allRadialDimensions = GetAllObjectsWithTypeFromView<Tekla.Structures.Drawing.CurvedDimensionRadial>(view);
            foreach (Tekla.Structures.Drawing.CurvedDimensionRadial radialDimension in allRadialDimensions)
            {
                allDrawingDimensions.Add(radialDimension);
            }
            return allDrawingDimensions;
        }

        #endregion

        #region DRAWING OBJECTS SELECTION

        /// <summary>
        /// Clears the current drawing selection before selecting the object, so only that object is
        /// selected afterwards; the dialog steps in the settings readers depend on this.
        /// </summary>
        public void SelectObjectInActiveDrawing(Tekla.Structures.Drawing.DrawingObject drawingObject)
        {
            DrawingObjectSelector doSelector = drawingHandler.GetDrawingObjectSelector();
            if (doSelector != null)
            {
                doSelector.UnselectAllObjects();
            }
            doSelector.SelectObject(drawingObject);
        }

        #endregion

        #region ADD AND DELETE UDAs

        /// <summary>
        /// Tags a created object with the created-by marker and the model IDs of its owning part
        /// and rebar; the scoped delete methods later match on these values.
        /// </summary>
        public void SaveInformationAboutObjectOwnerIntoUDA(Tekla.Structures.Drawing.DatabaseObject drawingObject, int fatherPartID, int fatherRebarID)
        {
            drawingObject.SetUserProperty(TSManager.CreatedByUDAPropertyName, TSManager.CreatedByUDAPropertyCorrectValue);
            drawingObject.SetUserProperty(TSManager.PartIDUDAPropertyName, fatherPartID);
            drawingObject.SetUserProperty(TSManager.RebarIDUDAPropertyName, fatherRebarID);
        }

        //deleting all objects that were created by this macro
        public void DeleteObjectsCreatedByThisMacroFromDrawing<T>() where T : class
        {
            // The search reuses the drawing-type check, so if no supported drawing is open the
            // user is shown a message and nothing is deleted.
            List<T> allDrawingObjects = null;
            bool isFound = this.GetAllObjectsWithTypeFromActiveDrawing<T>(out allDrawingObjects);
            if (isFound == false)
                return;

            for (int i = 0; i < allDrawingObjects.Count; i++)
            {
                Tekla.Structures.Drawing.DrawingObject drawingObject = allDrawingObjects[i] as Tekla.Structures.Drawing.DrawingObject;
                if (drawingObject != null)
                {
                    String creator = "";
                    bool isCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.CreatedByUDAPropertyName, ref creator);
                    // Only objects carrying the created-by attribute with the exact marker value
                    // are deleted, whatever part or rebar they belong to.
                    if (isCreatedByUDAFound == true && creator == TSManager.CreatedByUDAPropertyCorrectValue)
                    {
                        drawingObject.Delete();	//all the objects which are found with a certain UDA will be deleted
                    }
                }
            }
        }

        /// <summary>
        /// Deletes marker-tagged objects of type T in every view of SelectedViews, which must be
        /// assigned before calling; no commit is made here.
        /// </summary>
        public void DeleteObjectsCreatedByThisMacroFromViews<T>() where T : class
        {
            for (int viewIndex = 0; viewIndex < selectedViews.Count; viewIndex++)
            {
                List<T> allDrawingObjects = this.GetAllObjectsWithTypeFromView<T>(selectedViews[viewIndex]);
                for (int i = 0; i < allDrawingObjects.Count; i++)
                {
                    Tekla.Structures.Drawing.DrawingObject drawingObject = allDrawingObjects[i] as Tekla.Structures.Drawing.DrawingObject;
                    if (drawingObject != null)
                    {
                        string creator = "";
                        bool isCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.CreatedByUDAPropertyName, ref creator);
                        if (isCreatedByUDAFound == true && creator == TSManager.CreatedByUDAPropertyCorrectValue)
                        {
                            drawingObject.Delete();	//all the objects which are found with a certain UDA will be deleted
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each selected part, scans the part's view and deletes marker-tagged objects whose
        /// part-ID attribute equals that part's model ID; parts whose view is not a View are
        /// skipped.
        /// </summary>
        public void DeleteObjectsCreatedByThisMacroFromParts<T>() where T : class
        {
            foreach (Tekla.Structures.Drawing.Part currentPart in this.SelectedParts)
            {
                Tekla.Structures.Drawing.View currentView = currentPart.GetView() as Tekla.Structures.Drawing.View;
                if (currentView == null)
                {
                    continue;
                }
                // Parts sharing a view cause that view to be scanned once per part, each time
                // deleting only that part's objects.
                List<T> allDrawingObjects = this.GetAllObjectsWithTypeFromView<T>(currentView);
                for (int i = 0; i < allDrawingObjects.Count; i++)
                {
                    Tekla.Structures.Drawing.DrawingObject drawingObject = allDrawingObjects[i] as Tekla.Structures.Drawing.DrawingObject;
                    if (drawingObject != null)
                    {
                        String creator = "";
                        bool isCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.CreatedByUDAPropertyName, ref creator);
                        // The default of -1 only fills the variable; a missing attribute is
                        // excluded through the found flag, not through this value.
                        int partID = -1;
                        bool isPartIDCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.PartIDUDAPropertyName, ref partID);
                        if (isCreatedByUDAFound == true && isPartIDCreatedByUDAFound == true && creator == TSManager.CreatedByUDAPropertyCorrectValue && partID == currentPart.ModelIdentifier.ID)
                        {
                            drawingObject.Delete();	//all the objects which are found with a certain UDA will be deleted
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebar counterpart of the part-scoped delete: it matches the rebar-ID attribute against
        /// each selected rebar's model ID within that rebar's view.
        /// </summary>
        public void DeleteObjectsCreatedByThisMacroFromRebars<T>() where T : class
        {
            foreach (Tekla.Structures.Drawing.ReinforcementBase currentRebar in this.SelectedReinforcements)
            {
                Tekla.Structures.Drawing.View currentView = currentRebar.GetView() as Tekla.Structures.Drawing.View;
                if (currentView == null)
                {
                    continue;
                }
                List<T> allDrawingObjects = this.GetAllObjectsWithTypeFromView<T>(currentView);
                for (int i = 0; i < allDrawingObjects.Count; i++)
                {
                    Tekla.Structures.Drawing.DrawingObject drawingObject = allDrawingObjects[i] as Tekla.Structures.Drawing.DrawingObject;
                    if (drawingObject != null)
                    {
                        String creator = "";
                        bool isCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.CreatedByUDAPropertyName, ref creator);
                        int rebarID = -1;
                        bool isRebarIDCreatedByUDAFound = drawingObject.GetUserProperty(TSManager.RebarIDUDAPropertyName, ref rebarID);
                        if (isCreatedByUDAFound == true && isRebarIDCreatedByUDAFound == true && creator == TSManager.CreatedByUDAPropertyCorrectValue && rebarID == currentRebar.ModelIdentifier.ID)
                        {
                            drawingObject.Delete();	//all the objects which are found with a certain UDA will be deleted
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Chooses the delete scope from the button last clicked on the main form, then commits the
        /// active drawing; an unhandled button value deletes nothing but still commits.
        /// </summary>
        public void DeleteObjectsCreatedByThisMacro<T>() where T : class
        {

            MainForm.ButtonClickedOptions buttonClicked = mainForm.ActualClickedButton;
            switch (buttonClicked)
            {
                case MainForm.ButtonClickedOptions.SELECTED_DRAWINGS:
                    this.DeleteObjectsCreatedByThisMacroFromDrawing<T>();
                    break;
                case MainForm.ButtonClickedOptions.SELECTED_VIEWS:
                    this.DeleteObjectsCreatedByThisMacroFromViews<T>();
                    break;
                case MainForm.ButtonClickedOptions.SELECTED_PARTS:
                    this.DeleteObjectsCreatedByThisMacroFromParts<T>();
                    break;
                case MainForm.ButtonClickedOptions.SELECTED_REBARS:
                    this.DeleteObjectsCreatedByThisMacroFromRebars<T>();
                    break;
                default:
                    break;
            }

            // The commit runs after every branch and needs an open active drawing, so changes made
            // in the scoped methods are saved together here.
            DrawingHandler.GetActiveDrawing().CommitChanges();
        }

        #endregion

        #region PROPERTIES

        public Tekla.Technology.Akit.IScript Akit
        {
            get { return this.akit; }
        }

        public Tekla.Structures.Model.Model Model
        {
            get { return this.model; }
        }

        public Tekla.Structures.Drawing.DrawingHandler DrawingHandler
        {
            get { return this.drawingHandler; }
        }

        public List<Tekla.Structures.Drawing.Part> SelectedParts
        {
            get { return this.selectedParts; }
            set { this.selectedParts = value; }
        }

        public List<Tekla.Structures.Drawing.View> SelectedViews
        {
            get { return this.selectedViews; }
            set { this.selectedViews = value; }
        }

        /// <summary>
        /// Read-only, as the list is rebuilt only by GetSelectedDrawings; it is null until that
        /// method has run.
        /// </summary>
        public List<Tekla.Structures.Drawing.Drawing> SelectedDrawings
        {
            get { return this.selectedDrawings; }
        }

        /// <summary>
        /// Full rebar list that rebarIndex parameters refer to; replacing it changes the meaning of
        /// indices computed earlier.
        /// </summary>
        public List<Tekla.Structures.Drawing.ReinforcementBase> Reinforcements
        {
            get { return this.allReinforcements; }
            set { this.allReinforcements = value; }
        }

        public List<Tekla.Structures.Drawing.ReinforcementBase> SelectedReinforcements
        {
            get { return this.selectedReinforcements; }
            set { this.selectedReinforcements = value; }
        }

        #endregion
    }
}
