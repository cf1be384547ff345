using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// Masks of a feature assembly: the ids it supports, the mask of an id, and the mask of a field
    /// that names none.
    /// </summary>
    public interface ICustomMaskFactory
    {
        bool IsSupportedMaskID(string maskId);
        MaskEdit CreateCustomMask(string maskId);
    }
}
