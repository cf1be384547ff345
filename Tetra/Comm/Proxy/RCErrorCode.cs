namespace Tetra.Comm.Proxy
{
    /// <summary>
    /// Names carry their numeric code, and ToString of the member is what is put into
    /// CCustomException.
    /// </summary>
    public enum RCErrorCode
    {
        //Proxy process not implement
        RC0000_NotImp,

        //Proxy process common error for service operations
        RC0001_ProxyOperation,

        //Proxy process common error for service connection
        RC0002_ProxyConnection,

        //Proxy process common error for receiving progress report
        RC0006_ProxyProgressReport,

        RC0008_ProxyNotOpenSession,
    }
}
