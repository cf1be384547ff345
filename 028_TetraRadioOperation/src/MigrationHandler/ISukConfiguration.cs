using Tetra.Comm.Interfaces;
using Tetra.RadioOperation;

namespace Tetra.Functional.Util.Version
{
    /// <summary>
    /// The SUK configuration: its items and the lookup of the item for a radio and a boot loader
    /// version step.
    /// </summary>
    internal interface ISukConfiguration
    {
        SukConfigurationItem[] Configurations { get; }

        ISukConfigurationParser Paser { get; }

        SukConfigurationItem GetConfigurationItem(IRadio radio, BootLoaderVersion sourceBootLoaderVersion, BootLoaderVersion targetBootLoaderVersion);
    }
}
