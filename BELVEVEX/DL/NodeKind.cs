namespace BELVEVEX.DL
{
    /// <summary>The kinds of node a codeplug definition declares (the XML element names).</summary>
    public enum NodeKind
    {
        /// <summary>A structure of named children (element Set).</summary>
        Set,
        /// <summary>An array of records of one layout (element RecSet).</summary>
        RecSet,
        /// <summary>A number with a range (element Range).</summary>
        Range,
        /// <summary>One of a list of choices (element List).</summary>
        List,
        /// <summary>Yes/no (element Bool).</summary>
        Bool,
        /// <summary>Text or raw bytes (element Str).</summary>
        Str,
        /// <summary>A reference to a record of a record set (element Ref).</summary>
        Ref,
        /// <summary>A field this model does not hold (element Dummy): it keeps its default and takes no space.</summary>
        Dummy
    }
}
