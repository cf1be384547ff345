namespace Tetra.ProfileHandler
{
    /// <summary>A field of the GUI layout seen through an access control, without a window.</summary>
    public interface IGuiField
    {
        /// <summary>The data layer path of the field ("%d" where an index goes).</summary>
        string FieldFullName { get; set; }

        /// <summary>Whether the access control shows the field.</summary>
        bool GuiVisible { get; }
    }
}
