namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>One imported pack (release packet) of the pack store.</summary>
    public class History
    {
        public int ID { get; set; }
        public string PacketGuid { get; set; }
        public string PacketFileName { get; set; }
        public string PacketProjName { get; set; }
        public string ScmVersion { get; set; }
        /// <summary>True for a basic packet (one that a reset imports again; the packs shipped with the program).</summary>
        public bool IsBasicPacket { get; set; }
    }
}
