namespace BELVEVEX.Gui
{
    /// <summary>
    /// Gives the handler of a field-view button from the function name in the layout.
    /// </summary>
    public interface ICustomerBtnHandlerFactory
    {
        /// <summary>The handler of the function name, or null when there is none.</summary>
        ButtonEventHandler CreateButtonEventHandler(string functionName);
    }
}
