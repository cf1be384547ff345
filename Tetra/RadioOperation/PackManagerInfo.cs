namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the pack manager: the flash packs chosen for the radio, validated like the
    /// language packs of WriteLanRadioInfo.
    /// </summary>
    public class PackManagerInfo : WriteLanRadioInfo
    {
    }
}
