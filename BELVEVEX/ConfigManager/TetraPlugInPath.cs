namespace BELVEVEX.ConfigManager
{
    /// <summary>
    /// Plug-in tree paths of the Tetra features.
    /// </summary>
    public static class TetraPlugInPath
    {
        /// <summary>Automated feature test cases run from the command line.</summary>
        public const string FeatureAutoIt = "/Tetra/FeatureAutoIt";
    }
}
