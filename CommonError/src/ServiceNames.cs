namespace CommonError
{
    /// <summary>
    /// Services that register error definitions.
    /// </summary>
    public enum ServiceNames
    {
        TF_SERVICE_NAME_SELLING_FEATURE_PARSER,
    }
}
