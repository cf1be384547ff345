namespace BELVEVEX.DL
{
    /// <summary>Gives the colour handler of the page of a tree node.</summary>
    public interface ICustomerColorHandlerFactory
    {
        /// <summary>The handler of the node's page; null when the factory does not colour that page.</summary>
        ICustomerColorHandler CreateCustomerColorHandler(string nodeStringId);
    }
}
