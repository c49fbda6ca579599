/*
 * Places reinforcement symbols and real-shape lines in Tekla drawing views for the parts selected
 * in the active drawing. SymbolMain first checks the settings.
 * FindAllPartsAndSortTheirRebarToGetWhichWillBeDrawSymbols then swaps in a temporary standard.sbl
 * and processes each part's view under that view's display coordinate system, restoring the plane
 * and the file in a finally block. For each part, reinforcements that match one of eight settings
 * slots, by class or by Z layer, are sorted by type and passed to type-specific creators. Those
 * creators share helpers that compute symbol position, symbol angle and turned segments from each
 * bar's longest segment.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using System.IO;
using System.Windows.Forms;
using View = Tekla.Structures.Drawing.View;
using Part = Tekla.Structures.Model.Part;
using Line = Tekla.Structures.Geometry3d.Line;

namespace ObsaVo
{
    /// <summary>
    /// Holds eight parallel settings slots: layer thickness, symbol file and index, color, height,
    /// position, direction, extra rotation, and the two attribute file names. Rebar classes or
    /// layers resolve to a settings index, and that index picks the same slot in every array, so
    /// entry i of each array belongs together.
    /// </summary>
    public class MySymbol : MyBaseObject
    {
        #region Public field
        public const double MINIMUM_SYMBOL_HEIGHT = 1.0;
        /// <summary>
        /// Every height slot starts at this value in the constructor. InsertSymbolAtGivenPoint uses
        /// the height unscaled, while the sideways placement offset multiplies it by the view
        /// scale.
        /// </summary>
        public const double DEFAULT_SYMBOL_HEIGHT = 8.0;
        #endregion
        #region Private field
        /// <summary>
        /// Attribute file in the model attributes folder that
        /// CreateNecessaryBackupFilesInsideDrawing overwrites for the run and
        /// RemoveOrRenameChangedBackupFile restores. The name is appended directly to the directory
        /// path, so that path has to end with a separator.
        /// </summary>
        private const string symbolFile = "standard.sbl";
        /// <summary>
        /// Name the original standard.sbl is copied to while it is overwritten.
        /// RemoveOrRenameChangedBackupFile copies it back and then deletes it.
        /// </summary>
        private const string symbolFileCopy = "standard.sbl_csdr002backup";

        /// <summary>
        /// Layer thicknesses for the eight slots. Slots 0 to 3 stack downward from the part's
        /// maximum Z and slots 4 to 7 stack upward from its minimum Z. A value below 0.0001
        /// switches the slot off.
        /// </summary>
        private double[] layers;
        /// <summary>
        /// Symbol file name per slot. InsertSymbolAtGivenPoint pairs it with the index at the same
        /// slot to build the SymbolInfo.
        /// </summary>
        private string[] files;
        private int[] indexes;
        private DrawingColors[] colors;
        /// <summary>
        /// Symbol height per slot. It is used unscaled as the symbol's own height and, times the
        /// view scale, as half of the sideways offset.
        /// </summary>
        private double[] heights;
        /// <summary>
        /// Per-slot placement: how far along the longest segment, and on which side of it, the
        /// symbol sits.
        /// </summary>
        private SymbolPositionOptions[] positions;
        /// <summary>
        /// Per-slot direction option, read both for the symbol angle and for the ±90 degree turn of
        /// real-shape segments.
        /// </summary>
        private SymbolDirectionOptions[] directions;
        /// <summary>
        /// Extra degrees per slot, added to the computed symbol angle as the last step of
        /// GetCurrentRebarRotation.
        /// </summary>
        private double[] rotations;
        /// <summary>
        /// Attribute file names per slot for rebars, groups and strands, applied through the
        /// reinforcement dialog. A null or empty name skips that dialog step.
        /// </summary>
        private string[] attributes;
        /// <summary>
        /// Attribute file names per slot for meshes, applied through the mesh dialog sequence. A
        /// null or empty name skips it.
        /// </summary>
        private string[] attributesMesh;
        /// <summary>
        /// Chooses how a reinforcement gets its slot: by its class through RebarClasses, or by the
        /// layer that holds the longest segment of its first geometry.
        /// </summary>
        private SymbolDependsOnEnum dependsOn;
        /// <summary>
        /// Controls which drawing steps run: symbol insertion, real-shape lines, both or neither.
        /// It also decides whether standard.sbl is swapped for the run.
        /// </summary>
        private SymbolCreateOptionsEnum createOption;
        private bool deleteSymbol;
        private bool deleteDl;
        private bool deleteGl;
        /// <summary>
        /// Receives each part's rebar groups after their symbols are made, and creates the
        /// dimension lines for them.
        /// </summary>
        private MyDimensionLine dimensionLines;
        /// <summary>
        /// Set by CreateNecessaryBackupFilesInsideDrawing to record what
        /// RemoveOrRenameChangedBackupFile has to undo. The two calls pair up within one run.
        /// </summary>
        private AttributeFileActions attributeFileAction;
        #endregion

        #region Public property
        /// <summary>
        /// The array getters return the live arrays, so callers write settings into them in place.
        /// With no setters, each array keeps the eight slots the constructor gave it.
        /// </summary>
        public double[] RebarLayers { get { return this.layers; } }

        public string[] SymbolFiles { get { return this.files; } }

        public int[] SymbolIndexes { get { return this.indexes; } }

        public DrawingColors[] SymbolColors { get { return this.colors; } }

        public double[] SymbolHeights { get { return this.heights; } }

        public SymbolPositionOptions[] SymbolPositions { get { return this.positions; } }

        public SymbolDirectionOptions[] SymbolDirections { get { return this.directions; } }

        public double[] SymbolRotations { get { return this.rotations; } }

        public string[] RebarsAttributeFiles { get { return this.attributes; } }

        public string[] MeshesAttributeFiles { get { return this.attributesMesh; } }

        public SymbolDependsOnEnum SymbolDependsOn
        {
            get
            {
                return this.dependsOn;
            }

            set
            {
                this.dependsOn = value;
            }
        }

        public SymbolCreateOptionsEnum SymbolCreateOptions
        {
            get
            {
                return this.createOption;
            }

            set
            {
                this.createOption = value;
            }
        }

        public bool DeleteSymbols
        {
            get
            {
                return this.deleteSymbol;
            }

            set
            {
                this.deleteSymbol = value;
            }
        }

        public bool DeleteDimensionLines
        {
            get
            {
                return this.deleteDl;
            }

            set
            {
                this.deleteDl = value;
            }
        }

        public bool DeleteGeometryLines
        {
            get
            {
                return this.deleteGl;
            }

            set
            {
                this.deleteGl = value;
            }
        }

        public MyDimensionLine DimensionLines
        {
            get
            {
                return this.dimensionLines;
            }

            set
            {
                this.dimensionLines = value;
            }
        }

        /// <summary>
        /// Normally set by CreateNecessaryBackupFilesInsideDrawing. Changing it between that call
        /// and RemoveOrRenameChangedBackupFile changes how standard.sbl is restored.
        /// </summary>
        public AttributeFileActions SymbolAttributeFileActions
        {
            get
            {
                return this.attributeFileAction;
            }

            set
            {
                this.attributeFileAction = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sizes every per-slot array to 8, so settings indexes 0 to 7 are valid everywhere.
        /// Strings start null and enum slots start at their first member, so positions begin as
        /// SYM_POS_RIGHT_TOP and directions as SYM_DIR_UP_RIGHT.
        /// </summary>
        public MySymbol(MainForm mainForm, TSManager tsManager)
            : base(mainForm, tsManager)
        {
            // All layers start at zero, so in Layer mode CheckInputSettingsFromUser returns false
            // until a thickness of at least 0.0001 is entered.
            this.layers = new double[] 
            {
                0, 0, 0, 0, 0, 0, 0, 0
            };

            this.files = new string[8];
            this.indexes = new int[8];
            this.colors = new DrawingColors[8];
            this.heights = new double[8];
            for (int i = 0; i < this.heights.Length; i++)
            {
                this.heights[i] = DEFAULT_SYMBOL_HEIGHT;
            }

            this.positions = new SymbolPositionOptions[8];
            this.directions = new SymbolDirectionOptions[8];
            this.rotations = new double[8];
            this.attributes = new string[8];
            this.attributesMesh = new string[8];

            this.dependsOn = SymbolDependsOnEnum.Class;
            // With this default no symbols or real-shape lines are drawn and standard.sbl is left
            // untouched. Only the attribute-file dialog step still runs for each matched
            // reinforcement.
            this.createOption = SymbolCreateOptionsEnum.NoSymbols_NoRealShape;
            this.deleteSymbol = false;
            this.deleteDl = false;
            this.deleteGl = false;

            this.dimensionLines = new MyDimensionLine(tsManager);

            this.attributeFileAction = AttributeFileActions.DO_NOTHING;
        }
        #endregion

        #region Enum list
        /// <summary>
        /// The first word picks how far along the longest segment the symbol sits, measured from
        /// its start: RIGHT 0.75, CENTRE 0.50, LEFT 0.25 of its length. The second word picks the
        /// side: TOP and BOTTOM get a perpendicular offset, while MIDDLE gets no offset vector set.
        /// </summary>
        public enum SymbolPositionOptions
        {
            SYM_POS_RIGHT_TOP,
            SYM_POS_RIGHT_MIDDLE,
            SYM_POS_RIGHT_BOTTOM,
            SYM_POS_CENTRE_TOP,
            SYM_POS_CENTRE_MIDDLE,
            SYM_POS_CENTRE_BOTTOM,
            SYM_POS_LEFT_TOP,
            SYM_POS_LEFT_MIDDLE,
            SYM_POS_LEFT_BOTTOM,
        }

        /// <summary>
        /// Selects which angle corrections GetCurrentRebarRotation applies and which ±90 degree
        /// sign CalculateSymbolRotationForGivenDirection returns.
        /// </summary>
        public enum SymbolDirectionOptions
        {
            SYM_DIR_UP_RIGHT,
            SYM_DIR_UP_LEFT,
            SYM_DIR_DOWN_LEFT,
            SYM_DIR_DOWN_RIGHT,
        }

        /// <summary>
        /// Class takes the slot from the matching RebarClasses entry. Layer takes it from the Z
        /// band that contains the first geometry's longest segment.
        /// </summary>
        public enum SymbolDependsOnEnum
        {
            Class,
            Layer,
        };

        /// <summary>
        /// Each name has a symbol half, read by CreateSymbolOnGivenRebarGeometricPoints, and a
        /// real-shape half, read by CreateRealShapeOnGivenRebarGeometricPoints.
        /// OnlySymbols_NoRealShape and Symbols_RealShape also trigger the standard.sbl swap.
        /// </summary>
        public enum SymbolCreateOptionsEnum
        {
            NoSymbols_NoRealShape,
            OnlySymbols_NoRealShape,
            NoSymbols_OnlyRealShape,
            Symbols_RealShape,
        };

        /// <summary>
        /// DO_NOTHING leaves the attribute folder alone. REMOVE_ONLY deletes a standard.sbl that
        /// was created for the run. REMOVE_AND_RENAME copies the backup back over the changed file
        /// and deletes the backup.
        /// </summary>
        public enum AttributeFileActions
        {
            DO_NOTHING,
            REMOVE_ONLY,
            REMOVE_AND_RENAME,
        }
        #endregion

        #region Public defined struct
        /// <summary>
        /// One Z band of a part. LayerMaxZ and LayerMinZ bound it, and LayerSettingsIndex is the
        /// slot, 0 to 7, that produced it.
        /// </summary>
        public struct LayerData
        {
            public double LayerMaxZ;
            public double LayerMinZ;
            public int LayerSettingsIndex;
        }
        #endregion

        #region Public method
        /// <summary>
        /// Linear scan of RebarClasses that returns true on the first entry with this settings
        /// index. An empty list gives false.
        /// </summary>
        public bool ContainsRebarClassWithGivenSettingsIndex(int settingsIndex)
        {
            for (int i = 0; i < this.RebarClasses.Count; ++i)
            {
                if (this.RebarClasses[i].SettingsIndex == settingsIndex)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gate for SymbolMain. Class mode needs at least one rebar class. Layer mode needs at
        /// least one layer thickness of 0.0001 or more.
        /// </summary>
        public override bool CheckInputSettingsFromUser()
        {
            bool checkInputSettings = false;
            if (SymbolDependsOn == SymbolDependsOnEnum.Class)
            {
                if (RebarClasses.Count > 0)
                {
                    checkInputSettings = true;
                }
            }
            else if (SymbolDependsOn == SymbolDependsOnEnum.Layer)
            {
                // Example: layers {0, 0, 25, 0, 0, 0, 0, 0} pass on the third slot and the loop
                // stops there. All zeros leave the result false.
                foreach (double height in this.RebarLayers)
                {
                    if (height >= 0.0001)
                    {
                        checkInputSettings = true;
                        break;
                    }
                }
            }

            return checkInputSettings;
        }
        #endregion

        #region Helper method
        /// <summary>
        /// Applies the slot's attribute file to the drawing reinforcement at reinforcementIndex in
        /// TSManager.Reinforcements, by driving the reinforcement dialog through Akit. A null or
        /// empty file name returns at once, so a slot without an attribute file only gets the drawn
        /// symbols.
        /// </summary>
        private void PushButtonShowRebarSymbols(string symbolFilename, int reinforcementIndex)
        {
            if (string.IsNullOrEmpty(symbolFilename))
            {
                return;
            }
            // The reinforcement is selected in the active drawing before any of the dialog calls
            // that follow.
            this.TSManager.SelectObjectInActiveDrawing(this.TSManager.Reinforcements[reinforcementIndex]);
            // The Akit calls run in this order: open the dialog through the callback, enter the
            // file name, press the dialog buttons, set CentreMiddle values on the options tab,
            // then press Modify and Finish.
            this.TSManager.Akit.Callback("Callbacks.chBarSymbols", "", "Callbacks.PopUpDlgBarSymbol");
                this.TSManager.Akit.ValueChange("ReinforcementSymbol", "Symbols.ReinforcementSymbolCodeField", symbolFilename);  
            this.TSManager.Akit.PushButton("Dialogs", "ReinforcementSymbol"); 
                this.TSManager.Akit.PushButton("Data", "ReinforcementSymbol"); 
                    this.TSManager.Akit.ValueChange("ReinforcementSymbol", "ReinforcementSymbol.SymbolPosition", "Symbols.CentreMiddle");
                this.TSManager.Akit.TabChange("ReinforcementSymbol", "Tabs.Insert", "TabPages.Options"); 
                    this.TSManager.Akit.ValueChange("ReinforcementSymbol", "MoveOption", "Symbols.CentreMiddle"); 
                    this.TSManager.Akit.ValueChange("ReinforcementSymbol", "Symbols.RotateCheck", "Symbols.CentreMiddle"); 
            this.TSManager.Akit.PushButton("Modify.PushButton", "ReinforcementSymbol");
            this.TSManager.Akit.PushButton("Cmd.Finish", "ReinforcementSymbol");    
        }

        /// <summary>
        /// Uses the same sequence as PushButtonShowRebarSymbols but targets the mesh dialog, with
        /// its own field names and one more check field set.
        /// </summary>
        private void PushButtonShowMeshesSymbols(string symbolFilename, int reinforcementIndex)
        {
            if (string.IsNullOrEmpty(symbolFilename))
            {
                return;
            }
            this.TSManager.SelectObjectInActiveDrawing(this.TSManager.Reinforcements[reinforcementIndex]);
            this.TSManager.Akit.Callback("Callbacks.chBarSymbols", "", "Callbacks.PopUpDlgBarSymbol");
                this.TSManager.Akit.ValueChange("ChangeReinforcement.Dialog", "Symbols.ReinforcementSymbolFileField1", symbolFilename);
                this.TSManager.Akit.PushButton("NoDirectClick.DefinePushButton", "ChangeReinforcement.Dialog");
                this.TSManager.Akit.PushButton("Data", "ChangeReinforcement.Dialog"); 
                    this.TSManager.Akit.ValueChange("ChangeReinforcement.Dialog", "Symbols.ReinforcementSymbolFieldPosition", "Symbols.CentreMiddle");
                this.TSManager.Akit.TabChange("ChangeReinforcement.Dialog", "Tabs.Insert", "Symbols.OptionsTabPages"); 
                    this.TSManager.Akit.ValueChange("ChangeReinforcement.Dialog", "MoveOption", "Symbols.CentreMiddle"); 
                    this.TSManager.Akit.ValueChange("ChangeReinforcement.Dialog", "Symbols.RotateCheck", "Symbols.CentreMiddle"); 
                    this.TSManager.Akit.ValueChange("ChangeReinforcement.Dialog", "Symbols.ReinforcementSymbolCheck", "Symbols.CentreMiddle"); 
            this.TSManager.Akit.PushButton("Modify.PushButton", "ChangeReinforcement.Dialog");
            this.TSManager.Akit.PushButton("Cmd.Finish", "ChangeReinforcement.Dialog");    
        }

        /// <summary>
        /// Runs only when createOption includes symbols. If standard.sbl exists, it is copied to
        /// the backup name and overwritten with a short fixed text; if not, it is created with that
        /// text. The matching AttributeFileActions value is recorded for the later restore. Returns
        /// false only when an exception was caught, and the caller then stops before touching any
        /// drawing.
        /// </summary>
        private bool CreateNecessaryBackupFilesInsideDrawing()
        {
            bool bAllCorrect = true;
            if (this.createOption == SymbolCreateOptionsEnum.OnlySymbols_NoRealShape || this.createOption == SymbolCreateOptionsEnum.Symbols_RealShape)
            {
                StreamWriter outFile = null;
                string path = this.TSManager.GetPathToModelAttributesDirectory();
                try
                {
                    FileInfo originalAttribFile = new FileInfo(path + symbolFile);
                    if (originalAttribFile.Exists)
                    {
                        // The copy overwrites any earlier backup. It has to happen before
                        // CreateText empties the original, or the original content would be lost.
                        originalAttribFile.CopyTo(path + symbolFileCopy, true);
                        outFile = originalAttribFile.CreateText();
                        outFile.WriteLine();
                        outFile.WriteLine("{csdr002}");
                        outFile.WriteLine();

                        // A backup now exists, so the restore has to copy it back.
                        this.SymbolAttributeFileActions = AttributeFileActions.REMOVE_AND_RENAME;
                    }
                    else
                    {
                        // With no original to keep, the restore only has to delete the file
                        // created here.
                        outFile = originalAttribFile.CreateText();
                        outFile.WriteLine();
                        outFile.WriteLine("{csdr002}");
                        outFile.WriteLine();

                        this.SymbolAttributeFileActions = AttributeFileActions.REMOVE_ONLY;
                    }

                }
                catch (System.Exception ex)
                {
                    // Invoke runs the message box delegate on the form's UI thread, so this works
                    // from a worker thread.
                    this.MainForm.Invoke(this.MainForm.m_ShowMessageBoxDelegate, "Exception when creating 'standard.sbl_csdr002backup' file: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bAllCorrect = false;
                }
                finally
                {
                // close the object: 
                    if (outFile != null)
                    {
                        // Flushing and closing in finally releases the file handle even after an
                        // exception, so RemoveOrRenameChangedBackupFile can later delete or
                        // overwrite the file.
                        outFile.Flush();
                        outFile.Close();
                    }
                }
            }
            else
            {
                // Without symbols nothing is written, and the later restore step does nothing.
                this.SymbolAttributeFileActions = AttributeFileActions.DO_NOTHING;
            }

            return bAllCorrect;
        }

        /// <summary>
        /// Undoes CreateNecessaryBackupFilesInsideDrawing according to SymbolAttributeFileActions.
        /// Errors are shown in a message box and not rethrown, so the caller's finally block still
        /// completes.
        /// </summary>
        private void RemoveOrRenameChangedBackupFile()
        {
            string path = this.TSManager.GetPathToModelAttributesDirectory();
            try
            {
                if (this.SymbolAttributeFileActions == AttributeFileActions.REMOVE_ONLY)
                {
                    File.Delete(path + symbolFile);
                }
                else if (this.SymbolAttributeFileActions == AttributeFileActions.REMOVE_AND_RENAME)
                {
                    // If the backup is missing, the overwritten standard.sbl stays as written.
                    FileInfo attribFileBackup = new FileInfo(path + symbolFileCopy);
                    if (attribFileBackup.Exists)
                    {
                        // Copying with overwrite and then deleting puts the original content back
                        // under the original name.
                        attribFileBackup.CopyTo(path + symbolFile, true);
                        attribFileBackup.Delete();
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.MainForm.Invoke(this.MainForm.m_ShowMessageBoxDelegate, "Exception when restoring 'standard.sbl' file: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Get all rebar layers, which are defined by 8 sublayers.
        /// First 4 sublayers are stacked from the part top downwards,
        /// last 4 sublayers are stacked from the part bottom upwards.
        /// Structure LayerData includes LayerMaxZ and LayerMinZ of rebar layer
        /// and LayerSettingsIndex is index that refers to index from RebarLayers
        /// </summary>
        private List<LayerData> GetCurrentPartRebarLayerDataFromSubLayers(Part part)
        {
            List<LayerData> layers = new List<LayerData>();
            // The solid's bounding Z values are read under the current transformation plane. The
            // caller sets the view's display system first, so Z here runs perpendicular to the
            // view's X and Y axes.
            Solid partSolid = part.GetSolid();
            double partMaxZ = partSolid.MaximumPoint.Z;
            double partMinZ = partSolid.MinimumPoint.Z;

            // From part top downwards
            double startZ = partMaxZ;
            // Example: a part with Z from 0 to 300 and layers {50, 30, 0, 0, 40, 0, 0, 0} gives
            // band [250, 300] for slot 0, [220, 250] for slot 1 and [0, 40] for slot 4. Zero slots
            // are skipped and leave no gap.
            for (int i = 0; i < 4; ++i)
            {
                if (this.RebarLayers[i] >= 0.0001)
                {
                    LayerData tempLayer;
                    tempLayer.LayerMaxZ = startZ;
                    tempLayer.LayerMinZ = startZ - this.RebarLayers[i];
                    tempLayer.LayerSettingsIndex = i;
                    layers.Add(tempLayer);
                    startZ -= this.RebarLayers[i];
                }
            }

            // From part bottom upwards
            startZ = partMinZ;
            // The bottom stack starts again at partMinZ. Top and bottom bands overlap when the
            // thicknesses add up to more than the part's depth; since top bands are listed first,
            // they win the first-match test in CheckIfRebarOrRebarGroupIsInsideWhichLayer.
            for (int i = 4; i < this.RebarLayers.Length; ++i)
            {
                if (this.RebarLayers[i] >= 0.0001)
                {
                    LayerData tempLayer;
                    tempLayer.LayerMinZ = startZ;
                    tempLayer.LayerMaxZ = startZ + this.RebarLayers[i];
                    tempLayer.LayerSettingsIndex = i;
                    layers.Add(tempLayer);
                    startZ += this.RebarLayers[i];
                }
            }

            return layers;
        }

        /// <summary>
        /// Check single rebar or located rebar group inside which layer among stored rebar layers
        /// </summary>
        private int CheckIfRebarOrRebarGroupIsInsideWhichLayer(List<LayerData> rebarLayers, List<List<Point>> points)
        {
            // Returns the slot of the first band that contains both ends of the longest segment of
            // the first geometry in points, or -1 when no band does. Only points[0] is tested, so
            // in a group the first bar decides the slot for all bars. Any exception, such as from
            // an empty list, also gives -1.
            int indexOfLayerSetting = -1;
            try
            {
                // The returned index is the start of the longest segment, so it and the next index
                // are that segment's ends.
                int indexOfRebarPart = this.TSManager.GetLongestRebarPartIndex(points[0]);

                Point currentRebarStartPoint = new Point(points[0][indexOfRebarPart]);
                Point currentRebarEndPoint = new Point(points[0][indexOfRebarPart + 1]);
                
                // a rebar point may lie on a layer boundary, so compare with a small tolerance
                for (int i = 0; i < rebarLayers.Count; ++i)
                {
                    // Each test allows 0.0001 beyond the band. Example: band [220, 250] accepts Z
                    // from 219.9999 to 250.0001.
                    bool isStartPointLessOrEqualThanLayerMaxZ = rebarLayers[i].LayerMaxZ - currentRebarStartPoint.Z >= -0.0001;
                    bool isStartPointGreaterOrEqualThanLayerMinZ = rebarLayers[i].LayerMinZ - currentRebarStartPoint.Z <= 0.0001;
                    bool isEndPointLessOrEqualThanLayerMaxZ = rebarLayers[i].LayerMaxZ - currentRebarEndPoint.Z >= -0.0001;
                    bool isEndPointGreaterOrEqualThanLayerMinZ = rebarLayers[i].LayerMinZ - currentRebarEndPoint.Z <= 0.0001;
                    if (isStartPointLessOrEqualThanLayerMaxZ && isStartPointGreaterOrEqualThanLayerMinZ && 
                        isEndPointLessOrEqualThanLayerMaxZ && isEndPointGreaterOrEqualThanLayerMinZ)
                    {
                        indexOfLayerSetting = rebarLayers[i].LayerSettingsIndex;
                        break;
                    }
                }
            }
            catch 
            {
                indexOfLayerSetting = -1;
            }
            return indexOfLayerSetting;
        }

        /// <summary>
        /// Returns the symbol angle in degrees for the segment that starts at
        /// currentRebarStartIndex. The unsigned angle to the view's X axis is adjusted by the
        /// slot's direction option and the segment's quadrant, and the slot's extra rotation is
        /// added at the end.
        /// </summary>
        private double GetCurrentRebarRotation(List<Point> currentRebarPoints, int currentRebarStartIndex, View view, int settingsIndex)
        {
            Point currentRebarStartPoint = new Point(currentRebarPoints[currentRebarStartIndex]);
            Point currentRebarEndPoint = new Point(currentRebarPoints[currentRebarStartIndex + 1]);

            // Dropping Z projects the segment onto the view plane, so differences in depth do not
            // change its direction.
            Point pointA = currentRebarStartPoint;
            // need to setup point Z as zero
            pointA.Z = 0.0;
            Point pointB = currentRebarEndPoint;
            pointB.Z = 0.0;
            LineSegment currentRebarDirection = new LineSegment(pointA, pointB);
            Vector currentRebarDirectionVector = currentRebarDirection.GetDirectionVector();

            // X axis direction
            LineSegment xAxisDirection = new LineSegment(new Point(0, 0, 0), new Point(view.RestrictionBox.MaxPoint.X, 0, 0));
            // The reference axis runs from the origin toward the restriction box's maximum X.
            // GetAngleBetween below gives an unsigned angle, and the quadrant tests then unfold
            // it.
            Vector xAxisDirectionVector = xAxisDirection.GetDirectionVector();

            // Calculate angle between direction vector and axis direction
            double angle = currentRebarDirectionVector.GetAngleBetween(xAxisDirectionVector);

            // convert rad to deg
            angle = 180.0 * angle / System.Math.PI;

            Point pointDifference = pointB - pointA;
            // Worked values for SYM_DIR_UP_RIGHT: (1, 1) keeps 45; (1, -1) gives 45 and then 315;
            // (-1, 1) gives 135 and then 315; (-1, -1) gives 135 and then 45; a vertical segment
            // gives 90 and then 270. A segment within 0.0001 of zero in both X and Y gives 0.
            if (this.directions[settingsIndex] == SymbolDirectionOptions.SYM_DIR_UP_RIGHT)
            {
                if (pointDifference.X > 0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
                else if (pointDifference.X < -0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 180.0 + angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 180.0 - angle;
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
                else
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
            }

            // SYM_DIR_UP_LEFT matches UP_RIGHT except that vertical segments keep 90 degrees.
            if (this.directions[settingsIndex] == SymbolDirectionOptions.SYM_DIR_UP_LEFT)
            {
                if (pointDifference.X > 0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
                else if (pointDifference.X < -0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 180.0 + angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 180.0 - angle;
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
                else
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        // +0
                    }
                    else
                    {
                        angle = 0.0;
                    }
                }
            }

            // Worked values for SYM_DIR_DOWN_LEFT: (1, 1) gives 225, (1, -1) gives 135, (-1, 1)
            // keeps 135, (-1, -1) gives 225, and horizontal or zero-length segments give 180.
            if (this.directions[settingsIndex] == SymbolDirectionOptions.SYM_DIR_DOWN_LEFT)
            {
                if (pointDifference.X > 0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 180.0 + angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 180.0 - angle;
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
                else if (pointDifference.X < -0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
                else
                {
                    // Vertical segments keep their 90 degrees under DOWN_LEFT.
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        // +0
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
            }

            // SYM_DIR_DOWN_RIGHT matches DOWN_LEFT except that vertical segments become 270.
            if (this.directions[settingsIndex] == SymbolDirectionOptions.SYM_DIR_DOWN_RIGHT)
            {
                if (pointDifference.X > 0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 180.0 + angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 180.0 - angle;
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
                else if (pointDifference.X < -0.0001)
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        // +0
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
                else
                {
                    if (pointDifference.Y > 0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else if (pointDifference.Y < -0.0001)
                    {
                        angle = 360.0 - angle;
                    }
                    else
                    {
                        angle = 180.0;
                    }
                }
            }
            // The slot's rotation is added without wrapping, so the result can go past 360.
            // Example: 315 plus 90 gives 405.
            return angle + rotations[settingsIndex];
        }

        /// <summary>
        /// Returns the symbol insertion point on the view plane: a point a set fraction along the
        /// segment from its start, pushed sideways by half the scaled symbol height plus the bar
        /// radius.
        /// </summary>
        private Point CalculateSymbolTransformationPointForGivenRebar(List<Point> currentRebarPoints, int currentRebarStartIndex, View view, 
            int representation, double rebarDiameter, int settingsIndex)
        {
            Point currentRebarStartPoint = new Point(currentRebarPoints[currentRebarStartIndex]);
            Point currentRebarEndPoint = new Point(currentRebarPoints[currentRebarStartIndex + 1]);

            // symbolTranslatePoint is the same object as currentRebarStartPoint, so the Z reset
            // below also flattens the line's start. The end is flattened on the next line.
            Point symbolTranslatePoint = currentRebarStartPoint;
            // need to setup point Z as zero
            symbolTranslatePoint.Z = 0.0;
            currentRebarEndPoint.Z = 0.0;
            Line symbolTranslateLine = new Line(currentRebarStartPoint, currentRebarEndPoint);
            // Line.Direction is copied into a Vector. The fractions applied later scale this
            // vector, so its length sets how far along the segment the symbol lands.
            Vector symbolTranslateVector = new Vector(symbolTranslateLine.Direction.X, symbolTranslateLine.Direction.Y, symbolTranslateLine.Direction.Z);

            Vector direction = new Vector();
            Point differencePoint = currentRebarEndPoint - currentRebarStartPoint;
            // For TOP and BOTTOM this switch picks a vector at right angles to the segment in the
            // view plane. In branches where one difference is within 0.0001 of zero, swapping X
            // and Y without a sign change is already at right angles. MIDDLE positions match no
            // case and keep the Vector from new Vector().
            switch (this.positions[settingsIndex])
            {
                case SymbolPositionOptions.SYM_POS_RIGHT_TOP:
                case SymbolPositionOptions.SYM_POS_CENTRE_TOP:
                case SymbolPositionOptions.SYM_POS_LEFT_TOP:
                    // TOP examples: a segment along +X gets (0, dx), which points toward +Y; a
                    // segment along -X gets (0, -dx), which also points toward +Y. Every
                    // non-vertical segment is pushed to its +Y side and vertical segments toward
                    // +X. The BOTTOM case below gives the opposite sides.
                    if (differencePoint.X > 0.0001)
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            direction = new Vector(symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                    }
                    else if (differencePoint.X < -0.0001)
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                    }
                    else
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            // rebar runs square to the view, so take the direction of the x axis
                            symbolTranslateLine = new Line(new Point(0, 0, 0), new Point(1000, 0, 0));
                            symbolTranslateVector = new Vector(symbolTranslateLine.Direction.X, symbolTranslateLine.Direction.Y, symbolTranslateLine.Direction.Z);
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                            // Zeroing the along-segment vector keeps the point at the start, so
                            // only the sideways push applies: toward +Y here, and toward -Y in the
                            // BOTTOM twin below.
                            symbolTranslateVector.Zero();
                        }
                    }
                    break;

                case SymbolPositionOptions.SYM_POS_RIGHT_BOTTOM:
                case SymbolPositionOptions.SYM_POS_CENTRE_BOTTOM:
                case SymbolPositionOptions.SYM_POS_LEFT_BOTTOM:
                    if (differencePoint.X > 0.0001)
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                    }
                    else if (differencePoint.X < -0.0001)
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                    }
                    else
                    {
                        if (differencePoint.Y > 0.0001)
                        {
                            direction = new Vector(-symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else if (differencePoint.Y < -0.0001)
                        {
                            direction = new Vector(symbolTranslateVector.Y, symbolTranslateVector.X, symbolTranslateVector.Z);
                        }
                        else
                        {
                            // rebar runs square to the view, so take the direction of the x axis
                            symbolTranslateLine = new Line(new Point(0, 0, 0), new Point(1000, 0, 0));
                            symbolTranslateVector = new Vector(symbolTranslateLine.Direction.X, symbolTranslateLine.Direction.Y, symbolTranslateLine.Direction.Z);
                            direction = new Vector(symbolTranslateVector.Y, -symbolTranslateVector.X, symbolTranslateVector.Z);
                            symbolTranslateVector.Zero();
                        }
                    }
                    break;
            }

            // representation is the value the caller passed. Rebar, group and strand callers pass
            // the drawing value minus one, mesh callers pass it as read. With 0 or 3 the bar
            // thickness adds nothing; any other value adds the radius.
            if (representation == 0 || representation == 3)
            {
                rebarDiameter = 0.0;
            }
            else
            {
                rebarDiameter /= 2.0;
            }

            // Example: height 8, view scale 20, bar diameter 16 and representation 1 give 8 / 2 *
            // 20 + 8 = 88 from the bar axis.
            double halfsymbolHeight = this.heights[settingsIndex] / 2.0 * view.Attributes.Scale + rebarDiameter;

            // Normalize sets the sideways vector's length to halfsymbolHeight.
            direction.Normalize(halfsymbolHeight);
            // Example: segment (0,0) to (1000,0) with CENTRE_TOP, height 8, scale 20 and
            // representation 0. The point moves 500 along and 80 up, ending at (500, 80).
            switch (this.positions[settingsIndex])
            {
                case SymbolPositionOptions.SYM_POS_RIGHT_TOP:
                case SymbolPositionOptions.SYM_POS_RIGHT_MIDDLE:
                case SymbolPositionOptions.SYM_POS_RIGHT_BOTTOM:
                    symbolTranslateVector *= 0.75;
                    break;

                case SymbolPositionOptions.SYM_POS_CENTRE_TOP:
                case SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE:
                case SymbolPositionOptions.SYM_POS_CENTRE_BOTTOM:
                    symbolTranslateVector *= 0.50;
                    break;

                case SymbolPositionOptions.SYM_POS_LEFT_TOP:
                case SymbolPositionOptions.SYM_POS_LEFT_MIDDLE:
                case SymbolPositionOptions.SYM_POS_LEFT_BOTTOM:
                    symbolTranslateVector *= 0.25;
                    break;
            }

            // The along-segment move comes first and the sideways push second. Both are plain
            // translations, so the order does not change the result.
            symbolTranslatePoint.Translate(symbolTranslateVector.X, symbolTranslateVector.Y, symbolTranslateVector.Z);

            symbolTranslatePoint.Translate(direction.X, direction.Y, direction.Z);

            return symbolTranslatePoint;
        }

        /// <summary>
        /// Returns +90 or -90, the sign of the turn that CreateRealShapeOnGivenRebarGeometricPoints
        /// applies to the other segments about the longest one. The sign comes from the direction
        /// option and the segment's quadrant. A segment within 0.0001 of zero in both X and Y keeps
        /// +90 for every option.
        /// </summary>
        private double CalculateSymbolRotationForGivenDirection(SymbolDirectionOptions direction, Point differencePoint)
        {
            double rotation = 90.0;
            // Example for SYM_DIR_UP_RIGHT: any segment toward +X gives -90 and any toward -X
            // gives +90. A vertical segment gives +90 going up and -90 going down.
            if (direction == SymbolDirectionOptions.SYM_DIR_UP_RIGHT)
            {
                if (differencePoint.X > 0.0001)
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else
                    {
                        rotation = rotation * (-1.0);
                    }
                }
                else if (differencePoint.X < -0.0001)
                {
                    // +90.0
                }
                else
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        // +90.0
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                }
            }
            // UP_LEFT differs from UP_RIGHT only for vertical segments: -90 going up, +90 going
            // down.
            if (direction == SymbolDirectionOptions.SYM_DIR_UP_LEFT)
            {
                if (differencePoint.X > 0.0001)
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else
                    {
                        rotation = rotation * (-1.0);
                    }
                }
                else if (differencePoint.X < -0.0001)
                {
                    // +90.0
                }
                else
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        // +90.0
                    }
                }
            }
            // The down options mirror the up options for non-vertical segments: +X keeps +90 and
            // -X gives -90.
            if (direction == SymbolDirectionOptions.SYM_DIR_DOWN_LEFT)
            {
                if (differencePoint.X > 0.0001)
                {
                    // +90.0
                }
                else if (differencePoint.X < -0.0001)
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else
                    {
                        rotation = rotation * (-1.0);
                    }
                }
                else
                {
                    // Vertical segments under DOWN_LEFT give -90 going up and +90 going down, as
                    // under UP_LEFT.
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        // +90.0
                    }
                }
            }
            // DOWN_RIGHT treats vertical segments like UP_RIGHT: +90 going up, -90 going down.
            if (direction == SymbolDirectionOptions.SYM_DIR_DOWN_RIGHT)
            {
                if (differencePoint.X > 0.0001)
                {
                    // +90.0
                }
                else if (differencePoint.X < -0.0001)
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                    else
                    {
                        rotation = rotation * (-1.0);
                    }
                }
                else
                {
                    if (differencePoint.Y > 0.0001)
                    {
                        // +90.0
                    }
                    else if (differencePoint.Y < -0.0001)
                    {
                        rotation = rotation * (-1.0);
                    }
                }
            }

            return rotation;
        }

        /// <summary>
        /// Draws one symbol for the geometry list at geometryIndex when createOption includes
        /// symbols. Lists with fewer than two points, and lists for which CheckRebarGeometryPoints
        /// sets rebarExists, are skipped. Otherwise the symbol goes beside the longest segment.
        /// </summary>
        private void CreateSymbolOnGivenRebarGeometricPoints(View view, ModelRebarInfo rebarInfo, int geometryIndex,
            double rebarDiameter, int representation)
        {
            switch (this.createOption)
            {
                case SymbolCreateOptionsEnum.Symbols_RealShape:
                case SymbolCreateOptionsEnum.OnlySymbols_NoRealShape:
                    break;

                case SymbolCreateOptionsEnum.NoSymbols_NoRealShape:
                case SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape:
                    return;
            }

            // RebarPoints holds one point list per bar or wire, and geometryIndex selects which
            // one.
            List<Point> currentRebarPoints = rebarInfo.RebarPoints[geometryIndex];
            bool rebarExists = false;
            bool sameEndPoints = false;
            // CheckRebarGeometryPoints runs before the count test, so it also receives lists with
            // fewer than two points.
            CheckRebarGeometryPoints(currentRebarPoints, out rebarExists, out sameEndPoints);
            if (currentRebarPoints.Count < 2 || rebarExists)
            {
                return;
            }

            // symbol is placed on the longest part of the rebar
            int currentRebarStartIndex = this.TSManager.GetLongestRebarPartIndex(currentRebarPoints);
            // Rotation and position are computed from the same segment index, so the symbol's
            // angle matches the segment it sits beside.
            double symbolRotation = GetCurrentRebarRotation(currentRebarPoints, currentRebarStartIndex, view, rebarInfo.SettingsIndex);
            Point symbolPoint = CalculateSymbolTransformationPointForGivenRebar(currentRebarPoints, currentRebarStartIndex, view,
                representation, rebarDiameter, rebarInfo.SettingsIndex);
            InsertSymbolAtGivenPoint(view, symbolPoint, symbolRotation, rebarInfo);
        }

        /// <summary>
        /// Inserts the symbol from the slot's file and index, with no frame and point placing. It
        /// then stores the rebar's Father ID and the rebar's own ID on the new symbol through
        /// SaveInformationAboutObjectOwnerIntoUDA.
        /// </summary>
        private void InsertSymbolAtGivenPoint(View view, Point insertionPoint, double symbolRotation, ModelRebarInfo rebarInfo)
        {
            SymbolInfo symbolInfo = new SymbolInfo(this.files[rebarInfo.SettingsIndex], this.indexes[rebarInfo.SettingsIndex]);
            Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes();
            symbolAttributes.Angle = symbolRotation;
            symbolAttributes.Color = this.colors[rebarInfo.SettingsIndex];
            symbolAttributes.Frame.Type = FrameTypes.None;
            // This is the slot height without the view scale; only the placement offset is
            // multiplied by the scale.
            symbolAttributes.Height = this.heights[rebarInfo.SettingsIndex];
            symbolAttributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();

            Symbol newSymbol = new Symbol(view, insertionPoint, symbolInfo, symbolAttributes);
            newSymbol.Insert();

            this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(newSymbol, rebarInfo.ModelRebar.Father.Identifier.ID, rebarInfo.ModelRebar.Identifier.ID);
        }

        /// <summary>
        /// Runs when createOption includes real shapes and CheckCorrectRebarShape accepts the
        /// geometry. Every point except the two ends of the longest segment is turned by ±90
        /// degrees about that segment's axis, and the turned points go to
        /// CreateUpOrDownMarkForGivenRebar to be drawn.
        /// </summary>
        private void CreateRealShapeOnGivenRebarGeometricPoints(View view, ModelRebarInfo rebarInfo, int geometryIndex,
            DrawingColors currentColor, LineTypes currentLineType)
        {
            switch (this.createOption)
            {
                case SymbolCreateOptionsEnum.Symbols_RealShape:
                case SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape:
                    break;

                case SymbolCreateOptionsEnum.NoSymbols_NoRealShape:
                case SymbolCreateOptionsEnum.OnlySymbols_NoRealShape:
                    return;
            }

            // check first, if rebar has correct geometric shape
            if (!CheckCorrectRebarShape(view, rebarInfo, geometryIndex))
            {
                return;
            }

            List<Point> currentRebarPoints = rebarInfo.RebarPoints[geometryIndex];
            // Same longest-segment index as the symbol step, so the turn axis and the symbol refer
            // to the same segment.
            int currentRebarStartIndex = this.TSManager.GetLongestRebarPartIndex(currentRebarPoints);

            // next, get the rotation (90 degrees one way or the other) of the bent parts from the symbol direction
            // and the direction of the longest rebar part in the view
            Point differencePoint = currentRebarPoints[currentRebarStartIndex + 1] - currentRebarPoints[currentRebarStartIndex];
            double actualRotation = CalculateSymbolRotationForGivenDirection(this.directions[rebarInfo.SettingsIndex], differencePoint);

            // The current plane is captured so it can be set back after the temporary display
            // plane below. The rebar points are in this plane's local coordinates.
            TransformationPlane originalTransformationPlane = this.WorkPlaneHandler.GetCurrentTransformationPlane();

            // Points are converted to global first, because the new plane's local matrix expects
            // global input.
            List<Point> globalCurrentRebarPoints = new List<Point>(TransformPointsByGivenMatrix(originalTransformationPlane.TransformationMatrixToGlobal,
                currentRebarPoints));

            // create display coordinate system in the start point of the longest rebar part
            Point longestPartStartPoint = new Point(globalCurrentRebarPoints[currentRebarStartIndex]);
            // The axes come from the view's display system, so local X and Y follow the view and
            // local Z is perpendicular to it.
            Vector xAxis = new Vector(view.DisplayCoordinateSystem.AxisX.X, view.DisplayCoordinateSystem.AxisX.Y, view.DisplayCoordinateSystem.AxisX.Z);
            Vector yAxis = new Vector(view.DisplayCoordinateSystem.AxisY.X, view.DisplayCoordinateSystem.AxisY.Y, view.DisplayCoordinateSystem.AxisY.Z);
            CoordinateSystem displayCoordinateSystem = new CoordinateSystem(longestPartStartPoint, xAxis, yAxis);
            TransformationPlane displayTransformationPlane = new TransformationPlane(displayCoordinateSystem);
            // Until the reset further down, the model work plane is the display plane. If an
            // exception leaves it set, the finally block in
            // FindAllPartsAndSortTheirRebarToGetWhichWillBeDrawSymbols puts back
            // OriginalTransformationPlane.
            this.WorkPlaneHandler.SetCurrentTransformationPlane(displayTransformationPlane);

            currentRebarPoints = TransformPointsByGivenMatrix(displayTransformationPlane.TransformationMatrixToLocal,
                globalCurrentRebarPoints);

            // The origin sits at the longest segment's start, so the rotation axis built from this
            // direction passes through the segment, as the rotation matrix turns about an axis
            // through the origin.
            Point displayRebarStart = new Point(currentRebarPoints[currentRebarStartIndex]);
            Point displayRebarEnd = new Point(currentRebarPoints[currentRebarStartIndex + 1]);

            Line displayCurrentRebarDirection = new Line(displayRebarStart, displayRebarEnd);

            // The sign flips when a neighbouring point is higher in display Z than the segment end
            // it joins. That neighbour is the point before the start if there is one, otherwise
            // the point after the end. Example: start index 0 and Z values {0, 0, 5} give 5 - 0 >
            // 0.0001, so -90 becomes +90.
            if (currentRebarStartIndex > 0)
            {
                if (currentRebarPoints[currentRebarStartIndex - 1].Z - currentRebarPoints[currentRebarStartIndex].Z > 0.0001)
                {
                    actualRotation = actualRotation * (-1.0);
                }
            }
            else if (currentRebarStartIndex + 2 < currentRebarPoints.Count)
            {
                if (currentRebarPoints[currentRebarStartIndex + 2].Z - currentRebarPoints[currentRebarStartIndex + 1].Z > 0.0001)
                {
                    actualRotation = actualRotation * (-1.0);
                }
            }

            // convert angle deg to rad
            actualRotation = actualRotation * System.Math.PI / 180.0;

            // need to rotate only original current rebar so, that points, which are not geometrically used for calculation, are also rotated
            Matrix transformationMatrix = MatrixFactory.Rotate(actualRotation, displayCurrentRebarDirection.Direction);
            // The turned list holds the points before the longest segment in reverse order, then
            // the points after it; the segment's own two points are left out. Example: five points
            // with start index 1 give turned points 0, 3, 4.
            List<Point> rotatedCurrentRebarPoints = new List<Point>();

            // Walking down from currentRebarStartIndex - 1 puts the point next to the segment
            // first, which the line chaining in CreateUpOrDownMarkForGivenRebar depends on.
            for (int i = currentRebarStartIndex - 1; i >= 0; --i)
            {
                Point transformPoint = transformationMatrix.Transform(currentRebarPoints[i]);
                rotatedCurrentRebarPoints.Add(transformPoint);
            }

            for (int i = currentRebarStartIndex + 2; i < currentRebarPoints.Count; ++i)
            {
                Point transformPoint = transformationMatrix.Transform(currentRebarPoints[i]);
                rotatedCurrentRebarPoints.Add(transformPoint);
            }

            // Turned points go back to global while the display plane is still current. The
            // original plane is then restored and they are converted to its local coordinates,
            // matching the unturned rebar points that CreateUpOrDownMarkForGivenRebar reads.
            List<Point> temporaryRebarPoints = new List<Point>(TransformPointsByGivenMatrix(displayTransformationPlane.TransformationMatrixToGlobal, rotatedCurrentRebarPoints));
            this.WorkPlaneHandler.SetCurrentTransformationPlane(originalTransformationPlane);

            temporaryRebarPoints = TransformPointsByGivenMatrix(originalTransformationPlane.TransformationMatrixToLocal, temporaryRebarPoints);

            CreateUpOrDownMarkForGivenRebar(view, rebarInfo, geometryIndex, currentRebarStartIndex, temporaryRebarPoints, currentColor, currentLineType);
        }

        /// <summary>
        /// Draws one line per turned point, chained from the ends of the longest segment and
        /// flattened to Z 0, in the given line color and type, and stores owner IDs on each line.
        /// It depends on the point order built by CreateRealShapeOnGivenRebarGeometricPoints.
        /// </summary>
        private void CreateUpOrDownMarkForGivenRebar(View view, ModelRebarInfo rebarInfo, int geometryIndex, int currentRebarStartIndex, 
            List<Point> rotatedCurrentRebarPoints, DrawingColors currentColor, LineTypes currentLineType)
        {
            Point currentRebarStart = rebarInfo.RebarPoints[geometryIndex][currentRebarStartIndex];
            Point currentRebarEnd = rebarInfo.RebarPoints[geometryIndex][currentRebarStartIndex + 1];
            Point currentStartPoint = new Point(currentRebarStart.X, currentRebarStart.Y, 0.0);
            // Example: four points P0 to P3 with the longest segment P1 to P2 (start index 1) give
            // the turned list {P0', P3'}. For n = 0 the line runs from P1 to P0'. At n = 1, equal
            // to the start index, the chain restarts at P2 and draws P2 to P3'.
            for (int n = 0; n < rotatedCurrentRebarPoints.Count; ++n)
            {
                // points after the longest part continue from its end point
                if (n == currentRebarStartIndex)
                {
                    // The first currentRebarStartIndex turned points were the ones before the
                    // segment, so from here the chain continues from the segment's end.
                    currentStartPoint = new Point(currentRebarEnd.X, currentRebarEnd.Y, 0.0);
                }
                // Turned points are flattened to Z 0 like the start points, so the line is the
                // projection onto the view plane.
                Point currentEndPoint = new Point(rotatedCurrentRebarPoints[n].X, rotatedCurrentRebarPoints[n].Y, 0.0);
                Tekla.Structures.Drawing.Line.LineAttributes lineAttributes = new Tekla.Structures.Drawing.Line.LineAttributes();
                lineAttributes.Line.Color = currentColor;
                lineAttributes.Line.Type = currentLineType;
                Tekla.Structures.Drawing.Line newRebarLine = new Tekla.Structures.Drawing.Line(view, currentStartPoint, currentEndPoint, lineAttributes);
                newRebarLine.Insert();
                // Each line starts where the previous one ended, so the points before the longest
                // segment form a chain back toward the first point.
                currentStartPoint = currentEndPoint;

                this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(newRebarLine, rebarInfo.ModelRebar.Father.Identifier.ID, rebarInfo.ModelRebar.Identifier.ID);
            }
        }

        /// <summary>
        /// For one SingleRebar, first applies the slot's attribute file through the dialog. Unless
        /// createOption is NoSymbols_NoRealShape, it then reads bar size, representation and
        /// visible line style, and draws the symbol and the real shape on geometry 0.
        /// </summary>
        private void CreateSymbolForGivenSingleRebar(ModelRebarInfo rebarInfo, View view)
        {
            // get the attribute file given for the settings of this rebar
            string symbolFile = this.RebarsAttributeFiles[rebarInfo.SettingsIndex];

            // get reinforcement index in set of drawing reinforcements
            int reinforcementIndex = rebarInfo.RebarIndex;

            // The symbolFile passed here is the method's local variable, which hides the class
            // constant of the same name.
            PushButtonShowRebarSymbols(symbolFile, reinforcementIndex);

            // With NoSymbols_NoRealShape both drawing steps would skip anyway, so the method stops
            // before parsing or selecting anything.
            if (this.createOption == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }

            // The cast holds because CurrentViewSingleRebars only receives SingleRebar objects in
            // CreateAllSymbolForGivenPart.
            SingleRebar currentSingleRebar = (SingleRebar)rebarInfo.ModelRebar;
            double rebarDiameter;
            // Parsed with the German number format, so a size written as 12,5 gives 12.5. If
            // parsing fails, TryParse leaves 0 and the symbol gets no radius offset.
            double.TryParse(currentSingleRebar.Size, System.Globalization.NumberStyles.Float, 
            new System.Globalization.CultureInfo("de-DE").NumberFormat, out rebarDiameter);

            // Select reloads the drawing reinforcement, so the attributes read next reflect the
            // drawing.
            this.TSManager.Reinforcements[rebarInfo.RebarIndex].Select();
            
            // get reinforcement rep
            int representation = (int)this.TSManager.Reinforcements[rebarInfo.RebarIndex].Attributes.ReinforcementRepresentation;
            // The enum value is shifted down by one to the numbering that
            // CalculateSymbolTransformationPointForGivenRebar tests, where 0 and 3 mean no radius
            // offset.
            representation = representation - 1;

            DrawingColors color = this.TSManager.Reinforcements[rebarInfo.RebarIndex].Attributes.VisibleLines.Color;

            LineTypes type = this.TSManager.Reinforcements[rebarInfo.RebarIndex].Attributes.VisibleLines.Type;

            // Both lists start empty for each reinforcement, before any of its geometries are
            // processed.
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            // create symbols
            CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, 0, rebarDiameter, representation);
            CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, 0, color, type);
        }

        /// <summary>
        /// For a RebarGroup, does the same preparation as for a single rebar. It then chooses which
        /// bars of the group get a symbol and a real shape from the drawing's
        /// ReinforcementVisibility value, cast to int.
        /// </summary>
        private void CreateSymbolForGivenRebarGroup(ModelRebarInfo rebarInfo, View view)
        {
            // get the attribute file given for the settings of this rebar
            string symbolFile = this.RebarsAttributeFiles[rebarInfo.SettingsIndex];

            // get reinforcement index in set of drawing reinforcements
            int reinforcementIndex = rebarInfo.RebarIndex;

            PushButtonShowRebarSymbols(symbolFile, reinforcementIndex);

            if (this.createOption == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }

            RebarGroup currentRebarGroup = (RebarGroup)rebarInfo.ModelRebar;
            double rebarDiameter;
            double.TryParse(currentRebarGroup.Size, System.Globalization.NumberStyles.Float,
            new System.Globalization.CultureInfo("de-DE").NumberFormat, out rebarDiameter);

            this.TSManager.Reinforcements[rebarInfo.RebarIndex].Select();

            // The explicit cast throws if the drawing object at this index is not a
            // ReinforcementGroup.
            ReinforcementGroup currentReinforcementGroup = (ReinforcementGroup)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
            
            // get reinforcement rep
            int representation = (int)currentReinforcementGroup.Attributes.ReinforcementRepresentation;
            representation = representation - 1;

            // Values handled below: 1 all bars, 2 first, 3 last, 4 first and last, 5 middle, 6
            // middle and the next one, 7 one bar at a custom position. Any other value draws
            // nothing.
            int visibilityType = (int)currentReinforcementGroup.Attributes.ReinforcementVisibility;

            DrawingColors color = currentReinforcementGroup.Attributes.VisibleLines.Color;

            LineTypes type = currentReinforcementGroup.Attributes.VisibleLines.Type;


            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            // create symbols
            // all rebars
            if (visibilityType == 1)
            {
                // Example: a group of 5 bars with value 1 gets five symbol calls and five
                // real-shape calls, for geometries 0 to 4 in order.
                for (int geometryIndex = 0; geometryIndex < rebarInfo.RebarPoints.Count; ++geometryIndex)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, geometryIndex, rebarDiameter, representation);
                    CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, geometryIndex, color, type);
                }
            }

            // first geometric index
            if (visibilityType == 2 || visibilityType == 4)
            {
                // With only one bar, value 4 sends geometry 0 through both the first and the last
                // branch.
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, 0, rebarDiameter, representation);
                CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, 0, color, type);
            }

            // last geometric index
            if (visibilityType == 3 || visibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, rebarInfo.RebarPoints.Count - 1, rebarDiameter, representation);
                CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, rebarInfo.RebarPoints.Count - 1, color, type);
            }

            // middle rebar, and with visibility 6 also the rebar after it where there is one
            if (visibilityType == 5 || visibilityType == 6)
            {
                // The middle index comes from TSManager. For value 6 the next bar is added only
                // when it exists.
                int index = this.TSManager.GetIndexOfRebarInMiddleOfGroup(rebarInfo.RebarPoints.Count);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, index, rebarDiameter, representation);
                CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, index, color, type);

                if (visibilityType == 6 && index + 1 < rebarInfo.RebarPoints.Count)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, index + 1, rebarDiameter, representation);
                    CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, index + 1, color, type);
                }
            }

            // custom rebar position
            if (visibilityType == 7)
            {
                // Builds the points of one bar at the custom position from all geometries and the
                // group's start and end points.
                List<Point> customPositionRebarPoints = this.TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints, 
                    0, rebarInfo.RebarPoints.Count - 1,
                    currentReinforcementGroup.ReinforcementCustomPosition, currentRebarGroup.StartPoint, currentRebarGroup.EndPoint,
                    false);
                // RebarPoints is replaced by that single list, so the creation calls use index 0.
                // This same list is what the dimension lines later receive for this group.
                rebarInfo.RebarPoints.Clear();
                rebarInfo.RebarPoints.Add(customPositionRebarPoints);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, 0, rebarDiameter, representation);
                CreateRealShapeOnGivenRebarGeometricPoints(view, rebarInfo, 0, color, type);
            }
        }

        /// <summary>
        /// For a RebarMesh, applies the mesh attribute file, then draws symbols only, never real
        /// shapes. Longitudinal and cross wires are chosen separately by two visibility values read
        /// through GetMeshSettingsInDrawing.
        /// </summary>
        private void CreateSymbolForGivenRebarMesh(ModelRebarInfo rebarInfo, View view)
        {
            // get the attribute file given for the settings of this rebar
            string symbolFile = this.MeshesAttributeFiles[rebarInfo.SettingsIndex];

            // get reinforcement index in set of drawing reinforcements
            int reinforcementIndex = rebarInfo.RebarIndex;

            PushButtonShowMeshesSymbols(symbolFile, reinforcementIndex);

            if (this.createOption == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }

            // The cast holds because CurrentViewRebarMeshes only receives RebarMesh objects.
            RebarMesh currentRebarMesh = (RebarMesh)rebarInfo.ModelRebar;

            double longitudinalWireDiameter;
            double.TryParse(currentRebarMesh.LongitudinalSize, System.Globalization.NumberStyles.Float, 
            new System.Globalization.CultureInfo("de-DE").NumberFormat, out longitudinalWireDiameter);

            double crossWireDiameter;
            double.TryParse(currentRebarMesh.CrossSize, System.Globalization.NumberStyles.Float, 
            new System.Globalization.CultureInfo("de-DE").NumberFormat, out crossWireDiameter);

            int indexOfLongitudinalWire;
            int numberOfLongitudinalWires;
            // The mesh's geometry lists hold the longitudinal wires as one run starting at
            // indexOfLongitudinalWire, and the cross wires as the remaining lists.
            this.TSManager.GetIndexAndNumberOfLongitudinalWiresInMesh(currentRebarMesh, out indexOfLongitudinalWire, out numberOfLongitudinalWires);

            // Cross wires sit after the longitudinal run when that run starts at 0, and at the
            // front otherwise. Example: 10 lists with 6 longitudinal wires from index 0 give cross
            // wires 6 to 9; 6 longitudinal wires from index 4 give cross wires 0 to 3.
            int startIndex = indexOfLongitudinalWire == 0 ? numberOfLongitudinalWires : 0;
            
            int numberOfCrossWires = rebarInfo.RebarPoints.Count - numberOfLongitudinalWires;

            // These defaults of 1 are the values used if GetMeshSettingsInDrawing leaves them
            // unchanged. The mesh representation is passed on as read, without the minus one the
            // other types apply.
            int representation = 1;
            int visibilityType = 1;
            int crossVisibilityType = 1;
            this.TSManager.GetMeshSettingsInDrawing(rebarInfo.RebarIndex, ref representation, ref visibilityType, ref crossVisibilityType);

            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            // A negative representation or a value of 4 ends here, after the point lists were
            // cleared, so nothing is drawn for this mesh.
            if ((representation < 0) || (representation == 4))
            {
                return;
            }

            // create symbols
            // longitudinal wires
            if (visibilityType == 1)
            {
                // Longitudinal values follow the group numbering: 1 all, 2 first, 3 last, 4 both
                // ends, 5 middle, 6 middle and next, 7 custom.
                for (int i = indexOfLongitudinalWire; i < indexOfLongitudinalWire + numberOfLongitudinalWires; ++i)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, i, longitudinalWireDiameter, representation);
                }
            }

            // first longitudinal wire
            if (visibilityType == 2 || visibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, indexOfLongitudinalWire, longitudinalWireDiameter, representation);
            }

            // last longitudinal wire
            if (visibilityType == 3 || visibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, indexOfLongitudinalWire + numberOfLongitudinalWires - 1, longitudinalWireDiameter, representation);
            }

            // middle longitudinal wire
            if (visibilityType == 5 || visibilityType == 6)
            {
                // middle rebar, and with visibility 6 also the rebar after it where there is one
                int index = this.TSManager.GetIndexOfRebarInMiddleOfGroup(numberOfLongitudinalWires);
                // The middle index is relative to the longitudinal run, so indexOfLongitudinalWire
                // is added to it.
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, indexOfLongitudinalWire + index, longitudinalWireDiameter, representation);
                if (visibilityType == 6 && index + 1 < numberOfLongitudinalWires)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, indexOfLongitudinalWire + index + 1, longitudinalWireDiameter, representation);
                }
            }

            // custom longitudinal wire position
            if (visibilityType == 7)
            {
                // The drawing mesh is fetched only for custom positions, which need its custom
                // position values.
                ReinforcementMesh currentReinforcementMesh = (ReinforcementMesh)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
                List<Point> customPositionRebarPoints = this.TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints, 
                    indexOfLongitudinalWire, indexOfLongitudinalWire + numberOfLongitudinalWires - 1,
                    currentReinforcementMesh.ReinforcementCustomPositionCrossing, currentRebarMesh.StartPoint, currentRebarMesh.EndPoint,
                    true);
                // The custom wire is appended instead of replacing RebarPoints, so the index
                // ranges of both wire runs stay valid for the cross-wire branches below.
                rebarInfo.RebarPoints.Add(customPositionRebarPoints);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, rebarInfo.RebarPoints.Count - 1, longitudinalWireDiameter, representation);
            }

            // cross wires
            if (crossVisibilityType == 1)
            {
                // Cross values use the same numbering, offset by startIndex.
                for (int i = startIndex; i < startIndex + numberOfCrossWires; ++i)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, i, crossWireDiameter, representation);
                }
            }

            if (crossVisibilityType == 2 || crossVisibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, startIndex, crossWireDiameter, representation);
            }

            if (crossVisibilityType == 3 || crossVisibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, startIndex + numberOfCrossWires - 1, crossWireDiameter, representation);
            }

            if (crossVisibilityType == 5 || crossVisibilityType == 6)
            {
                int index = this.TSManager.GetIndexOfRebarInMiddleOfGroup(numberOfCrossWires);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, startIndex + index, crossWireDiameter, representation);
                if (crossVisibilityType == 6 && index + 1 < numberOfCrossWires)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, startIndex + index + 1, crossWireDiameter, representation);
                }
            }

            // custom cross wire position
            if (crossVisibilityType == 7)
            {
                ReinforcementMesh currentReinforcementMesh = (ReinforcementMesh)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
                List<Point> customPositionRebarPoints = this.TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints,
                    startIndex, startIndex + numberOfCrossWires - 1,
                    currentReinforcementMesh.ReinforcementCustomPositionLongitudinal, currentRebarMesh.StartPoint, currentRebarMesh.EndPoint,
                    false);
                // This list is appended too. When both custom values are set, the longitudinal
                // custom list sits just before this one at the end of RebarPoints.
                rebarInfo.RebarPoints.Add(customPositionRebarPoints);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, rebarInfo.RebarPoints.Count - 1, crossWireDiameter, representation);
            }
        }

        /// <summary>
        /// For a RebarStrand, applies the attribute file, then draws symbols only. It uses the
        /// group numbering, except that value 7 draws the first strand instead of one at a custom
        /// position.
        /// </summary>
        private void CreateSymbolForGivenRebarStrand(ModelRebarInfo rebarInfo, View view)
        {
            // get the attribute file given for the settings of this rebar
            string symbolFile = this.RebarsAttributeFiles[rebarInfo.SettingsIndex];

            // get reinforcement index in set of drawing reinforcements
            int reinforcementIndex = rebarInfo.RebarIndex;

            PushButtonShowRebarSymbols(symbolFile, reinforcementIndex);

            if (this.createOption == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }

            // The cast holds because CurrentViewRebarStrands only receives RebarStrand objects.
            RebarStrand currentRebarStrand = (RebarStrand)rebarInfo.ModelRebar;

            double rebarDiameter;
            double.TryParse(currentRebarStrand.Size, System.Globalization.NumberStyles.Float,
            new System.Globalization.CultureInfo("de-DE").NumberFormat, out rebarDiameter);

            this.TSManager.Reinforcements[rebarInfo.RebarIndex].Select();

            ReinforcementStrand currentReinforcementStrand = (ReinforcementStrand)this.TSManager.Reinforcements[rebarInfo.RebarIndex];

            // get reinforcement rep
            int representation = (int)currentReinforcementStrand.Attributes.ReinforcementRepresentation;
            // The same shift by one as for single rebars and groups.
            representation = representation - 1;

            int visibilityType = (int)currentReinforcementStrand.Attributes.ReinforcementVisibility;

            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            // create symbols
            // all strands
            if (visibilityType == 1)
            {
                for (int geometryIndex = 0; geometryIndex < rebarInfo.RebarPoints.Count; ++geometryIndex)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, geometryIndex, rebarDiameter, representation);
                }
            }

            // first geometric index
            if (visibilityType == 2 || visibilityType == 4 || visibilityType == 7)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, 0, rebarDiameter, representation);
            }

            // last geometric index
            if (visibilityType == 3 || visibilityType == 4)
            {
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, rebarInfo.RebarPoints.Count - 1, rebarDiameter, representation);
            }

            // middle rebar, and with visibility 6 also the rebar after it where there is one
            if (visibilityType == 5 || visibilityType == 6)
            {
                int index = this.TSManager.GetIndexOfRebarInMiddleOfGroup(rebarInfo.RebarPoints.Count);
                CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, index, rebarDiameter, representation);

                if (visibilityType == 6 && index + 1 < rebarInfo.RebarPoints.Count)
                {
                    CreateSymbolOnGivenRebarGeometricPoints(view, rebarInfo, index + 1, rebarDiameter, representation);
                }
            }
        }

        /// <summary>
        /// Handles one part in one view. Its reinforcements are sorted into the four CurrentView
        /// lists, each entry carrying its slot, drawing index and points. Invisible entries are
        /// dropped, the type-specific creators run, and dimension lines are made for the rebar
        /// groups.
        /// </summary>
        private void CreateAllSymbolForGivenPart(Part part, View view)
        {
            // before creating symbol, clear current list of rebar for sorting
            this.CurrentViewSingleRebars.Clear();
            this.CurrentViewRebarGroups.Clear();
            this.CurrentViewRebarMeshes.Clear();
            this.CurrentViewRebarStrands.Clear();

            // Bands come from the part's solid under the view display plane that the caller set.
            List<LayerData> rebarLayers = GetCurrentPartRebarLayerDataFromSubLayers(part);
            ModelObjectEnumerator rebarEnumerator = part.GetReinforcements();
            while (rebarEnumerator.MoveNext())
            {
                Reinforcement reinforcement = rebarEnumerator.Current as Reinforcement;
                // skip objects that are not reinforcements
                if (reinforcement == null)
                {
                    continue;
                }

                int rebarSettingsIndex = -1;
                List<List<Point>> rebarPoints = null;

                if (this.SymbolDependsOn == SymbolDependsOnEnum.Class)
                {
                    // In Class mode the slot comes from the RebarClasses entry that matches the
                    // reinforcement's class. With no match the slot stays -1 and the reinforcement
                    // is skipped.
                    int index = GetIndexForGivenRebarClass(this.RebarClasses, reinforcement.Class);
                    if (index >= 0)
                    {
                        rebarSettingsIndex = this.RebarClasses[index].SettingsIndex;
                    }
                }
                else if (this.SymbolDependsOn == SymbolDependsOnEnum.Layer)
                {
                    // get rebar/set of rebars points
                    rebarPoints = this.TSManager.GetRebarPoints(reinforcement, true);

                    // Points are fetched here for the layer test and reused below, so they are not
                    // fetched twice.
                    rebarSettingsIndex = CheckIfRebarOrRebarGroupIsInsideWhichLayer(rebarLayers, rebarPoints);
                }

                // A reinforcement without a counterpart in TSManager.Reinforcements gets an index
                // below 0 and is skipped, since every later step reaches the drawing object
                // through this index.
                int currentReinforcementIndexInDrawingSet = 
                    this.TSManager.GetReinforcementIndexForGivenID(reinforcement.Identifier.ID);
                
                // when only selected rebars are processed, check if the rebar is selected
                bool bCheckIfRebarIsSelected = true;
                // The selection filter applies only when the run was started for selected rebars.
                // Otherwise every matching reinforcement passes.
                if (this.MainForm.ActualClickedButton == MainForm.ButtonClickedOptions.SELECTED_REBARS && currentReinforcementIndexInDrawingSet >= 0)
                {
                    bCheckIfRebarIsSelected = this.TSManager.CheckIfRebarIsSelected(currentReinforcementIndexInDrawingSet, view);
                }

                // All four tests must pass: a slot, a drawing index, the selection check, and an
                // ApplyToObjects value other than NOTHING.
                if (rebarSettingsIndex >= 0 && currentReinforcementIndexInDrawingSet >= 0 &&
                    bCheckIfRebarIsSelected && this.ApplyToObjects != ApplyToObjectsOptions.NOTHING)
                {
                    if ((this.SymbolDependsOn == SymbolDependsOnEnum.Class) || (rebarPoints == null))
                    {
                        // In Class mode, points are fetched only for reinforcements that passed
                        // every filter.
                        rebarPoints = this.TSManager.GetRebarPoints(reinforcement, true);
                    }

                    // Type tests run in this order and each match continues the loop. MESHES_ONLY
                    // keeps single rebars, groups and strands out, and REBARS_ONLY keeps meshes
                    // out.
                    SingleRebar currentSingleRebar = rebarEnumerator.Current as SingleRebar;
                    if (currentSingleRebar != null && this.ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                    {
                        AddRebarInfoIntoRebarList(this.CurrentViewSingleRebars, currentSingleRebar,
                            rebarSettingsIndex, currentReinforcementIndexInDrawingSet, rebarPoints);
                        continue;
                    }

                    RebarGroup currentRebarGroup = rebarEnumerator.Current as RebarGroup;
                    if (currentRebarGroup != null && this.ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                    {
                        AddRebarInfoIntoRebarList(this.CurrentViewRebarGroups, currentRebarGroup, 
                            rebarSettingsIndex, currentReinforcementIndexInDrawingSet, rebarPoints);
                        continue;
                    }

                    RebarMesh currentRebarMesh = rebarEnumerator.Current as RebarMesh;
                    if (currentRebarMesh != null && this.ApplyToObjects != ApplyToObjectsOptions.REBARS_ONLY)
                    {
                        AddRebarInfoIntoRebarList(this.CurrentViewRebarMeshes, currentRebarMesh, 
                            rebarSettingsIndex, currentReinforcementIndexInDrawingSet, rebarPoints);
                        continue;
                    }

                    RebarStrand currentRebarStrand = rebarEnumerator.Current as RebarStrand;
                    if (currentRebarStrand != null && this.ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                    {
                        AddRebarInfoIntoRebarList(this.CurrentViewRebarStrands, currentRebarStrand,
                            rebarSettingsIndex, currentReinforcementIndexInDrawingSet, rebarPoints);
                        continue;
                    }
                }
            }

            // create symbol for rebars
            this.CurrentViewSingleRebars = RemoveInvisibleRebars(this.CurrentViewSingleRebars);
            // Singles are drawn after RemoveInvisibleRebars has filtered their list. Groups,
            // meshes and strands follow in that order, each filtered the same way.
            foreach (var rebarInfo in this.CurrentViewSingleRebars)
            {
                CreateSymbolForGivenSingleRebar(rebarInfo, view);
            }

            this.CurrentViewRebarGroups = RemoveInvisibleRebars(this.CurrentViewRebarGroups);
            foreach (var rebarInfo in this.CurrentViewRebarGroups)
            {
                CreateSymbolForGivenRebarGroup(rebarInfo, view);
            }

            // create symbol for meshes
            this.CurrentViewRebarMeshes = RemoveInvisibleRebars(this.CurrentViewRebarMeshes);
            foreach (var rebarInfo in this.CurrentViewRebarMeshes)
            {
                CreateSymbolForGivenRebarMesh(rebarInfo, view);
            }

            this.CurrentViewRebarStrands = RemoveInvisibleRebars(this.CurrentViewRebarStrands);
            foreach (ModelRebarInfo rebarInfo in this.CurrentViewRebarStrands)
            {
                CreateSymbolForGivenRebarStrand(rebarInfo, view);
            }

            // This runs after all creators, so group entries whose RebarPoints were replaced for
            // visibility 7 reach the dimension lines in that replaced form.
            DimensionLines.CreateDimensionLinesForRebarsInView(view, part, CurrentViewRebarGroups);
        }

        /// <summary>
        /// Drives one run. It swaps standard.sbl if needed, then handles each selected part:
        /// TSManager.Reinforcements is set to the drawing reinforcements of the part's view, the
        /// model work plane is switched to that view's display system, the part is processed and
        /// the drawing is committed. The finally block restores the work plane and standard.sbl in
        /// every case, and the earlier drawing selection is set back last.
        /// </summary>
        private void FindAllPartsAndSortTheirRebarToGetWhichWillBeDrawSymbols()
        {
            // A failed swap stops the run before any drawing changes, and the restore step is not
            // called.
            bool attributeFileReady = CreateNecessaryBackupFilesInsideDrawing();
            if (!attributeFileReady)
            {
                return;
            }

            // Declared outside the try so the reselect step after the finally block can use it.
            List<DrawingObject> selectedObjects = null;
            try
            {
                // The current drawing selection is saved first, because later steps select
                // reinforcements, and it is restored at the end.
                this.TSManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<DrawingObject>(out selectedObjects);

                this.WorkPlaneHandler = this.TSManager.Model.GetWorkPlaneHandler();
                // OriginalTransformationPlane is the plane restored after each view and again in
                // the finally block.
                this.OriginalTransformationPlane = WorkPlaneHandler.GetCurrentTransformationPlane();

                for (int i = 0; i < this.TSManager.SelectedParts.Count; ++i)
                {
                    View view = this.TSManager.SelectedParts[i].GetView() as View;

                    // Store all current rebars from region into list for next selecting according to class number
                    this.TSManager.Reinforcements = this.TSManager.GetAllDrawingReinforcementsFromView(view);
                    // TSManager.Reinforcements was replaced for this view. Every RebarIndex and
                    // drawing index computed for this part points into that list, so it must stay
                    // unchanged until the part is finished.
                    if (this.TSManager.Reinforcements.Count < 1)
                    {
                        continue;
                    }

                    // Transform coordinate system from global to current view 
                    TransformationPlane partTransform = new TransformationPlane(view.DisplayCoordinateSystem);
                    // With the display system active, part solids read from the model come in view
                    // coordinates, which the layer bands and the Z-flattening helpers rely on.
                    this.WorkPlaneHandler.SetCurrentTransformationPlane(partTransform);

                    // The model part is looked up from the drawing part's model identifier. A
                    // result that is not a Part is skipped, but the drawing is still committed for
                    // this view.
                    Part part = this.TSManager.Model.SelectModelObject(this.TSManager.SelectedParts[i].ModelIdentifier) as Part;
                    if (part != null)
                    {
                        // check every part on the given view, if its rebars have a class number or lie in a layer from user list
                        // then apply symbol for it
                        CreateAllSymbolForGivenPart(part, view);
                    }
                    // commit drawing changes after every view
                    this.TSManager.DrawingHandler.GetActiveDrawing().CommitChanges();
                    
                    // After finishing determining of symbols, unselect plugin transform plane
                    this.WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
                }
            }
            finally
            {
                // Restores the plane even when an exception left the display plane of a view
                // active.
                if (this.WorkPlaneHandler != null && this.OriginalTransformationPlane != null)
                {
                    this.WorkPlaneHandler.SetCurrentTransformationPlane(this.OriginalTransformationPlane);
                }

                // Runs after the plane reset and whether or not an error occurred, so the
                // attribute folder gets back its original standard.sbl or loses the temporary one.
                RemoveOrRenameChangedBackupFile();
            }

            // Try to select selected object
            try
            {
                // The saved selection is applied again. Any exception here is swallowed, and the
                // symbols committed per view stay in place.
                if (selectedObjects != null && selectedObjects.Count > 0)
                {
                    ArrayList objects = new ArrayList();
                    objects.AddRange(selectedObjects);
                    this.TSManager.DrawingHandler.GetDrawingObjectSelector().SelectObjects(objects, false); 
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Main method
        public void SymbolMain()
        {
            // This is the entry point. The run happens only when CheckInputSettingsFromUser
            // passes; otherwise nothing is selected, written or drawn.
            if (CheckInputSettingsFromUser())
            {
                FindAllPartsAndSortTheirRebarToGetWhichWillBeDrawSymbols();
            }
        }
        #endregion
    }
}
