using System;

namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// Exception carrying a CommonErrorCode. One raised with a message only has ErrorCode 0,
    /// which is no named code.
    /// </summary>
    public class CommonException : Exception
    {
        #region Constructors

        /// <summary>The message is the code's name, or its number when the code has no name.</summary>
        public CommonException(CommonErrorCode errorCode)
            : base(errorCode.ToString())
        {
            ErrorCode = errorCode;
        }

        public CommonException(string message)
            : base(message)
        {
        }

        /// <summary>Wraps another exception (callers rethrow an inner CCustomException).</summary>
        public CommonException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion

        #region Properties

        /// <summary>The error code given when the exception was raised.</summary>
        public CommonErrorCode ErrorCode { get; private set; }

        #endregion
    }
}
