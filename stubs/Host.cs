// Stand-in for Tekla Structures (not the real API): the host's state, written for this project's macro.
// The model is a folder: <folder>/model.xml (read here) and <folder>/attributes/.
// Host.Open(folder) loads it; otherwise the first use loads the folder named by STANDIN_MODEL_PATH.
//
// model.xml (lengths in mm, points "x y z", point lists "x y z; x y z; ..."):
//   <model name="...">
//     <part id="1" name="BEAM" min="x y z" max="x y z"/>                 solid = axis-aligned box
//     <rebar id="11" part="1" kind="single|group|mesh|strand" class="2" size="12" name="..." pos="R1"
//            [longSize="8" crossSize="6"] [start="x y z" end="x y z"]>  (start/end: group/mesh; default first/last bar start)
//       <bar>x y z; x y z; ...</bar> ...                               one per bar / wire (global coordinates)
//     </rebar>
//     <drawing id="100" mark="C1" type="castunit|ga|multi" sheet="w h" [open="1"] [listSelected="1"]
//              [windowMin="x y" windowMax="x y"]>                      sheet area its window shows (default: the sheet)
//       <view id="101" name="Front" origin="x y" frame="x0 y0 x1 y1" scale="20"
//             csOrigin="x y z" axisX="x y z" axisY="x y z" [selected="1"]>   origin/frame in sheet mm
//         <part ref="1" [selected="1"]/>
//         <rebar ref="11" rep="1" vis="1" color="1" line="1" custom="0.5" [selected="1"]/>   group/single/strand
//         <rebar ref="13" rep="1" visLong="1" visCross="1" customLong="0.5" customCross="0.5"/>  mesh
//       </view>
//     </drawing>
//   </model>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using MPart = Tekla.Structures.Model.Part;
using DPart = Tekla.Structures.Drawing.Part;

namespace Tekla.Structures.StandIn
{
    public static class Host
    {
        static bool opened;
        static int nextId;
        static readonly Dictionary<int, Dictionary<string, object>> udas = new Dictionary<int, Dictionary<string, object>>();
        static readonly Dictionary<int, XElement> modelObjects = new Dictionary<int, XElement>();
        internal static List<Drawing.Drawing> Drawings = new List<Drawing.Drawing>();
        internal static Drawing.Drawing Active;
        static TransformationPlane plane = new TransformationPlane();
        internal static TransformationPlane Plane { get { Ensure(); return plane; } set { plane = value; } }
        internal static string ModelPath, ModelName;
        internal static bool Loaded;
        /// <summary>Every call the stand-in IScript received, in order.</summary>
        public static List<string> Calls = new List<string>();
        /// <summary>Client size (pixels) of the open drawing's window.</summary>
        public static int WindowWidth = 1200, WindowHeight = 850;

        /// <summary>Loads the model folder afresh and resets all in-memory state, selections and recorded calls.</summary>
        public static bool Open(string modelFolder)
        {
            opened = true; Loaded = false; nextId = 1;
            udas.Clear(); modelObjects.Clear(); Drawings.Clear(); Calls.Clear(); Active = null;
            plane = new TransformationPlane();
            ModelPath = modelFolder; ModelName = "";
            try
            {
                var root = XDocument.Load(Path.Combine(modelFolder, "model.xml")).Root;
                ModelName = (string)root.Attribute("name") ?? Path.GetFileName(modelFolder.TrimEnd('/', '\\'));
                nextId = root.Descendants().Select(e => (int?)e.Attribute("id") ?? 0).DefaultIfEmpty(0).Max() + 1;
                foreach (var e in root.Elements("part").Concat(root.Elements("rebar"))) modelObjects[(int)e.Attribute("id")] = e;
                foreach (var d in root.Elements("drawing")) LoadDrawing(d);
                Loaded = true;
            }
            catch (Exception) { Drawings.Clear(); modelObjects.Clear(); }
            SetActive(Active);
            return Loaded;
        }

        internal static void Ensure()
        {
            if (!opened) Open(Environment.GetEnvironmentVariable("STANDIN_MODEL_PATH") ?? "");
        }

        /// <summary>Sets the client size of the drawing window (the native user32 stand-in reports it).</summary>
        public static void SetDrawingWindow(int width, int height) { WindowWidth = width; WindowHeight = height; SetActive(Active); }

        [DllImport("user32standin")]
        static extern void standin_set_drawing_window(string title, int width, int height);

        internal static void SetActive(Drawing.Drawing d)
        {
            Active = d;
            try { standin_set_drawing_window(d == null ? "" : "Drawing - " + d.Mark, WindowWidth, WindowHeight); }
            catch (Exception) { } // no native stand-in (e.g. not under Mono): the window is simply not found
        }

        internal static int NewId() => nextId++;

        internal static bool SetUda(int id, string name, object value)
        {
            if (id == 0) return false;
            if (!udas.TryGetValue(id, out var d)) udas[id] = d = new Dictionary<string, object>();
            d[name] = value;
            return true;
        }
        internal static object GetUda(int id, string name) => udas.TryGetValue(id, out var d) && d.TryGetValue(name, out var v) ? v : null;

        // Folders listed (';'-separated) in an advanced option.
        internal static IEnumerable<string> Folders(string option)
        {
            string v = "";
            if (!TeklaStructuresSettings.GetAdvancedOption(option, ref v)) return new string[0];
            return v.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Where(Directory.Exists);
        }

        static double D(XElement e, string a, double def = 0) => e.Attribute(a) == null ? def : double.Parse((string)e.Attribute(a), CultureInfo.InvariantCulture);
        static int I(XElement e, string a, int def = 0) => e.Attribute(a) == null ? def : (int)e.Attribute(a);
        internal static Point P(string s)
        {
            var v = s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Point(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }
        static Point P(XElement e, string a) => e.Attribute(a) == null ? null : P((string)e.Attribute(a));
        static List<Point> Pts(string s) => s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Where(x => x.Trim() != "").Select(P).ToList();

        // A fresh model object (Part or one of the reinforcement kinds) for an id, or null.
        internal static Model.ModelObject ModelObjectById(int id)
        {
            if (!modelObjects.TryGetValue(id, out var e)) return null;
            Model.ModelObject o;
            if (e.Name == "part") o = new MPart { Min = P(e, "min"), Max = P(e, "max") };
            else
            {
                var bars = e.Elements("bar").Select(b => Pts(b.Value)).ToList();
                Point start = P(e, "start") ?? bars[0][0], end = P(e, "end") ?? bars[bars.Count - 1][0];
                string size = (string)e.Attribute("size") ?? "";
                Reinforcement r;
                switch ((string)e.Attribute("kind"))
                {
                    case "group": r = new RebarGroup { Size = size, Start = start, End = end }; break;
                    case "mesh": r = new RebarMesh { LongitudinalSize = (string)e.Attribute("longSize") ?? "", CrossSize = (string)e.Attribute("crossSize") ?? "", Start = start, End = end }; break;
                    case "strand": r = new RebarStrand { Size = size }; break;
                    default: r = new SingleRebar { Size = size }; break;
                }
                r.Class = I(e, "class"); r.FatherId = I(e, "part"); r.Bars = bars;
                o = r;
            }
            o.Identifier = new Identifier(id);
            foreach (var a in e.Attributes()) o.Report[a.Name.LocalName.ToUpperInvariant()] = a.Value; // e.g. POS, NAME, SIZE
            return o;
        }

        internal static List<Model.ModelObject> RebarsOf(int partId) =>
            modelObjects.Values.Where(e => e.Name == "rebar" && I(e, "part") == partId).Select(e => ModelObjectById(I(e, "id"))).ToList();

        static void LoadDrawing(XElement d)
        {
            Drawing.Drawing dr;
            string type = (string)d.Attribute("type") ?? "";
            switch (type) { case "castunit": dr = new CastUnitDrawing(); break; case "ga": dr = new GADrawing(); break; case "multi": dr = new MultiDrawing(); break; default: dr = new Drawing.Drawing(); break; }
            dr.Id = I(d, "id", NewId()); dr.Mark = (string)d.Attribute("mark") ?? ""; dr.Type = type;
            var sheet = P(d, "sheet") ?? new Point(420, 297, 0);
            dr.SheetWidth = sheet.X; dr.SheetHeight = sheet.Y;
            dr.WindowMin = P(d, "windowMin") ?? new Point(); dr.WindowMax = P(d, "windowMax") ?? new Point(sheet.X, sheet.Y, 0);
            dr.Sheet = new ContainerView { Id = NewId(), Owner = dr };
            dr.ListSelected = I(d, "listSelected") == 1;
            foreach (var ve in d.Elements("view"))
            {
                var f = ((string)ve.Attribute("frame")).Split(' ').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                var v = new Drawing.View
                {
                    Id = I(ve, "id", NewId()), Owner = dr, Name = (string)ve.Attribute("name") ?? "", Origin = P(ve, "origin"),
                    FrameMin = new Point(f[0], f[1], 0), FrameMax = new Point(f[2], f[3], 0),
                    DisplayCoordinateSystem = new CoordinateSystem(P(ve, "csOrigin") ?? new Point(), new Vector(P(ve, "axisX") ?? new Point(1, 0, 0)), new Vector(P(ve, "axisY") ?? new Point(0, 1, 0)))
                };
                v.Attributes.Scale = D(ve, "scale", 1);
                Add(dr, v, ve);
                foreach (var oe in ve.Elements())
                {
                    int refId = I(oe, "ref");
                    var mo = ModelObjectById(refId);
                    Drawing.ModelObject o;
                    if (oe.Name == "part") o = new DPart();
                    else
                    {
                        ReinforcementBase rb;
                        if (mo is RebarGroup) rb = new ReinforcementGroup { ReinforcementCustomPosition = D(oe, "custom", 0.5) };
                        else if (mo is RebarMesh) rb = new ReinforcementMesh { ReinforcementCustomPositionLongitudinal = D(oe, "customLong", 0.5), ReinforcementCustomPositionCrossing = D(oe, "customCross", 0.5) };
                        else if (mo is RebarStrand) rb = new ReinforcementStrand();
                        else rb = new ReinforcementSingle();
                        rb.Attributes.ReinforcementRepresentation = I(oe, "rep", 1);
                        rb.Attributes.ReinforcementVisibility = I(oe, mo is RebarMesh ? "visLong" : "vis", 1);
                        rb.Attributes.VisibleLines.Color = (DrawingColors)I(oe, "color", 1);
                        rb.Attributes.VisibleLines.Type = (LineTypes)I(oe, "line", 1);
                        if (rb is ReinforcementMesh m) m.CrossVisibility = I(oe, "visCross", 1);
                        o = rb;
                    }
                    o.Id = NewId(); o.Owner = dr; o.ViewId = v.Id; o.ModelIdentifier = new Identifier(refId);
                    Add(dr, o, oe);
                }
            }
            Drawings.Add(dr);
            if (I(d, "open") == 1) Active = dr;
        }

        static void Add(Drawing.Drawing dr, DrawingObject o, XElement e)
        {
            dr.Objects.Add(o);
            if (I(e, "selected") == 1) dr.Selected.Add(o.Id);
        }

        // Writes <model folder>/drawings/<mark>.xml:
        //   <drawing id mark type sheet="w h">
        //     <object type="View|Part|ReinforcementGroup|Symbol|Line|StraightDimension|Mark|..." id view="view id (0 = sheet)"
        //             points="x y z; ..." (view coordinates, or sheet mm for view="0") + type attributes
        //             (Symbol: file index angle height color frame placing; Line: color lineType;
        //              StraightDimension: up distance attributes placing; Mark: object attributes; model objects: model)
        //             + <applied name value/> (set through dialogs) + <uda name type="string|int" value/>
        //   </drawing>
        internal static void WriteDrawing(Drawing.Drawing d)
        {
            var root = new XElement("drawing", new XAttribute("id", d.Id), new XAttribute("mark", d.Mark), new XAttribute("type", d.Type),
                new XAttribute("sheet", FormattableString.Invariant($"{d.SheetWidth} {d.SheetHeight}")));
            foreach (var o in d.Objects)
            {
                var e = new XElement("object", new XAttribute("type", o.GetType().Name), new XAttribute("id", o.Id), new XAttribute("view", o.ViewId));
                o.Write(e);
                foreach (var a in o.Applied) e.Add(new XElement("applied", new XAttribute("name", a.Key), new XAttribute("value", a.Value)));
                if (udas.TryGetValue(o.Id, out var u))
                    foreach (var a in u) e.Add(new XElement("uda", new XAttribute("name", a.Key), new XAttribute("type", a.Value is int ? "int" : "string"), new XAttribute("value", a.Value)));
                root.Add(e);
            }
            var dir = Path.Combine(ModelPath, "drawings");
            Directory.CreateDirectory(dir);
            string name = string.Concat(d.Mark.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c));
            new XDocument(root).Save(Path.Combine(dir, (name == "" ? d.Id.ToString() : name) + ".xml"));
        }
    }
}
