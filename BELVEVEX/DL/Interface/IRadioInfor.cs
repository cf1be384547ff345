namespace BELVEVEX.DL.Interface
{
    /// <summary>The radio a document is for: numeric model string and codeplug version string.</summary>
    public interface IRadioInfor
    {
        string Model { get; }
        string Version { get; }
    }
}
