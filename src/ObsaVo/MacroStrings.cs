/*
 * Holds the fixed texts of this macro: the file names of its logo bitmap and help file, the topic
 * path inside that help file, and the error and warning messages shown to the user. Each text is a
 * public const string, so code that uses it gets the value built in when it compiles. Changing a
 * value therefore needs the projects that use it to be rebuilt as well. Some messages end with a
 * space or a colon and are meant to be followed by a value added at run time.
 */
using cs_net_lib;

namespace ObsaVo
{
    public static class MacroStrings
    {
        /// <summary>
        /// Bitmap file name. CannotGetPathToBitmapsDirectory and CannotLoadFile suggest it is
        /// looked up in the Tekla Structures bitmaps directory.
        /// </summary>
        public const string RENTALIN_LOGO_FILE_NAME = "cs_net_rentalin_logo_INP.bmp";
        public const string MACRO_HELP_FILE_NAME = "CSDOTNET.chm";
        /// <summary>
        /// Topic path inside the help file, with spaces written as %20 in URL style.
        /// </summary>
        public const string MACRO_HELP_LINK = "DR002%20-%20Draw%20Rebar%20Symbols/DR002%20-%20Draw%20Rebar%20Symbols.htm";

        public const string CannotGetPathToBitmapsDirectory = "Cannot get path to bitmaps directory of Tekla Structures.";
        /// <summary>
        /// Ends with a space so the failing file name can be appended.
        /// </summary>
        public const string CannotLoadFile = "Cannot load file: ";
        /// <summary>
        /// Ends with a space so the minimum height can be appended.
        /// </summary>
        public const string MinimumHeightOfSymbol = "Minimum height of symbol is ";
        public const string InvalidHeightOfSymbol = "Invalid height of the symbol.";
        public const string IncorrectClassNumberOnTabpageSymbol = "Incorrect class number on tabpage Symbol.";
        public const string IncorrectValueOfLayerThickness = "Incorrect value of the layer thickness on tabpage Symbol.";
        public const string InvalidValueOfOffsetOnTabpageSymbol = "Invalid value of the offset on tabpage Symbol.";
        public const string PleaseEnterValueOfMinDistanceOnTabpageSymbol = "Please, enter value of the minimum distance on tabpage Symbol.";
        public const string InvalidValueOfMinDistanceOnTabpageSymbol = "Invalid value of the minimum distance on tabpage Symbol.";
        public const string IncorrectClassNumberOnTabpageAssocNote = "Incorrect class number on tabpage Associative note.";
        public const string ConnectionToTeklaFailed = "Connection to Tekla Structures failed.";
        public const string TeklaIsNotRunningOrThereIsNoModelOpened = "Program Tekla Structures is probably not running or there is no model opened.";
        public const string CannotLoadSymbolFiles = "Cannot load symbol files.";
        public const string CannotLoadReinforcementAttributeFiles = "Cannot load reinforcement attribute files.";
        public const string CannotLoadDimensionAttributeFiles = "Cannot load dimension attribute files.";
        public const string NoPartsSelected = "No parts selected.";
        public const string NoViewsSelected = "No views selected.";
        public const string NoPartsInSelectedViews = "No parts in selected views.";
        public const string OpenDrawingOrSelectDrawingsFromDrawingList = "Please, open a drawing or select drawings from drawing list first.";
        public const string NoRebarsSelected = "No rebars selected.";
        public const string DrawingIsNotOpen = "No drawing is open.";
        /// <summary>
        /// The embedded \n breaks the message into two lines when it is shown.
        /// </summary>
        public const string DrawingCouldNotBeOpenedOrWasOpenedUnsupportedTypeOfDrawing = "The active drawing could not be opened.\nMaybe that this type of drawing is not supported.";
        public const string CannotSetFixedPlacingForSymbols = "Cannot set fixed placing for symbols.";
    }
}
