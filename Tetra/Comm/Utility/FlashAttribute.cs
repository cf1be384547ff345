namespace Tetra.Comm.Utility
{
    /// <summary>The flash range of a radio: its first and its last address.</summary>
    public class FlashAttribute
    {
        public uint startAddr;
        public uint lastAddr;
    }
}
