namespace Tetra.RadioOperation
{
    /// <summary>
    /// Handles a property change of one radio row of a RadioInfoProvider.
    /// </summary>
    public delegate void RadioInfoPropertyChangedEventHandler(object sender, RadioInfoPropertyChangedEventArgs e);
}
