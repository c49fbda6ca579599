namespace ObsaVo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Drawing;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;

    /// <summary>
    /// This class will be used as a parent class for all classes from which
    /// .NET drawing objects will be created.
    /// </summary>
    public class MyBaseObject
    {
        // Holds the information about the MainForm parent class.
        private MainForm mainForm;

        // Holds the information about the TSManager class.
        private TSManager tsManager;

        // Holds a list of rebar classes that are used to identify the right rebar during
        // choose of the objects in the Tekla Structures model.
        private List<RebarClassInfo> rebarClasses;

        // Specify if we want to create symbols for the rebars or for the meshes or both.
        private ApplyToObjectsOptions applyToObjects;

        // Holds a list of all start points of processed rebars.
        private PointList currentRebarStartPoints;

        // Holds a list of all end points of processed rebars.
        private PointList currentRebarEndPoints;

        // Holds information about all single rebars in the current view.
        private List<ModelRebarInfo> currentViewSingleRebars;

        // Holds information about all groups of rebars in the current view.
        private List<ModelRebarInfo> currentViewRebarGroups;

        // Holds information about all rebar meshes in the current view.
        private List<ModelRebarInfo> currentViewRebarMeshes;

        // Holds information about all rebar strands in the current view.
        private List<ModelRebarInfo> currentViewRebarStrands;

        // Model work plane handler.
        private WorkPlaneHandler mWorkPlaneHandler;

        // Stores the information about the original coordinate system.
        private TransformationPlane mOriginalTransformationPlane;

        // Simple constructor of the base object.
        public MyBaseObject(MainForm mainForm, TSManager tsManager)
        {
            this.mainForm = mainForm;
            this.tsManager = tsManager;
            this.rebarClasses = new List<RebarClassInfo>();
            this.applyToObjects = ApplyToObjectsOptions.REBARS_ONLY;
            this.currentRebarStartPoints = new PointList();
            this.currentRebarEndPoints = new PointList();
            this.currentViewSingleRebars = new List<ModelRebarInfo>();
            this.currentViewRebarGroups = new List<ModelRebarInfo>();
            this.currentViewRebarMeshes = new List<ModelRebarInfo>();
            this.currentViewRebarStrands = new List<ModelRebarInfo>();
            this.mWorkPlaneHandler = null;
            this.mOriginalTransformationPlane = null;
        }

        // Enumerator for the possible options describing what objects will be processed during the creation of the symbols.
        public enum ApplyToObjectsOptions
        {
            NOTHING,
            REBARS_ONLY,
            MESHES_ONLY,
            REBARS_AND_MESHES
        }

        // Structure with basic information about the model rebar / model mesh.
        public struct ModelRebarInfo
        {
            // The object in the Tekla Structures model.
            public Reinforcement ModelRebar;

            // Index of the settings for the processed model rebar.
            public int SettingsIndex;

            // Index of the drawing rebar in the list of reinforcements of the TSManager.
            public int RebarIndex;

            // List of the geometry points of the processed model rebar.
            public List<List<Point>> RebarPoints;

            // Position number of the rebar object.
            public string RebarPosition;
        }

        // Structure with the basic information about a rebar class.
        public struct RebarClassInfo
        {
            // Class of the rebar or mesh.
            public int RebarClass;

            // Index of the settings for the processed rebar class.
            public int SettingsIndex;
        }

        // Function will check if the given rebar class is present in the list of possible
        // rebar classes and if yes, function will return the index for the corresponding settings.
        public int GetIndexForGivenRebarClass (List<RebarClassInfo> classesOfRebars, int rebarClass)
        {
            return classesOfRebars.FindIndex(x => x.RebarClass == rebarClass);
        }

        // Function will check if there was already created a symbol for the given rebar at the exact same position
        // with the exact same geometry. If yes, function will set the rebarExists as true, otherwise will set
        // it as false.
        // Also we will detect if it is a single rebar where the StartPoint and the EndPoint have the same coordinates.
        public void CheckRebarGeometryPoints (List<Point> rebarGeometryPoints, out bool rebarExists, out bool sameEndPoints)
        {
            Point rebarStartPoint = new Point(rebarGeometryPoints[0]);
            Point rebarEndPoint = new Point(rebarGeometryPoints[rebarGeometryPoints.Count - 1]);

            // Set z coordinate of both points to zero. Symbols are created in the 3D plane, but
            // symbols in the 2D plane have no z value.
            rebarStartPoint.Z = 0;
            rebarEndPoint.Z = 0;

            int startPointIndex = this.currentRebarStartPoints.IndexOf(rebarStartPoint);
            int endPointIndex = this.currentRebarEndPoints.IndexOf(rebarEndPoint);

            // If we did not find a match for the start point or a match for the start point was not on the same position as the matched end point.
            if ((startPointIndex < 0) || (startPointIndex != endPointIndex))
            {
                // Add both start and end point into the corresponding lists.
                this.currentRebarStartPoints.Add(rebarStartPoint);
                this.currentRebarEndPoints.Add(rebarEndPoint);
                rebarExists = false;
            } // End of the condition above.
            else
            {
                rebarExists = true;
            }
            // Check the rebar geometry points - if the start and the end point have the exact same position.
            // In that case we will need to know about it during creation of the symbols.
            if (rebarStartPoint == rebarEndPoint)
            {
                sameEndPoints = true;
            }
            else
            {
                sameEndPoints = false;
            }
        }

        // Function checks if the rebar in the model has a perfect position perpendicular to the current view.
        public bool CheckCorrectRebarShape(Tekla.Structures.Drawing.View view, ModelRebarInfo rebarInfo, int currentBarIndex)
        {
            // Determine if the rebar is a single rebar or a group of rebars.
            if (rebarInfo.ModelRebar is SingleRebar || rebarInfo.ModelRebar is RebarGroup)
            {
                // List of all points with geometry of the rebar.
                List<List<Point>> rebarPoints = this.TSManager.GetRebarPoints(rebarInfo.ModelRebar, false);

                // Get the index of the longest part of the rebar point list.
                int longestPointsSectionIndex = this.TSManager.GetLongestRebarPartIndex(rebarPoints[currentBarIndex]);

                // Get the current work plane and view coordinate system.
                TransformationPlane workPlane = this.WorkPlaneHandler.GetCurrentTransformationPlane();

                // Get the index of the longest part of the rebar point list.
                int originalLongestIndex = this.TSManager.GetLongestRebarPartIndex(rebarInfo.RebarPoints[currentBarIndex]);

                Point coordinateSystemOrigin;
                Tekla.Structures.Geometry3d.Line longestSectionLine = new Tekla.Structures.Geometry3d.Line(new Point(rebarInfo.RebarPoints[currentBarIndex][originalLongestIndex].X, rebarInfo.RebarPoints[currentBarIndex][originalLongestIndex].Y, 0),
                                                new Point(rebarInfo.RebarPoints[currentBarIndex][originalLongestIndex + 1].X, rebarInfo.RebarPoints[currentBarIndex][originalLongestIndex + 1].Y, 0));

                coordinateSystemOrigin = new Point(rebarInfo.RebarPoints[currentBarIndex][originalLongestIndex]);
                CoordinateSystem coordinateSystem = new CoordinateSystem(coordinateSystemOrigin, longestSectionLine.Direction, new Vector(-longestSectionLine.Direction.Y, longestSectionLine.Direction.X, longestSectionLine.Direction.Z));
                TransformationPlane tp = new TransformationPlane(coordinateSystem);

                // Set new work plane at the start of the longest section of the rebar.
                this.WorkPlaneHandler.SetCurrentTransformationPlane(tp);
                List<Point> localRebarPoints = TransformPointsByGivenMatrix(tp.TransformationMatrixToLocal,
                                                                                rebarInfo.RebarPoints[currentBarIndex]);

                this.WorkPlaneHandler.SetCurrentTransformationPlane(workPlane);

                // Check if there are no points lying behind the start of the longest section, before the longest section of the rebar.
                for (int geometryPointIndex = (originalLongestIndex - 1); geometryPointIndex >= 0; geometryPointIndex--)
                {
                    double diff = localRebarPoints[originalLongestIndex].X - localRebarPoints[geometryPointIndex].X;
                    if (diff > 0.001)
                    {
                        return false;
                    }
                }

                // Check if there are no points lying beyond the end of the longest section, after the longest section of the rebar.
                for (int geometryPointIndex = (originalLongestIndex + 2); geometryPointIndex < localRebarPoints.Count; geometryPointIndex++)
                {
                    double diff = localRebarPoints[geometryPointIndex].X - localRebarPoints[originalLongestIndex + 1].X;
                    if (diff > 0.001)
                    {
                        return false;
                    }
                }

                for (int geometryPointIndex = 0; geometryPointIndex < localRebarPoints.Count; geometryPointIndex++)
                {
                    // Check if all points have the same Y coordinate as the longest section of the rebar.
                    double diff = Math.Abs(localRebarPoints[geometryPointIndex].Y - localRebarPoints[originalLongestIndex].Y);

                    if (diff > 0.001)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        // Function adds information about one processed rebar into a given rebar list.
        public void AddRebarInfoIntoRebarList (List<ModelRebarInfo> rebarList, Reinforcement modelRebar, int settingsIndex, int rebarIndex, List<List<Point>> rebarPoints)
        {
            ModelRebarInfo modelRebarInfo = new ModelRebarInfo()
            {
                ModelRebar = modelRebar,
                SettingsIndex = settingsIndex,
                RebarIndex = rebarIndex,
                RebarPoints = rebarPoints,
                RebarPosition = ""
            };
            // Get position number of the current rebar.
            modelRebar.GetReportProperty("POS", ref modelRebarInfo.RebarPosition);

            rebarList.Add(modelRebarInfo);
        }

        // Function will check if there are some rebars with same geometry.
        public List<ModelRebarInfo> RemoveInvisibleRebars (List<ModelRebarInfo> rebarList)
        {
            List<ModelRebarInfo> ImportantRebars = new List<ModelRebarInfo>();

            // Check each rebar to the rest of the rebars in the list, if there are not some with same geometry.
            while (rebarList.Count > 0)
            {
                ModelRebarInfo tmpModelInfo = rebarList[0];
                List<ModelRebarInfo> tmpInfo = rebarList.FindAll((x) =>
                {
                    bool sameClass = false;
                    bool sameRebars = false;
                    if (x.RebarPosition == tmpModelInfo.RebarPosition)
                    {
                        if (x.ModelRebar.Class == tmpModelInfo.ModelRebar.Class)
                        {
                            sameClass = true;
                        }
                    }
                    if (sameClass && this.CompareRebarPoints(x.RebarPoints, tmpModelInfo.RebarPoints))
                    {
                        sameRebars = true;
                    }
                    return sameRebars;
                });
                if (tmpInfo.Count > 0)
                {
                    ImportantRebars.Add(tmpInfo[0]);
                }
                rebarList.RemoveAll(x =>
                {
                    bool sameClass = false;
                    bool sameRebars = false;
                    if (x.RebarPosition == tmpModelInfo.RebarPosition)
                    {
                        if (x.ModelRebar.Class == tmpModelInfo.ModelRebar.Class)
                        {
                            sameClass = true;
                        }
                    }
                    if (sameClass && this.CompareRebarPoints(x.RebarPoints, tmpModelInfo.RebarPoints))
                    {
                        sameRebars = true;
                    }
                    return sameRebars;
                });
            }
            return ImportantRebars;
        }

        // Function compares two lists of rebar points and returns true if they are exactly the same.
        public bool CompareRebarPoints (List<List<Point>> firstRebarPoints, List<List<Point>> secondRebarPoints)
        {
            if (firstRebarPoints.Count != secondRebarPoints.Count)
            {
                return false;
            }
            else
            {
                // Process all pieces of the current rebar.
                for (int currentBarIndex = 0; currentBarIndex < firstRebarPoints.Count; currentBarIndex++)
                {
                    if (firstRebarPoints[currentBarIndex].Count != secondRebarPoints[currentBarIndex].Count)
                    {
                        return false;
                    }
                    else
                    {
                        for (int geometryPointsIndex = 0; geometryPointsIndex < firstRebarPoints[currentBarIndex].Count; geometryPointsIndex++)
                        {
                            Point A = new Point(firstRebarPoints[currentBarIndex][geometryPointsIndex].X, firstRebarPoints[currentBarIndex][geometryPointsIndex].Y, 0);
                            Point B = new Point(secondRebarPoints[currentBarIndex][geometryPointsIndex].X, secondRebarPoints[currentBarIndex][geometryPointsIndex].Y, 0);
                            if (A != B)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        // Transform the given list of points by the given matrix.
        public List<Point> TransformPointsByGivenMatrix(Matrix transformationMatrix, List<Point> pointsToTransform)
        {
            List<Point> transformedPoints = new List<Point>();

            for (int geometryPointIndex = 0; geometryPointIndex < pointsToTransform.Count; geometryPointIndex++)
            {
                Point transformedPoint = transformationMatrix.Transform(pointsToTransform[geometryPointIndex]);
                transformedPoints.Add(transformedPoint);
            }

            return transformedPoints;
        }

        // Virtual function that is used to check user settings in derived classes.
        public virtual bool CheckInputSettingsFromUser()
        {
            return false;
        }

        // One public property - to have access from derived classes.
        public MainForm MainForm
        {
            get
            {
                return mainForm;
            }
        }

        // One public property - to have access from derived classes.
        public TSManager TSManager
        {
            get
            {
                return tsManager;
            }
        }

        // One public property - to have access from derived classes.
        public List<RebarClassInfo> RebarClasses
        {
            get
            {
                return rebarClasses;
            }
        }

        // One public property - to have access from derived classes.
        public ApplyToObjectsOptions ApplyToObjects
        {
            get
            {
                return applyToObjects;
            }

            set
            {
                applyToObjects = value;
            }
        }

        // One public property - to have access from derived classes.
        public PointList CurrentRebarStartPoints
        {
            get
            {
                return currentRebarStartPoints;
            }
        }

        // One public property - to have access from derived classes.
        public PointList CurrentRebarEndPoints
        {
            get
            {
                return currentRebarEndPoints;
            }
        }

        // One public property - to have access from derived classes.
        public List<ModelRebarInfo> CurrentViewSingleRebars
        {
            get
            {
                return currentViewSingleRebars;
            }

            set
            {
                currentViewSingleRebars = value;
            }
        }

        // One public property - to have access from derived classes.
        public List<ModelRebarInfo> CurrentViewRebarGroups
        {
            get
            {
                return currentViewRebarGroups;
            }

            set
            {
                currentViewRebarGroups = value;
            }
        }

        // One public property - to have access from derived classes.
        public List<ModelRebarInfo> CurrentViewRebarMeshes
        {
            get
            {
                return currentViewRebarMeshes;
            }

            set
            {
                currentViewRebarMeshes = value;
            }
        }

        // One public property - to have access from derived classes.
        public List<ModelRebarInfo> CurrentViewRebarStrands
        {
            get
            {
                return currentViewRebarStrands;
            }

            set
            {
                currentViewRebarStrands = value;
            }
        }

        // One public property - to have access from derived classes.
        public WorkPlaneHandler WorkPlaneHandler
        {
            get
            {
                return mWorkPlaneHandler;
            }
            set
            {
                mWorkPlaneHandler = value;
            }
        }

        // One public property - to have access from derived classes.
        public TransformationPlane OriginalTransformationPlane
        {
            get
            {
                return mOriginalTransformationPlane;
            }
            set
            {
                mOriginalTransformationPlane = value;
            }
        }
    }

}
