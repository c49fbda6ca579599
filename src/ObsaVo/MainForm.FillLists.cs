/*
 * Fills the form's drop-down lists with their items and default choices. The symbol create option,
 * symbol position, symbol direction and note start and end methods first build bitmaps with
 * LoadItemBitmaps and store them in a field. If that returns null they return false before
 * touching any combo box. Otherwise they make each box an owner-drawn, fixed-height pick list as
 * tall as one bitmap and as wide as the bitmap plus 23 pixels. The attribute methods ask tsManager
 * for attribute file names of one extension, sort them and move "10_Misc_7" to the front. Every
 * method except the color one returns a bool, so a caller can stop when a list could not be built.
 */
namespace ObsaVo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives twelve color combo boxes (20, 19, 18, 17, 40, 39, 38, 37, 65, 64, 63, 62) the same
        /// colorNames items, with the fourth name selected. colorNames must hold at least four
        /// entries, or setting SelectedIndex to 3 throws ArgumentOutOfRangeException.
        /// Items.AddRange appends, so a second call would list every color twice.
        /// </summary>
        private void FillColorComboBoxes()
        {
            // MaxDropDownItems is set to the name count so the whole list opens without scrolling.
            // WinForms accepts only 1 to 100 there, so an empty or longer colorNames throws on the
            // next line.
            this.comboBox20.Items.AddRange(this.colorNames);
            this.comboBox20.MaxDropDownItems = this.colorNames.Length;
            // With OwnerDrawFixed the control paints no item text itself, so what each row shows
            // depends on the form's DrawItem handling for this box.
            this.comboBox20.DrawMode = DrawMode.OwnerDrawFixed;
            // DropDownList stops the user from typing, so the box can only hold one of the listed
            // color names.
            this.comboBox20.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox20.Text = "";
            // Setting SelectedIndex raises SelectedIndexChanged, so any handler wired to these
            // boxes already runs while the form is being filled.
            this.comboBox20.SelectedIndex = 3;
            this.comboBox19.Items.AddRange(this.colorNames);
            this.comboBox19.MaxDropDownItems = this.colorNames.Length;
            this.comboBox19.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox19.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox19.Text = "";
            this.comboBox19.SelectedIndex = 3;
            this.comboBox18.Items.AddRange(this.colorNames);
            this.comboBox18.MaxDropDownItems = this.colorNames.Length;
            this.comboBox18.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox18.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox18.Text = "";
            this.comboBox18.SelectedIndex = 3;
            this.comboBox17.Items.AddRange(this.colorNames);
            this.comboBox17.MaxDropDownItems = this.colorNames.Length;
            this.comboBox17.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox17.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox17.Text = "";
            this.comboBox17.SelectedIndex = 3;
            this.comboBox40.Items.AddRange(this.colorNames);
            this.comboBox40.MaxDropDownItems = this.colorNames.Length;
            this.comboBox40.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox40.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox40.Text = "";
            this.comboBox40.SelectedIndex = 3;
            this.comboBox39.Items.AddRange(this.colorNames);
            this.comboBox39.MaxDropDownItems = this.colorNames.Length;
            this.comboBox39.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox39.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox39.Text = "";
            this.comboBox39.SelectedIndex = 3;
            this.comboBox38.Items.AddRange(this.colorNames);
            this.comboBox38.MaxDropDownItems = this.colorNames.Length;
            this.comboBox38.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox38.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox38.Text = "";
            this.comboBox38.SelectedIndex = 3;
            this.comboBox37.Items.AddRange(this.colorNames);
            this.comboBox37.MaxDropDownItems = this.colorNames.Length;
            this.comboBox37.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox37.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox37.Text = "";
            this.comboBox37.SelectedIndex = 3;
            this.comboBox65.Items.AddRange(this.colorNames);
            this.comboBox65.MaxDropDownItems = this.colorNames.Length;
            this.comboBox65.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox65.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox65.Text = "";
            this.comboBox65.SelectedIndex = 3;
            this.comboBox64.Items.AddRange(this.colorNames);
            this.comboBox64.MaxDropDownItems = this.colorNames.Length;
            this.comboBox64.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox64.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox64.Text = "";
            this.comboBox64.SelectedIndex = 3;
            this.comboBox63.Items.AddRange(this.colorNames);
            this.comboBox63.MaxDropDownItems = this.colorNames.Length;
            this.comboBox63.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox63.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox63.Text = "";
            this.comboBox63.SelectedIndex = 3;
            this.comboBox62.Items.AddRange(this.colorNames);
            this.comboBox62.MaxDropDownItems = this.colorNames.Length;
            this.comboBox62.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox62.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox62.Text = "";
            this.comboBox62.SelectedIndex = 3;
        }

        /// <summary>
        /// Builds the bitmaps for the single symbol create option box, fills comboBox111 with their
        /// labels and selects the second item. It then lines label59 up vertically with the box. It
        /// returns false, and leaves the box empty, when the bitmaps cannot be loaded.
        /// </summary>
        private bool FillSymbolCreateOptionComboBox()
        {
            // LoadItemBitmaps receives the option values, the target image size and the labels.
            // Its result is kept in a field, and null is taken as failure.
            this.symbolCreateOptionBitmaps = this.LoadItemBitmaps(this.symbolCreateOptionValues, this.symbolCreateOptionSize, this.symbolCreateOptionLabels);


            // Returning here means no items are added, so the caller must not go on to select
            // anything in comboBox111.
            if (this.symbolCreateOptionBitmaps == null)
            {
                return false;
            }

            this.comboBox111.Items.AddRange(this.symbolCreateOptionLabels);
            this.comboBox111.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox111.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each owner-drawn row is made exactly as tall as one option bitmap, so every drawn
            // row holds one image.
            this.comboBox111.ItemHeight = this.symbolCreateOptionSize.Height;
            // Only the width changes: the bitmap width plus 23 pixels, with the current height
            // kept. For a 60-pixel-wide bitmap the box becomes 83 pixels wide.
            this.comboBox111.Size = new Size(this.symbolCreateOptionSize.Width + 23, this.comboBox111.Size.Height);
            this.comboBox111.MaxDropDownItems = this.symbolCreateOptionLabels.Length;
            this.comboBox111.Text = "";
            // Index 1 selects the second label, so symbolCreateOptionLabels needs at least two
            // entries or this throws ArgumentOutOfRangeException.
            this.comboBox111.SelectedIndex = 1;

            // Centers label59 on the box. Half the height difference is taken with integer
            // division and made positive. For a 40-pixel box and a 13-pixel label, (40 - 13) / 2 =
            // 13. Math.Abs also turns a taller label's negative half, for example (20 - 30) / 2 =
            // -5, into a downward shift of 5.
            int offset = Math.Abs((this.comboBox111.Size.Height - this.label59.Size.Height) / 2);

            this.label59.Location = new System.Drawing.Point(this.label59.Location.X, this.comboBox111.Location.Y + offset);
            return true;
        }

        /// <summary>
        /// Loads the symbol position bitmaps once, then gives the same labels, owner-draw settings,
        /// row height and width to twelve boxes (7, 5, 3, 1, 55, 53, 51, 49, 80, 78, 76, 74), each
        /// starting on the first label. If loading fails it returns false before any of the twelve
        /// is touched, so they are either all filled or all left empty.
        /// </summary>
        private bool FillSymbolPositionComboBoxes()
        {
            // The bitmaps are kept in a field that matches symbolPositionLabels by position, since
            // every box below lists those labels in the same order.
            this.symbolPositionBitmaps = this.LoadItemBitmaps(this.symbolPositionValues, this.symbolPositionSize, this.symbolPositionLabels);


            if (this.symbolPositionBitmaps == null)
            {
                return false;
            }

            this.comboBox7.Items.AddRange(this.symbolPositionLabels);
            this.comboBox7.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            // All twelve boxes share symbolPositionSize, so changing that size changes every box's
            // row height and width together.
            this.comboBox7.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox7.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox7.Size.Height);
            this.comboBox7.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox7.Text = "";
            // Index 0 needs at least one label. An empty label array would make this throw after
            // the items were added.
            this.comboBox7.SelectedIndex = 0;
            this.comboBox5.Items.AddRange(this.symbolPositionLabels);
            this.comboBox5.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox5.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox5.Size.Height);
            this.comboBox5.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox5.Text = "";
            this.comboBox5.SelectedIndex = 0;
            this.comboBox3.Items.AddRange(this.symbolPositionLabels);
            this.comboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox3.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox3.Size.Height);
            this.comboBox3.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox3.Text = "";
            this.comboBox3.SelectedIndex = 0;
            this.comboBox1.Items.AddRange(this.symbolPositionLabels);
            this.comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox1.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox1.Size.Height);
            this.comboBox1.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox1.Text = "";
            this.comboBox1.SelectedIndex = 0;
            this.comboBox55.Items.AddRange(this.symbolPositionLabels);
            this.comboBox55.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox55.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox55.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox55.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox55.Size.Height);
            this.comboBox55.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox55.Text = "";
            this.comboBox55.SelectedIndex = 0;
            this.comboBox53.Items.AddRange(this.symbolPositionLabels);
            this.comboBox53.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox53.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox53.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox53.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox53.Size.Height);
            this.comboBox53.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox53.Text = "";
            this.comboBox53.SelectedIndex = 0;
            this.comboBox51.Items.AddRange(this.symbolPositionLabels);
            this.comboBox51.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox51.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox51.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox51.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox51.Size.Height);
            this.comboBox51.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox51.Text = "";
            this.comboBox51.SelectedIndex = 0;
            this.comboBox49.Items.AddRange(this.symbolPositionLabels);
            this.comboBox49.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox49.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox49.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox49.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox49.Size.Height);
            this.comboBox49.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox49.Text = "";
            this.comboBox49.SelectedIndex = 0;
            this.comboBox80.Items.AddRange(this.symbolPositionLabels);
            this.comboBox80.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox80.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox80.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox80.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox80.Size.Height);
            this.comboBox80.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox80.Text = "";
            this.comboBox80.SelectedIndex = 0;
            this.comboBox78.Items.AddRange(this.symbolPositionLabels);
            this.comboBox78.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox78.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox78.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox78.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox78.Size.Height);
            this.comboBox78.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox78.Text = "";
            this.comboBox78.SelectedIndex = 0;
            this.comboBox76.Items.AddRange(this.symbolPositionLabels);
            this.comboBox76.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox76.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox76.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox76.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox76.Size.Height);
            this.comboBox76.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox76.Text = "";
            this.comboBox76.SelectedIndex = 0;
            this.comboBox74.Items.AddRange(this.symbolPositionLabels);
            this.comboBox74.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox74.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox74.ItemHeight = this.symbolPositionSize.Height;
            this.comboBox74.Size = new Size(this.symbolPositionSize.Width + 23, this.comboBox74.Size.Height);
            this.comboBox74.MaxDropDownItems = this.symbolPositionLabels.Length;
            this.comboBox74.Text = "";
            this.comboBox74.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Same pattern as the position boxes, for the symbol direction bitmaps and labels. Twelve
        /// boxes (22, 21, 24, 23, 36, 35, 34, 33, 61, 60, 59, 58) each get the direction labels, a
        /// row height of one bitmap, a width of bitmap width plus 23 pixels and the first label
        /// selected. The method returns false with all of them empty when loading fails.
        /// </summary>
        private bool FillSymbolDirectionComboBoxes()
        {
            this.symbolDirectionBitmaps = this.LoadItemBitmaps(this.symbolDirectionValues, this.symbolDirectionSize, this.symbolDirectionLabels);


            // A null result stops the method before any direction box is changed, so none of them
            // shows a partial list.
            if (this.symbolDirectionBitmaps == null)
            {
                return false;
            }

            this.comboBox22.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox22.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox22.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox22.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox22.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox22.Size.Height);
            this.comboBox22.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox22.Text = "";
            this.comboBox22.SelectedIndex = 0;
            this.comboBox21.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox21.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox21.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox21.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox21.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox21.Size.Height);
            this.comboBox21.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox21.Text = "";
            this.comboBox21.SelectedIndex = 0;
            this.comboBox24.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox24.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox24.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox24.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox24.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox24.Size.Height);
            this.comboBox24.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox24.Text = "";
            this.comboBox24.SelectedIndex = 0;
            this.comboBox23.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox23.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox23.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox23.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox23.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox23.Size.Height);
            this.comboBox23.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox23.Text = "";
            this.comboBox23.SelectedIndex = 0;
            this.comboBox36.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox36.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox36.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox36.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox36.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox36.Size.Height);
            this.comboBox36.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox36.Text = "";
            this.comboBox36.SelectedIndex = 0;
            this.comboBox35.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox35.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox35.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox35.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox35.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox35.Size.Height);
            this.comboBox35.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox35.Text = "";
            this.comboBox35.SelectedIndex = 0;
            this.comboBox34.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox34.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox34.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox34.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox34.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox34.Size.Height);
            this.comboBox34.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox34.Text = "";
            this.comboBox34.SelectedIndex = 0;
            this.comboBox33.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox33.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox33.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox33.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox33.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox33.Size.Height);
            this.comboBox33.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox33.Text = "";
            this.comboBox33.SelectedIndex = 0;
            this.comboBox61.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox61.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox61.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox61.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox61.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox61.Size.Height);
            this.comboBox61.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox61.Text = "";
            this.comboBox61.SelectedIndex = 0;
            this.comboBox60.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox60.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox60.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox60.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox60.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox60.Size.Height);
            this.comboBox60.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox60.Text = "";
            this.comboBox60.SelectedIndex = 0;
            this.comboBox59.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox59.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox59.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox59.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox59.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox59.Size.Height);
            this.comboBox59.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox59.Text = "";
            this.comboBox59.SelectedIndex = 0;
            this.comboBox58.Items.AddRange(this.symbolDirectionLabels);
            this.comboBox58.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox58.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox58.ItemHeight = this.symbolDirectionSize.Height;
            this.comboBox58.Size = new Size(this.symbolDirectionSize.Width + 23, this.comboBox58.Size.Height);
            this.comboBox58.MaxDropDownItems = this.symbolDirectionLabels.Length;
            this.comboBox58.Text = "";
            this.comboBox58.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Fills twelve rebar boxes and twelve mesh boxes with drawing attribute file names, each
        /// list headed by a blank entry that starts selected. Both name lookups must succeed; if
        /// either fails a message is shown and no box is filled.
        /// </summary>
        private bool FillAttributeComboBoxes()
        {
            List<string> rebarAttributes = new List<string>();
            // GetAttributeFilesNames adds the names found for the given extension into the list
            // passed in, and its bool result reports whether the lookup worked.
            var rebarFound = this.tsManager.GetAttributeFilesNames(TSManager.DrawingRebarAttributeFileExtension, rebarAttributes);


            List<string> meshAttributes = new List<string>();
            var meshFound = this.tsManager.GetAttributeFilesNames(TSManager.DrawingMeshAttributeFileExtension, meshAttributes);


            // Either failure aborts both lists, so the rebar boxes stay empty even when only the
            // mesh lookup failed.
            if (rebarFound == false || meshFound == false)
            {
                this.ShowMessageBox("symbol attributes listesi bulunamadı! ben öyle sağa sola filan atamıyorum", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }

            // Sort uses the default string comparer, so the names are in culture-sensitive
            // alphabetical order before the front entries are placed.
            rebarAttributes.Sort();
            meshAttributes.Sort();

            // Moves "10_Misc_7" to the top after sorting. Remove drops only the first match, so a
            // duplicate name would stay at its sorted place. For example, ["01_a", "10_Misc_7",
            // "20_b"] becomes ["10_Misc_7", "01_a", "20_b"].
            if (rebarAttributes.Contains("10_Misc_7"))
            {
                rebarAttributes.Remove("10_Misc_7");
                rebarAttributes.Insert(0, "10_Misc_7");
            }

            if (meshAttributes.Contains("10_Misc_7"))
            {
                meshAttributes.Remove("10_Misc_7");
                meshAttributes.Insert(0, "10_Misc_7");
            }

            // The blank goes in after the move, so the final order is blank, "10_Misc_7", then the
            // rest. The example above becomes ["", "10_Misc_7", "01_a", "20_b"].
            rebarAttributes.Insert(0, "");
            meshAttributes.Insert(0, "");


            // One array per kind is built and added to every box of that kind, so all twelve boxes
            // in a group list the same names in the same order.
            string[] rebarItems = rebarAttributes.ToArray();
            string[] meshItems = meshAttributes.ToArray();

            this.comboBox85.Items.AddRange(rebarItems);
            this.comboBox84.Items.AddRange(rebarItems);
            this.comboBox83.Items.AddRange(rebarItems);
            this.comboBox82.Items.AddRange(rebarItems);
            this.comboBox95.Items.AddRange(rebarItems);
            this.comboBox94.Items.AddRange(rebarItems);
            this.comboBox93.Items.AddRange(rebarItems);
            this.comboBox92.Items.AddRange(rebarItems);
            this.comboBox91.Items.AddRange(rebarItems);
            this.comboBox90.Items.AddRange(rebarItems);
            this.comboBox97.Items.AddRange(rebarItems);
            this.comboBox96.Items.AddRange(rebarItems);
            // Index 0 is always valid here because of the blank entry, even when no attribute
            // files were found, so no length check is needed.
            this.comboBox85.SelectedIndex = 0;
            this.comboBox84.SelectedIndex = 0;
            this.comboBox83.SelectedIndex = 0;
            this.comboBox82.SelectedIndex = 0;
            this.comboBox95.SelectedIndex = 0;
            this.comboBox94.SelectedIndex = 0;
            this.comboBox93.SelectedIndex = 0;
            this.comboBox92.SelectedIndex = 0;
            this.comboBox91.SelectedIndex = 0;
            this.comboBox90.SelectedIndex = 0;
            this.comboBox97.SelectedIndex = 0;
            this.comboBox96.SelectedIndex = 0;

            this.comboBox89.Items.AddRange(meshItems);
            this.comboBox88.Items.AddRange(meshItems);
            this.comboBox87.Items.AddRange(meshItems);
            this.comboBox86.Items.AddRange(meshItems);
            this.comboBox105.Items.AddRange(meshItems);
            this.comboBox104.Items.AddRange(meshItems);
            this.comboBox103.Items.AddRange(meshItems);
            this.comboBox102.Items.AddRange(meshItems);
            this.comboBox101.Items.AddRange(meshItems);
            this.comboBox100.Items.AddRange(meshItems);
            this.comboBox99.Items.AddRange(meshItems);
            this.comboBox98.Items.AddRange(meshItems);
            this.comboBox89.SelectedIndex = 0;
            this.comboBox88.SelectedIndex = 0;
            this.comboBox87.SelectedIndex = 0;
            this.comboBox86.SelectedIndex = 0;
            this.comboBox105.SelectedIndex = 0;
            this.comboBox104.SelectedIndex = 0;
            this.comboBox103.SelectedIndex = 0;
            this.comboBox102.SelectedIndex = 0;
            this.comboBox101.SelectedIndex = 0;
            this.comboBox100.SelectedIndex = 0;
            this.comboBox99.SelectedIndex = 0;
            this.comboBox98.SelectedIndex = 0;

            return true;
        }


        /// <summary>
        /// Fills comboBox108 and comboBox110 with dimension attribute file names, sorted with
        /// "10_Misc_7" moved first. Unlike the rebar and mesh lists there is no blank entry, so the
        /// first real name starts selected. With no names found, both boxes keep no selection.
        /// </summary>
        private bool FillDimensionAttributeComboBoxes()
        {
            List<string> dimensionAttributes = new List<string>();
            // Only the lookup's own failure counts as an error. An empty but successful lookup
            // goes on and fills nothing.
            var result = this.tsManager.GetAttributeFilesNames(TSManager.DrawingDimensionAttributeFileExtension, dimensionAttributes);


            // On failure a message box is shown and false is returned before either box is
            // changed.
            if (result == false)
            {
                this.ShowMessageBox("bulunamadı!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }

            dimensionAttributes.Sort();

            // Same front move as the rebar and mesh lists. For example, ["A_dim", "10_Misc_7"]
            // sorts and then becomes ["10_Misc_7", "A_dim"], which is selected in both boxes.
            if (dimensionAttributes.Contains("10_Misc_7"))
            {
                dimensionAttributes.Remove("10_Misc_7");
                dimensionAttributes.Insert(0, "10_Misc_7");
            }

            string[] dimensionItems = dimensionAttributes.ToArray();

            this.comboBox108.Items.AddRange(dimensionItems);
            // This guard is needed because, without a blank entry, the list can be empty, and
            // setting index 0 on an empty box throws ArgumentOutOfRangeException.
            if (dimensionItems.Length > 0)
                this.comboBox108.SelectedIndex = 0;

            this.comboBox110.Items.AddRange(dimensionItems);
            if (dimensionItems.Length > 0)
                this.comboBox110.SelectedIndex = 0;

            return true;
        }



        /// <summary>
        /// Loads the note start position bitmaps and sets up four boxes (25, 26, 27, 28) with their
        /// labels, one bitmap per row, a width of bitmap width plus 23 pixels and the first label
        /// selected. It returns false with all four empty when the bitmaps cannot be loaded.
        /// </summary>
        private bool FillNoteStartPositionComboBoxes()
        {
            this.noteStartPositionBitmaps = this.LoadItemBitmaps(this.noteStartPositionValues, this.noteStartPositionSize, this.noteStartPositionLabels);


            // Stops before any note start box is filled, so the four boxes are either complete or
            // untouched.
            if (this.noteStartPositionBitmaps == null)
            {
                return false;
            }

            this.comboBox25.Items.AddRange(this.noteStartPositionLabels);
            this.comboBox25.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox25.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox25.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox25.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox25.Size.Height);
            this.comboBox25.MaxDropDownItems = this.noteStartPositionLabels.Length;
            this.comboBox25.Text = "";
            this.comboBox25.SelectedIndex = 0;
            this.comboBox26.Items.AddRange(this.noteStartPositionLabels);
            this.comboBox26.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox26.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox26.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox26.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox26.Size.Height);
            this.comboBox26.MaxDropDownItems = this.noteStartPositionLabels.Length;
            this.comboBox26.Text = "";
            this.comboBox26.SelectedIndex = 0;
            this.comboBox27.Items.AddRange(this.noteStartPositionLabels);
            this.comboBox27.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox27.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox27.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox27.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox27.Size.Height);
            this.comboBox27.MaxDropDownItems = this.noteStartPositionLabels.Length;
            this.comboBox27.Text = "";
            this.comboBox27.SelectedIndex = 0;
            this.comboBox28.Items.AddRange(this.noteStartPositionLabels);
            this.comboBox28.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox28.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox28.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox28.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox28.Size.Height);
            this.comboBox28.MaxDropDownItems = this.noteStartPositionLabels.Length;
            this.comboBox28.Text = "";
            this.comboBox28.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Loads the note end position bitmaps and fills four boxes (29, 30, 31, 32) with the end
        /// labels, first label selected. The bitmaps and the row and width layout are sized by
        /// noteStartPositionSize, so these boxes match the start boxes in height and width. It
        /// returns false with all four empty when loading fails.
        /// </summary>
        private bool FillNoteEndPositionComboBoxes()
        {
            // The end bitmaps go into their own field, which matches noteEndPositionLabels by
            // position.
            this.noteEndPositionBitmaps = this.LoadItemBitmaps(this.noteEndPositionValues, this.noteStartPositionSize, this.noteEndPositionLabels);


            if (this.noteEndPositionBitmaps == null)
            {
                return false;
            }

            this.comboBox29.Items.AddRange(this.noteEndPositionLabels);
            this.comboBox29.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox29.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox29.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox29.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox29.Size.Height);
            // The drop-down length follows the end labels' own count, not the start labels', so
            // the two groups may open to different lengths.
            this.comboBox29.MaxDropDownItems = this.noteEndPositionLabels.Length;
            this.comboBox29.Text = "";
            this.comboBox29.SelectedIndex = 0;
            this.comboBox30.Items.AddRange(this.noteEndPositionLabels);
            this.comboBox30.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox30.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox30.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox30.Size = this.noteStartPositionSize + new Size(23, 0);
            this.comboBox30.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox30.Size.Height);
            this.comboBox30.MaxDropDownItems = this.noteEndPositionLabels.Length;
            this.comboBox30.Text = "";
            this.comboBox30.SelectedIndex = 0;
            this.comboBox31.Items.AddRange(this.noteEndPositionLabels);
            this.comboBox31.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox31.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox31.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox31.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox31.Size.Height);
            this.comboBox31.MaxDropDownItems = this.noteEndPositionLabels.Length;
            this.comboBox31.Text = "";
            this.comboBox31.SelectedIndex = 0;
            this.comboBox32.Items.AddRange(this.noteEndPositionLabels);
            this.comboBox32.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox32.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox32.ItemHeight = this.noteStartPositionSize.Height;
            this.comboBox32.Size = new Size(this.noteStartPositionSize.Width + 23, this.comboBox32.Size.Height);
            this.comboBox32.MaxDropDownItems = this.noteEndPositionLabels.Length;
            this.comboBox32.Text = "";
            this.comboBox32.SelectedIndex = 0;
            return true;
        }

    }
}
