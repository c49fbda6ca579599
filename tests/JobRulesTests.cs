using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using ObsaVo;
using Tekla.Structures.Drawing;
using Xunit;

namespace DR002.Tests
{
    /// <summary>
    /// The rules the drawing jobs rest on, each run through the form on the sample model (see JobTests).
    /// </summary>
    public class JobRulesTests
    {
        private static readonly Action<XElement> PartSelected = m => Sample.Select(m, 101, "part", 1);

        private static List<XElement> Run(Action<XElement> edit, Action<MainForm> set, string type = "Symbol", string mark = "C1")
        {
            string model;
            Assert.Equal(0, Sample.Job(edit, f => { JobTests.Classes(f); set(f); }, "button1", out model));
            return Sample.Drawn(model, mark, type);
        }

        private static string Xy(XElement o)
        {
            double[] p = JobTests.P(o);
            return p[0] + " " + p[1];
        }

        [Fact]
        public void SymbolPointIsAlongTheLongestSegmentByPositionAndBesideItByHalfTheSymbolAndBar()
        {
            // bar 12: (150,60) to (3850,60), offset 8/2 * 20 + 16/2 = 88; first stirrup: (200,460) down to (200,40),
            // offset 4 * 20 + 10/2 = 85 to the right of the way down (top) or to its left (bottom)
            string[] bar = { "2925 148", "2925 60", "2925 -28", "2000 148", "2000 60", "2000 -28", "1075 148", "1075 60", "1075 -28" };
            string[] stirrup = { "285 145", "200 145", "115 145", "285 250", "200 250", "115 250", "285 355", "200 355", "115 355" };
            for (int position = 0; position < 9; position++)
            {
                var symbols = Run(PartSelected, f =>
                {
                    Sample.Field<ComboBox>(f, "comboBox7").SelectedIndex = position;
                    Sample.Field<ComboBox>(f, "comboBox5").SelectedIndex = position;
                });
                Assert.Equal(bar[position], Xy(symbols.Single(s => JobTests.Rebar(s) == 12)));
                Assert.Equal(stirrup[position], Xy(symbols.First(s => JobTests.Rebar(s) == 11)));
            }
        }

        [Fact]
        public void SymbolAngleFollowsTheDirectionChoiceAndAddsTheExtraRotation()
        {
            // bar 12 runs +x (0 degrees), the stirrup legs run -y (90 degrees from x)
            string[] bar = { "90", "90", "270", "270" };          // + 90 of row 2's extra rotation
            string[] stirrup = { "270", "90", "90", "270" };
            for (int direction = 0; direction < 4; direction++)
            {
                var symbols = Run(PartSelected, f =>
                {
                    Sample.Field<ComboBox>(f, "comboBox22").SelectedIndex = direction;
                    Sample.Field<ComboBox>(f, "comboBox21").SelectedIndex = direction;
                    Sample.Field<ComboBox>(f, "comboBox15").SelectedIndex = 1;
                });
                Assert.Equal(bar[direction], (string)symbols.Single(s => JobTests.Rebar(s) == 12).Attribute("angle"));
                Assert.Equal(stirrup[direction], (string)symbols.First(s => JobTests.Rebar(s) == 11).Attribute("angle"));
            }
        }

        [Fact]
        public void LayerRowsStackFromThePartTopDownAndFromItsBottomUp()
        {
            // top view depth = model y - 250: mesh long wires at 220 (row 2: 230..150 under row 1's 20 mm),
            // bar 12 at -190 (row 6: -220..-170 over row 5's 30 mm), stirrups in no layer
            var symbols = Run(m =>
            {
                Sample.Id(m, 100).SetAttributeValue("open", null);
                Sample.Id(m, 200).SetAttributeValue("open", 1);
                Sample.Id(m, 201).Add(new XElement("rebar", new XAttribute("ref", 13), new XAttribute("rep", 1)));
                Sample.Select(m, 201, "part", 1);
            }, f =>
            {
                Sample.Field<ComboBox>(f, "comboBox57").SelectedIndex = 1;
                Sample.Field<ComboBox>(f, "comboBox106").SelectedIndex = 2;
                string[] thickness = { "textBox20", "20", "textBox19", "80", "textBox24", "30", "textBox23", "50" };
                for (int i = 0; i < thickness.Length; i += 2) Sample.Field<TextBox>(f, thickness[i]).Text = thickness[i + 1];
                Sample.Field<ComboBox>(f, "comboBox54").SelectedIndex = 2;
                Sample.Field<ComboBox>(f, "comboBox79").SelectedIndex = 6;
            }, "Symbol", "G1");

            Assert.Equal(new[] { "6" }, symbols.Where(s => JobTests.Rebar(s) == 12).Select(s => (string)s.Attribute("index")));
            Assert.NotEmpty(symbols.Where(s => JobTests.Rebar(s) == 13));
            Assert.All(symbols.Where(s => JobTests.Rebar(s) == 13), s => Assert.Equal("2", (string)s.Attribute("index")));
            Assert.Empty(symbols.Where(s => JobTests.Rebar(s) == 11));
        }

        [Fact]
        public void RealShapeLinesLieFlatInTheDrawingWithTheLengthsOfTheBendsTheyShow()
        {
            foreach (XElement line in Run(PartSelected, f => Sample.Field<ComboBox>(f, "comboBox111").SelectedIndex = 2, "Line"))
            {
                double[][] ends = ((string)line.Attribute("points")).Split(';').Select(p => p.Trim().Split(' ').Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToArray();
                Assert.Equal(0, ends[0][2]);
                Assert.Equal(0, ends[1][2]);
                double length = Math.Sqrt(Math.Pow(ends[1][0] - ends[0][0], 2) + Math.Pow(ends[1][1] - ends[0][1], 2));
                Assert.Contains(Math.Round(length, 6), JobTests.Rebar(line) == 12 ? new[] { 100.0 } : new[] { 220.0, 420 });
            }
        }

        [Fact]
        public void RebarGroupGetsSymbolsOnTheBarsItsDrawingVisibilityShows()
        {
            // 5 stirrups at x = 200, 1100, ... (symbol 85 mm right); middle = (5 - 1) / 2 -> bar 2;
            // custom 0.3 of the 3600 mm spread from the first bar -> x = 1280
            var expected = new Dictionary<int, double[]>
            {
                { 2, new[] { 285.0 } }, { 3, new[] { 3885.0 } }, { 4, new[] { 285.0, 3885 } },
                { 5, new[] { 2085.0 } }, { 6, new[] { 2085.0, 2985 } }, { 7, new[] { 1365.0 } },
            };
            foreach (var visibility in expected)
            {
                var symbols = Run(m =>
                {
                    PartSelected(m);
                    XElement group = Sample.Id(m, 101).Elements("rebar").First();
                    group.SetAttributeValue("vis", visibility.Key);
                    group.SetAttributeValue("custom", 0.3);
                }, f => { });
                Assert.Equal(visibility.Value, symbols.Where(s => JobTests.Rebar(s) == 11).Select(s => JobTests.P(s)[0]));
            }
            // a group of one bar shown as its two middle bars: that bar
            var single = Run(m =>
            {
                PartSelected(m);
                Sample.Id(m, 11).Elements("bar").Skip(1).Remove();
                Sample.Id(m, 101).Elements("rebar").First().SetAttributeValue("vis", 6);
            }, f => { });
            Assert.Equal(new[] { 285.0 }, single.Where(s => JobTests.Rebar(s) == 11).Select(s => JobTests.P(s)[0]));
        }

        [Fact]
        public void ABarWithTheSamePositionClassAndShapeAsAnotherIsSkipped()
        {
            foreach (string pos in new[] { "R2", "R9" })
            {
                var symbols = Run(m =>
                {
                    PartSelected(m);
                    XElement copy = new XElement(Sample.Id(m, 12));
                    copy.SetAttributeValue("id", 15);
                    copy.SetAttributeValue("pos", pos);
                    m.Element("drawing").AddBeforeSelf(copy);
                    Sample.Id(m, 101).Add(new XElement("rebar", new XAttribute("ref", 15), new XAttribute("rep", 2)));
                }, f => { });
                Assert.Equal(pos == "R2" ? 1 : 2, symbols.Count(s => Xy(s) == "2925 148"));
            }
        }

        [Fact]
        public void DeleteRemovesOnlyMacroObjectsOfTheProcessedBarsAndKeepLeavesThem()
        {
            foreach (int keepOrDelete in new[] { 0, 1 })
            {
                string model;
                using (new Boxes())
                using (MainForm form = Sample.Form(PartSelected, out model))
                {
                    JobTests.Classes(form);
                    Sample.Field<Button>(form, "button1").PerformClick();
                    // the user then selects bar 12 only and runs the Rebars job
                    DrawingHandler handler = new DrawingHandler();
                    DrawingObjectEnumerator bars = handler.GetActiveDrawing().GetSheet().GetAllObjects(typeof(ReinforcementSingle));
                    bars.MoveNext();
                    handler.GetDrawingObjectSelector().SelectObjects(new ArrayList { bars.Current }, false);
                    Sample.Field<ComboBox>(form, "comboBox112").SelectedIndex = keepOrDelete;
                    Sample.Field<Button>(form, "button4").PerformClick();
                }
                var symbols = Sample.Drawn(model, "C1", "Symbol");
                Assert.Equal(5, symbols.Count(s => JobTests.Rebar(s) == 11));
                Assert.Equal(keepOrDelete == 1 ? 1 : 2, symbols.Count(s => JobTests.Rebar(s) == 12));
            }
        }

        [Fact]
        public void AuxiliaryDimensionLinesTakeTheSmallestDistanceAboveTheMinimum()
        {
            // only the smallest line: both stirrup ends are 200 mm from the beam ends, the start one wins;
            // a minimum distance of 200 or more leaves none
            foreach (string minimum in new[] { "150", "200" })
            {
                var dims = Run(PartSelected, f =>
                {
                    Sample.Field<ComboBox>(f, "comboBox109").SelectedIndex = 4;
                    Sample.Field<TextBox>(f, "textBox37").Text = "-3";
                    Sample.Field<TextBox>(f, "textBox38").Text = minimum;
                }, "StraightDimension");
                Assert.Equal(minimum == "150" ? new[] { "200 250 0; 0 250 0|-3" } : new string[0],
                    dims.Select(d => (string)d.Attribute("points") + "|" + (string)d.Attribute("distance")));
            }
        }
    }
}
