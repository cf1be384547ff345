namespace BELVEVEX.Base
{
    /// <summary>
    /// A command built from the plug-in tree (AutoStart entries, menu commands).
    /// </summary>
    public interface ICommand
    {
        /// <summary>The object the command was built for (menu owner, view); not set when built without one.</summary>
        object Owner { get; set; }

        /// <summary>Does the command's work.</summary>
        void Run();
    }
}
