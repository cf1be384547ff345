using BELVEVEX.TaskManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The Pair For TemporaryTask And The Related RadioInfo
    /// </summary>
    public class TaskRadioInfPair
    {
        /// <summary>
        /// Task<see cref="ITask"/>
        /// </summary>
        public ITask Task { get; set; }

        /// <summary>
        /// RadioInfoBase<see cref="RadioInfoBase"/>
        /// </summary>
        public RadioInfoBase RadioInfo { get; set; }
    }
}
