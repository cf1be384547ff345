/*
 * Command that reads the workbench arguments, builds client info from them and, when that info
 * requests access control, activates the shared restriction handler on the given pipe name.
 * ItmAccCtrl queries the same handler instance.
 */
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.Base;
using BELVEVEX.Base.Itm;

namespace Tetra.Functional.Basic
{
    public class ItmAccCtrlActivator : ICommand
    {
        public  void Run()
        {
            IList<string> args = WorkbenchSingleton.Args;
            // With null or empty arguments nothing is activated.
            if (args!= null && args.Count > 0)
            {
                ITMClientInfo itmXmlClientInfo = ITMClientCmd.GenerateITMClientInfo(args.ToArray());
                if (itmXmlClientInfo.AccessControl)
                {
                    ItmAccCtrlHandler.Instance.Activate(itmXmlClientInfo.AccessControlPipeName);
                }
            }
        }

        public object Owner { get; set; }
    }
}
