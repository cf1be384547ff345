namespace PELRAVEL
{
    /// <summary>How the licensing library secures its connection to the licence servers.</summary>
    public enum SSLTypeCode
    {
        /// <summary>Plain connection.</summary>
        SSLTYPE_NONE = 0,

        /// <summary>The server proves itself with a certificate.</summary>
        SSLTYPE_SERVER,

        /// <summary>Server and client both prove themselves with certificates.</summary>
        SSLTYPE_MUTUAL
    }
}
