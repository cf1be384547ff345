namespace BELVEVEX.DL.Exceptions
{
    /// <summary>Choices of an associated-talkgroup reference: none, then the talkgroups from 1.</summary>
    public enum AssociatedTGSel
    {
        NONE = 0,
        TG1 = 1
    }
}
