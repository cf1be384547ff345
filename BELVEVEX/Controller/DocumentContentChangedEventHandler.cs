namespace BELVEVEX.Controller
{
    /// <summary>
    /// A view changed the content of the document.
    /// </summary>
    public delegate void DocumentContentChangedEventHandler(object sender, DocumentContentEventArgs e);
}
