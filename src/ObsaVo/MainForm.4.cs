using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObsaVo
{
    public partial class MainForm : Form
    {
        #region ComboBox
        /// <summary>
        /// Switches every control of the C, T, P, S and R groups together. A control added to any
        /// of these groups must be listed here, or it keeps its previous enabled state while the
        /// rest of its group changes.
        /// </summary>
        private void cb_C_Enable(Boolean stat)
        {
            cb_C_Type.Enabled = stat;
            cb_C_SectionType.Enabled = stat;
            cb_C_BarSize.Enabled = stat;
            cb_C_Name.Enabled = stat;

            tb_C_Qty.Enabled = stat;
            tb_C_LineWidth.Enabled = stat;
            tb_C_Length.Enabled = stat;
            tb_C_Extension1.Enabled = stat;
            tb_C_Extension2.Enabled = stat;
            tb_C_Factor1.Enabled = stat;
            tb_C_Factor2.Enabled = stat;
            tb_C_Height.Enabled = stat;

            cb_T_Name.Enabled = stat;

            tb_T_Text.Enabled = stat;
            tb_T_Offset.Enabled = stat;
            tb_T_Angle.Enabled = stat;
            tb_T_Height.Enabled = stat;
            tb_T_Width.Enabled = stat;

            cb_P_Type.Enabled = stat;
            cb_P_Attrib.Enabled = stat;
            cb_P_HoriJust.Enabled = stat;
            cb_P_VertDir.Enabled = stat;
            cb_P_VertJust.Enabled = stat;
            cb_P_HoriDir.Enabled = stat;
            cb_P_HoriAlign.Enabled = stat;
            cb_P_VertAlign.Enabled = stat;

            tb_P_Order.Enabled = stat;
            tb_P_Height.Enabled = stat;
            tb_P_Offset.Enabled = stat;
            tb_P_Angle.Enabled = stat;
            tb_P_Length.Enabled = stat;
            tb_P_MergeInt.Enabled = stat;
            tb_P_LeaderLenght.Enabled = stat;

            cb_S_StandB.Enabled = stat;
            cb_S_Symbol.Enabled = stat;

            tb_S_Size.Enabled = stat;
            tb_S_Angle.Enabled = stat;
            tb_S_Distance.Enabled = stat;
            tb_S_Symbol.Enabled = stat;

            cb_R_Type.Enabled = stat;
            cb_R_Name.Enabled = stat;
            cb_R_HoriDir.Enabled = stat;
            cb_R_VertDir.Enabled = stat;

            tb_R_Angle.Enabled = stat;
            tb_R_Height.Enabled = stat;
            tb_R_LineWidth.Enabled = stat;
            tb_R_Length.Enabled = stat;
            tb_R_LeaderLenght.Enabled = stat;
            tb_R_Distance.Enabled = stat;
            tb_R_Offset.Enabled = stat;

            cb_T_Type.Enabled = stat;
            cb_T_SectionType.Enabled = stat;
            cb_T_BarSize.Enabled = stat;
            cb_T_Symbol.Enabled = stat;
            cb_T_StandB.Enabled = stat;
            cb_P_SectionType.Enabled = stat;
            cb_P_BarSize.Enabled = stat;
            cb_P_Symbol.Enabled = stat;
            cb_P_StandB.Enabled = stat;
            cb_R_SectionType.Enabled = stat;
            cb_R_BarSize.Enabled = stat;
            cb_R_Symbol.Enabled = stat;
            cb_R_StandB.Enabled = stat;
            cb_C_Symbol.Enabled = stat;
            cb_C_StandB.Enabled = stat;
            cb_C_Color.Enabled = stat;
            cb_T_Color.Enabled = stat;
            cb_P_Color.Enabled = stat;
            cb_R_Color.Enabled = stat;
            tb_T_Order.Enabled = stat;
            tb_C_Order.Enabled = stat;
            tb_S_Height.Enabled = stat;
        }

        private void cb_L_Enable(Boolean stat)
        {
            cb_Ldr_Type.Enabled = stat;
            cb_Ldr_Attrib.Enabled = stat;
            cb_Ldr_HoriJust.Enabled = stat;
            cb_Ldr_VertDir.Enabled = stat;
            cb_Ldr_VertJust.Enabled = stat;
            cb_Ldr_HoriDir.Enabled = stat;
            cb_Ldr_HoriAlign.Enabled = stat;
            cb_Ldr_VertAlign.Enabled = stat;

            tb_Ldr_Order.Enabled = stat;
            tb_Ldr_Height.Enabled = stat;
            tb_Ldr_Offset.Enabled = stat;
            tb_Ldr_Angle.Enabled = stat;
        }

        private void cb_M_Enable(Boolean stat)
        {
            cb_Mtl_Type.Enabled = stat;
            cb_Mtl_Attrib.Enabled = stat;
            cb_Mtl_HoriJust.Enabled = stat;
            cb_Mtl_VertDir.Enabled = stat;
            cb_Mtl_VertJust.Enabled = stat;
            cb_Mtl_HoriDir.Enabled = stat;
            cb_Mtl_HoriAlign.Enabled = stat;
            cb_Mtl_VertAlign.Enabled = stat;

            tb_Mtl_Order.Enabled = stat;
            tb_Mtl_Height.Enabled = stat;
            tb_Mtl_Offset.Enabled = stat;
            tb_Mtl_Angle.Enabled = stat;
        }

        private void cb_G_Enable(Boolean stat)
        {
            cb_Grade.Enabled = stat;
            cb_Grd_Attrib.Enabled = stat;
            cb_Grd_HoriJust.Enabled = stat;
            cb_Grd_VertDir.Enabled = stat;
            cb_Grd_VertJust.Enabled = stat;
            cb_Grd_HoriDir.Enabled = stat;
            cb_Grd_HoriAlign.Enabled = stat;
            cb_Grd_VertAlign.Enabled = stat;

            tb_Grd_Order.Enabled = stat;
            tb_Grd_Height.Enabled = stat;
            tb_Grd_Offset.Enabled = stat;
            tb_Grd_Angle.Enabled = stat;
        }

        /// <summary>
        /// Covers only the free-size Ldr text boxes. The Ldr layout combo boxes and the Ldr order,
        /// height, offset and angle fields are handled by cb_L_Enable.
        /// </summary>
        private void tb_Enable(Boolean stat)
        {
            tb_Ldr_Length.Enabled = stat;
            tb_Ldr_MergeInt.Enabled = stat;
            tb_Ldr_LeaderLenght.Enabled = stat;
            tb_Ldr_Dist.Enabled = stat;
            tb_Ldr_Embeded.Enabled = stat;
            tb_Ldr_Length2.Enabled = stat;
            tb_Ldr_Width.Enabled = stat;
            tb_Ldr_Width2.Enabled = stat;
            tb_Ldr_Set.Enabled = stat;
            tb_Ldr_Xscale.Enabled = stat;
            tb_Ldr_Siz2.Enabled = stat;
            tb_Ldr_Size4.Enabled = stat;
            tb_Ldr_Size5.Enabled = stat;
            tb_Ldr_LineWidth.Enabled = stat;
            tb_Ldr_Flat.Enabled = stat;
            tb_Ldr_Spacer.Enabled = stat;
            tb_Ldr_Top.Enabled = stat;
            tb_Ldr_Thick.Enabled = stat;
            tb_Ldr_Thick2.Enabled = stat;
            tb_Ldr_Centre.Enabled = stat;
        }
        #endregion

        #region Button Clicked
        private void cmdDisplay_Click(object sender, EventArgs e)
        {
            // All four selection buttons route through ox; only the ButtonClickedOptions value
            // differs.
            ox(ButtonClickedOptions.SELECTED_PARTS);
        }

        private void cmdSelectView_Click(object sender, EventArgs e)
        {
            ox(ButtonClickedOptions.SELECTED_VIEWS);
        }

        private void cmdSelectAll_Click(object sender, EventArgs e)
        {
            ox(ButtonClickedOptions.SELECTED_DRAWINGS);
        }

        private void cmdSelectRebar_Click(object sender, EventArgs e)
        {
            ox(ButtonClickedOptions.SELECTED_REBARS);
        }

        /// <summary>
        /// Close the form
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the whole message loop, not only this form.
            System.Windows.Forms.Application.Exit();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel does not exit while st_getInputState() reports true, so Cancel has no effect
            // while that state is active.
            if (st_getInputState())
            {
                return;
            }
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region ComboBox Event
        private void cb_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // All symbol and standard-bend boxes share the Symbol bitmap array, so their item
            // lists have to stay in the same order as that array.
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_S_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_S_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_SymbolDraw(System.Windows.Forms.DrawItemEventArgs e, Bitmap[] Map)
        {
            int index = e.Index;
            // Windows Forms raises DrawItem with Index -1 for the empty edit area when nothing is
            // selected. An index past the bitmap array is also skipped, so a combo box holding
            // more items than Map draws those extra items blank instead of throwing.
            if (index < 0 || index >= Map.Length)
            {
                return;
            }
            // The closed edit portion and disabled boxes get the plain image plus a focus cue.
            // Open-list rows skip that cue and get a border in the row's own background colour,
            // which redraws the one-pixel edge of the bounds.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                // DrawImageUnscaled places the bitmap at the top-left of the bounds at its native
                // size. Bitmaps larger than the item are not shrunk to fit.
                e.Graphics.DrawImageUnscaled(Map[e.Index], e.Bounds);
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }
            else
            {
                e.Graphics.DrawImageUnscaled(Map[e.Index], e.Bounds);
                e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            }
        }

        private void cb_Dimension_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_MatchLine_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_Ldr_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_Arrow_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_DimensionDraw(System.Windows.Forms.DrawItemEventArgs e)
        {
            int index = e.Index;
            // Items are checked against Dimension.Length but coloured from
            // cb_DimensionColor[index], so every combo box using this method needs no more items
            // than Dimension has entries, and cb_DimensionColor needs at least that many.
            if (index < 0 || index >= Dimension.Length)
            {
                return;
            }
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                Rectangle rect = new Rectangle();
                rect.X = e.Bounds.X + 5;
                // The swatch is indented 5 px and centred vertically. For example, a 16 px item
                // with a 10 px swatch gets a 3 px top margin.
                rect.Y = e.Bounds.Y + (e.Bounds.Height - cb_DimensionSize.Height) / 2;
                rect.Size = cb_DimensionSize;

                e.Graphics.FillRectangle(new System.Drawing.SolidBrush((Color)cb_DimensionColor[index]), rect);

                // Item 0 gets a dotted black outline drawn one pixel outside the swatch on the top
                // and left edges and on its Right and Bottom edges. A dash pattern of 1 on and 3
                // off gives a sparse dotted border, which sets this entry apart from a solid
                // colour fill.
                if (index == 0)
                {
                    Pen penBlackDotted = new Pen(System.Drawing.Color.Black, 1.0F);
                    penBlackDotted.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    penBlackDotted.DashPattern = new float[] { 1.0F, 3.0F };

                    Point[] points = new Point[] {  new Point(rect.Left - 1, rect.Top - 1),
                                                    new Point(rect.Right, rect.Top - 1),
                                                    new Point(rect.Right, rect.Bottom),
                                                    new Point(rect.Left - 1, rect.Bottom) };

                    e.Graphics.DrawLine(penBlackDotted, points[0], points[1]);
                    e.Graphics.DrawLine(penBlackDotted, points[1], points[2]);
                    e.Graphics.DrawLine(penBlackDotted, points[2], points[3]);
                    e.Graphics.DrawLine(penBlackDotted, points[3], points[0]);
                }
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }
            else
            {
                Rectangle rect = new Rectangle();
                rect.X = e.Bounds.X + 5;
                rect.Y = e.Bounds.Y + (e.Bounds.Height - cb_DimensionSize.Height) / 2;
                rect.Size = cb_DimensionSize;

                e.Graphics.FillRectangle(new System.Drawing.SolidBrush((Color)cb_DimensionColor[index]), rect);
                e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);

                if (index == 0)
                {
                    Pen penBlackDotted = new Pen(System.Drawing.Color.Black, 1.0F);
                    penBlackDotted.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    penBlackDotted.DashPattern = new float[] { 1.0F, 3.0F };

                    Point[] points = new Point[] {  new Point(rect.Left - 1, rect.Top - 1),
                                                    new Point(rect.Right, rect.Top - 1),
                                                    new Point(rect.Right, rect.Bottom),
                                                    new Point(rect.Left - 1, rect.Bottom) };

                    e.Graphics.DrawLine(penBlackDotted, points[0], points[1]);
                    e.Graphics.DrawLine(penBlackDotted, points[1], points[2]);
                    e.Graphics.DrawLine(penBlackDotted, points[2], points[3]);
                    e.Graphics.DrawLine(penBlackDotted, points[3], points[0]);
                }
            }
        }

        private void cb_PosType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 shows the compact position panel and index 1 the taller leader panel. Any
            // other index only runs the on-screen check below, with no layout change.
            if (cb_PosType.SelectedIndex == 0)
            {
                // Both panels are hidden before they are resized, so only the panel matching the
                // selection is shown again and the form does not repaint at the intermediate size.
                PosTypePos.Hide();
                PosTypeLeader.Hide();

                PosTypePos.Size = new Size(PosTypePos.Size.Width, 232);
                PosTypeLeader.Size = new Size(PosTypeLeader.Size.Width, 232);

                // Minimum, Size and Maximum are all set to the same height, which locks the form's
                // height to the chosen layout while keeping its current width. MinimumSize is
                // raised first, so the new height is not clamped by the limits left from the other
                // layout.
                this.MinimumSize = new Size(this.Size.Width, 540);
                this.Size = new Size(this.Size.Width, 540);
                this.MaximumSize = new Size(this.Size.Width, 540);

                PosTypePos.Show();
            }
            else
            {
                if (cb_PosType.SelectedIndex == 1)
                {
                    PosTypePos.Hide();
                    PosTypeLeader.Hide();

                    PosTypePos.Size = new Size(PosTypePos.Size.Width, 232);
                    // The leader panel's 456 high plus the form's 766 matches the compact pair of
                    // 232 and 540. Both pairs differ by the same amount, 224, so a height change
                    // made to one pair needs the same change made to the other.
                    PosTypeLeader.Size = new Size(PosTypeLeader.Size.Width, 456);

                    this.MinimumSize = new Size(this.Size.Width, 766);
                    this.Size = new Size(this.Size.Width, 766);
                    this.MaximumSize = new Size(this.Size.Width, 766);

                    PosTypeLeader.Show();
                }
            }
            Screen sc = Screen.FromControl(this);
            Rectangle rect = sc.WorkingArea;
            Rectangle lobjRectangle = this.DesktopBounds;
            var hegBot = lobjRectangle.Bottom - rect.Bottom;
            // Both offsets are measured against the monitor's working area, so the taskbar counts
            // as off-screen. hegBot > 0 means the form's bottom edge hangs below the working area;
            // hegTop > 0 means its top is below the working-area top.
            var hegTop = lobjRectangle.Top - rect.Top;

            // The window moves only when it overflows the bottom and still has room above. A form
            // that already fits, or one whose top is at or above the working-area top, is left
            // where it is.
            if (hegBot > 0 && hegTop > 0)
            {
                // Shifting up by the bottom overflow keeps the whole form visible. For example,
                // with the working area at Y 0 to 1040, a form at Y 400 grown to 766 high ends at
                // 1166: hegTop 400, hegBot 126, new Y 274. If the form is taller than the space
                // above allows, the difference is zero or negative and it is pinned to the
                // working-area top instead.
                var setY = hegTop - hegBot > 0 ? hegTop - hegBot : rect.Y;

                SetDesktopLocation(lobjRectangle.X, setY);
            }
            else
            {
                return;
            }
        }
        #endregion

        #region TextBox Event
        private void tb_P_Order_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, Backspace (8) and Space (32) are accepted in these order fields. Space
            // lets several order numbers be separated; any other key is swallowed by setting
            // Handled. Pasted text bypasses this filter.
            if(Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_R_Order_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_Ldr_Order_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_T_Order_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Draw Rebar Rieceptacle

        private void cb_C_Type_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Type boxes index into T15 and section-type or name boxes into S01. Each item index
            // must line up with its bitmap in that array.
            cb_SymbolDraw(e, T15);
        }

        private void cb_C_SectionType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, S01);
        }

        private void cb_C_BarSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_R_Type_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, T15);
        }

        private void cb_R_Name_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, S01);
        }

        private void cb_T_Type_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, T15);
        }

        private void cb_P_Type_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, T15);
        }

        private void cb_T_SectionType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, S01);
        }

        private void cb_P_SectionType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, S01);
        }

        private void cb_T_BarSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_P_BarSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_R_BarSize_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_C_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_T_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_P_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_R_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            cb_DimensionDraw(e);
        }

        private void cb_C_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_T_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_P_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_R_Symbol_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_C_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_T_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_P_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_R_StandB_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            cb_SymbolDraw(e, Symbol);
        }

        private void cb_Ldr_Attrib_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits and Backspace only, so this field takes non-negative whole numbers as typed.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Qty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_R_LineWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_LineWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_R_Length_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_R_LeaderLenght_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_S_Distance_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_S_Size_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Height_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Also allows '.' (46) for decimals. The filter does not limit a value to a single
            // '.', so text such as "1.2.3" can still be typed and must be handled wherever the
            // value is parsed.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Length_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Extension1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Factor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tb_C_Factor2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}
