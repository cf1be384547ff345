using System;

namespace FDISystem
{
    /// <summary>
    /// An FDI failure with its FDIErrorCodes flags; callers turn it into a CCustomException whose
    /// error ID is the decimal CustomExceptionCode of the same name.
    /// </summary>
    [Serializable]
    public class FDIException : Exception
    {
        /// <summary>Error ID for any non-FDI exception.</summary>
        public static readonly string DotFXExceptionCode = ((int)CustomExceptionCode.DotFXException).ToString();

        public FDIException(FDIErrorCodes errorCode)
            : base("FDI error: " + errorCode)
        {
            ErrorCode = errorCode;
        }

        public FDIErrorCodes ErrorCode { get; private set; }

        /// <summary>
        /// Maps the flags to the code of the same name. A combined value takes the highest flag set
        /// (CodeplugExceedBlockSize also sets Failure); an unknown one gives InvalidErrorCode.
        /// </summary>
        public static string GetCustomErrorCode(FDIErrorCodes errorCode)
        {
            CustomExceptionCode code;
            if (!Enum.TryParse(errorCode.ToString(), out code) || !Enum.IsDefined(typeof(CustomExceptionCode), code))
            {
                int bits = (int)errorCode, top = 1;
                while ((bits >>= 1) != 0) top <<= 1;
                if (errorCode == FDIErrorCodes.None || !Enum.TryParse(((FDIErrorCodes)top).ToString(), out code))
                    code = CustomExceptionCode.InvalidErrorCode;
            }
            return ((int)code).ToString();
        }
    }
}
