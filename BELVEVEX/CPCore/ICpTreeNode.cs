using System.Collections.Generic;

namespace BELVEVEX.CPCore
{
    /// <summary>A structure or array of the layout.</summary>
    public interface ICpTreeNode : ICpElement
    {
        /// <summary>Bytes the element takes in the image (all its items).</summary>
        int ImageSize { get; }
        /// <summary>Bytes of one item (one record of an array).</summary>
        int LayoutSize { get; }
        IList<ICpElement> ChildElements { get; }
    }
}
