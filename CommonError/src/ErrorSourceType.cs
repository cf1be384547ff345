namespace CommonError
{
    /// <summary>
    /// Layer that defines a set of error codes.
    /// </summary>
    public enum ErrorSourceType
    {
        /// <summary>Tetra functional layer (codes "TFnnnn_...").</summary>
        TF,
    }
}
