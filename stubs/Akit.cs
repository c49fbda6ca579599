// Stand-in for Tekla Structures (not the real API): the macro's Akit interface and a recording
// implementation that acts out the dialog sequences this project's macro sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.StandIn;

namespace Tekla.Technology.Akit
{
    public interface IScript
    {
        void Callback(string name, string parameter, string target);
        void ValueChange(string dialog, string field, string value);
        void PushButton(string button, string dialog);
        void TabChange(string dialog, string tabs, string page);
        void TableSelect(string dialog, string table, int[] rows);
        void CommandStart(string command, string prompt, string target);
        void CommandEnd();
        void MouseDown(string window, string target, int x, int y, int button);
        void MouseUp(string window, string target, int x, int y, int button);
    }
}

namespace Tekla.Structures.StandIn
{
    /// <summary>The host's IScript: records every call in Host.Calls and does what the dialogs would.</summary>
    public class AkitStandIn : MarshalByRefObject, Tekla.Technology.Akit.IScript
    {
        const string NoteDialog = "AssociativeNoteXCrossGUI_dialogAssociativeNoteXCross";
        readonly Dictionary<string, string> values = new Dictionary<string, string>(); // "dialog|field" -> value
        string noteAttributes = "";
        int pickX, pickY;

        public List<string> Calls => Host.Calls;
        public override object InitializeLifetimeService() => null;

        void Record(string name, params object[] args) => Host.Calls.Add(name + "(" + string.Join(", ", args.Select(a => a is int[] r ? "[" + string.Join(" ", r) + "]" : a is string ? "\"" + a + "\"" : a.ToString())) + ")");
        string Value(string dialog, string field) => values.TryGetValue(dialog + "|" + field, out var v) ? v : "";
        static Drawing.Drawing D => Host.Active;
        static List<DrawingObject> Selected => D == null ? new List<DrawingObject>() : D.Selected.Select(D.Record).Where(o => o != null).ToList();

        public void Callback(string name, string parameter, string target)
        {
            Record("Callback", name, parameter, target);
            if (name == "acmdUpdateAttributesForAuxiliaryStraightDimFromSelected") DimensionAcrossSelectedGroups();
            else if (name == "PickPointDone") NoteAtPickedPoint();
        }

        /// <summary>
        /// In this stub the value is only kept for the PushButton handling below and no field
        /// changes, whereas Tekla Structures sets the field in the dialog.
        /// </summary>
        public void ValueChange(string dialog, string field, string value)
        {
            Record("ValueChange", dialog, field, value);
            values[dialog + "|" + field] = value;
        }

        /// <summary>
        /// Only the button and dialog pairs below have an effect here, and any other button is just
        /// recorded; in Tekla Structures pushing a button runs that dialog's own action.
        /// </summary>
        public void PushButton(string button, string dialog)
        {
            Record("PushButton", button, dialog);
            if (button == "okButton" && dialog == "Modifica.Dialog_Types_Show_Pop_Up") WriteShowPopUpFile();
            else if (button == "Modify.PushButton" && dialog == "ReinforcementSymbol") Apply("Symbol", Value(dialog, "Symbols.ReinforcementSymbolCodeField"));
            else if (button == "Modify.PushButton" && dialog == "ChangeReinforcement.Dialog") Apply("Symbol", Value(dialog, "Symbols.ReinforcementSymbolFileField1"));
            else if (button == "assign" && dialog == "view1") Apply("DimensionAttributes", Value("view1", "right_listbox"));
            else if (button == "apply" && dialog == NoteDialog) noteAttributes = Value(NoteDialog, "tabAssociativeNoteX_id_attributes_attrib_chooserListBox");
        }

        /// <summary>
        /// TabChange, TableSelect, CommandStart, CommandEnd and MouseDown only record the call in
        /// this stub. In Tekla Structures they switch the tab, select the table rows, start or end
        /// the command, and press the mouse in the window.
        /// </summary>
        public void TabChange(string dialog, string tabs, string page) => Record("TabChange", dialog, tabs, page);
        public void TableSelect(string dialog, string table, int[] rows) => Record("TableSelect", dialog, table, rows);
        public void CommandStart(string command, string prompt, string target) => Record("CommandStart", command, prompt, target);
        public void CommandEnd() => Record("CommandEnd");
        public void MouseDown(string window, string target, int x, int y, int button) => Record("MouseDown", window, target, x, y, button);
        public void MouseUp(string window, string target, int x, int y, int button) { Record("MouseUp", window, target, x, y, button); pickX = x; pickY = y; }

        static void Apply(string name, string value) { foreach (var o in Selected) o.Applied[name] = value; }

        // TCUSTOM.REB in the model's attributes folder, from the selected reinforcement's drawing attributes.
        static void WriteShowPopUpFile()
        {
            var r = Selected.OfType<ReinforcementBase>().FirstOrDefault();
            if (r == null) return;
            var a = r.Attributes;
            var lines = r is ReinforcementMesh m
                ? new[] { "Mesh/Rep " + a.ReinforcementRepresentation, "Mesh/VisLong " + a.ReinforcementVisibility, "Mesh/VisCros " + m.CrossVisibility }
                : new[] { "Rebar/Rep " + a.ReinforcementRepresentation, "Rebar/GrVis " + a.ReinforcementVisibility, "Rebar/Color " + (int)a.VisibleLines.Color, "Rebar/Line " + (int)a.VisibleLines.Type };
            var dir = Path.Combine(Host.ModelPath, "attributes");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "TCUSTOM.REB"), lines);
        }

        // A straight dimension in its view from the first bar to the last bar of each selected rebar group.
        static void DimensionAcrossSelectedGroups()
        {
            foreach (var g in Selected.OfType<ReinforcementGroup>())
            {
                var view = (Drawing.View)g.GetView();
                var rebar = Host.ModelObjectById(g.ModelIdentifier.ID) as Tekla.Structures.Model.Reinforcement;
                if (view == null || rebar == null || rebar.Bars.Count < 2) continue;
                var toView = new Tekla.Structures.Model.TransformationPlane(view.DisplayCoordinateSystem).TransformationMatrixToLocal;
                List<Point> first = rebar.Bars[0], last = rebar.Bars[rebar.Bars.Count - 1];
                int k = 0; double best = -1; // middle of the first bar's longest leg
                for (int i = 0; i + 1 < first.Count; i++) { double l = Distance.PointToPoint(first[i], first[i + 1]); if (l > best) { best = l; k = i; } }
                Point Mid(List<Point> b) { var p = toView.Transform(new Point((b[k].X + b[k + 1].X) / 2, (b[k].Y + b[k + 1].Y) / 2, (b[k].Z + b[k + 1].Z) / 2)); p.Z = 0; return p; }
                if (last.Count < k + 2) continue;
                Point s = Mid(first), e = Mid(last);
                var d = new Vector(e - s);
                if (d.GetLength() < 1e-6) continue;
                new StraightDimension(view, s, e, new Vector(-d.Y, d.X, 0).Unit(), 0, new StraightDimensionSet.StraightDimensionSetAttributes()).Insert();
            }
        }

        // An associative note for the selected object at the sheet point under the picked pixel.
        void NoteAtPickedPoint()
        {
            var target = Selected.FirstOrDefault();
            if (D == null || target == null || Host.WindowWidth <= 0 || Host.WindowHeight <= 0) return;
            var s = new Point(D.WindowMin.X + pickX * (D.WindowMax.X - D.WindowMin.X) / Host.WindowWidth, D.WindowMax.Y - pickY * (D.WindowMax.Y - D.WindowMin.Y) / Host.WindowHeight, 0);
            var view = D.Objects.OfType<Drawing.View>().FirstOrDefault(v => v.Holds(s));
            var mark = new Mark { Owner = D, ViewId = view?.Id ?? 0, InsertionPoint = view?.ToView(s) ?? s, Scale = view?.Attributes.Scale ?? 1,
                Associated = (target as Drawing.ModelObject)?.ModelIdentifier.ID ?? target.Id, Attributes = noteAttributes };
            mark.Insert();
        }
    }
}
