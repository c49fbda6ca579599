/*
 * Copies the dialog's control values into the shared mySymbol settings object and checks them,
 * reporting the first problem in a message box and returning false. ReadAndCheckAll is the entry
 * point: it reads the global options first, then calls either ReadClassSettings (four slots) or
 * ReadLayerSettings (eight slots) depending on SymbolDependsOn, and reads dimension lines last.
 * The class and layer readers read symbol fields only when SymbolCreateOptions includes symbols,
 * so that option must already be stored. Parsing uses the culture named by t.t_compare, and
 * CheckDouble applies the lower limit of 1 to symbol heights.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Drawing;

namespace ObsaVo
{
	public partial class MainForm : Form
	{
		#region Methods
		
		/// <summary>
		/// Check if the string can be converted to double within a limit.
		/// </summary>
		/// <param name="x">String to be checked.</param>
		/// <param name="y">Output double.</param>
		/// <returns>Return true if successful and false otherwise.</returns>
		private bool CheckDouble( string x, out double y )
		{
			// The styles allow no sign, so any negative text such as "-2" fails here as a
			// conversion error instead of reaching the limit check below.
			if ( !Double.TryParse( x, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out y ) )
			{
				ShowMessageBox( t.t_error_triedToConvertStringToDouble, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			else if ( y.CompareTo( 1d ) < 0 )
			{
				// The message ends with the limit 1 formatted with t.t_doubleFormat in the same
				// culture used for parsing. For example, "0.5" parses, is smaller than 1, and is
				// rejected, but y still holds 0.5.
				ShowMessageBox( t.t_error_doubleIsSmallerThanTheMinimumLimit + 1d.ToString( t.t_doubleFormat, new CultureInfo( t.t_compare ).NumberFormat ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			// Values equal to 1 pass, because only results below 1 are rejected.
			return true;
		}
		
		/// <summary>
		/// Read strings from the dialog and save them to the settings.
		/// </summary>
		/// <returns>Return true if successful.</returns>
		private bool ReadClassSettings()
		{
			//Read away
			int i;
			// Each AddRebarClasses call runs whatever the earlier ones returned, so all four text
			// boxes are processed before the single combined warning. Text box 4 feeds slot 0 and
			// text box 1 feeds slot 3.
			bool tmp_textsOK = true;
			if ( !AddRebarClasses( textBox4.Text, 0, mySymbol.RebarClasses ) ) tmp_textsOK = false;
			if ( !AddRebarClasses( textBox3.Text, 1, mySymbol.RebarClasses ) ) tmp_textsOK = false;
			if ( !AddRebarClasses( textBox2.Text, 2, mySymbol.RebarClasses ) ) tmp_textsOK = false;
			if ( !AddRebarClasses( textBox1.Text, 3, mySymbol.RebarClasses ) ) tmp_textsOK = false;
			if ( !tmp_textsOK )
			{
				ShowMessageBox( t.t_error_invalidRebarClasses, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			
			// Symbol file, index, colour, height, position and rotation are read only for the two
			// symbol-creating options; otherwise the earlier values in mySymbol stay as they were.
			if ( mySymbol.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape || mySymbol.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape )
			{
				//Symbols
				mySymbol.SymbolFiles[ 0 ] = comboBox12.Text;
				mySymbol.SymbolFiles[ 1 ] = comboBox11.Text;
				mySymbol.SymbolFiles[ 2 ] = comboBox10.Text;
				mySymbol.SymbolFiles[ 3 ] = comboBox9.Text;
				//Symbol index
				string[] tmpSymbolIndexTexts = new string[]
				            {
				            	comboBox8.Text,
				            	comboBox6.Text,
				            	comboBox4.Text,
				            	comboBox2.Text
				            };
				for ( i = 0; i < tmpSymbolIndexTexts.Length; i++ )
				{
					// int.TryParse with a null provider uses the current culture and writes 0 into
					// the slot on failure. A failure is reported only for slots whose settings
					// index is used by a rebar class; unused slots keep 0.
					if ( !int.TryParse( tmpSymbolIndexTexts[ i ], NumberStyles.Integer, null, out mySymbol.SymbolIndexes[ i ] ) && mySymbol.ContainsRebarClassWithGivenSettingsIndex( i ) )
					{
						ShowMessageBox( t.t_error_triedToConvertStringToInt, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						return false;
					}
				}
				//Symbol color
				int[] tmpSymbolColorInts = new int[]
				            {
				            	comboBox20.SelectedIndex,
				            	comboBox19.SelectedIndex,
				            	comboBox18.SelectedIndex,
				            	comboBox17.SelectedIndex
				            };
				// The colour combo boxes list display names in colorNames order, so each selected
				// index is turned into an enum name and then looked up by position in these two
				// arrays. GetNames and GetValues return the enum's members in the same order.
				Array tmpColorValues = Enum.GetValues( typeof( DrawingColors ) );
				string[] tmpColorNames = Enum.GetNames( typeof( DrawingColors ) );
				for ( i = 0; i < tmpSymbolColorInts.Length; i++ )
				{
					int tmpColorIndex = Array.FindIndex( tmpColorNames, name => name == colorNames[ tmpSymbolColorInts[ i ] ] );
					// When the IsDefined test fails, the slot keeps its previous colour.
					if ( Enum.IsDefined( typeof( DrawingColors ), ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex ) ) ) mySymbol.SymbolColors[ i ] = ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex );
				}
				//Symbol height
				string[] tmpSymbolHeightTexts = new string[]
				            {
				            	textBox27.Text,
				            	textBox26.Text,
				            	textBox25.Text,
				            	textBox28.Text
				            };
				for ( i = 0; i < tmpSymbolHeightTexts.Length; i++ )
				{
					// The && short-circuit means heights are parsed and range-checked only for
					// used slots; unused slots keep their previous height.
					if ( mySymbol.ContainsRebarClassWithGivenSettingsIndex( i ) && !CheckDouble( tmpSymbolHeightTexts[ i ], out mySymbol.SymbolHeights[ i ] ) ) return false;
				}
				//Symbol pos
				int[] tmpSymbolPositionInts = new int[]
				            {
				            	comboBox7.SelectedIndex,
				            	comboBox5.SelectedIndex,
				            	comboBox3.SelectedIndex,
				            	comboBox1.SelectedIndex
				            };
				for ( i = 0; i < tmpSymbolPositionInts.Length; i++ )
				{
					// The selected index is used directly as the enum value, so no selection (-1)
					// or an index past the enum's members falls back to centre-middle.
					if ( Enum.IsDefined( typeof( MySymbol.SymbolPositionOptions ), tmpSymbolPositionInts[ i ] ) ) mySymbol.SymbolPositions[ i ] = ( MySymbol.SymbolPositionOptions ) tmpSymbolPositionInts[ i ]; else mySymbol.SymbolPositions[ i ] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE;
				}
				// Each selected rotation index picks an entry from rotationValues in the order the
				// combo box lists them.
				mySymbol.SymbolRotations[ 0 ] = rotationValues[ comboBox16.SelectedIndex ];
				mySymbol.SymbolRotations[ 1 ] = rotationValues[ comboBox15.SelectedIndex ];
				mySymbol.SymbolRotations[ 2 ] = rotationValues[ comboBox14.SelectedIndex ];
				mySymbol.SymbolRotations[ 3 ] = rotationValues[ comboBox13.SelectedIndex ];
			}
			//All
			int[] tmpInts = new int[]
			                {
			                	comboBox22.SelectedIndex,
			                	comboBox21.SelectedIndex,
			                	comboBox24.SelectedIndex,
			                	comboBox23.SelectedIndex
			                };
			// Directions and attribute files below are read for every create option, not only when
			// symbols are created. As with positions, an undefined index falls back to up-right.
			for ( i = 0; i < tmpInts.Length; i++ )
			{
				if ( Enum.IsDefined( typeof( MySymbol.SymbolDirectionOptions ), tmpInts[ i ] ) ) mySymbol.SymbolDirections[ i ] = ( MySymbol.SymbolDirectionOptions ) tmpInts[ i ]; else mySymbol.SymbolDirections[ i ] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT;
			}
			// Rebar and mesh attribute file names are stored as typed or selected, without checks.
			mySymbol.RebarsAttributeFiles[ 0 ] = comboBox85.Text;
			mySymbol.RebarsAttributeFiles[ 1 ] = comboBox84.Text;
			mySymbol.RebarsAttributeFiles[ 2 ] = comboBox83.Text;
			mySymbol.RebarsAttributeFiles[ 3 ] = comboBox82.Text;
			mySymbol.MeshesAttributeFiles[ 0 ] = comboBox89.Text;
			mySymbol.MeshesAttributeFiles[ 1 ] = comboBox88.Text;
			mySymbol.MeshesAttributeFiles[ 2 ] = comboBox87.Text;
			mySymbol.MeshesAttributeFiles[ 3 ] = comboBox86.Text;
			// True here means every used slot parsed and the rebar class texts were accepted.
			return true;
		}

		/// <summary>
		/// Read strings from the dialog and save them to the settings.
		/// </summary>
		/// <returns>Return true if successful.</returns>
		private bool ReadLayerSettings()
		{
			//Read away
			int i;
			//First number
			string[] tmpLayerTexts = new string[]
			                {
			                	textBox20.Text,
			                	textBox19.Text,
			                	textBox18.Text,
			                	textBox17.Text,
			                	textBox24.Text,
			                	textBox23.Text,
			                	textBox22.Text,
			                	textBox21.Text
			                };
			// The eight layer texts map in order to RebarLayers slots 0 to 7, the second group of
			// four boxes filling slots 4 to 7.
			for ( i = 0; i < tmpLayerTexts.Length; i++ )
			{
				string s = tmpLayerTexts[ i ];
				// An empty text skips parsing and leaves the slot's earlier value, while non-empty
				// text must parse as an unsigned number in the t.t_compare culture.
				if ( s != String.Empty && !Double.TryParse( s, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out mySymbol.RebarLayers[ i ] ) )
				{
					ShowMessageBox( t.t_error_triedToConvertStringToInt, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return false;
				}
			}

			// Same rule as for classes: symbol fields are read only for the two symbol-creating
			// options.
			if ( mySymbol.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape || mySymbol.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape )
			{
				//Symbols
				mySymbol.SymbolFiles[ 0 ] = comboBox48.Text;
				mySymbol.SymbolFiles[ 1 ] = comboBox47.Text;
				mySymbol.SymbolFiles[ 2 ] = comboBox46.Text;
				mySymbol.SymbolFiles[ 3 ] = comboBox45.Text;
				mySymbol.SymbolFiles[ 4 ] = comboBox73.Text;
				mySymbol.SymbolFiles[ 5 ] = comboBox72.Text;
				mySymbol.SymbolFiles[ 6 ] = comboBox71.Text;
				mySymbol.SymbolFiles[ 7 ] = comboBox70.Text;
				//Symbol index
				string[] tmpSymbolIndexTexts = new string[]
				            {
				            	comboBox56.Text,
				            	comboBox54.Text,
				            	comboBox52.Text,
				            	comboBox50.Text,
				            	comboBox81.Text,
				            	comboBox79.Text,
				            	comboBox77.Text,
				            	comboBox75.Text
				            };
				for ( i = 0; i < tmpSymbolIndexTexts.Length; i++ )
				{
					// A layer slot counts as used when its value is at least 0.0001, so 0 or a
					// tiny value lets an unreadable symbol index through. Only used slots report a
					// failure; the others get 0.
					if ( !int.TryParse( tmpSymbolIndexTexts[ i ], NumberStyles.Integer, null, out mySymbol.SymbolIndexes[ i ] ) && mySymbol.RebarLayers[ i ] >= 0.0001 )
					{
						ShowMessageBox( t.t_error_triedToConvertStringToInt, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						return false;
					}
				}
				//Symbol color
				int[] tmpSymbolColorInts = new int[]
				            {
				            	comboBox40.SelectedIndex,
				            	comboBox39.SelectedIndex,
				            	comboBox38.SelectedIndex,
				            	comboBox37.SelectedIndex,
				            	comboBox65.SelectedIndex,
				            	comboBox64.SelectedIndex,
				            	comboBox63.SelectedIndex,
				            	comboBox62.SelectedIndex
				            };
				Array tmpColorValues = Enum.GetValues( typeof( DrawingColors ) );
				string[] tmpColorNames = Enum.GetNames( typeof( DrawingColors ) );
				for ( i = 0; i < tmpSymbolColorInts.Length; i++ )
				{
					// Same name-to-value colour lookup as in ReadClassSettings, applied to eight
					// slots.
					int tmpColorIndex = Array.FindIndex( tmpColorNames, name => name == colorNames[ tmpSymbolColorInts[ i ] ] );
					if ( Enum.IsDefined( typeof( DrawingColors ), ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex ) ) ) mySymbol.SymbolColors[ i ] = ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex );
				}
				//Symbol height
				string[] tmpSymbolHeightTexts = new string[]
				            {
				            	textBox36.Text,
				            	textBox35.Text,
				            	textBox34.Text,
				            	textBox33.Text,
				            	textBox32.Text,
				            	textBox31.Text,
				            	textBox30.Text,
				            	textBox29.Text
				            };
				for ( i = 0; i < tmpSymbolHeightTexts.Length; i++ )
				{
					// Heights are checked, with the minimum of 1, only for layer slots whose value
					// is at least 0.0001.
					if ( mySymbol.RebarLayers[ i ] >= 0.0001 && !CheckDouble( tmpSymbolHeightTexts[ i ], out mySymbol.SymbolHeights[ i ] ) ) return false;
				}
				//Symbol pos
				int[] tmpSymbolPositionInts = new int[]
				            {
				            	comboBox55.SelectedIndex,
				            	comboBox53.SelectedIndex,
				            	comboBox51.SelectedIndex,
				            	comboBox49.SelectedIndex,
				            	comboBox80.SelectedIndex,
				            	comboBox78.SelectedIndex,
				            	comboBox76.SelectedIndex,
				            	comboBox74.SelectedIndex
				            };
				for ( i = 0; i < tmpSymbolPositionInts.Length; i++ )
				{
					// An undefined or missing position selection falls back to centre-middle.
					if ( Enum.IsDefined( typeof( MySymbol.SymbolPositionOptions ), tmpSymbolPositionInts[ i ] ) ) mySymbol.SymbolPositions[ i ] = ( MySymbol.SymbolPositionOptions ) tmpSymbolPositionInts[ i ]; else mySymbol.SymbolPositions[ i ] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE;
				}
				// Rotations for slots 0 to 7 come from rotationValues by each combo box's selected
				// index.
				mySymbol.SymbolRotations[ 0 ] = rotationValues[ comboBox44.SelectedIndex ];
				mySymbol.SymbolRotations[ 1 ] = rotationValues[ comboBox43.SelectedIndex ];
				mySymbol.SymbolRotations[ 2 ] = rotationValues[ comboBox42.SelectedIndex ];
				mySymbol.SymbolRotations[ 3 ] = rotationValues[ comboBox41.SelectedIndex ];
				mySymbol.SymbolRotations[ 4 ] = rotationValues[ comboBox69.SelectedIndex ];
				mySymbol.SymbolRotations[ 5 ] = rotationValues[ comboBox68.SelectedIndex ];
				mySymbol.SymbolRotations[ 6 ] = rotationValues[ comboBox67.SelectedIndex ];
				mySymbol.SymbolRotations[ 7 ] = rotationValues[ comboBox66.SelectedIndex ];
			}
			//All
			int[] tmpInts = new int[]
			                {
			                	comboBox36.SelectedIndex,
			                	comboBox35.SelectedIndex,
			                	comboBox34.SelectedIndex,
			                	comboBox33.SelectedIndex,
			                	comboBox61.SelectedIndex,
			                	comboBox60.SelectedIndex,
			                	comboBox59.SelectedIndex,
			                	comboBox58.SelectedIndex
			                };
			for ( i = 0; i < tmpInts.Length; i++ )
			{
				// Directions are read for all eight slots whatever the create option, falling back
				// to up-right.
				if ( Enum.IsDefined( typeof( MySymbol.SymbolDirectionOptions ), tmpInts[ i ] ) ) mySymbol.SymbolDirections[ i ] = ( MySymbol.SymbolDirectionOptions ) tmpInts[ i ]; else mySymbol.SymbolDirections[ i ] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT;
			}
			// Attribute file names for all eight rebar and mesh slots are copied unchecked.
			mySymbol.RebarsAttributeFiles[ 0 ] = comboBox95.Text;
			mySymbol.RebarsAttributeFiles[ 1 ] = comboBox94.Text;
			mySymbol.RebarsAttributeFiles[ 2 ] = comboBox93.Text;
			mySymbol.RebarsAttributeFiles[ 3 ] = comboBox92.Text;
			mySymbol.RebarsAttributeFiles[ 4 ] = comboBox91.Text;
			mySymbol.RebarsAttributeFiles[ 5 ] = comboBox90.Text;
			mySymbol.RebarsAttributeFiles[ 6 ] = comboBox97.Text;
			mySymbol.RebarsAttributeFiles[ 7 ] = comboBox96.Text;
			mySymbol.MeshesAttributeFiles[ 0 ] = comboBox105.Text;
			mySymbol.MeshesAttributeFiles[ 1 ] = comboBox104.Text;
			mySymbol.MeshesAttributeFiles[ 2 ] = comboBox103.Text;
			mySymbol.MeshesAttributeFiles[ 3 ] = comboBox102.Text;
			mySymbol.MeshesAttributeFiles[ 4 ] = comboBox101.Text;
			mySymbol.MeshesAttributeFiles[ 5 ] = comboBox100.Text;
			mySymbol.MeshesAttributeFiles[ 6 ] = comboBox99.Text;
			mySymbol.MeshesAttributeFiles[ 7 ] = comboBox98.Text;
			return true;
		}

		/// <summary>
		/// Read strings from the dialog and save them to the settings.
		/// </summary>
		/// <returns>Return true if successful.</returns>
		private bool ReadDimensionLineSettings()
		{
			//Read away
			if ( Enum.IsDefined( typeof( MyDimensionLine.CreateDimensionLinesOptions ), comboBox109.SelectedIndex ) )
				mySymbol.DimensionLines.CreateDimensionLines = ( MyDimensionLine.CreateDimensionLinesOptions ) comboBox109.SelectedIndex; 
			else 
				mySymbol.DimensionLines.CreateDimensionLines = MyDimensionLine.CreateDimensionLinesOptions.NO;
			// The create option and both attribute file names are stored before any of the number
			// checks below, so they stay set even when this method returns false.
			mySymbol.DimensionLines.DimensionLinesAttributeFile = comboBox108.Text;
			mySymbol.DimensionLines.AuxiliaryDimensionLinesAttributeFile = comboBox110.Text;
			// An empty offset box is filled with "0.0" in the dialog itself, so the user sees the
			// value that is used.
			if ( textBox37.Text == String.Empty ) textBox37.Text = "0.0";
			double tmp;
			// Unlike the other numbers, the offset allows a leading sign, so a negative offset
			// such as "-5" is accepted.
			if ( Double.TryParse( textBox37.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out tmp ) ) mySymbol.DimensionLines.AuxiliaryDimensionLinesOffset = tmp;
			else
			{
				ShowMessageBox( t.t_error_triedToConvertStringToDouble, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			// The minimum distance is required only when the option is neither NO nor
			// ONLY_DISTRIBUTION_LINES; in those two cases the stored value is left unchanged.
			if ( mySymbol.DimensionLines.CreateDimensionLines != MyDimensionLine.CreateDimensionLinesOptions.NO && mySymbol.DimensionLines.CreateDimensionLines != MyDimensionLine.CreateDimensionLinesOptions.ONLY_DISTRIBUTION_LINES )
			{
				// An empty box is reported separately from unparsable text, because no default is
				// filled in here.
				if ( textBox38.Text == String.Empty )
				{
					ShowMessageBox( t.t_error_emptyString, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return false;
				}
				// No sign is allowed and no lower limit is applied, so 0 is accepted but "-1" is a
				// conversion error.
				if ( Double.TryParse( textBox38.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out tmp ) )
					mySymbol.DimensionLines.AuxiliaryDimensionLinesMinimumDistance = tmp;
				else
				{
					ShowMessageBox( t.t_error_triedToConvertStringToDouble, MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Read all and check that sanity.
		/// </summary>
		/// <returns>Return true if sanity of the all is ok.</returns>
		private bool ReadAndCheckAll()
		{
			//Read away
			if ( Enum.IsDefined( typeof( MyBaseObject.ApplyToObjectsOptions ), comboBox106.SelectedIndex + 1 ) ) mySymbol.ApplyToObjects = ( MyBaseObject.ApplyToObjectsOptions ) ( comboBox106.SelectedIndex + 1 ); else mySymbol.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.REBARS_ONLY;
			// The combo box index is one lower than the enum value it selects. For example, index
			// 0 stores the value 1, and no selection (-1 + 1 = 0) is stored only if 0 is a defined
			// value, otherwise REBARS_ONLY.
			if ( Enum.IsDefined( typeof( MySymbol.SymbolCreateOptionsEnum ), comboBox111.SelectedIndex ) ) mySymbol.SymbolCreateOptions = ( MySymbol.SymbolCreateOptionsEnum ) comboBox111.SelectedIndex; else mySymbol.SymbolCreateOptions = MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape;
			// SymbolCreateOptions must be stored before the class or layer reader runs, because
			// both readers test it. Each delete flag is true only when the selected item equals
			// the localised delete text; no selection gives false.
			if ( ( string ) comboBox112.SelectedItem == t.t_general_delete ) mySymbol.DeleteSymbols = true; else mySymbol.DeleteSymbols = false;
			if ( ( string ) comboBox115.SelectedItem == t.t_general_delete ) mySymbol.DeleteDimensionLines = true; else mySymbol.DeleteDimensionLines = false;
			if ( ( string ) comboBox113.SelectedItem == t.t_general_delete ) mySymbol.DeleteGeometryLines = true; else mySymbol.DeleteGeometryLines = false;
			// The check starts as false, so a defined SymbolDependsOn value other than Class or
			// Layer makes the whole read fail.
			bool tmp_sanityCheckOK = false;
			//Rest
			if ( Enum.IsDefined( typeof( MySymbol.SymbolDependsOnEnum ), comboBox57.SelectedIndex ) ) mySymbol.SymbolDependsOn = ( MySymbol.SymbolDependsOnEnum ) comboBox57.SelectedIndex; else mySymbol.SymbolDependsOn = MySymbol.SymbolDependsOnEnum.Class;
			// An undefined selection falls back to Class, so the class reader runs in that case.
			if ( mySymbol.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Class )
			{
				tmp_sanityCheckOK = ReadClassSettings();
			}
			else if ( mySymbol.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Layer )
			{
				tmp_sanityCheckOK = ReadLayerSettings();
			}
			// The || short-circuit reads dimension line settings only after the symbol settings
			// succeed, so a symbol error leaves the dimension line fields untouched.
			if ( !tmp_sanityCheckOK || !ReadDimensionLineSettings() ) return false;
			return true;
		}
		#endregion
	}
}
