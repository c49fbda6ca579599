/*
 * Tests two input rules through the real code. MainForm's private AddRebarClasses is reached by
 * reflection and given class lists typed as text. TSManager lists the drawing rebar attribute
 * files found in the model's attributes folder and in the folder named by XSDRAWING_SETTINGS. Each
 * test opens its own copy of the sample model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using ObsaVo;
using Tekla.Structures.StandIn;
using Xunit;

namespace DR002.Tests
{
    public class RulesTests
    {
        private static bool AddClasses(MainForm form, string text, int row, List<MyBaseObject.RebarClassInfo> list)
        {
            // The method is non-public, so it is fetched by reflection. It appends parsed classes
            // to the list and returns whether the whole text was accepted.
            MethodInfo add = typeof(MainForm).GetMethod("AddRebarClasses", BindingFlags.Instance | BindingFlags.NonPublic);
            return (bool)add.Invoke(form, new object[] { text, row, list });
        }

        [Fact]
        public void ClassListsTakeNumbersSeparatedBySpacesOnly()
        {
            using (new Boxes())
            using (MainForm form = Sample.Form())
            {
                List<MyBaseObject.RebarClassInfo> list = new List<MyBaseObject.RebarClassInfo>();
                // Leading, trailing and doubled spaces are allowed. Each number is added with the
                // given row as its SettingsIndex.
                Assert.True(AddClasses(form, " 11  12 3 ", 2, list));
                Assert.Equal(new[] { 11, 12, 3 }, list.ConvertAll(c => c.RebarClass));
                Assert.All(list, c => Assert.Equal(2, c.SettingsIndex));

                Assert.False(AddClasses(form, "4,5", 0, list));
                Assert.False(AddClasses(form, "4 x", 0, list));
                Assert.True(AddClasses(form, "", 0, list));
                // The count is still 3, so the two refused texts added nothing and the empty text,
                // though accepted, added nothing either.
                Assert.Equal(3, list.Count);
            }
        }

        [Fact]
        public void AttributeFilesAreListedOnceWithoutExtensionSkippingEmptyAndOtherFiles()
        {
            string model = Sample.Open();
            string settings = Path.Combine(model, "settings");
            Directory.CreateDirectory(settings);
            // An empty file and a file whose name only starts with the extension are written to
            // check that both are skipped.
            File.WriteAllText(Path.Combine(model, "attributes", "beams.drbr"), "x");
            File.WriteAllText(Path.Combine(model, "attributes", "empty.drbr"), "");
            File.WriteAllText(Path.Combine(model, "attributes", "old.drbr.bak"), "x");
            // beams.drbr exists in both folders but must be listed once.
            File.WriteAllText(Path.Combine(settings, "beams.drbr"), "x");
            File.WriteAllText(Path.Combine(settings, "walls.drbr"), "x");
            Environment.SetEnvironmentVariable("XSDRAWING_SETTINGS", settings);
            try
            {
                TSManager manager = new TSManager(null, new AkitStandIn());
                Assert.True(manager.CreateAndCheckConnectionToTS());
                List<string> names = new List<string>();
                Assert.True(manager.GetAttributeFilesNames(TSManager.DrawingRebarAttributeFileExtension, names));
                // Sorted so that the check does not depend on the order the folders are read.
                names.Sort();
                Assert.Equal(new[] { "beams", "standard", "walls" }, names);
            }
            finally
            {
                // Cleared in finally so later tests, which run one at a time, do not pick up this
                // folder.
                Environment.SetEnvironmentVariable("XSDRAWING_SETTINGS", null);
            }
        }
    }
}
