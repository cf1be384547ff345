namespace BELVEVEX.Gui
{
    /// <summary>The masks the framework builds itself (mask ids of the layout).</summary>
    public enum BuildInMask
    {
        DecMask,
        PureHexMask,
    }
}
