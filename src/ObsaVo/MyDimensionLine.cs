/*
 * Adds dimension lines for reinforcement bars in a Tekla drawing view, in the way the
 * CreateDimensionLines setting selects. For each rebar, CreateDimensionLinesForRebarsInView lists
 * the view's straight dimensions and then runs the auxiliary-dimension command on that bar through
 * the Akit macro interface. Comparing the list with the view's dimensions afterwards finds the
 * dimension the command made. That dimension is then turned into a distribution dimension, used as
 * the base for extra dimensions from its ends to the part outline, or both, or used only for its
 * geometry and deleted. The drawing selection is shared state: each macro step selects objects,
 * runs a command on the selection and then clears it. Each created dimension gets the owning part
 * and rebar IDs through TSManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using LINE = Tekla.Structures.Geometry3d.Line;
using VECTOR = Tekla.Structures.Geometry3d.Vector;

namespace ObsaVo
{
    /// <summary>
    /// Settings are plain properties with defaults from the constructor, so callers set them before
    /// calling CreateDimensionLinesForRebarsInView.
    /// </summary>
    public class MyDimensionLine
    {
        private TSManager _tsmanager;
        public TSManager TSManager
        {
            get { return _tsmanager; }
        }

        /// <summary>
        /// NO turns everything off; the other values choose whether the auxiliary dimension becomes
        /// a distribution dimension and whether end dimensions are added; SMALLEST keeps only the
        /// shorter of the two end measurements, 2 keeps both.
        /// </summary>
        public enum CreateDimensionLinesOptions
        {
            NO,
            ONLY_DISTRIBUTION_LINES,
            DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE,
            DISTRIBUTION_LINES_AND_2_DIMENSION_LINES,
            ONLY_SMALLEST_DIMENSION_LINE,
            ONLY_2_DIMENSION_LINES
        }

        private CreateDimensionLinesOptions _createDimensionLines;
        public CreateDimensionLinesOptions CreateDimensionLines
        {
            get { return _createDimensionLines; }
            set { _createDimensionLines = value; }
        }

        /// <summary>
        /// Attribute file name typed into the dimension dialog's list box before show and assign
        /// are pressed.
        /// </summary>
        private string _dimensionLinesAttributeFile;
        public string DimensionLinesAttributeFile
        {
            get { return _dimensionLinesAttributeFile; }
            set { _dimensionLinesAttributeFile = value; }
        }

        /// <summary>
        /// Loaded by LoadAttributes for every end dimension that MyCreateDimensionLine inserts.
        /// </summary>
        private string _auxiliaryDimensionLinesAttributeFile;
        public string AuxiliaryDimensionLinesAttributeFile
        {
            get { return _auxiliaryDimensionLinesAttributeFile; }
            set { _auxiliaryDimensionLinesAttributeFile = value; }
        }

        /// <summary>
        /// In the modes that keep the distribution dimension, this is added to that dimension's own
        /// offset; in the ONLY modes it is used alone as the distance.
        /// </summary>
        private double _auxiliaryDimensionLinesOffset;
        public double AuxiliaryDimensionLinesOffset
        {
            get { return _auxiliaryDimensionLinesOffset; }
            set { _auxiliaryDimensionLinesOffset = value; }
        }

        /// <summary>
        /// An end measurement must exceed this by more than 0.0001 to be dimensioned; with a
        /// minimum of 50, a distance of 50 gives no dimension.
        /// </summary>
        private double _auxiliaryDimensionLinesMinimumDistance;
        public double AuxiliaryDimensionLinesMinimumDistance
        {
            get { return _auxiliaryDimensionLinesMinimumDistance; }
            set { _auxiliaryDimensionLinesMinimumDistance = value; }
        }

        /// <summary>
        /// With the NO default, CreateDimensionLinesForRebarsInView returns at once until the
        /// option is changed.
        /// </summary>
        public MyDimensionLine(TSManager tsManager)
        {
            this._tsmanager = tsManager;
            this._createDimensionLines = CreateDimensionLinesOptions.NO;
            this._dimensionLinesAttributeFile = "";
            this._auxiliaryDimensionLinesAttributeFile = "";
            this._auxiliaryDimensionLinesOffset = 0.0;
            this._auxiliaryDimensionLinesMinimumDistance = 0.0;
        }

        // Vytvoření rozdělovací kóty
        private void MyCreateDistributionDimension(List<DimensionBase> newDimensions)
        {
            // SelectObjects takes an ArrayList, so the typed list is copied into one.
            ArrayList objectsToSelect = new ArrayList();

            foreach (DimensionBase dimension in newDimensions)
            {
                objectsToSelect.Add(dimension);
            }

            // With nothing to select, the dialog steps below would act on whatever is selected, so
            // the method returns first.
            if (objectsToSelect.Count == 0)
                return;

            TSManager.
                DrawingHandler.
                GetDrawingObjectSelector().
                SelectObjects(objectsToSelect, false);

            // Order matters: selection must exist before the callback, and the file name must be
            // set before show loads it and assign applies it to the selected dimensions.
            TSManager.Akit.Callback("acmdUpdateAttributesForExtrStraightDimSetIfSelected",
                "main_frame", "view1");

            TSManager.Akit.
                ValueChange("view1", "right_listbox", DimensionLinesAttributeFile);

            TSManager.Akit.PushButton("show", "view1");
            TSManager.Akit.PushButton("assign", "view1");

            TSManager.Akit.PushButton("close", "view1");

            // Clearing the selection keeps the next macro command from acting on this dimension as
            // well.
            TSManager.DrawingHandler.GetDrawingObjectSelector().UnselectAllObjects();
        }

        // Vytvoření auxiliary kótovací linie
        private void MyCreateAuxiliaryDimensionLines(List<MyBaseObject.ModelRebarInfo> rebars, Tekla.Structures.Drawing.View partDrawingView)
        {
            ArrayList objectsToSelect = new ArrayList();

            foreach (MyBaseObject.ModelRebarInfo rebar in rebars)
            {
                // RebarIndex points into TSManager.Reinforcements, so the drawing object for the
                // model rebar is selected, not the model object itself.
                objectsToSelect.Add(TSManager.Reinforcements[rebar.RebarIndex]);
            }

            if (objectsToSelect.Count == 0)
                return;

            TSManager.
                DrawingHandler.
                GetDrawingObjectSelector().
                SelectObjects(objectsToSelect, false);

            // The command creates an auxiliary straight dimension for the selected bars but
            // returns nothing; callers find it by comparing the view's dimensions before and
            // after.
            TSManager.Akit.Callback("acmdUpdateAttributesForAuxiliaryStraightDimFromSelected",
                "main_frame", "view1");

            TSManager.DrawingHandler.GetDrawingObjectSelector().UnselectAllObjects();
        }

        // Nalezení nové kóty, která není v seznamu původních kót
        private StraightDimension FindNewDimensionNotInOldDimensionsList(
            List<StraightDimension> oldDimensions,
            List<StraightDimension> newDimensions)
        {
            // Scans the new list in order and returns the first dimension whose database object is
            // not in the old list; if the command made several, only the first is returned, and
            // null if none.
            StraightDimension dimension = null;
            int index = 0;

            while (index < newDimensions.Count)
            {
                if (oldDimensions.FindIndex(s => s.IsSameDatabaseObject(newDimensions[index])) == -1)
                {
                    dimension = newDimensions[index];
                    break;
                }

                ++index;
            }

            return dimension;
        }

        // Vytvoření kótovacích linií na začátku a na konci prvku
        private void MyCreateAuxiliaryDimensionLinesForLongParts(Tekla.Structures.Model.Part part, Tekla.Structures.Drawing.View drawingView, List<DimensionBase> distributionDimensions, int fatherPartID, int fatherRebarID)
        {
            // The probe segments run 10 units past the solid's bounding box, so they always cross
            // the whole outline at that end.
            const double REBAR_OFFSET = 10.0;
            double tolerance;
            Solid modelPartSolid;

            tolerance = REBAR_OFFSET;
            modelPartSolid = part.GetSolid();

            // These lines serve only as direction references for Parallel.LineToLine, so their
            // length does not matter.
            LINE xAxis = new Tekla.Structures.Geometry3d.Line(new Point(0, 0, 0), new Point(modelPartSolid.MaximumPoint.X, 0, 0));
            LINE yAxis = new Tekla.Structures.Geometry3d.Line(new Point(0, 0, 0), new Point(0, modelPartSolid.MaximumPoint.Y, 0));
            for (int i = 0; i < distributionDimensions.Count; i++)
            {
                StraightDimension distributionLine = distributionDimensions[i] as StraightDimension;

                if (distributionLine != null)
                {
                    LINE line = new Tekla.Structures.Geometry3d.Line(distributionLine.StartPoint, distributionLine.EndPoint);
                    // The up direction is flattened to the view plane and scaled to the
                    // dimension's distance, giving the offset vector of the distribution line
                    // itself.
                    Vector upDirection = new Vector(distributionLine.UpDirection.X, distributionLine.UpDirection.Y, 0.0);
                    upDirection.Normalize(distributionLine.Distance);
                    Point startPoint = null;
                    Point endPoint = null;
                    Point sideStartPoint = null;
                    Point sideEndPoint = null;
                    Vector dimensionUpDirection = new Vector();
                    double dimensionDistance = 0.0;

                    if (Parallel.LineToLine(xAxis, line))
                    {
                        // startPoint is always the end with the smaller X and probes toward the
                        // minimum; for a dimension from X=200 to X=800 on a solid spanning
                        // 0..1000, the probes run 200 to -10 and 800 to 1010.
                        if (distributionLine.StartPoint.X < distributionLine.EndPoint.X)
                        {
                            startPoint = new Point(distributionLine.StartPoint.X, distributionLine.StartPoint.Y, 0.0);
                            endPoint = new Point(modelPartSolid.MinimumPoint.X - tolerance, distributionLine.StartPoint.Y, 0.0);
                            sideStartPoint = new Point(distributionLine.EndPoint.X, distributionLine.EndPoint.Y, 0.0);
                            sideEndPoint = new Point(modelPartSolid.MaximumPoint.X + tolerance, distributionLine.EndPoint.Y, 0);
                        }
                        else
                        {
                            startPoint = new Point(distributionLine.EndPoint.X, distributionLine.EndPoint.Y, 0.0);
                            endPoint = new Point(modelPartSolid.MinimumPoint.X - tolerance, distributionLine.EndPoint.Y, 0.0);
                            sideStartPoint = new Point(distributionLine.StartPoint.X, distributionLine.StartPoint.Y, 0.0);
                            sideEndPoint = new Point(modelPartSolid.MaximumPoint.X + tolerance, distributionLine.StartPoint.Y, 0);
                        }

                        // The new dimensions sit past the distribution line: with an offset vector
                        // of +30 in Y and an auxiliary offset of 20, tp ends 50 above startPoint
                        // and dimensionDistance is 50; with -30 it would be -10.
                        Vector upDir = new Vector(0.0, 1.0, 0.0);
                        upDir.Normalize(AuxiliaryDimensionLinesOffset);
                        Point tp = new Point(startPoint);
                        tp.Translate(upDirection.X, upDirection.Y, upDirection.Z);
                        tp.Translate(upDir.X, upDir.Y, upDir.Z);
                        dimensionDistance = tp.Y - startPoint.Y;
                        dimensionUpDirection = new Vector(0.0, 1.0, 0.0);
                    }
                    else if (Parallel.LineToLine(yAxis, line))
                    {
                        // Same construction for vertical dimensions, with the probes and the
                        // offset measured along X.
                        if (distributionLine.StartPoint.Y < distributionLine.EndPoint.Y)
                        {
                            startPoint = new Point(distributionLine.StartPoint.X, distributionLine.StartPoint.Y, 0.0);
                            endPoint = new Point(distributionLine.StartPoint.X, modelPartSolid.MinimumPoint.Y - tolerance, 0.0);
                            sideStartPoint = new Point(distributionLine.EndPoint.X, distributionLine.EndPoint.Y, 0.0);
                            sideEndPoint = new Point(distributionLine.EndPoint.X, modelPartSolid.MaximumPoint.Y + tolerance, 0);
                        }
                        else
                        {
                            startPoint = new Point(distributionLine.EndPoint.X, distributionLine.EndPoint.Y, 0.0);
                            endPoint = new Point(distributionLine.EndPoint.X, modelPartSolid.MinimumPoint.Y - tolerance, 0.0);
                            sideStartPoint = new Point(distributionLine.StartPoint.X, distributionLine.StartPoint.Y, 0.0);
                            sideEndPoint = new Point(distributionLine.StartPoint.X, modelPartSolid.MaximumPoint.Y + tolerance, 0);
                        }

                        Vector upDir = new Vector(1.0, 0.0, 0.0);
                        upDir.Normalize(AuxiliaryDimensionLinesOffset);
                        Point tp = new Point(startPoint);
                        tp.Translate(upDirection.X, upDirection.Y, upDirection.Z);
                        tp.Translate(upDir.X, upDir.Y, upDir.Z);
                        dimensionDistance = tp.X - startPoint.X;
                        dimensionUpDirection = new Vector(1.0, 0.0, 0.0);
                    }
                    else
                    {
                        // Dimensions that are neither horizontal nor vertical get no end
                        // dimensions.
                        continue;
                    }

                    ArrayList modelPartSolidIntersectionStart;
                    ArrayList modelPartSolidIntersectionEnd;
                    Point IntersectionStart;
                    Point IntersectionEnd;
                    // MaxValue stands for no intersection, so in the smallest mode the side that
                    // did hit the solid always compares as shorter.
                    double distanceStart = Double.MaxValue;
                    double distanceEnd = Double.MaxValue;

                    // Of all points where the probe crosses the solid, the farthest from the
                    // dimension end is taken, which is where the probe leaves the outline at that
                    // end of the part.
                    modelPartSolidIntersectionStart = modelPartSolid.Intersect(startPoint, endPoint);
                    IntersectionStart = SelectMaxDistanceFromPoint(startPoint, modelPartSolidIntersectionStart);

                    if (IntersectionStart != null)
                    {
                        distanceStart = Distance.PointToPoint(startPoint, IntersectionStart);
                    }

                    modelPartSolidIntersectionEnd = modelPartSolid.Intersect(sideStartPoint, sideEndPoint);
                    IntersectionEnd = SelectMaxDistanceFromPoint(sideStartPoint, modelPartSolidIntersectionEnd);

                    if (IntersectionEnd != null)
                    {
                        distanceEnd = Distance.PointToPoint(sideStartPoint, IntersectionEnd);
                    }


                    // In the ONLY modes the distribution dimension is deleted afterwards, so its
                    // offset is not added and the raw auxiliary offset is used.
                    if (CreateDimensionLines == CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE || CreateDimensionLines == CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
                    {
                        dimensionDistance = AuxiliaryDimensionLinesOffset;
                    }

                    if (CreateDimensionLines == CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE || CreateDimensionLines == CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE)
                    {
                        // The start end wins ties, and created is set even when its distance is
                        // below the minimum; with distanceStart 40, distanceEnd 120 and a minimum
                        // of 50, no dimension is made and the end side is not tried.
                        bool created = false;

                        if (IntersectionStart != null && distanceStart <= distanceEnd)
                        {
                            created = true;

                            if (distanceStart - AuxiliaryDimensionLinesMinimumDistance > 0.0001)
                            {
                                MyCreateDimensionLine(drawingView, startPoint, IntersectionStart, dimensionUpDirection, dimensionDistance, AuxiliaryDimensionLinesAttributeFile, fatherPartID, fatherRebarID);
                            }
                        }

                        if (!created && IntersectionEnd != null && distanceEnd <= distanceStart)
                        {
                            if (distanceEnd - AuxiliaryDimensionLinesMinimumDistance > 0.0001)
                            {
                                MyCreateDimensionLine(drawingView, sideStartPoint, IntersectionEnd, dimensionUpDirection, dimensionDistance, AuxiliaryDimensionLinesAttributeFile, fatherPartID, fatherRebarID);
                            }
                        }
                    }
                    else if (CreateDimensionLines == CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_2_DIMENSION_LINES || CreateDimensionLines == CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
                    {
                        // In the two-line modes each end is checked against the minimum on its
                        // own, so either, both or neither may be created.
                        if (IntersectionStart != null && distanceStart - AuxiliaryDimensionLinesMinimumDistance > 0.0001)
                        {
                            MyCreateDimensionLine(drawingView, startPoint, IntersectionStart, dimensionUpDirection, dimensionDistance, AuxiliaryDimensionLinesAttributeFile, fatherPartID, fatherRebarID);
                        }

                        if (IntersectionEnd != null && distanceEnd - AuxiliaryDimensionLinesMinimumDistance > 0.0001)
                        {
                            MyCreateDimensionLine(drawingView, sideStartPoint, IntersectionEnd, dimensionUpDirection, dimensionDistance, AuxiliaryDimensionLinesAttributeFile, fatherPartID, fatherRebarID);
                        }
                    }
                }
            }
        }

        // select point with maximum distance from given point
        private Point SelectMaxDistanceFromPoint(Point point, ArrayList points)
        {
            int index = 0;
            // Starting from MinValue means the first point is always taken; on equal distances the
            // earlier point is kept; an empty list returns null.
            double max = double.MinValue;

            for (int i = 0; i < points.Count; ++i)
            {
                double distance = Distance.PointToPoint(point, (Point)points[i]);

                if (distance > max)
                {
                    max = distance;
                    index = i;
                }
            }

            return points.Count > 0 ? (Point)points[index] : null;
        }

        // function creates straight dimension
        private void MyCreateDimensionLine(Tekla.Structures.Drawing.View drawingView, Point startPoint, Point endPoint, Vector upDirection, double distance, string file, int fatherPartID, int fatherRebarID)
        {
            StraightDimensionSet.StraightDimensionSetAttributes attributes = new StraightDimensionSet.StraightDimensionSetAttributes();
            attributes.LoadAttributes(file);

            // Placing is forced to Free after loading the file, so the distance passed in is kept
            // instead of being placed automatically.
            attributes.Placing.Placing = DimensionSetBaseAttributes.Placings.Free;

            // The points are copied so the caller's points are not shared with the inserted
            // dimension.
            StraightDimension dimension = new StraightDimension(drawingView, new Point(startPoint), new Point(endPoint), upDirection, distance, attributes);
            dimension.Insert();
            // Tagging needs the inserted dimension, so it follows Insert.
            TSManager.SaveInformationAboutObjectOwnerIntoUDA(dimension, fatherPartID, fatherRebarID);
        }

        // vytvoření kótovací linie nebo linií pro rebar
        public void CreateDimensionLinesForRebarsInView(Tekla.Structures.Drawing.View partDrawingView, Tekla.Structures.Model.Part modelPart, List<MyBaseObject.ModelRebarInfo> rebars)
        {
            if (CreateDimensionLines == CreateDimensionLinesOptions.NO)
                return;

            if (rebars.Count == 0)
                return;

            // Each rebar is handled on its own so that the before and after comparison gives
            // exactly the dimension for this bar; the old list is read right before the command
            // for the same reason.
            foreach (MyBaseObject.ModelRebarInfo rebar in rebars)
            {
                List<MyBaseObject.ModelRebarInfo> rebarList = new List<MyBaseObject.ModelRebarInfo>();
                rebarList.Add(rebar);

                List<StraightDimension> oldDimensions = TSManager.GetAllObjectsWithTypeFromView<StraightDimension>(partDrawingView);

                MyCreateAuxiliaryDimensionLines(rebarList, partDrawingView);
                List<StraightDimension> newDimensions = TSManager.GetAllObjectsWithTypeFromView<StraightDimension>(partDrawingView);

                StraightDimension newDimension = FindNewDimensionNotInOldDimensionsList(oldDimensions, newDimensions);
                // When the command made no dimension, the rebar is skipped without any message.
                if (newDimension != null)
                {
                    // definice DimensionBase seznamu
                    List<DimensionBase> dimensionBaseList = new List<DimensionBase>() { newDimension };

                    if (CreateDimensionLines == CreateDimensionLinesOptions.ONLY_DISTRIBUTION_LINES)
                    {
                        MyCreateDistributionDimension(dimensionBaseList);
                        // The father part ID and the rebar ID are written onto the distribution
                        // dimension so it can be traced to its bar.
                        TSManager.SaveInformationAboutObjectOwnerIntoUDA(newDimension, rebar.ModelRebar.Father.Identifier.ID, rebar.ModelRebar.Identifier.ID);
                    }
                    else if (CreateDimensionLines == CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE ||
                        CreateDimensionLines == CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_2_DIMENSION_LINES)
                    {
                        // The conversion runs before the end dimensions, so those are built from
                        // the dimension's points and distance after the distribution attributes
                        // are applied.
                        MyCreateDistributionDimension(dimensionBaseList);
                        TSManager.SaveInformationAboutObjectOwnerIntoUDA(newDimension, rebar.ModelRebar.Father.Identifier.ID, rebar.ModelRebar.Identifier.ID);

                        MyCreateAuxiliaryDimensionLinesForLongParts(modelPart, partDrawingView, dimensionBaseList, rebar.ModelRebar.Father.Identifier.ID, rebar.ModelRebar.Identifier.ID);
                    }
                    else if (CreateDimensionLines == CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE || CreateDimensionLines == CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
                    {
                        // vytvoření kótovacích linií na začátku a na konci prvku bez rozdělovací linie
                        MyCreateAuxiliaryDimensionLinesForLongParts(modelPart, partDrawingView, dimensionBaseList, rebar.ModelRebar.Father.Identifier.ID, rebar.ModelRebar.Identifier.ID);

                        // The auxiliary dimension is deleted only after the end dimensions have
                        // read its geometry; deleting it first would leave nothing to measure
                        // from.
                        for (int i = 0; i < dimensionBaseList.Count; i++)
                        {
                            dimensionBaseList[i].Delete();
                        }
                    }
                }
            }
        }
    }
}
