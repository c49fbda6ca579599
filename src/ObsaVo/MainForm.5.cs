using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Drawing;

//----DEPENDS ON--------------------------------
using MyLibrary;
using Tekla.Structures;
using LanguageHandler.TEKLA;
//----------------------------------------------

namespace ObsaVo
{
    public partial class MainForm : Form
    {
        /**
         * Delegate in order to call MessageBoxes from outside the MainThread of the application
         **/
        public delegate void ShowMessageBoxDelegate(String text, MessageBoxButtons buttons, MessageBoxIcon icon);

        public enum ButtonClickedOptions
        {
            SELECTED_PARTS,
            SELECTED_VIEWS,
            SELECTED_DRAWINGS,
            SELECTED_REBARS
        }

        private void tbxNumericInput1_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbxNumericInput2_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbxNumericInput3_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbxNumericInput4_KeyPress(object sender, KeyPressEventArgs e)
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

        private void OnOptionComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            jl.Enabled = false;
            js.Enabled = false;
            jq.Enabled = false;
            ju.Enabled = false;
            if (jn.SelectedIndex == 1)
            {
                jl.Enabled = true;
            }
            else if (jn.SelectedIndex == 2 || jn.SelectedIndex == 3)
            {
                jl.Enabled = true;
                js.Enabled = true;
                jq.Enabled = true;
                ju.Enabled = true;
            }
            else if (jn.SelectedIndex == 4 || jn.SelectedIndex == 5)
            {
                js.Enabled = true;
                jq.Enabled = true;
                ju.Enabled = true;
            }
        }

        private void textBox1_KeyPress_Double(object sender, KeyPressEventArgs e)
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

        private void tbxLengthReduction_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbxOffsetFirstLine_KeyPress(object sender, KeyPressEventArgs e)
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

        private void tbxOffsetSecondLine_KeyPress(object sender, KeyPressEventArgs e)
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

        private void cbxSymbolDrawingOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (System.Enum.IsDefined(typeof(MySymbol.SymbolCreateOptionsEnum), (MySymbol.SymbolCreateOptionsEnum)jw.SelectedIndex))
            {
                switch ((MySymbol.SymbolCreateOptionsEnum)jw.SelectedIndex)
                {
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape:
                        {
                            lm(false);
                            ln(false);
                        }
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape:
                        {
                            lm(true);
                            ln(true);
                        }
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape:
                        {
                            lm(false);
                            ln(true);
                        }
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape:
                        {
                            lm(true);
                            ln(true);
                        }
                        break;
                }
            }
        }

        private void cbxFirstLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (System.Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)(jh.SelectedIndex + 1)))
            {
                switch ((MyBaseObject.ApplyToObjectsOptions)(jh.SelectedIndex + 1))
                {
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_ONLY:
                        {
                            lo(true);
                            lp(false);
                        }
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.MESHES_ONLY:
                        {
                            lo(false);
                            lp(true);
                        }
                        break;
                    case MyBaseObject.ApplyToObjectsOptions.REBARS_AND_MESHES:
                        {
                            lo(true);
                            lp(true);
                        }
                        break;
                }
            }
        }

        private void cbxAssociativeNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (System.Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)jj.SelectedIndex))
            {
                if ((MyBaseObject.ApplyToObjectsOptions)jj.SelectedIndex != MyBaseObject.ApplyToObjectsOptions.NOTHING)
                    lq(true);
                else
                    lq(false);
            }
        }

        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnStartButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnPartButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnViewButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnDrawingButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnRebarButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnBackButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton7DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton8DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton9DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton10DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton11DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn buttons of the form
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnButton12DrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ap);
        }
        /// <summary>
        /// Function to draw the ownerdrawn button of the form that uses its own bitmaps
        /// </summary>
        /// <param name="sender">the owner-drawn button</param>
        /// <param name="e"></param>
        private void OnSpecialButtonDrawItem(object sender, DrawItemEventArgs e)
        {
            lk(e, ah);
        }

        #region Button Events of the Main Form
        /// <summary>
        /// Starts the main function phase of the tool
        /// The options for part, view, drawing and rebar selection can be activated accordingly
        /// as well as affect the selected parts, views, drawings and rebars.
        /// </summary>
        /// <param name="button_click_option">Button Click Identifier: (int)SELECTED_PARTS           , (int)SELECTED_VIEWS </param>
        private void StartMacro(ButtonClickedOptions button_click_option)
        {
            if (ac.CreateAndCheckConnectionToTS())
            {
                #region Initialize Main Classes and Start the Macro
                ad = new MySymbol(this, ac);
                ae = new MyAssociativeNote(this, ac);
                #endregion

                #region Set button, mouse and other important variables
                bv.Enabled = false;
                bu.Enabled = false;
                bt.Enabled = false;
                dq.Enabled = false;
                cf.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                ag = button_click_option;
                #endregion

                #region Start the macro according to the button that was clicked: PART or VIEW
                if (ks() && kt())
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
                bv.Enabled = true;
                bu.Enabled = true;
                bt.Enabled = true;
                dq.Enabled = true;
                cf.Enabled = true;
                #endregion
            }
            else
            {
                this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_267,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Makes symbols with the selected parts (m_SelectedParts)
        /// </summary>
        private void MakeSymbolsWithSelectedParts()//FUNCTION1
        {
            List<Part> selectedParts = null;
            if (ac.GetAllSelectedObjectsWithTypeFromActiveDrawing<Part>(out selectedParts))
            {
                if (selectedParts.Count >= 1)
                {
                    ac.SelectedParts = selectedParts;
                    MakeSymbolsWithSelectedParts_Main();
                }
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_268,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes symbols with the selected views (m_SelectedViews)
        /// </summary>
        private void MakeSymbolsWithSelectedViews()//FUNCTION2
        {
            List<Tekla.Structures.Drawing.View> selectedViews = null;
            if (ac.GetAllSelectedObjectsWithTypeFromActiveDrawing<Tekla.Structures.Drawing.View>(out selectedViews))
            {
                if (selectedViews.Count == 0)//No selected views
                {
                    this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_275,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                ac.SelectedViews = selectedViews;
                ac.SelectedParts = new List<Part>();
                for (int i = 0; i < ac.SelectedViews.Count; ++i)
                {
                    List<Part> partsFromView = ac.GetAllObjectsWithTypeFromView<Part>(ac.SelectedViews[i]);
                    ac.SelectedParts.AddRange(partsFromView);
                }
                if (ac.SelectedParts.Count >= 1)
                    MakeSymbolsWithSelectedParts_Main();
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_278,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Makes symbols with all parts of all the selected drawings (m_SelectedDrawings)
        /// </summary>
        private void MakeSymbolsWithSelectedDrawings()//FUNCTION3
        {
            ac.GetSelectedDrawings();
            if (ac.SelectedDrawings.Count >= 1)//drawings are selected
            {
                Drawing drawing = ac.DrawingHandler.GetActiveDrawing();
                Drawing activeDrawing;
                for (int i = 0; i < ac.SelectedDrawings.Count; ++i)
                {
                    activeDrawing = ac.DrawingHandler.GetActiveDrawing();
                    if (activeDrawing != null && !activeDrawing.IsSameDatabaseObject(ac.SelectedDrawings[i]))
                    {
                        ac.DrawingHandler.CloseActiveDrawing(true);
                        ac.DrawingHandler.SetActiveDrawing(ac.SelectedDrawings[i], true);
                    }
                    else
                        if (activeDrawing == null)
                        ac.DrawingHandler.SetActiveDrawing(ac.SelectedDrawings[i], true);

                    List<Part> parts = null;
                    if (ac.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts) && parts.Count >= 1)
                    {
                        ac.SelectedParts = parts;
                        MakeSymbolsWithSelectedParts_Main();
                    }
                }
                activeDrawing = ac.DrawingHandler.GetActiveDrawing();
                if (drawing == null && activeDrawing != null)
                    ac.DrawingHandler.CloseActiveDrawing(true);
                else if (drawing == null || activeDrawing == null)
                    return;
                else if (!drawing.IsSameDatabaseObject(activeDrawing))
                {
                    ac.DrawingHandler.CloseActiveDrawing(true);
                    ac.DrawingHandler.SetActiveDrawing(drawing, true);
                }
            }
            else
            {
                this.Invoke(m_ShowMessageBoxDelegate, "Please select at least one drawing.",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Makes symbols with all selected rebars of the selected drawing (m_SelectedReinforcements)
        /// </summary>
        private void MakeSymbolsWithSelectedRebars()
        {
            List<Part> parts = null;
            if (ac.GetAllObjectsWithTypeFromActiveDrawing<Part>(out parts))
            {
                if (parts.Count < 1)
                    return;
                ac.SelectedParts = parts;
                List<ReinforcementBase> selectedReinforcements = null;
                ac.GetAllSelectedObjectsWithTypeFromActiveDrawing<ReinforcementBase>(out selectedReinforcements);
                ac.SelectedReinforcements = selectedReinforcements;
                if (ac.SelectedReinforcements.Count >= 1)//rebars are selected
                    MakeSymbolsWithSelectedParts_Main();
                else this.Invoke(m_ShowMessageBoxDelegate, Tekla.Structures.Language.LONG_STRING_266,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes symbols with all selected parts of the selected views (m_SelectedParts)
        /// </summary>
        private void MakeSymbolsWithSelectedParts_Main()
        {
            if (ad != null && ad.DeleteSymbols)
                ac.DeleteObjectsCreatedByThisMacro<Symbol>();
            if (ad != null && ad.DeleteDimensionLines)
                ac.DeleteObjectsCreatedByThisMacro<StraightDimension>();
            if (ad != null && ad.DeleteGeometryLines)
                ac.DeleteObjectsCreatedByThisMacro<Line>();
            if (ae != null && ae.DeleteAssociativeNotes)
                ac.DeleteObjectsCreatedByThisMacro<Mark>();

            if (ad != null)
                ad.SymbolMain();
            if (ae != null)
                ae.AssociativeNoteMain();
        }
        #endregion
    }
}
