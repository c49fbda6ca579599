namespace ObsaVo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {
        private void FillStyleComboBoxes()
        {
            this.styleComboBox1.Items.AddRange(this.styleItems);
            this.styleComboBox1.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox1.Text = "";
            this.styleComboBox1.SelectedIndex = 3;
            this.styleComboBox2.Items.AddRange(this.styleItems);
            this.styleComboBox2.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox2.Text = "";
            this.styleComboBox2.SelectedIndex = 3;
            this.styleComboBox3.Items.AddRange(this.styleItems);
            this.styleComboBox3.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox3.Text = "";
            this.styleComboBox3.SelectedIndex = 3;
            this.styleComboBox4.Items.AddRange(this.styleItems);
            this.styleComboBox4.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox4.Text = "";
            this.styleComboBox4.SelectedIndex = 3;
            this.styleComboBox5.Items.AddRange(this.styleItems);
            this.styleComboBox5.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox5.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox5.Text = "";
            this.styleComboBox5.SelectedIndex = 3;
            this.styleComboBox6.Items.AddRange(this.styleItems);
            this.styleComboBox6.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox6.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox6.Text = "";
            this.styleComboBox6.SelectedIndex = 3;
            this.styleComboBox7.Items.AddRange(this.styleItems);
            this.styleComboBox7.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox7.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox7.Text = "";
            this.styleComboBox7.SelectedIndex = 3;
            this.styleComboBox8.Items.AddRange(this.styleItems);
            this.styleComboBox8.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox8.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox8.Text = "";
            this.styleComboBox8.SelectedIndex = 3;
            this.styleComboBox9.Items.AddRange(this.styleItems);
            this.styleComboBox9.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox9.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox9.Text = "";
            this.styleComboBox9.SelectedIndex = 3;
            this.styleComboBox10.Items.AddRange(this.styleItems);
            this.styleComboBox10.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox10.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox10.Text = "";
            this.styleComboBox10.SelectedIndex = 3;
            this.styleComboBox11.Items.AddRange(this.styleItems);
            this.styleComboBox11.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox11.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox11.Text = "";
            this.styleComboBox11.SelectedIndex = 3;
            this.styleComboBox12.Items.AddRange(this.styleItems);
            this.styleComboBox12.MaxDropDownItems = this.styleItems.Length;
            this.styleComboBox12.DrawMode = DrawMode.OwnerDrawFixed;
            this.styleComboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
            this.styleComboBox12.Text = "";
            this.styleComboBox12.SelectedIndex = 3;
        }

        private bool FillMarkerComboBox()
        {
            this.markerImages = this.CreateItemBitmaps(this.markerItems, this.markerImageSize, this.markerImageSource);


            if (this.markerImages == null)
            {
                return false;
            }

            this.markerComboBox.Items.AddRange(this.markerItems);
            this.markerComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.markerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.markerComboBox.ItemHeight = this.markerImageSize.Height;
            this.markerComboBox.Size = new Size(this.markerImageSize.Width + 23, this.markerComboBox.Size.Height);
            this.markerComboBox.MaxDropDownItems = this.markerItems.Length;
            this.markerComboBox.Text = "";
            this.markerComboBox.SelectedIndex = 1;

            int offset = Math.Abs((this.markerComboBox.Size.Height - this.markerLabel.Size.Height) / 2);

            this.markerLabel.Location = new System.Drawing.Point(this.markerLabel.Location.X, this.markerComboBox.Location.Y + offset);
            return true;
        }

        private bool FillSymbolTypeComboBoxes()
        {
            this.symbolTypeImages = this.CreateItemBitmaps(this.symbolTypeItems, this.symbolTypeImageSize, this.symbolTypeImageSource);


            if (this.symbolTypeImages == null)
            {
                return false;
            }

            this.symbolTypeComboBox1.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox1.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox1.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox1.Size.Height);
            this.symbolTypeComboBox1.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox1.Text = "";
            this.symbolTypeComboBox1.SelectedIndex = 0;
            this.symbolTypeComboBox2.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox2.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox2.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox2.Size.Height);
            this.symbolTypeComboBox2.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox2.Text = "";
            this.symbolTypeComboBox2.SelectedIndex = 0;
            this.symbolTypeComboBox3.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox3.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox3.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox3.Size.Height);
            this.symbolTypeComboBox3.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox3.Text = "";
            this.symbolTypeComboBox3.SelectedIndex = 0;
            this.symbolTypeComboBox4.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox4.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox4.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox4.Size.Height);
            this.symbolTypeComboBox4.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox4.Text = "";
            this.symbolTypeComboBox4.SelectedIndex = 0;
            this.symbolTypeComboBox5.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox5.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox5.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox5.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox5.Size.Height);
            this.symbolTypeComboBox5.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox5.Text = "";
            this.symbolTypeComboBox5.SelectedIndex = 0;
            this.symbolTypeComboBox6.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox6.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox6.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox6.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox6.Size.Height);
            this.symbolTypeComboBox6.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox6.Text = "";
            this.symbolTypeComboBox6.SelectedIndex = 0;
            this.symbolTypeComboBox7.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox7.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox7.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox7.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox7.Size.Height);
            this.symbolTypeComboBox7.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox7.Text = "";
            this.symbolTypeComboBox7.SelectedIndex = 0;
            this.symbolTypeComboBox8.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox8.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox8.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox8.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox8.Size.Height);
            this.symbolTypeComboBox8.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox8.Text = "";
            this.symbolTypeComboBox8.SelectedIndex = 0;
            this.symbolTypeComboBox9.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox9.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox9.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox9.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox9.Size.Height);
            this.symbolTypeComboBox9.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox9.Text = "";
            this.symbolTypeComboBox9.SelectedIndex = 0;
            this.symbolTypeComboBox10.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox10.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox10.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox10.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox10.Size.Height);
            this.symbolTypeComboBox10.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox10.Text = "";
            this.symbolTypeComboBox10.SelectedIndex = 0;
            this.symbolTypeComboBox11.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox11.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox11.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox11.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox11.Size.Height);
            this.symbolTypeComboBox11.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox11.Text = "";
            this.symbolTypeComboBox11.SelectedIndex = 0;
            this.symbolTypeComboBox12.Items.AddRange(this.symbolTypeItems);
            this.symbolTypeComboBox12.DrawMode = DrawMode.OwnerDrawFixed;
            this.symbolTypeComboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeComboBox12.ItemHeight = this.symbolTypeImageSize.Height;
            this.symbolTypeComboBox12.Size = new Size(this.symbolTypeImageSize.Width + 23, this.symbolTypeComboBox12.Size.Height);
            this.symbolTypeComboBox12.MaxDropDownItems = this.symbolTypeItems.Length;
            this.symbolTypeComboBox12.Text = "";
            this.symbolTypeComboBox12.SelectedIndex = 0;
            return true;
        }

        private bool FillShapeComboBoxes()
        {
            this.shapeImages = this.CreateItemBitmaps(this.shapeItems, this.shapeImageSize, this.shapeImageSource);


            if (this.shapeImages == null)
            {
                return false;
            }

            this.shapeComboBox1.Items.AddRange(this.shapeItems);
            this.shapeComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox1.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox1.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox1.Size.Height);
            this.shapeComboBox1.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox1.Text = "";
            this.shapeComboBox1.SelectedIndex = 0;
            this.shapeComboBox2.Items.AddRange(this.shapeItems);
            this.shapeComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox2.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox2.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox2.Size.Height);
            this.shapeComboBox2.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox2.Text = "";
            this.shapeComboBox2.SelectedIndex = 0;
            this.shapeComboBox3.Items.AddRange(this.shapeItems);
            this.shapeComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox3.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox3.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox3.Size.Height);
            this.shapeComboBox3.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox3.Text = "";
            this.shapeComboBox3.SelectedIndex = 0;
            this.shapeComboBox4.Items.AddRange(this.shapeItems);
            this.shapeComboBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox4.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox4.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox4.Size.Height);
            this.shapeComboBox4.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox4.Text = "";
            this.shapeComboBox4.SelectedIndex = 0;
            this.shapeComboBox5.Items.AddRange(this.shapeItems);
            this.shapeComboBox5.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox5.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox5.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox5.Size.Height);
            this.shapeComboBox5.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox5.Text = "";
            this.shapeComboBox5.SelectedIndex = 0;
            this.shapeComboBox6.Items.AddRange(this.shapeItems);
            this.shapeComboBox6.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox6.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox6.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox6.Size.Height);
            this.shapeComboBox6.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox6.Text = "";
            this.shapeComboBox6.SelectedIndex = 0;
            this.shapeComboBox7.Items.AddRange(this.shapeItems);
            this.shapeComboBox7.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox7.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox7.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox7.Size.Height);
            this.shapeComboBox7.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox7.Text = "";
            this.shapeComboBox7.SelectedIndex = 0;
            this.shapeComboBox8.Items.AddRange(this.shapeItems);
            this.shapeComboBox8.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox8.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox8.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox8.Size.Height);
            this.shapeComboBox8.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox8.Text = "";
            this.shapeComboBox8.SelectedIndex = 0;
            this.shapeComboBox9.Items.AddRange(this.shapeItems);
            this.shapeComboBox9.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox9.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox9.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox9.Size.Height);
            this.shapeComboBox9.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox9.Text = "";
            this.shapeComboBox9.SelectedIndex = 0;
            this.shapeComboBox10.Items.AddRange(this.shapeItems);
            this.shapeComboBox10.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox10.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox10.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox10.Size.Height);
            this.shapeComboBox10.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox10.Text = "";
            this.shapeComboBox10.SelectedIndex = 0;
            this.shapeComboBox11.Items.AddRange(this.shapeItems);
            this.shapeComboBox11.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox11.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox11.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox11.Size.Height);
            this.shapeComboBox11.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox11.Text = "";
            this.shapeComboBox11.SelectedIndex = 0;
            this.shapeComboBox12.Items.AddRange(this.shapeItems);
            this.shapeComboBox12.DrawMode = DrawMode.OwnerDrawFixed;
            this.shapeComboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox12.ItemHeight = this.shapeImageSize.Height;
            this.shapeComboBox12.Size = new Size(this.shapeImageSize.Width + 23, this.shapeComboBox12.Size.Height);
            this.shapeComboBox12.MaxDropDownItems = this.shapeItems.Length;
            this.shapeComboBox12.Text = "";
            this.shapeComboBox12.SelectedIndex = 0;
            return true;
        }

        private bool FillAttributeComboBoxes()
        {
            List<string> generalAttributes = new List<string>();
            var generalFound = this.attributeFiles.GetAttributeFilesNames("General", generalAttributes);


            List<string> symbolAttributes = new List<string>();
            var symbolFound = this.attributeFiles.GetAttributeFilesNames("Symbol Level", symbolAttributes);


            if (generalFound == false || symbolFound == false)
            {
                this.ShowMessageBox("symbol attributes listesi bulunamadı! ben öyle sağa sola filan atamıyorum", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }

            generalAttributes.Sort();
            symbolAttributes.Sort();

            if (generalAttributes.Contains("10_Misc_7"))
            {
                generalAttributes.Remove("10_Misc_7");
                generalAttributes.Insert(0, "10_Misc_7");
            }

            if (symbolAttributes.Contains("10_Misc_7"))
            {
                symbolAttributes.Remove("10_Misc_7");
                symbolAttributes.Insert(0, "10_Misc_7");
            }

            generalAttributes.Insert(0, "");
            symbolAttributes.Insert(0, "");


            string[] generalItems = generalAttributes.ToArray();
            string[] symbolItems = symbolAttributes.ToArray();

            this.generalAttributesComboBox1.Items.AddRange(generalItems);
            this.generalAttributesComboBox2.Items.AddRange(generalItems);
            this.generalAttributesComboBox3.Items.AddRange(generalItems);
            this.generalAttributesComboBox4.Items.AddRange(generalItems);
            this.generalAttributesComboBox5.Items.AddRange(generalItems);
            this.generalAttributesComboBox6.Items.AddRange(generalItems);
            this.generalAttributesComboBox7.Items.AddRange(generalItems);
            this.generalAttributesComboBox8.Items.AddRange(generalItems);
            this.generalAttributesComboBox9.Items.AddRange(generalItems);
            this.generalAttributesComboBox10.Items.AddRange(generalItems);
            this.generalAttributesComboBox11.Items.AddRange(generalItems);
            this.generalAttributesComboBox12.Items.AddRange(generalItems);
            this.generalAttributesComboBox1.SelectedIndex = 0;
            this.generalAttributesComboBox2.SelectedIndex = 0;
            this.generalAttributesComboBox3.SelectedIndex = 0;
            this.generalAttributesComboBox4.SelectedIndex = 0;
            this.generalAttributesComboBox5.SelectedIndex = 0;
            this.generalAttributesComboBox6.SelectedIndex = 0;
            this.generalAttributesComboBox7.SelectedIndex = 0;
            this.generalAttributesComboBox8.SelectedIndex = 0;
            this.generalAttributesComboBox9.SelectedIndex = 0;
            this.generalAttributesComboBox10.SelectedIndex = 0;
            this.generalAttributesComboBox11.SelectedIndex = 0;
            this.generalAttributesComboBox12.SelectedIndex = 0;

            this.symbolAttributesComboBox1.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox2.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox3.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox4.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox5.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox6.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox7.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox8.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox9.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox10.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox11.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox12.Items.AddRange(symbolItems);
            this.symbolAttributesComboBox1.SelectedIndex = 0;
            this.symbolAttributesComboBox2.SelectedIndex = 0;
            this.symbolAttributesComboBox3.SelectedIndex = 0;
            this.symbolAttributesComboBox4.SelectedIndex = 0;
            this.symbolAttributesComboBox5.SelectedIndex = 0;
            this.symbolAttributesComboBox6.SelectedIndex = 0;
            this.symbolAttributesComboBox7.SelectedIndex = 0;
            this.symbolAttributesComboBox8.SelectedIndex = 0;
            this.symbolAttributesComboBox9.SelectedIndex = 0;
            this.symbolAttributesComboBox10.SelectedIndex = 0;
            this.symbolAttributesComboBox11.SelectedIndex = 0;
            this.symbolAttributesComboBox12.SelectedIndex = 0;

            return true;
        }


        private bool FillNumberingSeriesComboBoxes()
        {
            List<string> numberingSeries = new List<string>();
            var result = this.attributeFiles.GetAttributeFilesNames("Part Mark Numbering Series", numberingSeries);


            if (result == false)
            {
                this.ShowMessageBox("bulunamadı!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }

            numberingSeries.Sort();

            if (numberingSeries.Contains("10_Misc_7"))
            {
                numberingSeries.Remove("10_Misc_7");
                numberingSeries.Insert(0, "10_Misc_7");
            }

            string[] seriesItems = numberingSeries.ToArray();

            this.numberingSeriesComboBox1.Items.AddRange(seriesItems);
            this.numberingSeriesComboBox1.SelectedIndex = 0;

            this.numberingSeriesComboBox2.Items.AddRange(seriesItems);
            this.numberingSeriesComboBox2.SelectedIndex = 0;

            return true;
        }



        private bool FillFirstIconComboBoxes()
        {
            this.firstIconImages = this.CreateItemBitmaps(this.firstIconItems, this.iconImageSize, this.firstIconSource);


            if (this.firstIconImages == null)
            {
                return false;
            }

            this.firstIconComboBox1.Items.AddRange(this.firstIconItems);
            this.firstIconComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.firstIconComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstIconComboBox1.ItemHeight = this.iconImageSize.Height;
            this.firstIconComboBox1.Size = new Size(this.iconImageSize.Width + 23, this.firstIconComboBox1.Size.Height);
            this.firstIconComboBox1.MaxDropDownItems = this.firstIconItems.Length;
            this.firstIconComboBox1.Text = "";
            this.firstIconComboBox1.SelectedIndex = 0;
            this.firstIconComboBox2.Items.AddRange(this.firstIconItems);
            this.firstIconComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            this.firstIconComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstIconComboBox2.ItemHeight = this.iconImageSize.Height;
            this.firstIconComboBox2.Size = new Size(this.iconImageSize.Width + 23, this.firstIconComboBox2.Size.Height);
            this.firstIconComboBox2.MaxDropDownItems = this.firstIconItems.Length;
            this.firstIconComboBox2.Text = "";
            this.firstIconComboBox2.SelectedIndex = 0;
            this.firstIconComboBox3.Items.AddRange(this.firstIconItems);
            this.firstIconComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.firstIconComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstIconComboBox3.ItemHeight = this.iconImageSize.Height;
            this.firstIconComboBox3.Size = new Size(this.iconImageSize.Width + 23, this.firstIconComboBox3.Size.Height);
            this.firstIconComboBox3.MaxDropDownItems = this.firstIconItems.Length;
            this.firstIconComboBox3.Text = "";
            this.firstIconComboBox3.SelectedIndex = 0;
            this.firstIconComboBox4.Items.AddRange(this.firstIconItems);
            this.firstIconComboBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.firstIconComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstIconComboBox4.ItemHeight = this.iconImageSize.Height;
            this.firstIconComboBox4.Size = new Size(this.iconImageSize.Width + 23, this.firstIconComboBox4.Size.Height);
            this.firstIconComboBox4.MaxDropDownItems = this.firstIconItems.Length;
            this.firstIconComboBox4.Text = "";
            this.firstIconComboBox4.SelectedIndex = 0;
            return true;
        }

        private bool FillSecondIconComboBoxes()
        {
            this.secondIconImages = this.CreateItemBitmaps(this.secondIconItems, this.iconImageSize, this.secondIconSource);


            if (this.secondIconImages == null)
            {
                return false;
            }

            this.secondIconComboBox1.Items.AddRange(this.secondIconItems);
            this.secondIconComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            this.secondIconComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondIconComboBox1.ItemHeight = this.iconImageSize.Height;
            this.secondIconComboBox1.Size = new Size(this.iconImageSize.Width + 23, this.secondIconComboBox1.Size.Height);
            this.secondIconComboBox1.MaxDropDownItems = this.secondIconItems.Length;
            this.secondIconComboBox1.Text = "";
            this.secondIconComboBox1.SelectedIndex = 0;
            this.secondIconComboBox2.Items.AddRange(this.secondIconItems);
            this.secondIconComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            this.secondIconComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondIconComboBox2.ItemHeight = this.iconImageSize.Height;
            this.secondIconComboBox2.Size = this.iconImageSize + new Size(23, 0);
            this.secondIconComboBox2.Size = new Size(this.iconImageSize.Width + 23, this.secondIconComboBox2.Size.Height);
            this.secondIconComboBox2.MaxDropDownItems = this.secondIconItems.Length;
            this.secondIconComboBox2.Text = "";
            this.secondIconComboBox2.SelectedIndex = 0;
            this.secondIconComboBox3.Items.AddRange(this.secondIconItems);
            this.secondIconComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.secondIconComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondIconComboBox3.ItemHeight = this.iconImageSize.Height;
            this.secondIconComboBox3.Size = new Size(this.iconImageSize.Width + 23, this.secondIconComboBox3.Size.Height);
            this.secondIconComboBox3.MaxDropDownItems = this.secondIconItems.Length;
            this.secondIconComboBox3.Text = "";
            this.secondIconComboBox3.SelectedIndex = 0;
            this.secondIconComboBox4.Items.AddRange(this.secondIconItems);
            this.secondIconComboBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.secondIconComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondIconComboBox4.ItemHeight = this.iconImageSize.Height;
            this.secondIconComboBox4.Size = new Size(this.iconImageSize.Width + 23, this.secondIconComboBox4.Size.Height);
            this.secondIconComboBox4.MaxDropDownItems = this.secondIconItems.Length;
            this.secondIconComboBox4.Text = "";
            this.secondIconComboBox4.SelectedIndex = 0;
            return true;
        }

    }
}
