/*
 * Menu command shown only to users in the Depot role. It opens the empty-radio flash form as a
 * modal dialog and disposes of it once the dialog closes.
 */
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    
    public class EmptyRadioFlashCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    // Any exception from the role lookup hides the command instead of escaping the
                    // property getter.
                    return false;
                }
            }
        }
        public override void Run()
        {
            using (EmptyRadioFlashFrm flashfrm = new EmptyRadioFlashFrm())
            {
                flashfrm.ShowDialog();
            }
        }
    }
}
