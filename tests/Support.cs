using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using ObsaVo;
using Tekla.Structures.StandIn;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DR002.Tests
{
    /// <summary>
    /// A fresh copy of the sample model opened in the stand-in, as the example opens it, with the advanced
    /// options pointing at the macro's bitmaps and the sample symbol folder; the form as Script.Run opens it.
    /// </summary>
    internal static class Sample
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>A firm folder (XS_FIRM) whose project's envvar.txt sets XS_CUSTOM_ENVIRONMENT10 before
        /// XS_CUSTOM_ENVIRONMENT1; each names a folder holding one settings file, "firm10" and "firm".</summary>
        private static readonly string Firm = MakeFirm();

        private static string MakeFirm()
        {
            string firm = Path.Combine(Path.GetTempPath(), "dr002-firm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(firm, "project"));
            foreach (string name in new[] { "firm10", "firm" })
            {
                Directory.CreateDirectory(Path.Combine(firm, name));
                File.WriteAllText(Path.Combine(firm, name, name), "<configuration/>");
            }
            File.WriteAllLines(Path.Combine(firm, "project", "envvar.txt"), new[]
            {
                "XS_CUSTOM_ENVIRONMENT10=" + Path.Combine(firm, "firm10"), "XS_CUSTOM_ENVIRONMENT1=" + Path.Combine(firm, "firm"),
            });
            return firm;
        }

        private static string FindRoot(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "example")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        public static string Open()
        {
            string model = Path.Combine(Path.GetTempPath(), "dr002-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(Root, "example", "SampleModel"), model);
            Environment.SetEnvironmentVariable("XSBITMAP", Path.Combine(Root, "src", "bitmaps") + "/");
            Environment.SetEnvironmentVariable("XS_SYMBOL_PATH", Path.Combine(Root, "example", "environment", "symbols"));
            Environment.SetEnvironmentVariable("XS_FIRM", Firm);
            Environment.SetEnvironmentVariable("XS_PROJECT", "project");
            Host.Open(model);
            return model;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>Opens the sample model and shows the form, which loads its lists from it.</summary>
        public static MainForm Form()
        {
            string model;
            return Form(root => { }, out model);
        }

        /// <summary>Opens a copy of the sample model after <paramref name="edit"/> has changed its model.xml
        /// (selections, open drawing, extra bars) and shows the form on it.</summary>
        public static MainForm Form(Action<XElement> edit, out string model)
        {
            model = Open();
            string file = Path.Combine(model, "model.xml");
            XDocument doc = XDocument.Load(file);
            edit(doc.Root);
            doc.Save(file);
            Host.Open(model);
            MainForm form = new MainForm(new AkitStandIn());
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs one job as a user does: opens the edited sample model, sets the fields, clicks the button
        /// (several times if asked); returns the number of message boxes raised.</summary>
        public static int Job(Action<XElement> edit, Action<MainForm> set, string button, out string model, int clicks = 1)
        {
            using (Boxes boxes = new Boxes())
            using (MainForm form = Form(edit, out model))
            {
                set(form);
                for (int i = 0; i < clicks; i++)
                {
                    Field<Button>(form, button).PerformClick();
                    Application.DoEvents();
                }
                System.Threading.Thread.Sleep(60);
                Application.DoEvents();
                return boxes.Count;
            }
        }

        /// <summary>Marks a part or rebar of a view (by model id) selected in model.xml.</summary>
        public static void Select(XElement root, int view, string kind, int model)
        {
            Id(root, view).Elements(kind).Single(e => (int)e.Attribute("ref") == model).SetAttributeValue("selected", 1);
        }

        /// <summary>The element with the given id attribute (part, rebar, drawing, view) in a model.xml root.</summary>
        public static XElement Id(XElement root, int id)
        {
            return root.Descendants().Single(e => (int?)e.Attribute("id") == id);
        }

        /// <summary>The objects of one type in the drawing the stand-in wrote back (none when it was not written).</summary>
        public static List<XElement> Drawn(string model, string mark, string type)
        {
            string file = Path.Combine(model, "drawings", mark + ".xml");
            if (!File.Exists(file)) return new List<XElement>();
            return XDocument.Load(file).Root.Elements("object").Where(o => (string)o.Attribute("type") == type).ToList();
        }

        /// <summary>The numbers of an x y z attribute (first point of a points list).</summary>
        public static double[] Xyz(XElement e, string name = "points")
        {
            return ((string)e.Attribute(name)).Split(';')[0].Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        public static T Field<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }

    /// <summary>Closes every message box raised while it is alive and keeps the count.</summary>
    internal sealed class Boxes : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 30 };
        public int Count;

        public Boxes()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Count++;
                    box.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
