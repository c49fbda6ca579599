using System;

using Tekla.Structures.StandIn;
using Tekla.Technology.Akit;
using Tekla.Technology.Akit.UserScript;

namespace Example
{
    /// <summary>
    /// The host's part, as Tekla Structures plays it when the user runs the macro: the stand-in is set up on
    /// a model folder (the first argument, else STANDIN_MODEL_PATH), a stand-in IScript is made, and
    /// Script.Run is called.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Host.Open(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("STANDIN_MODEL_PATH"));
            Script.Run(new AkitStandIn());
        }
    }
}
