// Stand-in for Tekla Structures (not the real API): drawing side, written from this project's callers only.
// A Drawing keeps its objects as records (views included); enumerations hand out copies,
// Insert/Modify/Delete write them back. View objects use view coordinates; sheet objects sheet mm.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.StandIn;

namespace Tekla.Structures.Drawing
{
    public enum DrawingColors { Invisible = 0, Black = 1, Red, Green, Blue, Cyan, Yellow, Magenta, Gray }
    public enum LineTypes { Solid = 1, Dashed, Dotted, DashDot }
    public enum FrameTypes { None }

    // Only named by a using alias in MyAssociativeNote.cs; nothing of it is used.
    public class Color { }

    public class StringList : List<string> { }

    public static class SymbolLibrary
    {
        // Symbol files (*.sym) in the folders of advanced option XS_SYMBOL_PATH (';'-separated).
        public static StringList GetSymbolLibraries(bool withoutExtension)
        {
            var list = new StringList();
            foreach (var f in Host.Folders("XS_SYMBOL_PATH").SelectMany(d => Directory.GetFiles(d, "*.sym")).OrderBy(f => f))
            {
                var name = withoutExtension ? Path.GetFileNameWithoutExtension(f) : Path.GetFileName(f);
                if (!list.Contains(name)) list.Add(name);
            }
            return list;
        }
    }

    public class DrawingHandler
    {
        public DrawingHandler() { Host.Ensure(); }
        public bool GetConnectionStatus() => Host.Loaded;
        public Drawing GetActiveDrawing() => Host.Active;
        public DrawingObjectSelector GetDrawingObjectSelector() => new DrawingObjectSelector();
        public DrawingSelector GetDrawingSelector() => new DrawingSelector();
        /// <summary>
        /// showOnScreen is ignored here, while Tekla Structures shows the opened drawing only when
        /// it is true. A drawing not in the host's list leaves no drawing active, and the call
        /// returns false.
        /// </summary>
        public bool SetActiveDrawing(Drawing drawing, bool showOnScreen)
        {
            Host.SetActive(Host.Drawings.FirstOrDefault(d => d.Id == drawing?.Id));
            return Host.Active != null;
        }
        public bool CloseActiveDrawing(bool save)
        {
            if (Host.Active == null) return false;
            if (save) Host.Active.CommitChanges();
            Host.SetActive(null);
            return true;
        }
    }

    public class DrawingEnumerator
    {
        readonly List<Drawing> items; int i = -1;
        internal DrawingEnumerator(List<Drawing> items) { this.items = items; }
        public bool MoveNext() => ++i < items.Count;
        public Drawing Current => items[i];
    }

    public class DrawingObjectEnumerator
    {
        readonly List<DrawingObject> items; int i = -1;
        internal DrawingObjectEnumerator(IEnumerable<DrawingObject> items) { this.items = items.Select(o => o.Copy()).ToList(); }
        public bool MoveNext() => ++i < items.Count;
        public DrawingObject Current => items[i];
    }

    public abstract class DatabaseObject
    {
        internal int Id;
        public bool IsSameDatabaseObject(DatabaseObject other) => other != null && other.GetType() == GetType() && other.Id == Id;
        public bool SetUserProperty(string name, string value) => Host.SetUda(Id, name, value);
        public bool SetUserProperty(string name, int value) => Host.SetUda(Id, name, value);
        public bool GetUserProperty(string name, ref string value) { if (!(Host.GetUda(Id, name) is string v)) return false; value = v; return true; }
        public bool GetUserProperty(string name, ref int value) { if (!(Host.GetUda(Id, name) is int v)) return false; value = v; return true; }
    }

    public class Drawing : DatabaseObject
    {
        public string Mark = "";
        internal string Type = "";
        internal double SheetWidth, SheetHeight;
        internal Point WindowMin, WindowMax; // sheet area its window shows (lower left, upper right)
        internal ContainerView Sheet;
        internal List<DrawingObject> Objects = new List<DrawingObject>(); // views and everything in them
        internal List<int> Selected = new List<int>();
        internal bool ListSelected;
        public ContainerView GetSheet() => (ContainerView)Sheet.Copy();
        /// <summary>
        /// Modify changes nothing and always returns true in this stub, whereas Tekla Structures
        /// writes the drawing's changed properties; only CommitChanges writes anything here.
        /// </summary>
        public bool Modify() => true;
        public bool CommitChanges() { Host.WriteDrawing(this); return true; }
        internal ViewBase ViewOf(int viewId) => viewId == 0 ? Sheet : Objects.OfType<View>().FirstOrDefault(v => v.Id == viewId);
        internal DrawingObject Record(int id) => Objects.FirstOrDefault(o => o.Id == id);
    }

    public class CastUnitDrawing : Drawing { }
    public class GADrawing : Drawing { }
    public class MultiDrawing : Drawing { }

    public abstract class DrawingObject : DatabaseObject
    {
        internal Drawing Owner;
        internal int ViewId;
        internal Dictionary<string, string> Applied = new Dictionary<string, string>(); // values set through dialogs (Akit)
        internal DrawingObject Copy() => (DrawingObject)MemberwiseClone();
        internal void PlaceIn(ViewBase view) { Owner = view.Owner; ViewId = view is View ? view.Id : 0; }
        public ViewBase GetView() => (ViewBase)Owner.ViewOf(ViewId)?.Copy();
        public bool Insert()
        {
            if (Owner == null) return false;
            Id = Host.NewId();
            Owner.Objects.Add(Copy());
            return true;
        }
        public bool Modify()
        {
            int i = Owner?.Objects.FindIndex(o => o.Id == Id) ?? -1;
            if (i < 0) return false;
            Owner.Objects[i] = Copy();
            return true;
        }
        public bool Delete()
        {
            if (Owner == null || Owner.Objects.RemoveAll(o => o.Id == Id) == 0) return false;
            Owner.Selected.Remove(Id);
            return true;
        }
        /// <summary>
        /// Select here only reports whether the object is still in its drawing. Unlike Tekla
        /// Structures, it doesn't reload the stored properties into this instance.
        /// </summary>
        public bool Select() => Owner?.Record(Id) != null;
        // Adds type-specific attributes and points to the written-back drawing file.
        internal virtual void Write(XElement e) { }
    }

    public class RectangleBoundingBox
    {
        public Point MinPoint, MaxPoint;
        internal RectangleBoundingBox(Point min, Point max) { MinPoint = min; MaxPoint = max; }
        public double Width => MaxPoint.X - MinPoint.X;
        public double Height => MaxPoint.Y - MinPoint.Y;
        public Point GetCenterPoint() => new Point((MinPoint.X + MaxPoint.X) / 2, (MinPoint.Y + MaxPoint.Y) / 2, 0);
    }

    public abstract class ViewBase : DrawingObject
    {
        public DrawingObjectEnumerator GetAllObjects(Type type) =>
            new DrawingObjectEnumerator(Owner.Objects.Where(o => type.IsInstanceOfType(o) && (this is ContainerView || o.ViewId == Id)));
    }

    // The sheet: its enumeration covers the whole drawing.
    public class ContainerView : ViewBase { }

    public class View : ViewBase
    {
        public class ViewAttributes { public double Scale = 1; }
        public ViewAttributes Attributes = new ViewAttributes();
        public Point Origin = new Point();                     // sheet point of the view's 0,0
        public CoordinateSystem DisplayCoordinateSystem = new CoordinateSystem();
        internal Point FrameMin = new Point(), FrameMax = new Point(); // frame on the sheet
        internal string Name = "";
        public RectangleBoundingBox GetAxisAlignedBoundingBox() => new RectangleBoundingBox(new Point(FrameMin), new Point(FrameMax));
        public RectangleBoundingBox RestrictionBox => new RectangleBoundingBox(ToView(FrameMin), ToView(FrameMax));
        internal Point ToView(Point sheet) => new Point((sheet.X - Origin.X) * Attributes.Scale, (sheet.Y - Origin.Y) * Attributes.Scale, 0);
        internal bool Holds(Point s) => s.X >= FrameMin.X - 1e-6 && s.X <= FrameMax.X + 1e-6 && s.Y >= FrameMin.Y - 1e-6 && s.Y <= FrameMax.Y + 1e-6;
        internal override void Write(XElement e) => e.Add(new XAttribute("name", Name), new XAttribute("origin", Origin), new XAttribute("scale", Attributes.Scale));
    }

    public abstract class ModelObject : DrawingObject
    {
        public Identifier ModelIdentifier = new Identifier(0);
        internal override void Write(XElement e) => e.Add(new XAttribute("model", ModelIdentifier.ID));
    }

    public class Part : ModelObject { }

    public class LineTypeAttributes
    {
        public DrawingColors Color = DrawingColors.Black;
        public LineTypes Type = LineTypes.Solid;
    }

    public abstract class ReinforcementBase : ModelObject
    {
        public class ReinforcementBaseAttributes
        {
            public int ReinforcementRepresentation = 1, ReinforcementVisibility = 1;
            public LineTypeAttributes VisibleLines = new LineTypeAttributes();
        }
        public ReinforcementBaseAttributes Attributes = new ReinforcementBaseAttributes();
    }

    public class ReinforcementSingle : ReinforcementBase { }
    public class ReinforcementGroup : ReinforcementBase { public double ReinforcementCustomPosition; }
    public class ReinforcementMesh : ReinforcementBase { public double ReinforcementCustomPositionLongitudinal, ReinforcementCustomPositionCrossing; internal int CrossVisibility = 1; }
    public class ReinforcementStrand : ReinforcementBase { }

    public class Frame { public FrameTypes Type; }

    public class PreferredSymbolPlacingTypes
    {
        internal string Name;
        public static PreferredSymbolPlacingTypes PointPlacingType() => new PreferredSymbolPlacingTypes { Name = "Point" };
    }

    public class SymbolInfo
    {
        internal string SymbolFile; internal int SymbolIndex;
        public SymbolInfo(string file, int index) { SymbolFile = file; SymbolIndex = index; }
    }

    public class Symbol : DrawingObject
    {
        public class SymbolAttributes
        {
            public double Angle, Height;
            public DrawingColors Color = DrawingColors.Black;
            public Frame Frame = new Frame();
            public PreferredSymbolPlacingTypes PreferredPlacing;
        }
        internal Point InsertionPoint;
        internal SymbolInfo SymbolInfo;
        internal SymbolAttributes Attributes;
        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo info, SymbolAttributes attributes)
        { PlaceIn(view); InsertionPoint = new Point(insertionPoint); SymbolInfo = info; Attributes = attributes; }
        internal override void Write(XElement e) => e.Add(new XAttribute("points", InsertionPoint), new XAttribute("file", SymbolInfo.SymbolFile ?? ""),
            new XAttribute("index", SymbolInfo.SymbolIndex), new XAttribute("angle", Attributes.Angle), new XAttribute("height", Attributes.Height),
            new XAttribute("color", Attributes.Color), new XAttribute("frame", Attributes.Frame.Type), new XAttribute("placing", Attributes.PreferredPlacing?.Name ?? ""));
    }

    public class Line : DrawingObject
    {
        public class LineAttributes { public LineTypeAttributes Line = new LineTypeAttributes(); }
        internal Point StartPoint, EndPoint;
        internal LineAttributes Attributes;
        public Line(ViewBase view, Point startPoint, Point endPoint, LineAttributes attributes)
        { PlaceIn(view); StartPoint = new Point(startPoint); EndPoint = new Point(endPoint); Attributes = attributes; }
        internal override void Write(XElement e) => e.Add(new XAttribute("points", StartPoint + "; " + EndPoint),
            new XAttribute("color", Attributes.Line.Color), new XAttribute("lineType", Attributes.Line.Type));
    }

    public class DimensionSetBaseAttributes
    {
        public enum Placings { Free, Fixed }
        public class PlacingAttributes { public Placings Placing = Placings.Fixed; }
        public PlacingAttributes Placing = new PlacingAttributes();
        internal string FileName = "";
        // Succeeds when <name>.dim is in the model's attributes folder or an XSDRAWING_SETTINGS folder.
        public bool LoadAttributes(string name)
        {
            // Only the file's existence is checked and its name kept. None of its settings are
            // read into these attributes, unlike Tekla Structures, which loads them from the file.
            if (string.IsNullOrEmpty(name)) return false;
            var dirs = new[] { Path.Combine(Host.ModelPath ?? "", "attributes") }.Concat(Host.Folders("XSDRAWING_SETTINGS"));
            if (!dirs.Any(d => File.Exists(Path.Combine(d, name + ".dim")))) return false;
            FileName = name;
            return true;
        }
    }

    public class StraightDimensionSet
    {
        public class StraightDimensionSetAttributes : DimensionSetBaseAttributes { }
    }

    public abstract class DimensionBase : DrawingObject { }

    public class StraightDimension : DimensionBase
    {
        public Point StartPoint, EndPoint;
        public Vector UpDirection;
        public double Distance;
        internal StraightDimensionSet.StraightDimensionSetAttributes Attributes;
        public StraightDimension(ViewBase view, Point startPoint, Point endPoint, Vector upDirection, double distance, StraightDimensionSet.StraightDimensionSetAttributes attributes)
        { PlaceIn(view); StartPoint = new Point(startPoint); EndPoint = new Point(endPoint); UpDirection = new Vector(upDirection); Distance = distance; Attributes = attributes; }
        internal override void Write(XElement e) => e.Add(new XAttribute("points", StartPoint + "; " + EndPoint), new XAttribute("up", UpDirection),
            new XAttribute("distance", Distance), new XAttribute("attributes", Attributes.FileName), new XAttribute("placing", Attributes.Placing.Placing));
    }

    // Never created by the macro or the stand-in; the macro only enumerates them.
    public class AngleDimension : DimensionBase { }
    public class RadiusDimension : DimensionBase { }
    public class CurvedDimensionOrthogonal : DimensionBase { }
    public class CurvedDimensionRadial : DimensionBase { }

    // Associative note; created by the point pick (StandIn.AkitStandIn).
    public class Mark : DrawingObject
    {
        public Point InsertionPoint = new Point();
        internal int Associated;
        internal string Attributes = "";
        internal double Scale = 1;
        /// <summary>
        /// The box is a fixed 25 by 7 from the insertion point, times the mark's scale, rather than
        /// the extent of the note's content as in Tekla Structures.
        /// </summary>
        public RectangleBoundingBox GetAxisAlignedBoundingBox() => new RectangleBoundingBox(new Point(InsertionPoint),
            new Point(InsertionPoint.X + 25 * Scale, InsertionPoint.Y + 7 * Scale, 0));
        internal override void Write(XElement e) => e.Add(new XAttribute("points", InsertionPoint), new XAttribute("object", Associated), new XAttribute("attributes", Attributes));
    }
}

namespace Tekla.Structures.Drawing.UI
{
    // Selection in the open drawing.
    public class DrawingObjectSelector
    {
        static List<int> Sel => Host.Active?.Selected ?? new List<int>();
        public DrawingObjectEnumerator GetSelected() =>
            new DrawingObjectEnumerator(Sel.Select(id => Host.Active.Record(id)).Where(o => o != null).ToList());
        public bool SelectObject(DrawingObject o) { if (!Sel.Contains(o.Id)) Sel.Add(o.Id); return true; }
        // extend=false replaces the current selection
        public bool SelectObjects(ArrayList objects, bool extend)
        {
            if (!extend) Sel.Clear();
            foreach (DrawingObject o in objects) SelectObject(o);
            return true;
        }
        public bool UnselectAllObjects() { Sel.Clear(); return true; }
    }

    // Selection in the drawing list.
    public class DrawingSelector
    {
        public DrawingEnumerator GetSelected() => new DrawingEnumerator(Host.Drawings.Where(d => d.ListSelected).ToList());
    }
}
