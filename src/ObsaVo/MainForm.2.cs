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
			if ( !Double.TryParse( x, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out y ) )
			{
				ShowMessageBox( t.t_error_triedToConvertStringToDouble, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			else if ( y.CompareTo( 1d ) < 0 )
			{
				ShowMessageBox( t.t_error_doubleIsSmallerThanTheMinimumLimit + 1d.ToString( t.t_doubleFormat, new CultureInfo( t.t_compare ).NumberFormat ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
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
			bool tmp_textsOK = true;
			if ( !kn( co.Text, 0, ad.RebarClasses ) ) tmp_textsOK = false;
			if ( !kn( cn.Text, 1, ad.RebarClasses ) ) tmp_textsOK = false;
			if ( !kn( cm.Text, 2, ad.RebarClasses ) ) tmp_textsOK = false;
			if ( !kn( cl.Text, 3, ad.RebarClasses ) ) tmp_textsOK = false;
			if ( !tmp_textsOK )
			{
				ShowMessageBox( t.t_error_invalidRebarClasses, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			
			if ( ad.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape || ad.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape )
			{
				//Symbols
				ad.SymbolFiles[ 0 ] = cb.Text;
				ad.SymbolFiles[ 1 ] = ca.Text;
				ad.SymbolFiles[ 2 ] = bz.Text;
				ad.SymbolFiles[ 3 ] = bx.Text;
				//Symbol index
				int.TryParse( bs.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 0 ] );
				int.TryParse( bp.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 1 ] );
				int.TryParse( bn.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 2 ] );
				int.TryParse( bl.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 3 ] );
				//Symbol color
				int[] tmpSymbolColorInts = new int[]
				            {
				            	ct.SelectedIndex,
				            	cs.SelectedIndex,
				            	cr.SelectedIndex,
				            	cq.SelectedIndex
				            };
				Array tmpColorValues = Enum.GetValues( typeof( DrawingColors ) );
				string[] tmpColorNames = Enum.GetNames( typeof( DrawingColors ) );
				for ( i = 0; i < tmpSymbolColorInts.Length; i++ )
				{
					int tmpColorIndex = Array.FindIndex( tmpColorNames, name => name == mySymbolColorNames[ tmpSymbolColorInts[ i ] ] );
					if ( Enum.IsDefined( typeof( DrawingColors ), ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex ) ) ) ad.SymbolColors[ i ] = ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex );
				}
				//Symbol height
				string[] tmpSymbolHeightTexts = new string[]
				            {
				            	hj.Text,
				            	hi.Text,
				            	hh.Text,
				            	hl.Text
				            };
				for ( i = 0; i < tmpSymbolHeightTexts.Length; i++ )
				{
					if ( ad.ContainsRebarClassWithGivenSettingsIndex( i ) && !CheckDouble( tmpSymbolHeightTexts[ i ], out ad.SymbolHeights[ i ] ) ) return false;
				}
				//Symbol pos
				int[] tmpSymbolPositionInts = new int[]
				            {
				            	bq.SelectedIndex,
				            	bo.SelectedIndex,
				            	bm.SelectedIndex,
				            	bk.SelectedIndex
				            };
				for ( i = 0; i < tmpSymbolPositionInts.Length; i++ )
				{
					if ( Enum.IsDefined( typeof( MySymbol.SymbolPositionOptions ), tmpSymbolPositionInts[ i ] ) ) ad.SymbolPositions[ i ] = ( MySymbol.SymbolPositionOptions ) tmpSymbolPositionInts[ i ]; else ad.SymbolPositions[ i ] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE;
				}
				ad.SymbolRotations[ 0 ] = ax[ ck.SelectedIndex ];
				ad.SymbolRotations[ 1 ] = ax[ cj.SelectedIndex ];
				ad.SymbolRotations[ 2 ] = ax[ ci.SelectedIndex ];
				ad.SymbolRotations[ 3 ] = ax[ ch.SelectedIndex ];
			}
			//All
			int[] tmpInts = new int[]
			                {
			                	db.SelectedIndex,
			                	da.SelectedIndex,
			                	de.SelectedIndex,
			                	dd.SelectedIndex
			                };
			for ( i = 0; i < tmpInts.Length; i++ )
			{
				if ( Enum.IsDefined( typeof( MySymbol.SymbolDirectionOptions ), tmpInts[ i ] ) ) ad.SymbolDirections[ i ] = ( MySymbol.SymbolDirectionOptions ) tmpInts[ i ]; else ad.SymbolDirections[ i ] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT;
			}
			ad.RebarsAttributeFiles[ 0 ] = hz.Text;
			ad.RebarsAttributeFiles[ 1 ] = hy.Text;
			ad.RebarsAttributeFiles[ 2 ] = hx.Text;
			ad.RebarsAttributeFiles[ 3 ] = hw.Text;
			ad.MeshesAttributeFiles[ 0 ] = ih.Text;
			ad.MeshesAttributeFiles[ 1 ] = ig.Text;
			ad.MeshesAttributeFiles[ 2 ] = ie.Text;
			ad.MeshesAttributeFiles[ 3 ] = ic.Text;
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
			                	es.Text,
			                	er.Text,
			                	eq.Text,
			                	ep.Text,
			                	gl.Text,
			                	gk.Text,
			                	gj.Text,
			                	gi.Text
			                };
			for ( i = 0; i < tmpLayerTexts.Length; i++ )
			{
				string s = tmpLayerTexts[ i ];
				if ( s != String.Empty && !Double.TryParse( s, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, null, out ad.RebarLayers[ i ] ) )
				{
					ShowMessageBox( t.t_error_triedToConvertStringToInt, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return false;
				}
			}

			if ( ad.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape || ad.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape )
			{
				//Symbols
				ad.SymbolFiles[ 0 ] = fc.Text;
				ad.SymbolFiles[ 1 ] = fb.Text;
				ad.SymbolFiles[ 2 ] = fa.Text;
				ad.SymbolFiles[ 3 ] = ez.Text;
				ad.SymbolFiles[ 4 ] = gv.Text;
				ad.SymbolFiles[ 5 ] = gu.Text;
				ad.SymbolFiles[ 6 ] = gt.Text;
				ad.SymbolFiles[ 7 ] = gs.Text;
				//Symbol index
				int.TryParse( fl.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 0 ] );
				int.TryParse( fi.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 1 ] );
				int.TryParse( fg.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 2 ] );
				int.TryParse( fe.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 3 ] );
				int.TryParse( he.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 4 ] );
				int.TryParse( hb.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 5 ] );
				int.TryParse( gz.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 6 ] );
				int.TryParse( gx.Text, NumberStyles.Integer, null, out ad.SymbolIndexes[ 7 ] );
				//Symbol color
				int[] tmpSymbolColorInts = new int[]
				            {
				            	eo.SelectedIndex,
				            	en.SelectedIndex,
				            	em.SelectedIndex,
				            	el.SelectedIndex,
				            	gh.SelectedIndex,
				            	gg.SelectedIndex,
				            	gf.SelectedIndex,
				            	ge.SelectedIndex
				            };
				Array tmpColorValues = Enum.GetValues( typeof( DrawingColors ) );
				string[] tmpColorNames = Enum.GetNames( typeof( DrawingColors ) );
				for ( i = 0; i < tmpSymbolColorInts.Length; i++ )
				{
					int tmpColorIndex = Array.FindIndex( tmpColorNames, name => name == mySymbolColorNames[ tmpSymbolColorInts[ i ] ] );
					if ( Enum.IsDefined( typeof( DrawingColors ), ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex ) ) ) ad.SymbolColors[ i ] = ( DrawingColors ) tmpColorValues.GetValue( tmpColorIndex );
				}
				//Symbol height
				string[] tmpSymbolHeightTexts = new string[]
				            {
				            	hv.Text,
				            	hu.Text,
				            	ht.Text,
				            	hs.Text,
				            	hq.Text,
				            	hp.Text,
				            	ho.Text,
				            	hn.Text
				            };
				for ( i = 0; i < tmpSymbolHeightTexts.Length; i++ )
				{
					if ( ad.RebarLayers[ i ] >= 0.0001 && !CheckDouble( tmpSymbolHeightTexts[ i ], out ad.SymbolHeights[ i ] ) ) return false;
				}
				//Symbol pos
				int[] tmpSymbolPositionInts = new int[]
				            {
				            	fj.SelectedIndex,
				            	fh.SelectedIndex,
				            	ff.SelectedIndex,
				            	fd.SelectedIndex,
				            	hc.SelectedIndex,
				            	ha.SelectedIndex,
				            	gy.SelectedIndex,
				            	gw.SelectedIndex
				            };
				for ( i = 0; i < tmpSymbolPositionInts.Length; i++ )
				{
					if ( Enum.IsDefined( typeof( MySymbol.SymbolPositionOptions ), tmpSymbolPositionInts[ i ] ) ) ad.SymbolPositions[ i ] = ( MySymbol.SymbolPositionOptions ) tmpSymbolPositionInts[ i ]; else ad.SymbolPositions[ i ] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE;
				}
				ad.SymbolRotations[ 0 ] = ax[ ex.SelectedIndex ];
				ad.SymbolRotations[ 1 ] = ax[ ew.SelectedIndex ];
				ad.SymbolRotations[ 2 ] = ax[ ev.SelectedIndex ];
				ad.SymbolRotations[ 3 ] = ax[ eu.SelectedIndex ];
				ad.SymbolRotations[ 4 ] = ax[ gq.SelectedIndex ];
				ad.SymbolRotations[ 5 ] = ax[ gp.SelectedIndex ];
				ad.SymbolRotations[ 6 ] = ax[ go.SelectedIndex ];
				ad.SymbolRotations[ 7 ] = ax[ gn.SelectedIndex ];
			}
			//All
			int[] tmpInts = new int[]
			                {
			                	ei.SelectedIndex,
			                	eh.SelectedIndex,
			                	eg.SelectedIndex,
			                	ef.SelectedIndex,
			                	gb.SelectedIndex,
			                	ga.SelectedIndex,
			                	fz.SelectedIndex,
			                	fy.SelectedIndex
			                };
			for ( i = 0; i < tmpInts.Length; i++ )
			{
				if ( Enum.IsDefined( typeof( MySymbol.SymbolDirectionOptions ), tmpInts[ i ] ) ) ad.SymbolDirections[ i ] = ( MySymbol.SymbolDirectionOptions ) tmpInts[ i ]; else ad.SymbolDirections[ i ] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT;
			}
			ad.RebarsAttributeFiles[ 0 ] = ip.Text;
			ad.RebarsAttributeFiles[ 1 ] = io.Text;
			ad.RebarsAttributeFiles[ 2 ] = im.Text;
			ad.RebarsAttributeFiles[ 3 ] = il.Text;
			ad.RebarsAttributeFiles[ 4 ] = ik.Text;
			ad.RebarsAttributeFiles[ 5 ] = ij.Text;
			ad.RebarsAttributeFiles[ 6 ] = ir.Text;
			ad.RebarsAttributeFiles[ 7 ] = iq.Text;
			ad.MeshesAttributeFiles[ 0 ] = ja.Text;
			ad.MeshesAttributeFiles[ 1 ] = iz.Text;
			ad.MeshesAttributeFiles[ 2 ] = iy.Text;
			ad.MeshesAttributeFiles[ 3 ] = ix.Text;
			ad.MeshesAttributeFiles[ 4 ] = iw.Text;
			ad.MeshesAttributeFiles[ 5 ] = iv.Text;
			ad.MeshesAttributeFiles[ 6 ] = iu.Text;
			ad.MeshesAttributeFiles[ 7 ] = it.Text;
			return true;
		}

		/// <summary>
		/// Read strings from the dialog and save them to the settings.
		/// </summary>
		/// <returns>Return true if successful.</returns>
		private bool ReadDimensionLineSettings()
		{
			//Read away
			if ( Enum.IsDefined( typeof( MyDimensionLine.CreateDimensionLinesOptions ), jn.SelectedIndex ) )
				ad.DimensionLines.CreateDimensionLines = ( MyDimensionLine.CreateDimensionLinesOptions ) jn.SelectedIndex; 
			else 
				ad.DimensionLines.CreateDimensionLines = MyDimensionLine.CreateDimensionLinesOptions.NO;
			ad.DimensionLines.DimensionLinesAttributeFile = jl.Text;
			ad.DimensionLines.AuxiliaryDimensionLinesAttributeFile = js.Text;
			if ( jq.Text == String.Empty ) jq.Text = "0.0";
			double tmp;
			if ( Double.TryParse( jq.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out tmp ) ) ad.DimensionLines.AuxiliaryDimensionLinesOffset = tmp;
			else
			{
				ShowMessageBox( t.t_error_triedToConvertStringToDouble, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			if ( ad.DimensionLines.CreateDimensionLines != MyDimensionLine.CreateDimensionLinesOptions.NO && ad.DimensionLines.CreateDimensionLines != MyDimensionLine.CreateDimensionLinesOptions.ONLY_DISTRIBUTION_LINES )
			{
				if ( ju.Text == String.Empty )
				{
					ShowMessageBox( t.t_error_emptyString, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return false;
				}
				if ( Double.TryParse( ju.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, new CultureInfo( t.t_compare ).NumberFormat, out tmp ) )
					ad.DimensionLines.AuxiliaryDimensionLinesMinimumDistance = tmp;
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
			if ( Enum.IsDefined( typeof( MyBaseObject.ApplyToObjectsOptions ), jh.SelectedIndex + 1 ) ) ad.ApplyToObjects = ( MyBaseObject.ApplyToObjectsOptions ) ( jh.SelectedIndex + 1 ); else ad.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.REBARS_ONLY;
			if ( Enum.IsDefined( typeof( MySymbol.SymbolCreateOptionsEnum ), jw.SelectedIndex ) ) ad.SymbolCreateOptions = ( MySymbol.SymbolCreateOptionsEnum ) jw.SelectedIndex; else ad.SymbolCreateOptions = MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape;
			if ( ( string ) ka.SelectedItem == t.t_general_delete ) ad.DeleteSymbols = true; else ad.DeleteSymbols = false;
			if ( ( string ) kf.SelectedItem == t.t_general_delete ) ad.DeleteDimensionLines = true; else ad.DeleteDimensionLines = false;
			if ( ( string ) kc.SelectedItem == t.t_general_delete ) ad.DeleteGeometryLines = true; else ad.DeleteGeometryLines = false;
			bool tmp_sanityCheckOK = false;
			//Rest
			if ( Enum.IsDefined( typeof( MySymbol.SymbolDependsOnEnum ), fp.SelectedIndex ) ) ad.SymbolDependsOn = ( MySymbol.SymbolDependsOnEnum ) fp.SelectedIndex; else ad.SymbolDependsOn = MySymbol.SymbolDependsOnEnum.Class;
			if ( ad.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Class )
			{
				tmp_sanityCheckOK = ReadClassSettings();
			}
			else if ( ad.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Layer )
			{
				tmp_sanityCheckOK = ReadLayerSettings();
			}
			if ( !tmp_sanityCheckOK || !ReadDimensionLineSettings() ) return false;
			return true;
		}
		#endregion
	}
}
