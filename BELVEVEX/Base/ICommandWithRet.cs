namespace BELVEVEX.Base
{
    /// <summary>
    /// A command run by a view with its sender and a parameter; it tells whether it did its work.
    /// </summary>
    public interface ICommandWithRet
    {
        /// <summary>Runs the command; false when it did nothing.</summary>
        bool Run(object sender, object param);
    }
}
