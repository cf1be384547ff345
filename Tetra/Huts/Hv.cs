namespace Tetra.Huts
{
    /// <summary>Where a dongle is looked for.</summary>
    public static class Hv
    {
        /// <summary>A dongle attached to this machine.</summary>
        public const string Localhost = "localhost";
    }
}
