namespace Tetra.RadioOperation.AtomOperation
{
    /// <summary>
    /// One step of a radio task (read or write of the codeplug) that other tasks reuse.
    /// </summary>
    public interface IAtomOp
    {
    }
}
