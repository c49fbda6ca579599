using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using ObsaVo;
using Tekla.Structures.Drawing;
using Xunit;

namespace DR002.Tests
{
    /// <summary>
    /// Each drawing job of the dialog run as a user runs it on the sample model (stubs/Host.cs format):
    /// beam 1 (0..4000 x 0..500 x -150..150) with stirrup group 11 (class 2, five bars at x = 200..3800),
    /// bottom bar 12 (class 3, y = 60, ends bent towards the front view's viewer) and top mesh 13 (class 4).
    /// Expected values are worked out by hand from the model and the macro's rules (comments).
    /// </summary>
    public class JobTests
    {
        /// <summary>Class row 1 = class 2 (stirrups), class row 2 = class 3 (bottom bar).</summary>
        internal static void Classes(MainForm form)
        {
            Sample.Field<TextBox>(form, "textBox4").Text = "2";
            Sample.Field<TextBox>(form, "textBox3").Text = "3";
        }

        internal static double[] P(XElement o)
        {
            return Sample.Xyz(o);
        }

        internal static int Rebar(XElement o)
        {
            return (int)o.Elements("uda").Single(u => (string)u.Attribute("name") == TSManager.RebarIDUDAPropertyName).Attribute("value");
        }

        [Fact]
        public void PartsJobDrawsEachClassRowSymbolOnTheLongestSegmentOfItsBars()
        {
            string model;
            int boxes = Sample.Job(m => Sample.Select(m, 101, "part", 1), f =>
            {
                Classes(f);
                Sample.Field<ComboBox>(f, "comboBox6").SelectedIndex = 7;     // row 2: number 7, red, height 5
                Sample.Field<ComboBox>(f, "comboBox19").SelectedIndex = 2;
                Sample.Field<TextBox>(f, "textBox26").Text = "5";
            }, "button1", out model);

            var symbols = Sample.Drawn(model, "C1", "Symbol");
            Assert.Equal(0, boxes);
            Assert.Equal(6, symbols.Count);                       // 5 stirrups (all visible) + bar 12; mesh not (Apply to = Rebars)
            XElement bar = symbols.Single(s => Rebar(s) == 12);
            // longest segment (150,60)-(3850,60); right top: x = 150 + 0.75 * 3700, y = 60 + 5/2 * 20 + 16/2
            Assert.Equal(new[] { 2925.0, 118, 0 }, P(bar));
            Assert.Equal(new[] { "Standard", "7", "0", "5", "Red" }, new[] { "file", "index", "angle", "height", "color" }.Select(a => (string)bar.Attribute(a)));
            // stirrups: longest segment (x,460)-(x,40), down: x + 8/2 * 20 + 10/2, y = 460 - 0.75 * 420, angle 270
            Assert.Equal(new[] { 285.0, 1185, 2085, 2985, 3885 }, symbols.Where(s => Rebar(s) == 11).Select(s => P(s)[0]));
            Assert.All(symbols.Where(s => Rebar(s) == 11), s => Assert.Equal(new[] { "145", "270", "84", "Green" },
                new[] { P(s)[1].ToString(), (string)s.Attribute("angle"), (string)s.Attribute("index"), (string)s.Attribute("color") }));
        }

        [Fact]
        public void ViewsJobDrawsSymbolsForEveryPartOfTheSelectedViews()
        {
            string model;
            Assert.Equal(0, Sample.Job(m => Sample.Id(m, 101).SetAttributeValue("selected", 1), f =>
            {
                Classes(f);
                Sample.Field<TextBox>(f, "textBox2").Text = "4";
                Sample.Field<ComboBox>(f, "comboBox106").SelectedIndex = 2;  // rebars and meshes
            }, "button2", out model));

            var symbols = Sample.Drawn(model, "C1", "Symbol");
            Assert.Equal(new[] { 5, 1, 6 }, new[] { 11, 12, 13 }.Select(id => symbols.Count(s => Rebar(s) == id)));
            // mesh: one symbol for the three coinciding long wires, one per cross wire (seen end-on)
            Assert.Equal(new[] { 2950.0, 554, 0 }, P(symbols.First(s => Rebar(s) == 13)));
        }

        [Fact]
        public void DrawingsJobDrawsInTheOpenAndListSelectedDrawingsAndReopensTheOpenOne()
        {
            string model;
            Assert.Equal(0, Sample.Job(m => Sample.Id(m, 200).SetAttributeValue("listSelected", 1), Classes, "button3", out model));

            Assert.Equal("C1", new DrawingHandler().GetActiveDrawing().Mark);
            Assert.Equal(6, Sample.Drawn(model, "C1", "Symbol").Count);
            var top = Sample.Drawn(model, "G1", "Symbol");
            // top view (scale 25, rep 1): bar 12 at view y 0 -> (2925, 0 + 4 * 25); stirrups shown first only,
            // their longest segment points out of the view -> beside its start (200, 110 + 100)
            Assert.Equal(new[] { "2925 100 0", "200 210 0" }, top.Select(s => (string)s.Attribute("points")));
        }

        [Fact]
        public void RebarsJobDrawsSymbolsOnlyForTheSelectedBars()
        {
            string model;
            Assert.Equal(0, Sample.Job(m => Sample.Select(m, 101, "rebar", 12), Classes, "button4", out model));

            XElement symbol = Sample.Drawn(model, "C1", "Symbol").Single();
            Assert.Equal(12, Rebar(symbol));
            Assert.Equal(new[] { 2925.0, 148, 0 }, P(symbol));
        }

        [Fact]
        public void LayersJobMatchesBarsByTheirHeightInThePart()
        {
            string model;
            Assert.Equal(0, Sample.Job(m =>
            {
                Sample.Id(m, 100).SetAttributeValue("open", null);
                Sample.Id(m, 200).SetAttributeValue("open", 1);
                Sample.Select(m, 201, "part", 1);
            }, f =>
            {
                Sample.Field<ComboBox>(f, "comboBox57").SelectedIndex = 1;
                Sample.Field<TextBox>(f, "textBox20").Text = "100";          // row 1: top 100 mm
                Sample.Field<TextBox>(f, "textBox24").Text = "100";          // row 5: bottom 100 mm
                Sample.Field<ComboBox>(f, "comboBox81").SelectedIndex = 5;   // row 5 symbol number
            }, "button1", out model));

            // top view: depth = model y - 250, part -250..250; bar 12 at -190 lies in row 5 (-250..-150),
            // the stirrups' longest segment (-210..210 deep) in no layer
            XElement symbol = Sample.Drawn(model, "G1", "Symbol").Single();
            Assert.Equal(12, Rebar(symbol));
            Assert.Equal("5", (string)symbol.Attribute("index"));
            Assert.Equal(new[] { 2925.0, 100, 0 }, P(symbol));
        }

        [Fact]
        public void RealShapeJobTurnsBendsPointingOutOfTheViewIntoTheDrawing()
        {
            // the front view turned a quarter round, so its axes are not the model's: view point = (y, 4000 - x)
            string model;
            Assert.Equal(0, Sample.Job(m =>
            {
                Sample.Select(m, 101, "part", 1);
                Sample.Id(m, 101).SetAttributeValue("csOrigin", "4000 0 0");
                Sample.Id(m, 101).SetAttributeValue("axisX", "0 1 0");
                Sample.Id(m, 101).SetAttributeValue("axisY", "-1 0 0");
            }, f =>
            {
                Classes(f);
                Sample.Field<ComboBox>(f, "comboBox111").SelectedIndex = 2;  // real shape only
            }, "button1", out model));

            Assert.Empty(Sample.Drawn(model, "C1", "Symbol"));
            var lines = Sample.Drawn(model, "C1", "Line");
            // bar 12: both 100 mm end bends turned into the view plane, in its line colour (red)
            Assert.Equal(new[] { "60 3850 0; -40 3850 0", "60 150 0; -40 150 0" },
                lines.Where(l => Rebar(l) == 12).Select(l => (string)l.Attribute("points")));
            Assert.All(lines.Where(l => Rebar(l) == 12), l => Assert.Equal("Red", (string)l.Attribute("color")));
            // each stirrup: its 220 mm leg and far 420 mm leg turned down from the near leg
            Assert.Equal(new[] { "40 3800 0; 40 3580 0", "40 3580 0; 460 3580 0" },
                lines.Where(l => Rebar(l) == 11).Take(2).Select(l => (string)l.Attribute("points")));
            Assert.Equal(10, lines.Count(l => Rebar(l) == 11));
        }

        [Fact]
        public void DimensionLinesJobDrawsDistributionAndAuxiliaryLinesToThePartEdges()
        {
            string model;
            Assert.Equal(0, Sample.Job(m =>
            {
                // a second group in the view: class 3, two bars along the beam at y = 150 and 350
                Sample.Select(m, 101, "part", 1);
                m.Element("drawing").AddBeforeSelf(XElement.Parse("<rebar id='14' part='1' kind='group' class='3' size='12' name='SIDE' pos='R3' start='100 150 -50' end='100 350 -50'>" +
                    "<bar>100 150 -50; 3900 150 -50</bar><bar>100 350 -50; 3900 350 -50</bar></rebar>"));
                Sample.Id(m, 101).Add(XElement.Parse("<rebar ref='14' rep='2' vis='1' color='1' line='1'/>"));
            }, f =>
            {
                Classes(f);
                Sample.Field<ComboBox>(f, "comboBox109").SelectedIndex = 3;  // distribution lines and 2 dimension lines
                Sample.Field<TextBox>(f, "textBox37").Text = "5";
                Sample.Field<TextBox>(f, "textBox38").Text = "10";
            }, "button1", out model));

            // each group: its distribution line with the chosen attribute file, then its first and last bar to the
            // part edges (200 and 150 > 10 mm), 5 mm offset, free placing, aux attribute file; all with its rebar id
            Assert.Equal(new[]
            {
                "11|200 250 0; 3800 250 0|standard|0||Fixed", "11|200 250 0; 0 250 0||5|standard|Free", "11|3800 250 0; 4000 250 0||5|standard|Free",
                "14|2000 150 0; 2000 350 0|standard|0||Fixed", "14|2000 150 0; 2000 0 0||5|standard|Free", "14|2000 350 0; 2000 500 0||5|standard|Free",
            }, Sample.Drawn(model, "C1", "StraightDimension").Select(d => Rebar(d) + "|" + (string)d.Attribute("points") + "|" + (string)d.Element("applied")?.Attribute("value") + "|" +
                string.Join("|", new[] { "distance", "attributes", "placing" }.Select(a => (string)d.Attribute(a)))));
        }

        [Fact]
        public void NotesJobPutsAssociativeNotesAtBarStartAndEnd()
        {
            Action<MainForm> notes = f =>
            {
                Sample.Field<ComboBox>(f, "comboBox111").SelectedIndex = 0;  // no symbols
                Sample.Field<ComboBox>(f, "comboBox107").SelectedIndex = 1;  // notes for rebars
                Sample.Field<TextBox>(f, "textBox5").Text = "3";
                Sample.Field<ComboBox>(f, "comboBox25").SelectedIndex = 1;   // start: top, inside
                Sample.Field<ComboBox>(f, "comboBox29").SelectedIndex = 4;   // end: bottom, outside
            };
            // the drawing window showing the whole sheet, and panned so that its edges lie at positive sheet coordinates
            foreach (string[] window in new[] { new string[2], new[] { "30 110", "450 407" } })
            {
                string model;
                Assert.Equal(0, Sample.Job(m =>
                {
                    Sample.Select(m, 101, "part", 1);
                    Sample.Id(m, 100).SetAttributeValue("windowMin", window[0]);
                    Sample.Id(m, 100).SetAttributeValue("windowMax", window[1]);
                }, notes, "button1", out model));

                var marks = Sample.Drawn(model, "C1", "Mark");
                Assert.Equal(new[] { "12", "12" }, marks.Select(n => (string)n.Attribute("object")));
                // end segments point out of the view: note beside the bar end, half the note (7 * 20 / 2)
                // plus half the diameter and the diameter (rep 2) above the start and below the end
                Assert.Equal(new[] { "150 154 0", "3850 -34 0" }, marks.Select(n => (string)n.Attribute("points")));
            }

            // a second drawing of the beam (C2, a copy of C1) selected in the drawing list: both get the notes
            string both;
            Assert.Equal(0, Sample.Job(m =>
            {
                XElement copy = new XElement(Sample.Id(m, 100));
                copy.SetAttributeValue("id", 300);
                copy.SetAttributeValue("mark", "C2");
                copy.SetAttributeValue("open", null);
                copy.SetAttributeValue("listSelected", 1);
                copy.Element("view").SetAttributeValue("id", 301);
                m.Add(copy);
            }, notes, "button3", out both));
            Assert.Equal(new[] { 2, 2 }, new[] { "C1", "C2" }.Select(d => Sample.Drawn(both, d, "Mark").Count));
        }

        [Fact]
        public void DeleteRemovesTheObjectsDrawnBeforeSoARepeatedRunDrawsThemOnce()
        {
            string model;
            Assert.Equal(0, Sample.Job(m => Sample.Select(m, 101, "part", 1), f =>
            {
                Classes(f);
                Sample.Field<ComboBox>(f, "comboBox111").SelectedIndex = 3;  // symbols and real shape
                Sample.Field<ComboBox>(f, "comboBox109").SelectedIndex = 5;  // 2 auxiliary dimension lines
                Sample.Field<TextBox>(f, "textBox38").Text = "10";
                Sample.Field<ComboBox>(f, "comboBox107").SelectedIndex = 1;
                Sample.Field<TextBox>(f, "textBox5").Text = "3";
                Sample.Field<ComboBox>(f, "comboBox25").SelectedIndex = 3;
                foreach (string keepOrDelete in new[] { "comboBox112", "comboBox113", "comboBox114", "comboBox115" })
                    Sample.Field<ComboBox>(f, keepOrDelete).SelectedIndex = 1;
            }, "button1", out model, 2));

            Assert.Equal(new[] { 6, 12, 2, 1 }, new[] { "Symbol", "Line", "StraightDimension", "Mark" }.Select(t => Sample.Drawn(model, "C1", t).Count));
        }

        [Fact]
        public void WrongInputIsRefusedWithAMessageAndNothingIsDrawn()
        {
            Action<XElement> part = m => Sample.Select(m, 101, "part", 1);
            var cases = new Tuple<Action<XElement>, Action<MainForm>, string>[]
            {
                Tuple.Create(part, (Action<MainForm>)(f => Sample.Field<TextBox>(f, "textBox4").Text = "2a"), "button1"),
                Tuple.Create(part, (Action<MainForm>)(f => { Classes(f); Sample.Field<TextBox>(f, "textBox27").Text = "0.5"; }), "button1"),
                Tuple.Create(part, (Action<MainForm>)(f => { Sample.Field<ComboBox>(f, "comboBox57").SelectedIndex = 1; Sample.Field<TextBox>(f, "textBox20").Text = "x"; }), "button1"),
                Tuple.Create(part, (Action<MainForm>)(f => { Classes(f); Sample.Field<ComboBox>(f, "comboBox109").SelectedIndex = 4; Sample.Field<TextBox>(f, "textBox37").Text = "a"; Sample.Field<TextBox>(f, "textBox38").Text = "1"; }), "button1"),
                Tuple.Create(part, (Action<MainForm>)(f => { Classes(f); Sample.Field<ComboBox>(f, "comboBox109").SelectedIndex = 4; Sample.Field<TextBox>(f, "textBox38").Text = ""; }), "button1"),
                Tuple.Create((Action<XElement>)(m => { }), (Action<MainForm>)Classes, "button1"),
                Tuple.Create((Action<XElement>)(m => { }), (Action<MainForm>)Classes, "button2"),
                Tuple.Create((Action<XElement>)(m => { }), (Action<MainForm>)Classes, "button4"),
                Tuple.Create((Action<XElement>)(m => Sample.Id(m, 100).SetAttributeValue("open", null)), (Action<MainForm>)Classes, "button1"),
                Tuple.Create((Action<XElement>)(m => Sample.Id(m, 100).SetAttributeValue("open", null)), (Action<MainForm>)Classes, "button3"),
            };
            foreach (var c in cases)
            {
                string model;
                Assert.Equal(1, Sample.Job(c.Item1, c.Item2, c.Item3, out model));
                Assert.False(Directory.Exists(Path.Combine(model, "drawings")));
            }
        }
    }
}
