namespace BELVEVEX.DL.Exceptions
{
    /// <summary>Choices of a "folders list starts at" reference.</summary>
    public enum Folders_List_Start_At
    {
        /// <summary>No fixed folder: the list starts at any folder.</summary>
        Any = 0
    }
}
