namespace BELVEVEX.DL.Exceptions
{
    /// <summary>Records at the head of the TMO talkgroup list.</summary>
    public enum TmoZone_TmoTg_ListHead
    {
        /// <summary>Record 0 of nam1_tg_list is the list header, not a talkgroup.</summary>
        TGLIST_HEADER = 0
    }
}
