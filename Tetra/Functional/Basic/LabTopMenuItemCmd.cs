/*
 * A menu entry that is shown only to users in the "Lab" role. Any exception from the role check
 * hides it. The entry is always enabled, and Run does nothing.
 */
using BELVEVEX.Base;

namespace Tetra.Functional.Basic
{
    internal class LabTopMenuItemCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }

        public override void Run()
        {
            
        }

        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }
    }
}
