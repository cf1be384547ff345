namespace Tetra.Packet.Extension.WaveFile
{
    /// <summary>
    /// What <see cref="TarForRPK.UpdateTar"/> does with the entries it is given.
    /// </summary>
    public enum TarFileAction
    {
        /// <summary>Adds the entries (to a new archive when there is none).</summary>
        Add,
        /// <summary>Removes the entries of the given names.</summary>
        Remove,
        /// <summary>Replaces the entries of the given names, adding those not yet there.</summary>
        Update,
    }
}
