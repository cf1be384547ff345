namespace BELVEVEX.CPCore
{
    /// <summary>An element of a codeplug's binary layout: a structure, an array or a field, at an offset of the image.</summary>
    public interface ICpElement
    {
        /// <summary>The element's name in the layout (the definition name).</summary>
        string StringId { get; }
        /// <summary>The element's path without record indexes, e.g. /cp_all_t/cp_root_block/root_data/issi.</summary>
        string FullPath { get; }
        /// <summary>Byte offset in the parent element (in one record of an array).</summary>
        int Offset { get; }
        /// <summary>Byte offset in the whole image (of the first record where an array is on the way).</summary>
        int GlobalOffset { get; }
        ICpTreeNode ParentTreeNode { get; }
        /// <summary>The next element of the same parent, null for the last.</summary>
        ICpElement NextSibling { get; }
        /// <summary>Calls the visitor's method for the element's kind.</summary>
        void Accept(IVisitor visitor, object context);
    }
}
