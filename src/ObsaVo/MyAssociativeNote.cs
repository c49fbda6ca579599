/*
 * Places notes at the start and end of reinforcement bars in the active drawing. It drives the
 * associative note dialog and point picker through Akit, then moves each new mark to a computed
 * position. AssociativeNoteMain runs only when a configured rebar class has a start or end
 * position. StartProcess first calibrates drawing coordinates against window pixels by creating
 * three probe marks at window corners. For each selected part's view, it switches the work plane
 * to the view's display system, sorts the part's reinforcements by type and picks the bars to
 * note; ProcessRebar creates each note inside the view and positions it with
 * GetPointWithPositionSettingsApplied. New marks are recognised against the snapshot lists
 * allInitialDrawingNotes and allInitialViewNotes, which every successful creation extends, so the
 * snapshots must be taken before any mark is created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Color = Tekla.Structures.Drawing.Color;
using DrawingEnumerator = Tekla.Structures.Drawing.DrawingEnumerator;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;
using RebarMesh = Tekla.Structures.Model.RebarMesh;
using RebarStrand = Tekla.Structures.Model.RebarStrand;
using Part = Tekla.Structures.Model.Part;
using Tekla.Structures.Drawing;
using View = Tekla.Structures.Drawing.View;

namespace ObsaVo
{
    /// <summary>
    /// Holds the user's note positions and dialog configurations, indexed by a rebar class's
    /// SettingsIndex, plus the calibration between drawing coordinates and window pixels that
    /// simulated clicks need. It relies on TSManager, RebarClasses and ApplyToObjects being ready
    /// before AssociativeNoteMain is called.
    /// </summary>
    public class MyAssociativeNote : MyBaseObject
    {
        /// <summary>
        /// The constructor sizes both arrays to four, so every SettingsIndex used with them must be
        /// 0 to 3. NOTHING at an index means no note is made for that end of bars with that
        /// settings index.
        /// </summary>
        private NotePositions[] noteStartPositions;
        private NotePositions[] noteEndPositions;
        /// <summary>
        /// Names of saved dialog configurations, indexed like the position arrays. StartProcess
        /// reads element 0 of the start list unconditionally, so that list must not be empty when
        /// the process starts.
        /// </summary>
        private List<string> noteStartConfigurations;
        private List<string> noteEndConfigurations;
        private bool deleteAssociativeNotes;
        /// <summary>
        /// Snapshots of marks that existed before creation began. A mark absent from
        /// allInitialDrawingNotes (whole drawing) or allInitialViewNotes (current view) is taken to
        /// be the one just created, and each found mark is appended so the next search skips it.
        /// </summary>
        private List<Mark> allInitialDrawingNotes;
        private List<Mark> allInitialViewNotes;
        /// <summary>
        /// Name of the configuration last loaded into the note dialog; ApplyCurrentNoteSettings
        /// skips the whole dialog sequence when asked for the same name again.
        /// </summary>
        private string previousNoteConfiguration;
        /// <summary>
        /// Static because the native enumeration callback is static: GetDrawingSize sets
        /// CurrentDrawingMark, and EnumWindowCallBack matches window titles against it and writes
        /// the client size into DrawingSize.
        /// </summary>
        private static System.Drawing.Size DrawingSize = new System.Drawing.Size(0, 0);
        private static string CurrentDrawingMark = "";
        /// <summary>
        /// Calibration written by DeleteNotesInRegion. DrawingZeroX and DrawingZeroY are the
        /// drawing coordinates of the window's top-left pixel, DrawingRightmostX is the X of its
        /// top-right pixel and DrawingLowestY the Y of its bottom-left pixel. The two unit values
        /// are the window's width and height expressed in drawing units.
        /// </summary>
        private double DrawingUnitX = 0.0;
        private double DrawingUnitY = 0.0;
        private double DrawingZeroX = 0.0;
        private double DrawingRightmostX = 0.0;
        private double DrawingZeroY = 0.0;
        private double DrawingLowestY = 0.0;
        /// <summary>
        /// Held in a field so the delegate handed to EnumChildWindows stays reachable while native
        /// code is calling it.
        /// </summary>
        private EnumWindowProcess enumWindowProcess = new EnumWindowProcess(EnumWindowCallBack);
        /// <summary>
        /// Where a note sits relative to its bar end. GetPointWithPositionSettingsApplied gives
        /// every value except NOTHING its own offset rules.
        /// </summary>
        public enum NotePositions {NOTHING, TOP_IN, TOP_OUT, MIDDLE, BOTTOM_OUT, BOTTOM_IN}
        public enum RebarPositions {START, END}
        /// <summary>
        /// Matches the native child-window enumeration callback; a non-zero return continues the
        /// enumeration.
        /// </summary>
        private delegate int EnumWindowProcess(IntPtr hWindow, int lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, Delegate lpEnumFunc, int lParam);

        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, ref System.Drawing.Rectangle lpRect);

        /// <summary>
        /// Returns the array itself, so callers set positions by writing its elements, and those
        /// writes are what CheckInputSettingsFromUser and ProcessRebar read.
        /// </summary>
        public NotePositions[] NoteStartPositions
        {
            get { return noteStartPositions; }
        }
        
        public NotePositions[] NoteEndPositions
        {
            get { return noteEndPositions; }
        }
        
        /// <summary>
        /// Returns the list itself, so callers fill in configuration names by adding to it.
        /// </summary>
        public List<string> NoteStartConfigurations
        {
            get { return noteStartConfigurations; }
        }
        
        public List<string> NoteEndConfigurations
        {
            get { return noteEndConfigurations; }
        }
        
        public bool DeleteAssociativeNotes
        {
            get { return deleteAssociativeNotes; }

            set { deleteAssociativeNotes = value; }
        }
        
        /// <summary>
        /// Replacing this list replaces the snapshot that CreateMarkAtPoint uses to recognise newly
        /// created marks.
        /// </summary>
        public List<Mark> AllInitialDrawingNotes
        {
            get { return allInitialDrawingNotes; }

            set { allInitialDrawingNotes = value; }
        }
        
        public List<Mark> AllInitialViewNotes
        {
            get { return allInitialViewNotes; }

            set { allInitialViewNotes = value; }
        }
        
        /// <summary>
        /// Write-only; setting it to a name other than the next requested configuration forces
        /// ApplyCurrentNoteSettings to run the dialog sequence again.
        /// </summary>
        public string PreviousNoteConfiguration
        {
            set { previousNoteConfiguration = value; }
        }

        /// <summary>
        /// Starts with every position at NOTHING, the enum's default value, and with empty
        /// configuration lists, so CheckInputSettingsFromUser returns false until positions are
        /// filled in. Resetting the static CurrentDrawingMark clears any value left by an earlier
        /// instance.
        /// </summary>
        public MyAssociativeNote(MainForm mainForm, TSManager tsManager) : base(mainForm, tsManager)
        {
            noteStartPositions = new NotePositions[4];
            noteEndPositions = new NotePositions[4];
            noteStartConfigurations = new List<string>();
            noteEndConfigurations = new List<string>();
            deleteAssociativeNotes = false;
            allInitialDrawingNotes = new List<Mark>();
            allInitialViewNotes = new List<Mark>();
            previousNoteConfiguration = "";
            CurrentDrawingMark = "";
        }

        /// <summary>
        /// EnumChildWindows calls this for each child window of the main window. Any window whose
        /// title, read up to 256 characters, contains the current drawing mark overwrites
        /// DrawingSize, so when several windows match, the last one enumerated wins. GetClientRect
        /// fills a native left-top-right-bottom rectangle. A client rectangle starts at 0,0, so its
        /// third and fourth values land in Width and Height as the real size. Returning 1 lets the
        /// enumeration visit every child.
        /// </summary>
        private static int EnumWindowCallBack(IntPtr hwnd, int lParam)
        {
            var title = new StringBuilder(256);
            GetWindowText(hwnd, title, 256);

            if (title.ToString().Contains(CurrentDrawingMark))
            {
                System.Drawing.Rectangle r = new System.Drawing.Rectangle();
                GetClientRect(hwnd, ref r);
                DrawingSize.Width = r.Width;
                DrawingSize.Height = r.Height;
            }

            return 1;
        }

        /// <summary>
        /// Finds the pixel size of the drawing window by enumerating the application's child
        /// windows for a title containing the active drawing's mark. DrawingSize is reset to 0 by 0
        /// before enumerating, so the result is true only when a matching window with a non-empty
        /// client area was found. A false result makes DeleteNotesInRegion, and therefore
        /// StartProcess, stop before any note is made.
        /// </summary>
        private bool GetDrawingSize()
        {
            Process[] p = new Process[1];
            p[0] = Process.GetCurrentProcess();

            if (p.Length > 0)
            {
                Tekla.Structures.Drawing.Drawing drawing = TSManager.DrawingHandler.GetActiveDrawing();
                CurrentDrawingMark = drawing.Mark;
                DrawingSize = new System.Drawing.Size(0, 0);

                EnumChildWindows(p[0].MainWindowHandle, enumWindowProcess, 0);
            }
            else
            {
                MainForm.ShowMessageBox("No application process was found.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return DrawingSize.Width > 0 && DrawingSize.Height > 0;
        }

        /// <summary>
        /// Maps a drawing point to a window pixel using the calibration from DeleteNotesInRegion,
        /// which must have succeeded first. X scales linearly from DrawingZeroX; Y is flipped
        /// because pixel rows grow downward. Example: DrawingZeroX 0, DrawingUnitX 400, width 800
        /// and X 100 give 100 / 400 * 800 = 200. DrawingLowestY 0, DrawingUnitY 300, height 600 and
        /// Y 75 give (1 - 75 / 300) * 600 = 450.
        /// </summary>
        private System.Drawing.Point DrawingPointToWindowPoint(Point point)
        {
            System.Drawing.Point p = new System.Drawing.Point();

            double x1 = point.X - DrawingZeroX;
            double x2 = x1 / DrawingUnitX;
            x2 *= DrawingSize.Width;
            p.X = (int)Math.Round(x2);

            // Measured from the bottom edge, then inverted: a Y equal to DrawingLowestY maps to
            // pixel row Height, and DrawingLowestY + DrawingUnitY maps to row 0.
            double y1 = point.Y - DrawingLowestY;
            y1 = 1.0 - (y1 / DrawingUnitY);
            y1 *= DrawingSize.Height;
            p.Y = (int)Math.Round(y1);

            return p;
        }

        /// <summary>
        /// True only when notes apply to some object type and at least one rebar class has a start
        /// or end position set at its settings index. An empty RebarClasses list yields false, in
        /// which case AssociativeNoteMain does nothing.
        /// </summary>
        public override bool CheckInputSettingsFromUser()
        {
            if (ApplyToObjects != ApplyToObjectsOptions.NOTHING)
            {
                for (int i = 0; i < RebarClasses.Count; i++)
                {
                    int index = RebarClasses[i].SettingsIndex;

                    if (NoteStartPositions[index] != NotePositions.NOTHING || NoteEndPositions[index] != NotePositions.NOTHING)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Loads the named saved configuration into the associative note dialog through Akit. The
        /// sequence also sets the picture base point list to rebar_model_center, then applies and
        /// closes the dialog, so the next picked note is created with these settings. Repeated
        /// identical names cost nothing. Alternating between different start and end configurations
        /// reruns the whole sequence on every switch.
        /// </summary>
        private void ApplyCurrentNoteSettings(string configuration)
        {
            if (configuration != previousNoteConfiguration)
            {
                TSManager.Akit.Callback("AssociativeNoteButtonDialog_idAssociativeNoteXCrossGUIpushbutton374_6",
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross", "left");

                TSManager.Akit.ValueChange(
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross",
                    "tabAssociativeNoteX_id_attributes_attrib_chooserListBox",
                    configuration);
                TSManager.Akit.PushButton(
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross_howApply5",
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
                TSManager.Akit.TabChange(
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross",
                    "associatve_note_style_template_vsplit", "associative_note_attributes_tabpage");
                TSManager.Akit.PushButton("picture_select_button",
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
                TSManager.Akit.ValueChange("select_picture_dialog", "base_point_listbox",
                    "rebar_model_center");
                TSManager.Akit.PushButton("select_picture_dialog_check_Picture_file",
                    "select_picture_dialog");
                TSManager.Akit.PushButton("select_picture_dialog_check_select",
                    "select_picture_dialog");
                TSManager.Akit.PushButton("apply",
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
                TSManager.Akit.PushButton("close",
                    "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");

                // Recorded only after the full sequence has run, so the cache reflects what the
                // dialog last applied.
                previousNoteConfiguration = configuration;
            }
        }

        /// <summary>
        /// Every Akit call here addresses named controls inside the dialog opened by the first
        /// callback, so the order of the calls must be kept. The option text, control names and
        /// table row 16 are passed as they stand.
        /// </summary>
        private void UnselectNotes()
        {
            TSManager.Akit.Callback("AssociativeNoteButtonDialog_idAssociativeNoteXCrossGUIpushbutton374_6",
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross", "left");
            TSManager.Akit.ValueChange(
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross",
                "tabAssociativeNoteX_id_attributes_attrib_chooserListBox", " Don't use the associative note ");
            TSManager.Akit.TableSelect(
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross",
                "associatve_note_style_template_vsplit",
                new[] {16});
            TSManager.Akit.PushButton("modify",
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
            TSManager.Akit.ValueChange("associative_note_style_template_vsplit",
                "tabAssociativeNote_MultipleObjects_ApplyingList", "idAssociativeStyleMultiModify");
            TSManager.Akit.PushButton("associative_note_style_template_vsplit_delete_3",
                "associative_note_style_template_vsplit");
            
            TSManager.Akit.PushButton("apply",
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
            TSManager.Akit.PushButton("close",
                "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross");
        }

        /// <summary>
        /// Fires the DeleteAllAssociativeNotesDialog callback, then calibrates drawing-to-window
        /// coordinates. It creates probe marks at window pixels (0,0), (Width,0) and (0,Height) and
        /// reads their insertion points. It needs at least one selected part, because each probe is
        /// created with SelectedParts[0] selected, and a measurable drawing window. It returns true
        /// only when all three probes appeared; the probes are deleted and committed either way.
        /// </summary>
        private bool DeleteNotesInRegion()
        {
            TSManager.Akit.Callback("DeleteAllAssociativeNotesDialog", "", "left");

            bool drawingAreaMeasured = false;

            int count = TSManager.SelectedParts.Count;
            int minimumCount = 1;

            if (count < minimumCount || !GetDrawingSize())
            {
                return drawingAreaMeasured;
            }

            // Snapshot taken before probing so CreateMarkAtPoint can tell each probe apart from
            // existing marks; each probe is appended to it as it is found.
            TSManager.GetAllObjectsWithTypeFromActiveDrawing(out allInitialDrawingNotes);

            Mark drawingMark1 = CreateMarkAtPoint(new System.Drawing.Point(0, 0), TSManager.SelectedParts[0]);
            Mark drawingMark2 = CreateMarkAtPoint(new System.Drawing.Point(DrawingSize.Width, 0), TSManager.SelectedParts[0]);
            Mark drawingMark3 = CreateMarkAtPoint(new System.Drawing.Point(0, DrawingSize.Height), TSManager.SelectedParts[0]);

            if (drawingMark1 != null && drawingMark2 != null && drawingMark3 != null)
            {
                // Example: probes landing at drawing X 10 and 410 and at Y 290 (top) and -10
                // (bottom) give DrawingUnitX 400 and DrawingUnitY 300, with DrawingZeroX 10 and
                // DrawingLowestY -10.
                DrawingUnitX = drawingMark2.InsertionPoint.X - drawingMark1.InsertionPoint.X;
                DrawingUnitY = drawingMark1.InsertionPoint.Y - drawingMark3.InsertionPoint.Y;

                DrawingZeroX = drawingMark1.InsertionPoint.X;
                DrawingRightmostX = drawingMark2.InsertionPoint.X;
                DrawingZeroY = drawingMark1.InsertionPoint.Y;
                DrawingLowestY = drawingMark3.InsertionPoint.Y;

                drawingAreaMeasured = true;
            }

            // Each probe is deleted on its own, so a partial failure still removes whatever was
            // created.
            if (drawingMark1 != null)
            {
                drawingMark1.Delete();
            }

            if (drawingMark2 != null)
            {
                drawingMark2.Delete();
            }

            if (drawingMark3 != null)
            {
                drawingMark3.Delete();
            }

            // Modify and CommitChanges write the probe deletions to the drawing before any real
            // note is created.
            Tekla.Structures.Drawing.Drawing drawing = TSManager.DrawingHandler.GetActiveDrawing();

            drawing.Modify();
            drawing.CommitChanges();

            // Emptied because it now holds only the old snapshot plus the probes; StartProcess
            // takes a fresh snapshot before notes are created.
            allInitialDrawingNotes.Clear();

            return drawingAreaMeasured;
        }

        /// <summary>
        /// Corner of a box of the given size centred on center; the signs pick the corner, for
        /// example (1, -1) is right-bottom. Z is copied from center.
        /// </summary>
        private static Point GetBoxCorner(Point center, RectangleBoundingBox box, int xSign, int ySign)
        {
            return new Point(center.X + xSign * box.Width / 2.0, center.Y + ySign * box.Height / 2.0, center.Z);
        }

        /// <summary>
        /// Rotates a quarter turn counter-clockwise in the XY plane, so (1,0,0) becomes (0,1,0); Z
        /// is kept.
        /// </summary>
        private static Vector GetLeftPerpendicular(Vector vector)
        {
            return new Vector(-vector.Y, vector.X, vector.Z);
        }

        /// <summary>
        /// Rotates a quarter turn clockwise in the XY plane, so (1,0,0) becomes (0,-1,0); Z is
        /// kept.
        /// </summary>
        private static Vector GetRightPerpendicular(Vector vector)
        {
            return new Vector(vector.Y, -vector.X, vector.Z);
        }

        /// <summary>
        /// Mirrors across the line X = Y, so (0,5,0) becomes (5,0,0) and (5,0,0) becomes (0,5,0).
        /// </summary>
        private static Vector GetSwappedVector(Vector vector)
        {
            return new Vector(vector.Y, vector.X, vector.Z);
        }

        /// <summary>
        /// Swaps and negates X and Y, so (0,-5,0) becomes (5,0,0).
        /// </summary>
        private static Vector GetNegatedSwappedVector(Vector vector)
        {
            return new Vector(-vector.Y, -vector.X, vector.Z);
        }

        /// <summary>
        /// Side direction for a zero-length segment. The direction of a line along +X is rotated
        /// toward -Y when rotateRight is set, or swapped toward +Y otherwise.
        /// </summary>
        private static Vector GetHorizontalDirection(bool rotateRight)
        {
            Line horizontalLine = new Line(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));

            return rotateRight
                ? GetRightPerpendicular(horizontalLine.Direction)
                : GetSwappedVector(horizontalLine.Direction);
        }

        /// <summary>
        /// Computes a note's insertion point on one segment of a bar, flattened to Z = 0. The
        /// result starts at the segment start. It moves by finalAlongOffset along the segment and
        /// by finalSideOffset along finalDirectionVector. The note box is treated as centred on its
        /// insertion point: chosen corners measure how far the box reaches along and across the
        /// bar, and diameter-based shifts add clearance. segmentStartIndex + 1 must be a valid
        /// index into rebarPoints.
        /// </summary>
        private Point GetPointWithPositionSettingsApplied(
            Mark mark,
            List<Point> rebarPoints,
            RebarPositions rebarPosition,
            NotePositions notePosition,
            int segmentStartIndex,
            int representationIndex,
            double diameter)
        {
            // Threshold in drawing units below which a segment's X or Y change counts as zero,
            // routing near-axis-aligned segments to the vertical, horizontal or zero-length
            // branches.
            const double tolerance = 0.0001;

            Point segmentStartPoint = new Point(rebarPoints[segmentStartIndex]);
            Point segmentEndPoint = new Point(rebarPoints[segmentStartIndex + 1]);
            // finalMarkPoint is the same object as segmentStartPoint, so it also gets Z = 0 below
            // and is moved in place at the end.
            Point finalMarkPoint = segmentStartPoint;

            segmentStartPoint.Z = 0.0;
            segmentEndPoint.Z = 0.0;

            Line currentLine = new Line(segmentStartPoint, segmentEndPoint);
            // A separate copy is used because this vector is zeroed and rescaled further down.
            Vector currentLineDirectionVector = new Vector(currentLine.Direction.X, currentLine.Direction.Y, currentLine.Direction.Z);
            Vector finalDirectionVector = new Vector();
            double drawingLineLength = Distance.PointToPoint(segmentStartPoint, segmentEndPoint);

            // The result is always measured from the segment start, so the base along offset is
            // the full segment length for END notes; START notes reset it to 0 below.
            double finalAlongOffset = drawingLineLength;
            double finalSideOffset = 0.0;
            // The axis-aligned size of the newly created mark; its width and height set how far
            // the note is pushed clear of the bar.
            RectangleBoundingBox markBox = mark.GetAxisAlignedBoundingBox();
            Point lineDifference = segmentEndPoint - segmentStartPoint;
            Point notePoint = null;
            Point alongCorner = null;
            Point sideCorner = null;
            int directionMultiplier = 1;
            double alongShift = 0.0;
            double sideShift = 0.0;
            double alongDistance = 0.0;
            double sideDistance = 0.0;
            // Representation indices other than 0 and 3 add one full diameter of clearance. With
            // diameter 10, representation 0 gives a halfDiameterOffset of 5, and representation 1
            // gives 5 + 10 = 15.
            double representationOffset = representationIndex != 0 && representationIndex != 3 ? diameter : 0.0;
            double halfDiameterOffset = diameter / 2.0 + representationOffset;

            if (notePosition != NotePositions.NOTHING)
            {
                bool atStart = rebarPosition == RebarPositions.START;
                // The chosen end of the segment, also used as the box centre for the corner
                // measurements.
                notePoint = new Point(atStart ? segmentStartPoint : segmentEndPoint);

                if (atStart)
                {
                    finalAlongOffset = 0.0;
                }

                double dx = lineDifference.X;
                double dy = lineDifference.Y;

                // For TOP and BOTTOM positions on a segment with an X change, TOP points the side
                // offset toward +Y and BOTTOM toward -Y. On a vertical segment, TOP points toward
                // +X and BOTTOM toward -X. IN positions push along the bar into the segment, with
                // multiplier +1 at the start and -1 at the end. OUT positions push beyond the end.
                switch (notePosition)
                {
                    // Example: segment (0,0)-(100,0) at START, box 40 by 10, diameter 10,
                    // representation 0. The along corner (20,5) lies 20 from the perpendicular
                    // through (0,0), and the side corner (20,-5) lies 5 from the bar line. Along
                    // is 0 + 20 = 20 and side is 5 + 5 = 10, so the centre is (20,10). The box
                    // then spans X 0 to 40 and Y 5 to 15.
                    case NotePositions.TOP_IN:
                        directionMultiplier = atStart ? 1 : -1;
                        sideShift = halfDiameterOffset;

                        if (dx > tolerance)
                        {
                            finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);

                            if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                            else
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                        }
                        else if (dx < -tolerance)
                        {
                            finalDirectionVector = GetRightPerpendicular(currentLineDirectionVector);

                            if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                            else
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                        }
                        else if (dy > tolerance)
                        {
                            finalDirectionVector = GetSwappedVector(currentLineDirectionVector);
                            alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                        }
                        else if (dy < -tolerance)
                        {
                            finalDirectionVector = GetNegatedSwappedVector(currentLineDirectionVector);
                            alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                        }
                        else
                        {
                            // Zero-length segment: there is no along move, and the note is lifted
                            // by half its height plus sideShift in the direction from
                            // GetHorizontalDirection.
                            currentLineDirectionVector.Zero();
                            finalDirectionVector = GetHorizontalDirection(false);
                            finalAlongOffset = 0.0;
                            sideDistance = markBox.Height / 2.0;
                        }

                        break;

                    // OUT positions add only the representation clearance sideways on sloped
                    // segments. They add the full halfDiameterOffset when the segment is
                    // horizontal or vertical within tolerance.
                    case NotePositions.TOP_OUT:
                        directionMultiplier = atStart ? -1 : 1;
                        sideShift = representationOffset;

                        if (dx > tolerance)
                        {
                            finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                            else if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                            else
                            {
                                sideShift = halfDiameterOffset;
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                        }
                        else if (dx < -tolerance)
                        {
                            finalDirectionVector = GetRightPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                            else if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                            else
                            {
                                sideShift = halfDiameterOffset;
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                        }
                        else
                        {
                            sideShift = halfDiameterOffset;

                            if (dy > tolerance)
                            {
                                finalDirectionVector = GetSwappedVector(currentLineDirectionVector);
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            }
                            else if (dy < -tolerance)
                            {
                                finalDirectionVector = GetNegatedSwappedVector(currentLineDirectionVector);
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                            else
                            {
                                currentLineDirectionVector.Zero();
                                finalDirectionVector = GetHorizontalDirection(false);
                                finalAlongOffset = 0.0;
                                sideDistance = markBox.Height / 2.0;
                            }
                        }

                        break;

                    // MIDDLE has no side offset; the box is pushed along the bar past the chosen
                    // end by its measured extent plus halfDiameterOffset. Example: segment
                    // (0,0)-(100,0) at END, box 40 by 10, diameter 10, representation 0. The
                    // corner (80,5) lies 20 from the line X = 100, so the along offset is 100 + 20
                    // + 5 = 125. The centre lands at (125,0), leaving a gap of 5 past the end.
                    case NotePositions.MIDDLE:
                        if (atStart)
                        {
                            directionMultiplier = -1;
                            alongShift = -halfDiameterOffset;
                        }
                        else
                        {
                            alongShift = halfDiameterOffset;
                        }

                        if (dx > tolerance)
                        {
                            alongCorner = dy > tolerance
                                ? GetBoxCorner(notePoint, markBox, -1, -1)
                                : GetBoxCorner(notePoint, markBox, -1, 1);
                        }
                        else if (dx < -tolerance)
                        {
                            alongCorner = dy > tolerance
                                ? GetBoxCorner(notePoint, markBox, 1, -1)
                                : GetBoxCorner(notePoint, markBox, 1, 1);
                        }
                        else if (dy > tolerance)
                        {
                            alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                        }
                        else if (dy < -tolerance)
                        {
                            alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                        }
                        else
                        {
                            // Zero-length segment: both along terms are cleared, and no side
                            // corner or side shift is set.
                            currentLineDirectionVector.Zero();
                            finalAlongOffset = 0.0;
                            alongShift = 0.0;
                        }

                        break;

                    // Mirrors TOP_OUT on the other side of the bar, with the same rule giving full
                    // halfDiameterOffset only to axis-aligned segments.
                    case NotePositions.BOTTOM_OUT:
                        directionMultiplier = atStart ? -1 : 1;
                        sideShift = representationOffset;

                        if (dx > tolerance)
                        {
                            finalDirectionVector = GetRightPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                            else if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                            else
                            {
                                sideShift = halfDiameterOffset;
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                        }
                        else if (dx < -tolerance)
                        {
                            finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                            else if (dy < -tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                            else
                            {
                                sideShift = halfDiameterOffset;
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                        }
                        else
                        {
                            sideShift = halfDiameterOffset;

                            if (dy > tolerance)
                            {
                                finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                            }
                            else if (dy < -tolerance)
                            {
                                finalDirectionVector = GetSwappedVector(currentLineDirectionVector);
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                            else
                            {
                                currentLineDirectionVector.Zero();
                                finalDirectionVector = GetHorizontalDirection(true);
                                finalAlongOffset = 0.0;
                                sideDistance = markBox.Height / 2.0;
                            }
                        }

                        break;

                    // Mirrors TOP_IN on the other side of the bar, pushing inward from the chosen
                    // end.
                    case NotePositions.BOTTOM_IN:
                        directionMultiplier = atStart ? 1 : -1;
                        sideShift = halfDiameterOffset;

                        if (dx > tolerance)
                        {
                            finalDirectionVector = GetRightPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                            else
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                        }
                        else if (dx < -tolerance)
                        {
                            finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);

                            if (dy > tolerance)
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                                sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                            }
                            else
                            {
                                alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                                sideCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            }
                        }
                        else if (dy > tolerance)
                        {
                            finalDirectionVector = GetLeftPerpendicular(currentLineDirectionVector);
                            alongCorner = GetBoxCorner(notePoint, markBox, -1, 1);
                            sideCorner = GetBoxCorner(notePoint, markBox, 1, 1);
                        }
                        else if (dy < -tolerance)
                        {
                            finalDirectionVector = GetSwappedVector(currentLineDirectionVector);
                            alongCorner = GetBoxCorner(notePoint, markBox, -1, -1);
                            sideCorner = GetBoxCorner(notePoint, markBox, 1, -1);
                        }
                        else
                        {
                            currentLineDirectionVector.Zero();
                            finalDirectionVector = GetHorizontalDirection(true);
                            finalAlongOffset = 0.0;
                            sideDistance = markBox.Height / 2.0;
                        }

                        break;
                }
            }

            // The along extent is the distance from alongCorner to a line through notePoint
            // perpendicular to the segment. Both ends of that line sit ten segment lengths away,
            // which only needs to give the line two distinct points.
            if (alongCorner != null)
            {
                Vector leftVector = GetLeftPerpendicular(currentLineDirectionVector);
                Vector rightVector = GetRightPerpendicular(currentLineDirectionVector);
                leftVector.Normalize(drawingLineLength * 10.0);
                rightVector.Normalize(drawingLineLength * 10.0);

                Point leftPoint = new Point(notePoint);
                Point rightPoint = new Point(notePoint);
                leftPoint.Translate(leftVector.X, leftVector.Y, leftVector.Z);
                rightPoint.Translate(rightVector.X, rightVector.Y, rightVector.Z);

                alongDistance = Distance.PointToLine(alongCorner, new Line(leftPoint, rightPoint));
            }

            // The side extent is the distance from sideCorner to the bar's own line through
            // notePoint, built the same way.
            if (sideCorner != null)
            {
                Vector forwardVector = new Vector(currentLineDirectionVector.X, currentLineDirectionVector.Y, currentLineDirectionVector.Z);
                Vector backwardVector = new Vector(-currentLineDirectionVector.X, -currentLineDirectionVector.Y, currentLineDirectionVector.Z);
                forwardVector.Normalize(drawingLineLength * 10.0);
                backwardVector.Normalize(drawingLineLength * 10.0);

                Point forwardPoint = new Point(notePoint);
                Point backwardPoint = new Point(notePoint);
                forwardPoint.Translate(forwardVector.X, forwardVector.Y, forwardVector.Z);
                backwardPoint.Translate(backwardVector.X, backwardVector.Y, backwardVector.Z);

                sideDistance = Distance.PointToLine(sideCorner, new Line(forwardPoint, backwardPoint));
            }

            // Along the bar the offset adds the base (0 at START, the segment length at END), the
            // corner extent signed by directionMultiplier, and alongShift. Sideways it adds the
            // corner extent and sideShift. Normalize scales each direction vector to its length
            // before the two translations.
            finalAlongOffset = finalAlongOffset + alongDistance * directionMultiplier + alongShift;
            finalSideOffset = finalSideOffset + sideDistance + sideShift;
            currentLineDirectionVector.Normalize(finalAlongOffset);
            finalDirectionVector.Normalize(finalSideOffset);
            finalMarkPoint.Translate(currentLineDirectionVector.X, currentLineDirectionVector.Y, currentLineDirectionVector.Z);
            finalMarkPoint.Translate(finalDirectionVector.X, finalDirectionVector.Y, finalDirectionVector.Z);

            return finalMarkPoint;
        }

        /// <summary>
        /// Creates one note at a window pixel: it selects drawingObject, starts the point picker,
        /// sends two clicks there, ends the command and fires PickPointDone. The new mark is the
        /// first mark in the drawing that is absent from allInitialDrawingNotes; it is appended
        /// there so later calls skip it. Returns null if no new mark is found. The dialog must
        /// already hold the wanted configuration.
        /// </summary>
        private Mark CreateMarkAtPoint(System.Drawing.Point point, DrawingObject drawingObject)
        {
            Mark mark = null;

            TSManager.SelectObjectInActiveDrawing(drawingObject);

            TSManager.Akit.CommandStart("picker.PickPoint", "Pick a point", "picker");

            TSManager.Akit.MouseDown("picker", "picker", point.X, point.Y, 1);
            TSManager.Akit.MouseUp("picker", "picker", point.X, point.Y, 0);
            TSManager.Akit.MouseDown("picker", "picker", point.X, point.Y, 1);
            TSManager.Akit.MouseUp("picker", "picker", point.X, point.Y, 0);

            TSManager.Akit.CommandEnd();

            TSManager.Akit.Callback("PickPointDone", "", "picker");

            List<Mark> AllMarks = null;
            TSManager.GetAllObjectsWithTypeFromActiveDrawing(out AllMarks);

            for (int i = 0; i < AllMarks.Count; i++)
            {
                // IsSameDatabaseObject compares drawing database identity, because separate
                // queries return separate Mark instances.
                int index = allInitialDrawingNotes.FindIndex((x) => x.IsSameDatabaseObject(AllMarks[i]));

                if (index == -1)
                {
                    mark = AllMarks[i];
                    allInitialDrawingNotes.Add(mark);
                    break;
                }
            }

            return mark;
        }

        /// <summary>
        /// Tries up to four window pixels: the view's bounding-box centre, its max corner, the view
        /// origin and its min corner. At each it creates a note until one lands in the view. A try
        /// succeeds when the new drawing mark and the first view mark absent from
        /// allInitialViewNotes are the same object. That mark is then kept and added to the view
        /// snapshot. Failed tries delete what they created. Returns null for a null view or after
        /// four failures.
        /// </summary>
        private Mark CreateMarkForViewAndAssociateItWithRebar(View view, DrawingObject drawingObject)
        {
            Mark finalMark = null;
            System.Drawing.Point[] points = null;

            if (view != null)
            {
                RectangleBoundingBox boundingBox = view.GetAxisAlignedBoundingBox();
                points = new System.Drawing.Point[4];
                points[0] = DrawingPointToWindowPoint(boundingBox.GetCenterPoint());
                points[1] = DrawingPointToWindowPoint(boundingBox.MaxPoint);
                points[2] = DrawingPointToWindowPoint(view.Origin);
                points[3] = DrawingPointToWindowPoint(boundingBox.MinPoint);
            }

            for (int index = 0; points != null && index < points.Length; index++)
            {
                Mark drawingMark = CreateMarkAtPoint(points[index], drawingObject);
                Mark viewMark = null;

                // Queried again on each try because the previous try may have deleted marks from
                // this view.
                List<Mark> AllMarks = TSManager.GetAllObjectsWithTypeFromView<Mark>(view);

                for (int markIndex = 0; markIndex < AllMarks.Count; markIndex++)
                {
                    int initialNoteIndex = allInitialViewNotes.FindIndex(x => x.IsSameDatabaseObject(AllMarks[markIndex]));

                    if (initialNoteIndex == -1)
                    {
                        viewMark = AllMarks[markIndex];
                        break;
                    }
                }

                if (drawingMark != null && viewMark != null)
                {
                    if (drawingMark.IsSameDatabaseObject(viewMark))
                    {
                        finalMark = viewMark;
                        allInitialViewNotes.Add(finalMark);
                        break;
                    }

                    viewMark.Delete();
                    // Relies on CreateMarkAtPoint having appended drawingMark as the last entry,
                    // so the drawing snapshot stays in step after the deletion.
                    allInitialDrawingNotes.RemoveAt(allInitialDrawingNotes.Count - 1);
                    drawingMark.Delete();
                }
                else if (drawingMark != null && viewMark == null)
                {
                    allInitialDrawingNotes.RemoveAt(allInitialDrawingNotes.Count - 1);
                    drawingMark.Delete();
                }
                else if (drawingMark == null && viewMark != null)
                {
                    viewMark.Delete();
                }
            }

            return finalMark;
        }

        /// <summary>
        /// Creates the start and end notes for the bar whose points are
        /// modelRebarInfo.RebarPoints[index]. It returns early when the bar has fewer than two
        /// points or when CheckRebarGeometryPoints sets rebarExists. Start notes use the first
        /// segment, points 0 and 1; end notes use the last segment, so with four points that
        /// segment starts at index 2. Each note is moved to its computed point and tagged with the
        /// father and rebar IDs.
        /// </summary>
        private void ProcessRebar(View view, DrawingObject drawingObject, ModelRebarInfo modelRebarInfo, int index, double diameter, int representationIndex)
        {
            List<Point> rebarPoints = modelRebarInfo.RebarPoints[index];

            bool rebarExists = false;
            bool sameEndPoints = false;
            CheckRebarGeometryPoints(rebarPoints, out rebarExists,
                out sameEndPoints);

            if (rebarPoints.Count < 2 || rebarExists)
            {
                return;
            }

            if (NoteStartPositions[modelRebarInfo.SettingsIndex] != NotePositions.NOTHING)
            {
                // The start configuration is loaded before the pick so the mark created next uses
                // it.
                ApplyCurrentNoteSettings(NoteStartConfigurations[modelRebarInfo.SettingsIndex]);

                Mark mark = CreateMarkForViewAndAssociateItWithRebar(view, drawingObject);

                if (mark != null)
                {
                    Point point = GetPointWithPositionSettingsApplied(
                        mark, 
                        rebarPoints, 
                        RebarPositions.START,
                        NoteStartPositions[modelRebarInfo.SettingsIndex], 
                        0, 
                        representationIndex, 
                        diameter);

                    mark.InsertionPoint = point;
                    mark.Modify();

                    TSManager.SaveInformationAboutObjectOwnerIntoUDA(mark,
                        modelRebarInfo.ModelRebar.Father.Identifier.ID,
                        modelRebarInfo.ModelRebar.Identifier.ID);
                }
            }

            // An end note is made whenever an end position is set, except when
            // CheckRebarGeometryPoints reports sameEndPoints and a start position is also set;
            // then only the start note is made.
            bool createEndNote = false;

            if (NoteEndPositions[modelRebarInfo.SettingsIndex] != NotePositions.NOTHING)
            {
                if (!sameEndPoints)
                {
                    createEndNote = true;
                }
                else if (sameEndPoints && NoteStartPositions[modelRebarInfo.SettingsIndex] ==
                         NotePositions.NOTHING)
                {
                    createEndNote = true;
                }
            }

            if (createEndNote)
            {
                ApplyCurrentNoteSettings(NoteEndConfigurations[modelRebarInfo.SettingsIndex]);
                
                Mark mark = CreateMarkForViewAndAssociateItWithRebar(view, drawingObject);

                if (mark != null)
                {
                    Point point = GetPointWithPositionSettingsApplied(
                        mark, 
                        rebarPoints, 
                        RebarPositions.END,
                        NoteEndPositions[modelRebarInfo.SettingsIndex], 
                        rebarPoints.Count - 2, 
                        representationIndex, 
                        diameter);

                    mark.InsertionPoint = point;
                    mark.Modify();

                    TSManager.SaveInformationAboutObjectOwnerIntoUDA(mark,
                        modelRebarInfo.ModelRebar.Father.Identifier.ID,
                        modelRebarInfo.ModelRebar.Identifier.ID);
                }
            }
        }

        /// <summary>
        /// Single bars: the size string is parsed with en-US rules, so a dot is the decimal
        /// separator, and a failed parse leaves the diameter at 0 with no diameter clearance. The
        /// drawing representation value is lowered by one before use. Only point list 0 is
        /// processed.
        /// </summary>
        private void ProcessModelRebar(ModelRebarInfo modelRebarInfo, View view)
        {
            SingleRebar rebar = (SingleRebar)modelRebarInfo.ModelRebar;

            double diameter;
            double.TryParse(rebar.Size, 
                System.Globalization.NumberStyles.Float, 
                new System.Globalization.CultureInfo("en-US").NumberFormat, 
                out diameter);

            int representationIndex =
                (int)TSManager.Reinforcements[modelRebarInfo.RebarIndex].Attributes.ReinforcementRepresentation;
            representationIndex--;

            ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex], modelRebarInfo, 0, diameter,
                representationIndex);
        }

        /// <summary>
        /// Groups: visibilityIndex picks the bars to note, and the checks are independent, so one
        /// value can trigger two blocks. Value 1 processes every bar, 2 index 0, 3 the last index,
        /// and 4 both. Value 5 processes the index from GetIndexOfRebarInMiddleOfGroup, 6 adds the
        /// next bar when it exists, and 7 processes one bar built from the custom position.
        /// </summary>
        private void ProcessModelRebarGroup(ModelRebarInfo modelRebarInfo, View view)
        {
            RebarGroup rebarGroup = (RebarGroup)modelRebarInfo.ModelRebar;

            double diameter;
            double.TryParse(rebarGroup.Size,
                System.Globalization.NumberStyles.Float,
                new System.Globalization.CultureInfo("en-US").NumberFormat,
                out diameter);

            ReinforcementGroup reinforcement = (ReinforcementGroup)TSManager.Reinforcements[modelRebarInfo.RebarIndex];

            int representationIndex = (int)reinforcement.Attributes.ReinforcementRepresentation;
            representationIndex--;

            int visibilityIndex = (int)reinforcement.Attributes.ReinforcementVisibility;
                
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            if (visibilityIndex == 1)
            {
                for (var i = 0; i < modelRebarInfo.RebarPoints.Count; i++)
                {
                    ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo, i, diameter, representationIndex);
                }
            }

            if (visibilityIndex == 2 || visibilityIndex == 4)
            {
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, 0, diameter, representationIndex);
            }

            if (visibilityIndex == 3 || visibilityIndex == 4)
            {
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, modelRebarInfo.RebarPoints.Count - 1, diameter,
                    representationIndex);
            }

            if (visibilityIndex == 5 || visibilityIndex == 6)
            {
                int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(modelRebarInfo.RebarPoints.Count);
                
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, middleIndex, diameter, representationIndex);

                if (visibilityIndex == 6 && middleIndex + 1 < modelRebarInfo.RebarPoints.Count)
                {
                    ProcessRebar(
                        view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo, 
                        middleIndex + 1, 
                        diameter,
                        representationIndex);
                }
            }

            if (visibilityIndex == 7)
            {
                List<Point> customizedRebarPoints =
                    TSManager.GetCustomizedRebarPoints(modelRebarInfo.RebarPoints, 
                        0,
                        modelRebarInfo.RebarPoints.Count - 1, 
                        reinforcement.ReinforcementCustomPosition, 
                        rebarGroup.StartPoint, rebarGroup.EndPoint, false);

                // The customised point list is appended to modelRebarInfo.RebarPoints so
                // ProcessRebar can address it by index as the last entry.
                modelRebarInfo.RebarPoints.Add(customizedRebarPoints);

                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, modelRebarInfo.RebarPoints.Count - 1, diameter,
                    representationIndex);
            }
        }
        
        /// <summary>
        /// Meshes keep longitudinal and cross wires in one RebarPoints list;
        /// GetIndexAndNumberOfLongitudinalWiresInMesh gives the longitudinal range, and the cross
        /// wires fill the rest. Each family uses its own diameter and visibility value, with the
        /// same visibility handling as groups. The representation value from
        /// GetMeshSettingsInDrawing is used as returned, and values below 0 or equal to 4 skip the
        /// mesh entirely.
        /// </summary>
        private void ProcessModelRebarMesh(ModelRebarInfo modelRebarInfo, View view)
        {
            RebarMesh rebarMesh = (RebarMesh)modelRebarInfo.ModelRebar;

            double longitudinalDiameter;
            double.TryParse(rebarMesh.LongitudinalSize,
                System.Globalization.NumberStyles.Float,
                new System.Globalization.CultureInfo("en-US").NumberFormat,
                out longitudinalDiameter);

            double crossDiameter;
            double.TryParse(rebarMesh.CrossSize,
                System.Globalization.NumberStyles.Float,
                new System.Globalization.CultureInfo("en-US").NumberFormat,
                out crossDiameter);

            int longStartIndex;
            int longCount;
            TSManager.GetIndexAndNumberOfLongitudinalWiresInMesh(rebarMesh, out longStartIndex,
                out longCount);
            // Cross wires follow the longitudinal ones when those start at 0, otherwise they come
            // first. With 10 point lists, a longitudinal start of 0 and count of 6 give cross
            // wires 6 to 9. A longitudinal start of 4 and count of 6 give cross wires 0 to 3.
            int crossStartIndex = longStartIndex == 0 ? longCount : 0;
            int crossCount = modelRebarInfo.RebarPoints.Count - longCount;
            int representationIndex = 1;
            int longitudinalVisibilityIndex = 1;
            int crossVisibilityIndex = 1;

            TSManager.GetMeshSettingsInDrawing(modelRebarInfo.RebarIndex, ref representationIndex,
                ref longitudinalVisibilityIndex, ref crossVisibilityIndex);

            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            if (representationIndex < 0 || representationIndex == 4)
            {
                return;
            }

            if (longitudinalVisibilityIndex == 1)
            {
                for (int i = longStartIndex;
                     i < longStartIndex + longCount;
                     i++)
                {
                    ProcessRebar(view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo, 
                        i, 
                        longitudinalDiameter,
                        representationIndex);
                }
            }

            if (longitudinalVisibilityIndex == 2 || longitudinalVisibilityIndex == 4)
            {
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    longStartIndex, 
                    longitudinalDiameter,
                    representationIndex);
            }

            if (longitudinalVisibilityIndex == 3 || longitudinalVisibilityIndex == 4)
            {
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    longStartIndex + longCount - 1, 
                    longitudinalDiameter,
                    representationIndex);
            }

            if (longitudinalVisibilityIndex == 5 || longitudinalVisibilityIndex == 6)
            {
                // The middle index is relative to the longitudinal range, so it is offset by
                // longStartIndex; the second bar is taken only while it stays inside that range.
                int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(longCount);
                
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, 
                    longStartIndex + middleIndex,
                    longitudinalDiameter, representationIndex);

                if (longitudinalVisibilityIndex == 6 && middleIndex + 1 < longCount)
                {
                    ProcessRebar(view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo,
                        longStartIndex + middleIndex + 1,
                        longitudinalDiameter,
                        representationIndex);
                }
            }

            if (longitudinalVisibilityIndex == 7)
            {
                ReinforcementMesh mesh =
                    (ReinforcementMesh)TSManager.Reinforcements[modelRebarInfo.RebarIndex];
                List<Point> customizedRebarPoints =
                    TSManager.GetCustomizedRebarPoints(modelRebarInfo.RebarPoints,
                        longStartIndex, 
                        longStartIndex + longCount - 1,
                        mesh.ReinforcementCustomPositionCrossing,
                        rebarMesh.StartPoint,
                        rebarMesh.EndPoint,
                        true);

                // crossCount was computed before this append, so the extra list never enters the
                // cross-wire range; if both families use value 7, two lists are appended.
                modelRebarInfo.RebarPoints.Add(customizedRebarPoints);
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, 
                    modelRebarInfo.RebarPoints.Count - 1, 
                    longitudinalDiameter,
                    representationIndex);
            }

            if (crossVisibilityIndex == 1)
            {
                for (int i = crossStartIndex;
                     i < crossStartIndex + crossCount;
                     i++)
                {
                    ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo, i, crossDiameter, representationIndex);
                }
            }

            if (crossVisibilityIndex == 2 || crossVisibilityIndex == 4)
            {
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    crossStartIndex, crossDiameter, representationIndex);
            }

            if (crossVisibilityIndex == 3 || crossVisibilityIndex == 4)
            {
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    crossStartIndex + crossCount - 1, crossDiameter, representationIndex);
            }

            if (crossVisibilityIndex == 5 || crossVisibilityIndex == 6)
            {
                int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(crossCount);
                
                ProcessRebar(view, TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, 
                    crossStartIndex + middleIndex, 
                    crossDiameter,
                    representationIndex);

                if (crossVisibilityIndex == 6 && middleIndex + 1 < crossCount)
                {
                    ProcessRebar(view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo, 
                        crossStartIndex + middleIndex + 1,
                        crossDiameter, representationIndex);
                }
            }

            if (crossVisibilityIndex == 7)
            {
                ReinforcementMesh mesh =
                    (ReinforcementMesh)TSManager.Reinforcements[modelRebarInfo.RebarIndex];
                List<Point> customizedRebarPoints =
                    TSManager.GetCustomizedRebarPoints(modelRebarInfo.RebarPoints,
                        crossStartIndex,
                        crossStartIndex + crossCount - 1,
                        mesh.ReinforcementCustomPositionLongitudinal,
                        rebarMesh.StartPoint,
                        rebarMesh.EndPoint,
                        false);

                modelRebarInfo.RebarPoints.Add(customizedRebarPoints);

                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo, 
                    modelRebarInfo.RebarPoints.Count - 1,
                    crossDiameter,
                    representationIndex);
            }
        }

        /// <summary>
        /// Strands follow the group rules, except that value 7 is handled like 2, processing only
        /// the bar at index 0, and no custom position is built.
        /// </summary>
        private void ProcessModelRebarStrand(ModelRebarInfo modelRebarInfo, View view)
        {
            RebarStrand rebarStrand = (RebarStrand)modelRebarInfo.ModelRebar;

            double diameter;
            double.TryParse(rebarStrand.Size, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-US").NumberFormat, out diameter);

            ReinforcementStrand reinforcement = (ReinforcementStrand)TSManager.Reinforcements[modelRebarInfo.RebarIndex];

            int representationIndex = (int)reinforcement.Attributes.ReinforcementRepresentation;
            representationIndex--;

            int visibilityIndex = (int)reinforcement.Attributes.ReinforcementVisibility;
            
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            if (visibilityIndex == 1)
            {
                for (var i = 0; i < modelRebarInfo.RebarPoints.Count; i++)
                {
                    ProcessRebar(view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex], modelRebarInfo, 
                        i,
                        diameter,
                        representationIndex);
                }
            }

            if (visibilityIndex == 2 || visibilityIndex == 4 ||
                visibilityIndex == 7)
            {
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex], modelRebarInfo, 
                    0,
                    diameter,
                    representationIndex);
            }

            if (visibilityIndex == 3 || visibilityIndex == 4)
            {
                ProcessRebar(view, 
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    modelRebarInfo.RebarPoints.Count - 1,
                    diameter,
                    representationIndex);
            }

            if (visibilityIndex == 5 || visibilityIndex == 6)
            {
                int middleIndex = TSManager.GetIndexOfRebarInMiddleOfGroup(modelRebarInfo.RebarPoints.Count);
                
                ProcessRebar(view,
                    TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                    modelRebarInfo,
                    middleIndex,
                    diameter, 
                    representationIndex);

                if (visibilityIndex == 6 && middleIndex + 1 < modelRebarInfo.RebarPoints.Count)
                {
                    ProcessRebar(view,
                        TSManager.Reinforcements[modelRebarInfo.RebarIndex],
                        modelRebarInfo,
                        middleIndex + 1,
                        diameter,
                        representationIndex);
                }
            }
        }

        /// <summary>
        /// Collects the part's reinforcements that should get notes and sorts them into per-type
        /// lists. It filters each list with RemoveInvisibleRebars and processes singles, groups,
        /// meshes and strands in that order. A reinforcement is kept only if its class is
        /// configured, it is found among the view's drawing reinforcements, and its settings index
        /// has a start or end position. With the SELECTED_REBARS button, it must also be selected
        /// in this view.
        /// </summary>
        private void ProcessAllModelRebarsInAModelPart(Part part, View view)
        {
            CurrentViewSingleRebars.Clear();
            CurrentViewRebarGroups.Clear();
            CurrentViewRebarMeshes.Clear();
            CurrentViewRebarStrands.Clear();
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();

            ModelObjectEnumerator rebarEnumerator = part.GetReinforcements();

            while (rebarEnumerator.MoveNext())
            {
                Reinforcement reinforcement = rebarEnumerator.Current as Reinforcement;

                if (reinforcement == null)
                {
                    continue;
                }

                int rebarClassIndex =
                    GetIndexForGivenRebarClass(RebarClasses, reinforcement.Class);
                int reinforcementIndex =
                    TSManager.GetReinforcementIndexForGivenID(reinforcement.Identifier.ID);

                bool createAssoc = true;

                if (
                    MainForm.ActualClickedButton ==
                    MainForm.ButtonClickedOptions.SELECTED_REBARS && reinforcementIndex >= 0)
                {
                    createAssoc =
                        TSManager.CheckIfRebarIsSelected(reinforcementIndex, view);
                }

                if (rebarClassIndex >= 0 && reinforcementIndex >= 0 && createAssoc &&
                    ApplyToObjects != ApplyToObjectsOptions.NOTHING)
                {
                    int settingsIndex = RebarClasses[rebarClassIndex].SettingsIndex;
                    
                    if (NoteStartPositions[settingsIndex] != NotePositions.NOTHING || NoteEndPositions[settingsIndex] != NotePositions.NOTHING)
                    {
                        List<List<Point>> rebarPoints =
                            TSManager.GetRebarPoints(reinforcement, true);

                        // MESHES_ONLY excludes singles, groups and strands, and REBARS_ONLY
                        // excludes meshes; the first type that matches wins.
                        if (reinforcement as SingleRebar != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                        {
                            AddRebarInfoIntoRebarList(CurrentViewSingleRebars,
                                reinforcement, settingsIndex, reinforcementIndex, rebarPoints);
                        }
                        else if (reinforcement as RebarGroup != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                        {
                            AddRebarInfoIntoRebarList(CurrentViewRebarGroups,
                                reinforcement, settingsIndex, reinforcementIndex, rebarPoints);
                        }
                        else if (reinforcement as RebarMesh != null && ApplyToObjects != ApplyToObjectsOptions.REBARS_ONLY)
                        {
                            AddRebarInfoIntoRebarList(CurrentViewRebarMeshes,
                                reinforcement, settingsIndex, reinforcementIndex, rebarPoints);
                        }
                        else if (reinforcement as RebarStrand != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                        {
                            AddRebarInfoIntoRebarList(CurrentViewRebarStrands,
                                reinforcement, settingsIndex, reinforcementIndex, rebarPoints);
                        }
                    }
                }
            }

            // Each list is filtered just before its type is processed, and the filtered list
            // replaces the stored one.
            CurrentViewSingleRebars = RemoveInvisibleRebars(CurrentViewSingleRebars);

            foreach (ModelRebarInfo modelRebarInfo in CurrentViewSingleRebars)
            {
                ProcessModelRebar(modelRebarInfo, view);
            }

            CurrentViewRebarGroups = RemoveInvisibleRebars(CurrentViewRebarGroups);

            foreach (ModelRebarInfo modelRebarInfo in CurrentViewRebarGroups)
            {
                ProcessModelRebarGroup(modelRebarInfo, view);
            }

            CurrentViewRebarMeshes = RemoveInvisibleRebars(CurrentViewRebarMeshes);

            foreach (ModelRebarInfo modelRebarInfo in CurrentViewRebarMeshes)
            {
                ProcessModelRebarMesh(modelRebarInfo, view);
            }

            CurrentViewRebarStrands = RemoveInvisibleRebars(CurrentViewRebarStrands);

            foreach (ModelRebarInfo modelRebarInfo in CurrentViewRebarStrands)
            {
                ProcessModelRebarStrand(modelRebarInfo, view);
            }
        }

        /// <summary>
        /// Runs the whole placement. It remembers the drawing selection, loads the first start
        /// configuration and calibrates the window. If calibration fails it returns at once, so the
        /// selection-restoring block after the first try is not reached. Otherwise, for each
        /// selected part whose view has reinforcements, it snapshots the marks, switches to the
        /// view's display plane, places notes for the model part's rebars and commits the drawing.
        /// </summary>
        private void StartProcess()
        {
            List<DrawingObject> selectedObjects = null;

            try
            {
                TSManager.GetAllSelectedObjectsWithTypeFromActiveDrawing(out selectedObjects);

                // Loaded before calibration so the probe marks are created with this
                // configuration; it also seeds previousNoteConfiguration for later calls.
                ApplyCurrentNoteSettings(NoteStartConfigurations[0]);

                bool drawingAreaMeasured = DeleteNotesInRegion();

                if (!drawingAreaMeasured)
                {
                    return;
                }

                WorkPlaneHandler = TSManager.Model.GetWorkPlaneHandler();
                OriginalTransformationPlane = WorkPlaneHandler.GetCurrentTransformationPlane();

                List<Mark> allMarks = null;

                // A fresh snapshot of every mark, needed because calibration cleared the previous
                // one; later creations are detected against it.
                TSManager.GetAllObjectsWithTypeFromActiveDrawing(out allMarks);
                AllInitialDrawingNotes = allMarks;

                for (int i = 0; i < TSManager.SelectedParts.Count; i++)
                {
                    View view = TSManager.SelectedParts[i].GetView() as View;
                    TSManager.Reinforcements = TSManager.GetAllDrawingReinforcementsFromView(view);

                    bool hasReinforcements = TSManager.Reinforcements.Count >= 1;

                    if (!hasReinforcements)
                    {
                        continue;
                    }

                    // Per-view snapshot used by CreateMarkForViewAndAssociateItWithRebar to find
                    // the mark that appears inside this view.
                    AllInitialViewNotes =
                        TSManager.GetAllObjectsWithTypeFromView<Mark>(view);

                    // While this plane is current, model coordinates are read relative to the
                    // view's display coordinate system, so rebar points are taken in those
                    // coordinates.
                    TransformationPlane transformationPlane =
                        new TransformationPlane(view.DisplayCoordinateSystem);

                    WorkPlaneHandler.SetCurrentTransformationPlane(transformationPlane);

                    Part originalPart =
                        TSManager.Model.SelectModelObject(TSManager.SelectedParts[i]
                            .ModelIdentifier) as Part;

                    if (originalPart != null)
                    {
                        ProcessAllModelRebarsInAModelPart(originalPart, view);
                    }

                    // Committed per view; the plane is then restored before the next part so each
                    // view sets its own.
                    TSManager.DrawingHandler.GetActiveDrawing().CommitChanges();

                    WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
                }
            }
            finally
            {
                // Restores the original plane even when an exception ends the loop early.
                bool isTemporaryWorkPlaneChanged =
                    WorkPlaneHandler != null && OriginalTransformationPlane != null;

                if (isTemporaryWorkPlaneChanged)
                {
                    WorkPlaneHandler.SetCurrentTransformationPlane(
                        OriginalTransformationPlane);
                }
            }

            try
            {
                // Reselects the objects that were selected at the start; any exception thrown
                // while doing so is swallowed.
                bool selectedObjectsExist = selectedObjects != null && selectedObjects.Count > 0;

                if (selectedObjectsExist)
                {
                    ArrayList objectsToSelect = new ArrayList();
                    objectsToSelect.AddRange(selectedObjects);
                    TSManager.DrawingHandler.GetDrawingObjectSelector()
                        .SelectObjects(objectsToSelect, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Entry point: does nothing unless CheckInputSettingsFromUser finds a rebar class with a
        /// note position set.
        /// </summary>
        public void AssociativeNoteMain()
        {
            if (CheckInputSettingsFromUser())
            {
                StartProcess();
            }
        }
    }
}
