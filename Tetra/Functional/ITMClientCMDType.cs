namespace Tetra.Functional
{
    /// <summary>
    /// The operation an "-itm" command line asks for. UnkownParamError is the zero value, so a
    /// freshly parsed ITMClientInfo counts as "no operation chosen yet"; None is the starting
    /// value of an ITMClientResult.
    /// </summary>
    public enum ITMClientCMDType
    {
        UnkownParamError = 0,
        None,
        OpenCodeplug,
        OpenProfile,
        CompareCodeplug,
        UpgradeCodeplug,
        UpgradeProfile,
        GetCodeplugInformation,
        CreateProfile,
        CreateCustomProfile,
        GetMetadataVerInfo,
        GetMetadataInfo,
        ImportPacket,
        CanImportPacket,
        RemovePacket,
        ResetBasicPacket,
        ResetAllReleasePackts,
        SortXml,
        Export,
        GetFlexeraInformation,
        OpenRestrictionEditor,
        ExportAlertParameters,
        ImportAlertParameters,
    }
}
