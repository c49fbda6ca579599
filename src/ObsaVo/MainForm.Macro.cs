/*
 * Handles the main form's input rules and runs the macro. KeyPress handlers limit several text
 * boxes to numeric keystrokes, and SelectedIndexChanged handlers turn groups of controls on or off
 * to match a combo box choice. StartMacro checks the Tekla Structures connection, creates fresh
 * MySymbol and MyAssociativeNote objects, and locks the buttons. It then validates and saves the
 * settings and hands off to one of four collectors. Each collector fills the selection lists on
 * tsManager and ends in MakeSymbolsWithSelectedParts_Main, which removes objects from earlier runs
 * as configured and then creates symbols and notes. User messages go through this.Invoke with
 * m_ShowMessageBoxDelegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Drawing;

//----DEPENDS ON--------------------------------
using Tekla.Structures;
//----------------------------------------------

namespace ObsaVo
{
    public partial class MainForm : Form
    {
        /**
         * Delegate in order to call MessageBoxes from outside the MainThread of the application
         **/
        public delegate void ShowMessageBoxDelegate(String text, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// The four ways a run can be started; StartMacro takes one of these, stores it in
        /// buttonClicked and uses it to pick which objects to collect.
        /// </summary>
        public enum ButtonClickedOptions
        {
            SELECTED_PARTS,
            SELECTED_VIEWS,
            SELECTED_DRAWINGS,
            SELECTED_REBARS
        }

        /// <summary>
        /// Lets only digits, backspace and '.' through; any other key sets Handled, so the
        /// character never reaches the box. For example, '7' and '.' are typed normally, while 'a'
        /// or ',' are dropped.
        /// </summary>
        private void textBox35_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    // Character code 8 is backspace, kept so the user can still delete what was
                    // typed.
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox34_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox33_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox32_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Every dependent control is disabled first, so each selection starts from the same state
        /// and nothing left over from the previous choice stays enabled. Index 1 enables only
        /// comboBox108; 2 or 3 enable all four controls; 4 or 5 enable all of them except
        /// comboBox108; index 0, -1 or any higher index leaves all four disabled.
        /// </summary>
        private void comboBox109_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox108.Enabled = false;
            comboBox110.Enabled = false;
            textBox37.Enabled = false;
            textBox38.Enabled = false;
            if (comboBox109.SelectedIndex == 1)
            {
                comboBox108.Enabled = true;
            }
            else if (comboBox109.SelectedIndex == 2 || comboBox109.SelectedIndex == 3)
            {
                comboBox108.Enabled = true;
                comboBox110.Enabled = true;
                textBox37.Enabled = true;
                textBox38.Enabled = true;
            }
            else if (comboBox109.SelectedIndex == 4 || comboBox109.SelectedIndex == 5)
            {
                comboBox110.Enabled = true;
                textBox37.Enabled = true;
                textBox38.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the other numeric boxes, this one also accepts '-', so negative values can be
        /// entered; the minus is accepted at any position in the text.
        /// </summary>
        private void textBox37_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    case '-':
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox31_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox30_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void textBox29_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same key filter as textBox35_KeyPress: digits, backspace and '.' only.
        /// </summary>
        private void tbxIndentation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                switch (e.KeyChar)
                {
                    case (char)8:
                        break;
                    default:
                        switch (e.KeyChar)
                        {
                            case '.':
                                break;
                            default:
                                e.Handled = true;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads comboBox111 and casts its index straight to SymbolCreateOptionsEnum, so the order
        /// of the list items must follow the enum values. If the index is not a defined value, the
        /// IsDefined check skips the switch and the controls keep their current state.
        /// </summary>
        private void cbxSymbolDrawingOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (System.Enum.IsDefined(typeof(MySymbol.SymbolCreateOptionsEnum), (MySymbol.SymbolCreateOptionsEnum)comboBox111.SelectedIndex))
            {
                switch ((MySymbol.SymbolCreateOptionsEnum)comboBox111.SelectedIndex)
                {
                    // Nothing is drawn, so both the symbol and the direction settings are
                    // disabled.
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape:
                        {
                            EnableSymbolControls(false);
                            EnableDirectionControls(false);
                        }
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape:
                        {
                            EnableSymbolControls(true);
                            EnableDirectionControls(true);
                        }
                        break;
                    // Only the real shape is drawn, so the symbol settings are disabled while the
                    // direction settings stay enabled.
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape:
                        {
                            EnableSymbolControls(false);
                            EnableDirectionControls(true);
                        }
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape:
                        {
                            EnableSymbolControls(true);
                            EnableDirectionControls(true);
                        }
                        break;
                }
            }
        }

        private void comboBox106_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is shifted by one before the cast, so list item 0 maps to enum value 1,
            // item 1 to value 2, and so on. A defined value that is not one of the three cases
            // below leaves both control groups unchanged.
            if (System.Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)(comboBox106.SelectedIndex + 1)))
            {
                switch ((MyBaseObject.ApplyToObjectsOptions)(comboBox106.SelectedIndex + 1))
                {
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_ONLY:
                        {
                            EnableRebarAttributeControls(true);
                            EnableMeshAttributeControls(false);
                        }
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.MESHES_ONLY:
                        {
                            EnableRebarAttributeControls(false);
                            EnableMeshAttributeControls(true);
                        }
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_AND_MESHES:
                        {
                            EnableRebarAttributeControls(true);
                            EnableMeshAttributeControls(true);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads comboBox107 without the offset used for comboBox106, so its items match
        /// ApplyToObjectsOptions values one to one. Any defined value other than NOTHING enables
        /// the note controls, and NOTHING disables them.
        /// </summary>
        private void cbxAssociativeNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (System.Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)comboBox107.SelectedIndex))
            {
                if ((MyBaseObject.ApplyToObjectsOptions)comboBox107.SelectedIndex != MyBaseObject.ApplyToObjectsOptions.NOTHING)
                    EnableNoteControls(true);
                else
                    EnableNoteControls(false);
            }
        }

        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox22_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All twelve direction lists pass the same symbolDirectionBitmaps collection, so they
            // show one shared set of images; the drawing itself is done by DrawImageItem.
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox21_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox24_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox23_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox36_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox35_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox34_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox33_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox61_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox60_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox59_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of a symbol direction list
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox58_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawImageItem(e, symbolDirectionBitmaps);
        }
        /// <summary>
        /// Draws the items of the list of what to draw, which uses its own bitmaps
        /// </summary>
        /// <param name="sender">the owner-drawn list</param>
        /// <param name="e"></param>
        private void comboBox111_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Uses symbolCreateOptionBitmaps, the images for the list that
            // cbxSymbolDrawingOptions_SelectedIndexChanged reads.
            DrawImageItem(e, symbolCreateOptionBitmaps);
        }

        #region Button Events of the Main Form
        /// <summary>
        /// Starts the main function phase of the tool
        /// The options for part, view, drawing and rebar selection can be activated accordingly
        /// as well as affect the selected parts, views, drawings and rebars.
        /// </summary>
        /// <param name="button_click_option">the button that was clicked: SELECTED_PARTS, SELECTED_VIEWS, SELECTED_DRAWINGS or SELECTED_REBARS</param>
        private void StartMacro(ButtonClickedOptions button_click_option)
        {
            // The connection is checked before anything else. If it fails, only the error message
            // is shown and the method returns, without touching the buttons or the cursor.
            if (tsManager.CreateAndCheckConnectionToTS())
            {
                #region Initialize Main Classes and Start the Macro
                // New instances are made on every run, before the settings are read and before any
                // collector runs, because MakeSymbolsWithSelectedParts_Main checks and uses both
                // of them.
                mySymbol = new MySymbol(this, tsManager);
                myAssociativeNote = new MyAssociativeNote(this, tsManager);
                #endregion

                #region Set button, mouse and other important variables
                // All five buttons are locked and the wait cursor is shown, so no second run can
                // be started from them while this one works.
                button3.Enabled = false;
                button2.Enabled = false;
                button1.Enabled = false;
                button5.Enabled = false;
                button4.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // Stored on the form before validation, so the start mode is recorded even when
                // the settings later fail the checks.
                buttonClicked = button_click_option;
                #endregion

                #region Start the macro according to the button that was clicked
                // Because of &&, the setup is saved only when ReadAndCheckAll succeeds. If either
                // call returns false, no collector runs, but the buttons are still unlocked below.
                if (ReadAndCheckAll() && SaveSetupToAssociativeNoteObject())
                {
                    if (button_click_option == ButtonClickedOptions.SELECTED_PARTS)//now start the macro
                    {
                        MakeSymbolsWithSelectedParts();
                    }
                    else if (button_click_option == ButtonClickedOptions.SELECTED_VIEWS)
                    {
                        MakeSymbolsWithSelectedViews();
                    }
                    else if (button_click_option == ButtonClickedOptions.SELECTED_DRAWINGS)
                    {
                        MakeSymbolsWithSelectedDrawings();
                    }
                    else if (button_click_option == ButtonClickedOptions.SELECTED_REBARS)
                    {
                        MakeSymbolsWithSelectedRebars();
                    }
                }
                #endregion

                #region Reset button and mouse
                // Reached whether or not the macro actually ran, so a failed validation does not
                // leave the form locked.
                button3.Enabled = true;
                button2.Enabled = true;
                button1.Enabled = true;
                button5.Enabled = true;
                button4.Enabled = true;
                #endregion
            }
            else
            {
                // Invoke runs the delegate on the thread that owns the form; the message text
                // comes from Tekla.Structures.Language.
                this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_267,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the successful-connection path reaches this reset; the failure branch returned
            // before the wait cursor was ever set.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Makes symbols with the selected parts (tsManager.SelectedParts)
        /// </summary>
        private void MakeSymbolsWithSelectedParts()
        {
            // Collects only the parts the user selected in the active drawing. If the lookup
            // itself returns false, the method ends without a message.
            List<Part> selectedParts = null;
            if (tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<Part>(out selectedParts))
            {
                // At least one selected part is required; with none, the user is told and nothing
                // is created or deleted.
                if (selectedParts.Count >= 1)
                {
                    // Stored on tsManager, which MySymbol and MyAssociativeNote received when they
                    // were constructed.
                    tsManager.SelectedParts = selectedParts;
                    MakeSymbolsWithSelectedParts_Main();
                }
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_268,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes symbols with the selected views (tsManager.SelectedViews)
        /// </summary>
        private void MakeSymbolsWithSelectedViews()
        {
            List<Tekla.Structures.Drawing.View> selectedViews = null;
            if (tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<Tekla.Structures.Drawing.View>(out selectedViews))
            {
                // An empty view selection stops the run with a message before the part list is
                // touched.
                if (selectedViews.Count == 0)//No selected views
                {
                    this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_275,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                tsManager.SelectedViews = selectedViews;
                // Starts a new list so that parts from an earlier run are not carried over. The
                // parts of every selected view are then appended in order; AddRange does not check
                // for duplicates, so a part shown in two selected views appears twice. For
                // example, views holding 3 and 2 parts give 5 entries.
                tsManager.SelectedParts = new List<Part>();
                for (int i = 0; i < tsManager.SelectedViews.Count; ++i)
                {
                    List<Part> partsFromView = tsManager.GetAllObjectsWithTypeFromView<Part>(tsManager.SelectedViews[i]);
                    tsManager.SelectedParts.AddRange(partsFromView);
                }
                // If the selected views contain no parts at all, a warning is shown instead of
                // running the creation step.
                if (tsManager.SelectedParts.Count >= 1)
                    MakeSymbolsWithSelectedParts_Main();
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_278,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Makes symbols with all parts of all the selected drawings (tsManager.SelectedDrawings)
        /// </summary>
        private void MakeSymbolsWithSelectedDrawings()
        {
            // Fills tsManager.SelectedDrawings, which the count check and the loop below read.
            tsManager.GetSelectedDrawings();
            if (tsManager.SelectedDrawings.Count >= 1)//drawings are selected
            {
                // Remembers the drawing that was open at the start, so it can be restored once all
                // selected drawings have been processed.
                Drawing drawing = tsManager.DrawingHandler.GetActiveDrawing();
                Drawing activeDrawing;
                for (int i = 0; i < tsManager.SelectedDrawings.Count; ++i)
                {
                    activeDrawing = tsManager.DrawingHandler.GetActiveDrawing();
                    // Each selected drawing must be the active one before its parts are read. If a
                    // different drawing is open, it is closed with the argument true and the
                    // target is opened. If none is open, the target is just opened. If the target
                    // is already active, nothing changes.
                    if (activeDrawing != null && !activeDrawing.IsSameDatabaseObject(tsManager.SelectedDrawings[i]))
                    {
                        tsManager.DrawingHandler.CloseActiveDrawing(true);
                        tsManager.DrawingHandler.SetActiveDrawing(tsManager.SelectedDrawings[i], true);
                    }
                    else
                        if (activeDrawing == null)
                        tsManager.DrawingHandler.SetActiveDrawing(tsManager.SelectedDrawings[i], true);

                    List<Part> parts = null;
                    // A drawing whose part lookup fails or returns no parts is skipped without a
                    // message. Otherwise SelectedParts is replaced with that drawing's parts, so
                    // the creation step, including its deletions, runs once per drawing.
                    if (tsManager.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts) && parts.Count >= 1)
                    {
                        tsManager.SelectedParts = parts;
                        MakeSymbolsWithSelectedParts_Main();
                    }
                }
                // Restores the starting state. If no drawing was open at the start, the one left
                // open is closed. If both the start and the current drawing exist and differ, the
                // current one is closed and the start drawing is reopened. In the other null cases
                // the method returns. For example, starting in A with B and C selected ends with C
                // closed and A open again.
                activeDrawing = tsManager.DrawingHandler.GetActiveDrawing();
                if (drawing == null && activeDrawing != null)
                    tsManager.DrawingHandler.CloseActiveDrawing(true);
                else if (drawing == null || activeDrawing == null)
                    return;
                else if (!drawing.IsSameDatabaseObject(activeDrawing))
                {
                    tsManager.DrawingHandler.CloseActiveDrawing(true);
                    tsManager.DrawingHandler.SetActiveDrawing(drawing, true);
                }
            }
            else
            {
                // This message is a fixed English text, unlike the others, which come from
                // Tekla.Structures.Language.
                this.Invoke(m_ShowMessageBoxDelegate, "Please select at least one drawing.",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Makes symbols with all selected rebars of the selected drawing (tsManager.SelectedReinforcements)
        /// </summary>
        private void MakeSymbolsWithSelectedRebars()
        {
            // All parts of the active drawing become SelectedParts, not only selected ones, while
            // the rebars come from the user's selection. With no parts in the drawing, the method
            // returns without a message.
            List<Part> parts = null;
            if (tsManager.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts))
            {
                if (parts.Count < 1)
                    return;
                tsManager.SelectedParts = parts;
                List<ReinforcementBase> selectedReinforcements = null;
                // The return value of this lookup is not checked; only the count of the list it
                // puts out decides whether the run goes on.
                tsManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<ReinforcementBase>(out selectedReinforcements);
                tsManager.SelectedReinforcements = selectedReinforcements;
                if (tsManager.SelectedReinforcements.Count >= 1)//rebars are selected
                    MakeSymbolsWithSelectedParts_Main();
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_266,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes symbols with all selected parts of the selected views (tsManager.SelectedParts)
        /// </summary>
        private void MakeSymbolsWithSelectedParts_Main()
        {
            // Deletions run before creation so a new run replaces what earlier runs of the macro
            // made. Each object type has its own flag: symbols, straight dimensions and lines
            // follow mySymbol, and marks follow myAssociativeNote. The null checks only matter
            // when this is called outside StartMacro, which always assigns both objects first.
            if (mySymbol != null && mySymbol.DeleteSymbols)
                tsManager.DeleteObjectsCreatedByThisMacro<Symbol>();
            if (mySymbol != null && mySymbol.DeleteDimensionLines)
                tsManager.DeleteObjectsCreatedByThisMacro<StraightDimension>();
            if (mySymbol != null && mySymbol.DeleteGeometryLines)
                tsManager.DeleteObjectsCreatedByThisMacro<Line>();
            if (myAssociativeNote != null && myAssociativeNote.DeleteAssociativeNotes)
                tsManager.DeleteObjectsCreatedByThisMacro<Mark>();

            // Symbols are created before associative notes, and each step is skipped only if its
            // object is null.
            if (mySymbol != null)
                mySymbol.SymbolMain();
            if (myAssociativeNote != null)
                myAssociativeNote.AssociativeNoteMain();
        }
        #endregion
    }
}
