/*
 * Defines FDI error and version codes. FDIErrorCodes is a public flag set whose members are mostly
 * single bits. The internal CustomExceptionCode gives same-named members small decimal codes
 * grouped by area, plus DotFXException and InvalidErrorCode. Every FDIErrorCodes member except
 * None has a same-named CustomExceptionCode member.
 */
using System;
using BELVEVEX.Utility;

namespace FDISystem
{
	/// <summary>
	/// The codes fall into bands: 1–10 for FDI-level errors, 100–105 for files, 150–154 for
	/// directories, 201–202 for codeplug, 250–252 for tables and 998–999 for the remaining two.
	/// </summary>
	enum CustomExceptionCode
    {
        DotFXException              = 999,
        InvalidErrorCode            = 998,

        TableFull                   = 252,
        AlreadyExists               = 251,
        OutOfTable                  = 250,

        CodeplugExceedBlockSize     = 202,
        CodeplugFailure             = 201,

        MaxNestExceeded             = 154,
        DirNotEmpty                 = 153,
        DirNotFound                 = 152,
        DirDuplicatedFile           = 151,
        MaxFilesExceeded            = 150,

        BaseFileWarning             = 105,
        FileSystemWarning           = 104,
        FileSystemFailure           = 103,
        FileNotFound                = 102,
        FileFlashFull               = 101,
        FileNoExist                 = 100,

        FDIWarning                  = 10,
        ElementError                = 9,
        LogicalBlockDup             = 8,
        LogicalBlockBad             = 7,
        Reclaiming                  = 6,
        FDIFailure                  = 5,
        FlashFull                   = 4,
        ChecksumFailure             = 3,
        OutOfRam                    = 2,
        Failure                     = 1,
    }
    #region - Public enums -
    /// <summary>
    /// Unknown is 0 and therefore also the default value, so an unset FDIVersion field reads as
    /// Unknown.
    /// </summary>
    public enum FDIVersion
    {
        V5x = 5,
        V2x = 2,
        Unknown = 0,
    }
    /// <summary>
    /// With [Flags], values combine through |; since None is 0, HasFlag(None) is true for any
    /// value.
    /// </summary>
    [Flags]
    [Serializable]
    public enum FDIErrorCodes
    {
        None                        = 0,

        TableFull                   = 0x01000000,
        AlreadyExists               = 0x00800000,
        OutOfTable                  = 0x00400000,

        /// <summary>
        /// The trailing hex comments give the same values as the decimal literals.
        /// </summary>
        MaxNestExceeded             = 2097152, //0x00200000,
        DirNotEmpty                 = 1048576, //0x00100000,
        DirNotFound                 = 524288, //0x00080000,
        DirDuplicatedFile           = 262144, //0x00040000,
        MaxFilesExceeded            = 131072, //0x00020000,

        BaseFileWarning             = 65536, //0x00010000,
        FileSystemWarning           = 32768, //0x00008000,
        FileSystemFailure           = 16384, //0x00004000,
        FileNotFound                = 8192, //0x00002000,
        FileFlashFull               = 4096, //0x00001000,
        FileNoExist                 = 2048, //0x00000800,

        /// <summary>
        /// 1024 + 1 sets both the CodeplugFailure bit and the Failure bit, so a flag test for
        /// either one also matches this value.
        /// </summary>
        CodeplugExceedBlockSize     = 1024 + 1,
        CodeplugFailure             = 1024,

        FDIWarning                  = 512,

        ElementError                = 256,      //0x00000100,
        LogicalBlockDup             = 128,      //0x00000080,
        LogicalBlockBad             = 64,       //0x00000040,
        Reclaiming                  = 32,       //0x00000020,
        FDIFailure                  = 16,       //0x00000010,
        FlashFull                   = 8,        //0x00000008,
        ChecksumFailure             = 4,        //0x00000004,
        OutOfRam                    = 2,        //0x00000002,
        Failure                     = 1,        //0x00000001,
    }
    #endregion
}
