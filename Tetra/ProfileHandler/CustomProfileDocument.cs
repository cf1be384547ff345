namespace Tetra.ProfileHandler
{
    /// <summary>A custom profile (.cprl): the fields the user adds one by one, with those that depend on them.</summary>
    public class CustomProfileDocument : TrackableProfileDocument
    {
        public CustomProfileDocument()
        {
            Title = "Custom Profile";
        }
    }
}
