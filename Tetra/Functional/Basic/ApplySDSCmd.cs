/*
 * Shows the SDS apply form as a modal dialog, only to users in the "Lab" role; the command is
 * always enabled.
 */
namespace Tetra.Functional.Basic
{
    using BELVEVEX.Base;
    using BELVEVEX.ResourceManager;
    using BELVEVEX.Tetra.PackManager;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Tetra.Functional.Util;
    using Tetra.ProfileHandler;

    internal class ApplySDSCmd : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool IsVisible
        {
            get
            {
                // Any exception from the role lookup hides the command instead of escaping the
                // visibility check.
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
            // The using block disposes the form once ShowDialog returns, whatever the dialog
            // result.
            using (SDS.ApplySDSFrm frm = new SDS.ApplySDSFrm())
            {
                frm.ShowDialog();
            }
        }
    }
}
