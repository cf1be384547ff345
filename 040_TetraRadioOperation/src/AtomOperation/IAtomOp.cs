using System.ComponentModel;

namespace Tetra.RadioOperation.AtomOperation
{
    /// <summary>
    /// One step of a radio task (read or write of the codeplug) that other tasks reuse.
    /// </summary>
    public interface IAtomOp
    {
        /// <summary>Takes the step's parameters (the radio first).</summary>
        void Init(params object[] args);

        /// <summary>Runs the step, reporting 0-100 through progHandler.</summary>
        void Run(ProgressChangedEventHandler progHandler);

        /// <summary>Relative weight of the step in a task's progress.</summary>
        double Cost { get; }
    }
}
