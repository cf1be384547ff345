namespace Tetra.RadioOperation
{
    /// <summary>
    /// Members have no explicit values, so each one's number is its position from 0. The names'
    /// numbers drift from that: the three RO0033 entries are 33, 34 and 35, and RO0036 is 38.
    /// Inserting or reordering members changes the value of every member after that point.
    /// </summary>
    public enum ROErrorCode
    {
        RO0000_CodeplugNotExist,
        RO0001_FieldNotExist,
        RO0002_ParentNodeNotExist,
        RO0003_FieldNotLoacteInDataStruct,

        RO0004_CodeplugDocIsNull,
        RO0005_TEIMismatch,
        RO0006_CPVerMismatch,
        RO0007_NoLanguageSelected,
        RO0008_TaskNotInit,
        RO0009_TaskInfoListInvalid,
        RO0010_RadioVersionNotSupported,
        RO0011_LanguageNotSupported,
        RO0012_SensitiveDataMismatch,
        RO0013_NoBackupCPorSw,
        RO0014_RadioIsCorrupted,
        RO0015_NoRecovereyNeeded,
        RO0016_NoMatchRadioToWrite,
        RO0017_RadioIsBusy,
        RO0018_ValidateLP,
        RO0019_FlashPackNotSupported,
        RO0020_CannotFindAnyFlashPack,
        RO0021_ValidateFlashPack,
        RO0022_DongleNoPDV2,
        RO0023_PDV2NotEnabledInRadio,
        RO0024_RestorePDV2Fail,
        RO0025_IsZeonRadioTaskAbort,
        RO0026_LPValidFail,
        RO0027_SWNameInvalid,
        RO0028_NoFlashImageFile,
        RO0029_ModelNotSupportResotrePDV2,
        RO0030_MigrationNoTarget,
        RO0031_MemoryMapCompare,
        RO0032_RadioDisconnect,
        RO0033_CannotUpgradeVerLessThanMR59,
        RO0033_CannotOpenVerLessThanMR59,
        RO0033_CannotWriteVerLessThanMR59,
        RO0034_CannotWriteLanguageVerLessThanMR59,
        RO0035_CannotEraseMemoryVerLessThanMR59,
        RO0036_NoTargetModelToConvert,
    }
}
