namespace BELVEVEX.DL.Exceptions
{
    /// <summary>Folder choices of a talkgroup default-folder reference.</summary>
    public enum Tg_Folder_Type
    {
        /// <summary>The "All" folder, choice 0.</summary>
        ALL = 0
    }
}
