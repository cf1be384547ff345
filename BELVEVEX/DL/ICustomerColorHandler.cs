using System.Drawing;
using BELVEVEX.Gui;

namespace BELVEVEX.DL
{
    /// <summary>Colours the fields of a page of the field grid (e.g. grey for features the radio was not sold with).</summary>
    public interface ICustomerColorHandler
    {
        /// <summary>The background colour of the field's cell; null keeps the normal colour.</summary>
        Color? GetBackGroundColor(GuiField guiField);
    }
}
