namespace BELVEVEX.Controller
{
    /// <summary>
    /// How the selected talkgroup rows move in their list.
    /// </summary>
    public enum TgMoveStyle
    {
        MoveUp,
        MoveDown,
        Move2Top,
        Move2Bottom
    }
}
