using System.Collections.Generic;
using BELVEVEX.Gui;
using Tetra.Functional.Basic;

namespace Pritatro.CommonTool.CPSCore.StartUp
{
    /// <summary>
    /// The iTM client's GUI session ("CPS.exe -itm &lt;file&gt; …" without a batch option): once the
    /// workbench shows, the client command runs in it (open a codeplug or profile, compare,
    /// upgrade, restriction editor) and its result file is written.
    /// </summary>
    public class ITMClientCommandLine : AbstractCpsCommandLine
    {
        public override void Run()
        {
            List<string> args = new List<string>(Options ?? new string[0]);
            args.Insert(0, "-itm");
            ITMClientInfo info = ITMClientCmd.GenerateITMClientInfo(args.ToArray());
            if (info == null)
            {
                return;
            }
            ITMClientResult result = ITMClientCmd.RunCMD(info);
            if (result != null)
            {
                result.WriteToFile();
            }
        }
    }
}
