namespace Tetra.Packet.Extension.Mask.OutgoingMailShortcuts
{
    /// <summary>
    /// The mask ids a layout field may name in its mask attribute; CustomMaskFactory builds the
    /// mask of each id. None stands for an unknown id.
    /// </summary>
    public enum CustomMask
    {
        None = 0,
        CodepageMask,
        AsciiMask,
        SpecCharMask1,
        SpecCharMask2,
        SpecCharMask3,
        SpecCharMask4,
        SpecCharMask5,
        NormalCharMask,
        Range_1to2_DecMask,
        ContactListAlias,
        OGMTemplateNameMask,
        OGMEditableTextAllCharsMask,
        OGMEditableTextMask,
        OGMPromptTextAllCharsMask,
        OGMPromptTextMask,
        SIMOPTAFilterTextMask,
        Milan2NormalCharMask,
        Milan2RussianMultiLineMask,
        CallOutEditableTextMask,
        OTBDynamicTextMask,
        SeparatorCharMask,
        DecimalEmptyMask,
        DecimalEmptyMask255,
        DecimalEmptyMask200000,
        HexEmptyMask65535,
        ISSIDailingSchemeMask,
        ITSIDailingSchemeMask,
        ITSIFormatMask,
        OTBTargetStatusDynamicITSIFormatMask,
    }
}
