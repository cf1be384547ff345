using System;
namespace BELVEVEX.Controller
{
    /// <summary>
    /// The navigation position of the right view changed.
    /// </summary>
    public delegate void NavChangeEventHandler(object sender, EventArgs e);
}
