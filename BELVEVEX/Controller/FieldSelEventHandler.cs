namespace BELVEVEX.Controller
{
    /// <summary>
    /// A field of the right view was selected.
    /// </summary>
    public delegate void FieldSelEventHandler(object sender, FieldSelEventArgs e);
}
