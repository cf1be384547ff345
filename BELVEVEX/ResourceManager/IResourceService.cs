using System.Drawing;

namespace BELVEVEX.ResourceManager
{
    /// <summary>
    /// Language strings and images of one UI language.
    /// </summary>
    public interface IResourceService
    {
        /// <summary>Text of the key in this language; an unknown key returns the key itself.</summary>
        string GetString(string key);

        /// <summary>Image of the name (an image file beside the program, or a file path); a blank image when there is none.</summary>
        Bitmap GetBitmap(string name);

        /// <summary>Icon of the name; a blank icon when there is none.</summary>
        Icon GetIcon(string name);
    }
}
