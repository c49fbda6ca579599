/*
 * Passes a Tekla Structures advanced option name to TeklaStructuresSettings.GetAdvancedOption,
 * which writes its value into the caller's ref string.
 */
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Drawing;


namespace cs_net_lib
{
    public class Misc
	{
        public static void GetTeklaAdvancedOption(string variable, ref string variableValue)
        {
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(variable, ref variableValue);
        }

    }
}
