/*
 * Menu command that toggles the shared OtapTrackingSingleton's visibility and shows checked while
 * it is visible.
 */
using BELVEVEX.Base;
namespace Tetra.Functional.Basic
{
    public class OtapTrackingCmd : AbstractMenuCommand
    {
        public override bool IsChecked
        {
            get
            {
                return OtapTrackingSingleton.Instance.Visible;
            }
        }

        public override void Run()
        {
            OtapTrackingSingleton.Instance.ToggleVisible();
        }
    }
}
