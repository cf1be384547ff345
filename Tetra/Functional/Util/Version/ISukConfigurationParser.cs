using Tetra.RadioOperation;

namespace Tetra.Functional.Util.Version
{
    /// <summary>
    /// Reads the SUK (secure update kernel) configuration: which SUK file updates which radios
    /// between which boot loader versions.
    /// </summary>
    internal interface ISukConfigurationParser
    {
        SukConfigurationItem[] Parse();
    }
}
