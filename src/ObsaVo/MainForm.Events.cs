/*
 * These are the MainForm event handlers behind the rebar marking dialog, which wire its controls
 * to a few shared helpers. Four selection buttons pass a ButtonClickedOptions value to StartMacro,
 * and the form's wait cursor tells whether a run is in progress. Owner-drawn combo boxes paint
 * bitmaps through DrawImageItem or colour swatches through DrawColorItem, reading the form's
 * bitmap arrays, colorNames, colorValues and colorItemSize. Separate Enable methods switch whole
 * groups of controls at once. The class/layer selector swaps panels and resizes the form, and
 * KeyPress filters limit what can be typed into numeric fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObsaVo
{
    public partial class MainForm : Form
    {
        #region ComboBox
        /// <summary>
        /// Switches every symbol control of the class and layer rows together (all but the
        /// directions). A control added to these rows must be listed here, or it keeps its
        /// previous enabled state while the rest of the rows change.
        /// </summary>
        private void EnableSymbolControls(Boolean stat)
        {
            // Every listed control gets the same stat, whatever it was before, so calling with
            // true also re-enables any control in these rows that other code had disabled on its
            // own.
            comboBox12.Enabled = stat;
            comboBox11.Enabled = stat;
            comboBox10.Enabled = stat;
            comboBox9.Enabled = stat;

            comboBox48.Enabled = stat;
            comboBox47.Enabled = stat;
            comboBox46.Enabled = stat;
            comboBox45.Enabled = stat;
            comboBox73.Enabled = stat;
            comboBox72.Enabled = stat;
            comboBox71.Enabled = stat;
            comboBox70.Enabled = stat;

            comboBox8.Enabled = stat;

            comboBox6.Enabled = stat;
            comboBox4.Enabled = stat;
            comboBox2.Enabled = stat;
            comboBox56.Enabled = stat;
            comboBox54.Enabled = stat;

            comboBox52.Enabled = stat;
            comboBox50.Enabled = stat;
            comboBox81.Enabled = stat;
            comboBox79.Enabled = stat;
            comboBox77.Enabled = stat;
            comboBox75.Enabled = stat;
            comboBox20.Enabled = stat;
            comboBox19.Enabled = stat;

            comboBox18.Enabled = stat;
            comboBox17.Enabled = stat;
            comboBox40.Enabled = stat;
            comboBox39.Enabled = stat;
            comboBox38.Enabled = stat;
            comboBox37.Enabled = stat;
            comboBox65.Enabled = stat;

            comboBox64.Enabled = stat;
            comboBox63.Enabled = stat;

            comboBox62.Enabled = stat;
            // textBox27, textBox26, textBox25, textBox28 and textBox36 take the digits-and-period
            // KeyPress filter at the end of this file, so they are the decimal fields among these
            // rows.
            textBox27.Enabled = stat;
            textBox26.Enabled = stat;
            textBox25.Enabled = stat;

            textBox28.Enabled = stat;
            textBox36.Enabled = stat;
            textBox35.Enabled = stat;
            textBox34.Enabled = stat;

            textBox33.Enabled = stat;
            textBox32.Enabled = stat;
            textBox31.Enabled = stat;
            textBox30.Enabled = stat;
            textBox29.Enabled = stat;
            comboBox7.Enabled = stat;
            comboBox5.Enabled = stat;

            comboBox3.Enabled = stat;
            comboBox1.Enabled = stat;
            comboBox55.Enabled = stat;
            comboBox53.Enabled = stat;
            comboBox51.Enabled = stat;
            comboBox49.Enabled = stat;
            comboBox80.Enabled = stat;
            comboBox78.Enabled = stat;
            comboBox76.Enabled = stat;
            comboBox74.Enabled = stat;
            comboBox16.Enabled = stat;
            comboBox15.Enabled = stat;
            comboBox14.Enabled = stat;
            comboBox13.Enabled = stat;
            comboBox44.Enabled = stat;
            comboBox43.Enabled = stat;
            comboBox42.Enabled = stat;
            comboBox41.Enabled = stat;
            comboBox69.Enabled = stat;
            comboBox68.Enabled = stat;
            comboBox67.Enabled = stat;
            comboBox66.Enabled = stat;
        }

        /// <summary>
        /// Twelve direction combo boxes are kept out of EnableSymbolControls, so a caller can
        /// switch the direction choices independently of the rest of the class and layer rows.
        /// </summary>
        private void EnableDirectionControls(Boolean stat)
        {
            comboBox22.Enabled = stat;
            comboBox21.Enabled = stat;
            comboBox24.Enabled = stat;
            comboBox23.Enabled = stat;
            comboBox36.Enabled = stat;
            comboBox35.Enabled = stat;
            comboBox34.Enabled = stat;
            comboBox33.Enabled = stat;

            comboBox61.Enabled = stat;
            comboBox60.Enabled = stat;
            comboBox59.Enabled = stat;
            comboBox58.Enabled = stat;
        }

        /// <summary>
        /// Switches the twelve rebar attribute combo boxes as one group, separately from the
        /// symbol, direction and mesh groups.
        /// </summary>
        private void EnableRebarAttributeControls(Boolean stat)
        {
            comboBox85.Enabled = stat;
            comboBox84.Enabled = stat;
            comboBox83.Enabled = stat;
            comboBox82.Enabled = stat;
            comboBox95.Enabled = stat;
            comboBox94.Enabled = stat;
            comboBox93.Enabled = stat;
            comboBox92.Enabled = stat;

            comboBox91.Enabled = stat;
            comboBox90.Enabled = stat;
            comboBox97.Enabled = stat;
            comboBox96.Enabled = stat;
        }

        /// <summary>
        /// Mesh attribute counterpart of EnableRebarAttributeControls, also twelve combo boxes;
        /// neither method touches the other's controls.
        /// </summary>
        private void EnableMeshAttributeControls(Boolean stat)
        {
            comboBox89.Enabled = stat;
            comboBox88.Enabled = stat;
            comboBox87.Enabled = stat;
            comboBox86.Enabled = stat;
            comboBox105.Enabled = stat;
            comboBox104.Enabled = stat;
            comboBox103.Enabled = stat;
            comboBox102.Enabled = stat;

            comboBox101.Enabled = stat;
            comboBox100.Enabled = stat;
            comboBox99.Enabled = stat;
            comboBox98.Enabled = stat;
        }

        /// <summary>
        /// Covers the associative note rows: their rebar classes, positions and texts.
        /// </summary>
        private void EnableNoteControls(Boolean stat)
        {
            // comboBox25 to comboBox28 are the note start position boxes and comboBox29 to
            // comboBox32 the end position boxes, going by the DrawItem handlers further down.
            textBox5.Enabled = stat;
            textBox6.Enabled = stat;
            textBox7.Enabled = stat;
            textBox8.Enabled = stat;
            comboBox25.Enabled = stat;
            comboBox26.Enabled = stat;
            comboBox27.Enabled = stat;
            comboBox28.Enabled = stat;
            textBox9.Enabled = stat;
            textBox10.Enabled = stat;
            textBox11.Enabled = stat;
            textBox12.Enabled = stat;
            textBox13.Enabled = stat;
            textBox14.Enabled = stat;
            textBox15.Enabled = stat;
            textBox16.Enabled = stat;
            comboBox29.Enabled = stat;
            comboBox30.Enabled = stat;
            comboBox31.Enabled = stat;
            comboBox32.Enabled = stat;
        }
        #endregion

        #region Button Clicked
        private void cmdSelectPart_Click(object sender, EventArgs e)
        {
            // All four selection buttons route through StartMacro; only the ButtonClickedOptions
            // value differs.
            StartMacro(ButtonClickedOptions.SELECTED_PARTS);
        }

        /// <summary>
        /// Same path as cmdSelectPart_Click, with SELECTED_VIEWS passed as the option.
        /// </summary>
        private void cmdSelectView_Click(object sender, EventArgs e)
        {
            StartMacro(ButtonClickedOptions.SELECTED_VIEWS);
        }

        private void cmdSelectDrawing_Click(object sender, EventArgs e)
        {
            StartMacro(ButtonClickedOptions.SELECTED_DRAWINGS);
        }

        /// <summary>
        /// Same path as the other selection buttons, with SELECTED_REBARS passed as the option.
        /// </summary>
        private void cmdSelectRebar_Click(object sender, EventArgs e)
        {
            StartMacro(ButtonClickedOptions.SELECTED_REBARS);
        }

        /// <summary>
        /// Close the form
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Unlike cmdCancel_Click, this handler does not check st_getInputState, so it ends the
            // application even while the wait cursor is showing.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// True while the macro is running: StartMacro shows the wait cursor for that time.
        /// </summary>
        private bool st_getInputState()
        {
            // Only the form's own Cursor property is checked, so a wait cursor set on a child
            // control alone does not count as running. The comparison is by reference against the
            // shared Cursors.WaitCursor object.
            return this.Cursor == Cursors.WaitCursor;
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // A Cancel click while the macro runs is ignored without any message, and the
            // application keeps going.
            if (st_getInputState())
            {
                return;
            }
            // When no run is in progress, Cancel behaves exactly like cmdExit_Click.
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region ComboBox Event
        private void comboBox7_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // All symbol position boxes share the symbol position bitmap array, so their item
            // lists have to stay in the same order as that array.
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox5_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox3_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        /// <summary>
        /// Each item's bitmap is drawn at its own size from the top-left corner of the item bounds,
        /// so a bitmap smaller than the item leaves the rest unpainted and a larger one spills past
        /// the bounds. The background is never filled, so a bitmap's own pixels make up the whole
        /// item face.
        /// </summary>
        private void DrawImageItem(System.Windows.Forms.DrawItemEventArgs e, Bitmap[] Map)
        {
            int index = e.Index;
            // Windows Forms raises DrawItem with Index -1 for the empty edit area when nothing is
            // selected. An index past the bitmap array is also skipped, so a combo box holding
            // more items than bitmaps draws those extra items blank instead of throwing.
            if (index < 0 || index >= Map.Length)
            {
                return;
            }
            // Disabled boxes and the closed box's edit face take this branch. These draw only the
            // bitmap, plus a focus rectangle when the box has focus.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                e.Graphics.DrawImageUnscaled(Map[e.Index], e.Bounds);
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }
            else
            {
                // Items in the open drop-down list take this branch. A one-pixel frame in
                // e.BackColor is drawn over the item edge, and e.BackColor is the highlight colour
                // when the item is selected, so the hovered or selected entry shows as a framed
                // bitmap.
                e.Graphics.DrawImageUnscaled(Map[e.Index], e.Bounds);
                // Width and Height are reduced by 1 because DrawRectangle covers one pixel more
                // than the size given; with bounds 0,0,100,20 the frame spans x 0 to 99 and y 0 to
                // 19, staying inside the item.
                using (Pen pen = new Pen(e.BackColor))
                    e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            }
        }

        private void comboBox20_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox19_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox18_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox17_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        /// <summary>
        /// Paints a colour swatch of size colorItemSize, placed 5 pixels from the item's left edge
        /// and centred vertically. Entry 0 gets a dotted outline in both branches.
        /// </summary>
        private void DrawColorItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            int index = e.Index;
            // Items are checked against colorNames.Length and coloured from colorValues[index], so
            // every combo box using this method needs no more items than colorNames has entries,
            // and colorValues needs at least that many.
            if (index < 0 || index >= colorNames.Length)
            {
                return;
            }
            // Disabled boxes and the closed edit face draw the swatch, the index 0 outline and a
            // focus rectangle when focused. List items draw the swatch, a frame in e.BackColor and
            // the index 0 outline, but no focus rectangle.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                Rectangle rect = new Rectangle();
                rect.X = e.Bounds.X + 5;
                // Integer division rounds the centring down. With bounds Y 10 and Height 21 and a
                // swatch 12 high, the swatch starts at 10 + 9 / 2 = 14, leaving 4 pixels above and
                // 5 below.
                rect.Y = e.Bounds.Y + (e.Bounds.Height - colorItemSize.Height) / 2;
                rect.Size = colorItemSize;

                // The cast unboxes the entry, so an entry in colorValues that is not a Color
                // throws InvalidCastException while painting.
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush((Color)colorValues[index]))
                    e.Graphics.FillRectangle(brush, rect);

                // Only index 0 gets the dotted outline, and nothing here depends on what colour
                // that entry holds.
                if (index == 0)
                {
                    Pen penBlackDotted = new Pen(System.Drawing.Color.Black, 1.0F);
                    penBlackDotted.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    // The custom pattern draws 1 unit of line followed by 3 units of gap, scaled
                    // by the 1-pixel pen width, which gives a sparse dotted border.
                    penBlackDotted.DashPattern = new float[] { 1.0F, 3.0F };

                    // The outline sits one pixel outside the filled swatch on every side. For a
                    // swatch at X 5, Y 14, sized 20 by 12, the fill covers x 5 to 24 and y 14 to
                    // 25, and the outline runs along x 4 and 25 and y 13 and 26, since Right and
                    // Bottom are already one past the last filled pixel.
                    Point[] points = new Point[] {  new Point(rect.Left - 1, rect.Top - 1),
                                                    new Point(rect.Right, rect.Top - 1),
                                                    new Point(rect.Right, rect.Bottom),
                                                    new Point(rect.Left - 1, rect.Bottom) };

                    // The four lines run top, right, bottom and left, closing the rectangle at
                    // points[0].
                    e.Graphics.DrawLine(penBlackDotted, points[0], points[1]);
                    e.Graphics.DrawLine(penBlackDotted, points[1], points[2]);
                    e.Graphics.DrawLine(penBlackDotted, points[2], points[3]);
                    e.Graphics.DrawLine(penBlackDotted, points[3], points[0]);
                    penBlackDotted.Dispose();
                }
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }
            else
            {
                // Places the swatch exactly as the edit branch does, so a list item and the closed
                // box show the colour at the same position.
                Rectangle rect = new Rectangle();
                rect.X = e.Bounds.X + 5;
                rect.Y = e.Bounds.Y + (e.Bounds.Height - colorItemSize.Height) / 2;
                rect.Size = colorItemSize;

                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush((Color)colorValues[index]))
                    e.Graphics.FillRectangle(brush, rect);
                // The frame is drawn after the swatch and along the item edge, so it overlaps the
                // swatch only when colorItemSize nearly fills the item height or runs to the right
                // edge.
                using (Pen pen = new Pen(e.BackColor))
                    e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);

                // Draws the same dotted outline as the edit branch, so entry 0 looks alike in the
                // list and in the closed box.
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
                    penBlackDotted.Dispose();
                }
            }
        }

        /// <summary>
        /// comboBox57 chooses between the two row layouts. Changing it resizes panel1 or panel2,
        /// fixes the form height to match, then pulls the form back onto the screen when the new
        /// height pushes it past the working area.
        /// </summary>
        private void comboBox57_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 (Class) shows the class panel and index 1 (Layer) the taller layer panel. Any
            // other index only runs the on-screen check below, with no layout change.
            if (comboBox57.SelectedIndex == 0)
            {
                // Both panels are hidden first and only the chosen one is shown again, so after
                // index 0 or 1 exactly one of panel1 and panel2 is visible.
                panel1.Hide();
                panel2.Hide();

                // panel1 is set back to 232 in both branches, while panel2 is 232 for Class and
                // 456 for Layer; only panel2's height differs between the two layouts.
                panel1.Size = new Size(panel1.Size.Width, 232);
                panel2.Size = new Size(panel2.Size.Width, 232);

                // Minimum, current and maximum size all receive the form's current width and the
                // same height, so the user can resize the form neither vertically nor horizontally
                // after either selection.
                this.MinimumSize = new Size(this.Size.Width, 540);
                this.Size = new Size(this.Size.Width, 540);
                this.MaximumSize = new Size(this.Size.Width, 540);

                panel1.Show();
            }
            else
            {
                if (comboBox57.SelectedIndex == 1)
                {
                    panel1.Hide();
                    panel2.Hide();

                    panel1.Size = new Size(panel1.Size.Width, 232);
                    // The layer panel's 456 high plus the form's 766 matches the class pair of
                    // 232 and 540. Both pairs differ by the same amount, 224, so a height change
                    // made to one pair needs the same change made to the other.
                    panel2.Size = new Size(panel2.Size.Width, 456);

                    // Same three-step lock as the Class branch, with 766 in place of 540.
                    this.MinimumSize = new Size(this.Size.Width, 766);
                    this.Size = new Size(this.Size.Width, 766);
                    this.MaximumSize = new Size(this.Size.Width, 766);

                    panel2.Show();
                }
            }
            // Screen.FromControl picks the monitor that holds the largest part of the form, so on
            // several monitors the check uses that monitor's working area.
            Screen sc = Screen.FromControl(this);
            Rectangle rect = sc.WorkingArea;
            Rectangle formBounds = this.DesktopBounds;
            var bottomOverflow = formBounds.Bottom - rect.Bottom;
            // Both offsets are measured against the monitor's working area, so the taskbar counts
            // as off-screen. bottomOverflow > 0 means the form's bottom edge hangs below the working area;
            // topOffset > 0 means its top is below the working-area top.
            var topOffset = formBounds.Top - rect.Top;

            // Both conditions must hold. A form whose top is already at or above the working-area
            // top is left where it is even if its bottom still overflows.
            if (bottomOverflow > 0 && topOffset > 0)
            {
                // Shifting up by the bottom overflow keeps the whole form visible. For example,
                // with the working area at Y 0 to 1040, a form at Y 400 grown to 766 high ends at
                // 1166: topOffset 400, bottomOverflow 126, new Y 274. If the form is taller than the space
                // above allows, the difference is zero or negative and it is pinned to the
                // working-area top instead.
                var setY = topOffset - bottomOverflow > 0 ? topOffset - bottomOverflow : rect.Y;

                // X is kept, so the form only moves vertically and stays on the same horizontal
                // position.
                SetDesktopLocation(formBounds.X, setY);
            }
            else
            {
                return;
            }
        }
        #endregion

        #region TextBox Event
        private void textBox4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, Backspace (8) and Space (32) are accepted in these order fields. Space
            // lets several rebar classes be separated; any other key is swallowed by setting
            // Handled. Pasted text bypasses this filter.
            if(Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as textBox4_KeyPress. Changing the accepted keys means editing each of the
        /// four order-field handlers, since none of them calls a shared method.
        /// </summary>
        private void textBox3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digits, Backspace and Space filter as the other order fields.
        /// </summary>
        private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)32)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9, so non-Latin digits
        /// typed here also get through.
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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

        #region Row Events

        /// <summary>
        /// These note position boxes live in the associative note rows switched by
        /// EnableNoteControls.
        /// </summary>
        private void comboBox25_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Note start position boxes draw from noteStartPositionBitmaps and note end position
            // boxes from noteEndPositionBitmaps. Each item index must line up with its bitmap in
            // that array.
            DrawImageItem(e, noteStartPositionBitmaps);
        }

        private void comboBox29_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteEndPositionBitmaps);
        }

        /// <summary>
        /// This colour box and the other DrawColorItem boxes below share one colorNames and
        /// colorValues list, so they all show the same colours in the same order.
        /// </summary>
        private void comboBox40_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox26_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, noteStartPositionBitmaps);
        }

        private void comboBox30_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteEndPositionBitmaps);
        }

        private void comboBox27_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteStartPositionBitmaps);
        }

        /// <summary>
        /// comboBox28 draws from the start position bitmaps like comboBox25 to comboBox27, so its
        /// item list has to follow that array's order.
        /// </summary>
        private void comboBox28_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteStartPositionBitmaps);
        }

        /// <summary>
        /// comboBox31 and comboBox32 follow the end position array, like comboBox29 and comboBox30.
        /// </summary>
        private void comboBox31_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteEndPositionBitmaps);
        }

        private void comboBox32_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, noteEndPositionBitmaps);
        }

        private void comboBox39_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox38_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox37_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox65_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox64_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox63_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        private void comboBox62_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawColorItem(e);
        }

        /// <summary>
        /// These symbol position boxes use the same bitmap array as comboBox7, comboBox5, comboBox3
        /// and comboBox1, so all of them need the same item order.
        /// </summary>
        private void comboBox55_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox53_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox51_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox49_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox80_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox78_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox76_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        private void comboBox74_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolPositionBitmaps);
        }

        /// <summary>
        /// These fields accept digits and Backspace only, with no Space, so each takes a single
        /// whole number. Typing "12 34" stops at the space and leaves "1234" once the rest is
        /// typed.
        /// </summary>
        private void textBox20_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox19_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox18_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same whole-number filter as textBox20; pasted text still skips it.
        /// </summary>
        private void textBox17_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same whole-number filter, repeated per field for textBox24 to textBox21.
        /// </summary>
        private void textBox24_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox23_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox22_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Last of the eight whole-number fields; the code is identical to textBox20_KeyPress.
        /// </summary>
        private void textBox21_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, Backspace and the period (46) are accepted, so these fields take decimal values.
        /// The period is the only separator allowed, a comma is rejected whatever the current
        /// culture uses, and there is no minus sign, so a negative value cannot be typed.
        /// </summary>
        private void textBox27_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same decimal filter as textBox27, applied to textBox26.
        /// </summary>
        private void textBox26_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox25_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// textBox28 uses the decimal filter too, matching textBox27, textBox26 and textBox25.
        /// </summary>
        private void textBox28_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == (char)46)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// textBox36 is the last decimal field with this filter; it is switched on and off by
        /// EnableSymbolControls along with the other decimal fields.
        /// </summary>
        private void textBox36_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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
