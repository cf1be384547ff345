namespace Tetra.Comm.Interfaces
{
    /// <summary>
    /// A contiguous block of radio memory.
    /// </summary>
    public interface IMemoryUnit
    {
        uint Address { get; }

        byte[] Data { get; }
    }
}
