namespace BELVEVEX.Tetra.PackManager.Util.Packer
{
    /// <summary>The header values of a release packet that <see cref="PackEditor.GetSysParam"/> reads.</summary>
    public enum SysParam
    {
        /// <summary>The packet's guid.</summary>
        PacketID,
        /// <summary>The project (type) name.</summary>
        PrjType,
        /// <summary>The component (SCM) version.</summary>
        CompVer
    }
}
