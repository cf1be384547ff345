using System;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// Application exception carrying the error ID (an error-code name such as "RC0001_ProxyOperation").
    /// </summary>
    [Serializable]
    public class CCustomException : Exception
    {
        #region Constructors

        /// <summary>
        /// The program passes either an error ID (<c>ROErrorCode.RO_RESTORE_NOT_FOUND.ToString()</c>, compared with
        /// <see cref="ErrorID"/> and looked up as a language string) or a plain text: it is both the ID and the message.
        /// </summary>
        public CCustomException(string message)
            : base(message)
        {
            ErrorID = message;
        }

        public CCustomException(string errorID, string message)
            : base(message)
        {
            ErrorID = errorID;
        }

        public CCustomException(string errorID, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorID = errorID;
        }

        /// <summary>An error whose message names the value it is about.</summary>
        public CCustomException(string errorID, string message, string detail)
            : base(string.IsNullOrEmpty(detail) ? message : message + " [" + detail + "]")
        {
            ErrorID = errorID;
        }

        public CCustomException(string errorID, Exception innerException)
            : base(innerException == null ? errorID : innerException.Message, innerException)
        {
            ErrorID = errorID;
        }

        #endregion

        #region Properties

        /// <summary>The error ID given when the exception was raised.</summary>
        public string ErrorID { get; private set; }

        /// <summary>The error ID, under the name some callers read.</summary>
        public string ErrorCode
        {
            get { return ErrorID; }
        }

        #endregion
    }
}
