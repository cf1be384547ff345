using BELVEVEX.Gui;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A GUI field built from layout XML alone, without a view showing it (used to inspect a
    /// layout field's binding and access).
    /// </summary>
    public class VGuiField : GuiField
    {
    }
}
