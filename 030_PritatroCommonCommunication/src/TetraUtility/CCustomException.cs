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

        public CCustomException(string message)
            : base(message)
        {
            ErrorID = string.Empty;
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
