namespace BELVEVEX.Gui
{
    /// <summary>
    /// Handler of a field-view button (named in the layout as "Namespace.Type.Method").
    /// </summary>
    public delegate void ButtonEventHandler(object sender, BtnEventArgs e);
}
