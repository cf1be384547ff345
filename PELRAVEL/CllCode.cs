namespace PELRAVEL
{
    /// <summary>
    /// Outcome of the last call of the client-licensing library; the library may report other
    /// values, which pass through unchanged.
    /// </summary>
    public enum CllCode
    {
        /// <summary>The call succeeded.</summary>
        CLL_SUCCESS = 0,

        /// <summary>The licence server could not be reached.</summary>
        CLL_COMMUNICATION_ERROR,

        /// <summary>The server holds no entitlement for the request.</summary>
        CLL_NO_ENTITLEMENT,

        /// <summary>The server has used up the entitlement.</summary>
        CLL_ENTITLEMENT_EXHAUSTED,

        /// <summary>No activated licence was found for the feature.</summary>
        CLL_NO_LICENSE,

        /// <summary>A licence or response file was not accepted.</summary>
        CLL_INVALID_LICENSE_FILE
    }
}
