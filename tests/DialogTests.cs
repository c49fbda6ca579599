using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ObsaVo;
using Xunit;

namespace DR002.Tests
{
    public class DialogTests
    {
        [Fact]
        public void OpensWithEveryListFilledFromTheModel()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm form = Sample.Form())
            {
                Assert.True(form.Visible);
                Assert.Equal(4, Sample.Field<TabControl>(form, "tabControl1").TabPages.Count);
                Assert.Contains("Rebar", Sample.Field<ComboBox>(form, "comboBox12").Items.Cast<string>());
                Assert.Contains("standard", Sample.Field<ComboBox>(form, "comboBox85").Items.Cast<string>());
                Assert.Contains("standard", Sample.Field<ComboBox>(form, "comboBox89").Items.Cast<string>());
                Assert.Contains("standard", Sample.Field<ComboBox>(form, "comboBox108").Items.Cast<string>());
                ComboBox number = Sample.Field<ComboBox>(form, "comboBox8");
                Assert.Equal(256, number.Items.Count);
                Assert.Equal(84, number.SelectedIndex);
                Assert.Equal(4, Sample.Field<ComboBox>(form, "comboBox16").Items.Count);
                Assert.Equal(3, Sample.Field<ComboBox>(form, "comboBox20").SelectedIndex);
                Assert.Equal(9, Sample.Field<ComboBox>(form, "comboBox7").Items.Count);
                Assert.Equal(1, Sample.Field<ComboBox>(form, "comboBox111").SelectedIndex);
                Assert.Equal(0, boxes.Count);
            }

            // a model without any dimension attribute file: the dialog opens with empty dimension lists
            string model = Sample.Open();
            File.Delete(Path.Combine(model, "attributes", "standard.dim"));
            Tekla.Structures.StandIn.Host.Open(model);
            using (new Boxes())
            using (MainForm form = new MainForm(new Tekla.Structures.StandIn.AkitStandIn()))
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Empty(Sample.Field<ComboBox>(form, "comboBox108").Items);
            }
        }

        [Fact]
        public void LayerShowsTheEightLayerRowsAndClassTheFourClassRows()
        {
            using (new Boxes())
            using (MainForm form = Sample.Form())
            {
                ComboBox dependsOn = Sample.Field<ComboBox>(form, "comboBox57");
                dependsOn.SelectedIndex = 1;
                Assert.Equal(766, form.Height);
                Assert.True(Sample.Field<Panel>(form, "panel2").Visible);
                Assert.False(Sample.Field<Panel>(form, "panel1").Visible);
                dependsOn.SelectedIndex = 0;
                Assert.Equal(540, form.Height);
                Assert.True(Sample.Field<Panel>(form, "panel1").Visible);
                Assert.False(Sample.Field<Panel>(form, "panel2").Visible);
            }
        }

        [Fact]
        public void ChoicesEnableAndDisableTheirFields()
        {
            using (new Boxes())
            using (MainForm form = Sample.Form())
            {
                Sample.Field<ComboBox>(form, "comboBox111").SelectedIndex = 0;
                Assert.False(Sample.Field<ComboBox>(form, "comboBox12").Enabled);
                Assert.False(Sample.Field<ComboBox>(form, "comboBox22").Enabled);
                Sample.Field<ComboBox>(form, "comboBox111").SelectedIndex = 2;
                Assert.False(Sample.Field<ComboBox>(form, "comboBox12").Enabled);
                Assert.True(Sample.Field<ComboBox>(form, "comboBox22").Enabled);

                Sample.Field<ComboBox>(form, "comboBox106").SelectedIndex = 1;
                Assert.False(Sample.Field<ComboBox>(form, "comboBox85").Enabled);
                Assert.True(Sample.Field<ComboBox>(form, "comboBox89").Enabled);

                Sample.Field<ComboBox>(form, "comboBox107").SelectedIndex = 0;
                Assert.False(Sample.Field<TextBox>(form, "textBox5").Enabled);
                Sample.Field<ComboBox>(form, "comboBox107").SelectedIndex = 1;
                Assert.True(Sample.Field<TextBox>(form, "textBox5").Enabled);

                Sample.Field<ComboBox>(form, "comboBox109").SelectedIndex = 4;
                Assert.False(Sample.Field<ComboBox>(form, "comboBox108").Enabled);
                Assert.True(Sample.Field<TextBox>(form, "textBox38").Enabled);
                Sample.Field<ComboBox>(form, "comboBox109").SelectedIndex = 1;
                Assert.True(Sample.Field<ComboBox>(form, "comboBox108").Enabled);
                Assert.False(Sample.Field<TextBox>(form, "textBox38").Enabled);
            }
        }

        [Fact]
        public void SettingsSavedUnderANameAreListedAndLoadBack()
        {
            using (new Boxes())
            using (MainForm form = Sample.Form())
            {
                UserControl saveLoad = form.Controls.OfType<TeklaControls.TeklaSaveLoadControl>().Single();
                ComboBox names = Sample.Field<ComboBox>(saveLoad, "fileNameComboBox");
                Sample.Field<TextBox>(form, "textBox4").Text = "11 12";
                Sample.Field<ComboBox>(form, "comboBox57").SelectedIndex = 1;
                Sample.Field<ComboBox>(form, "comboBox20").SelectedIndex = 5;
                Sample.Field<ComboBox>(form, "comboBox12").Text = "Rebar";
                names.Text = "walls";
                Sample.Field<Button>(saveLoad, "saveButton").PerformClick();
                Assert.Contains("walls", names.Items.Cast<string>());
                Assert.Contains("firm", names.Items.Cast<string>());       // XS_CUSTOM_ENVIRONMENT1 of the firm's envvar.txt

                Sample.Field<TextBox>(form, "textBox4").Text = "";
                Sample.Field<ComboBox>(form, "comboBox57").SelectedIndex = 0;
                Sample.Field<ComboBox>(form, "comboBox20").SelectedIndex = 2;
                names.Text = "walls";
                Sample.Field<Button>(saveLoad, "loadButton").PerformClick();

                Assert.Equal("11 12", Sample.Field<TextBox>(form, "textBox4").Text);
                Assert.Equal(1, Sample.Field<ComboBox>(form, "comboBox57").SelectedIndex);
                Assert.Equal(766, form.Height);
                Assert.Equal(5, Sample.Field<ComboBox>(form, "comboBox20").SelectedIndex);
                Assert.Equal("Rebar", Sample.Field<ComboBox>(form, "comboBox12").Text);
            }
        }
    }
}
