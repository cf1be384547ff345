using BELVEVEX.Base;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// A command-line function of the workbench, registered in the plug-in tree under
    /// "/Workspace/CommandLine" with its option (e.g. id="-compare") as ID. The workbench runs it
    /// once shown, with the arguments after the option.
    /// </summary>
    public abstract class AbstractCpsCommandLine : ICommand
    {
        /// <summary>The command-line arguments after the option.</summary>
        public string[] Options { get; set; }

        public object Owner { get; set; }

        public abstract void Run();
    }
}
