using BELVEVEX.DL.Interface;

namespace Tetra.AudioTemplate
{
    /// <summary>
    /// Creates the audio template engine of a document.
    /// </summary>
    public static class AudioTemplateHandlerFactory
    {
        /// <summary>
        /// A new engine over the template header and the audio profiles of <paramref name="doc"/>.
        /// </summary>
        public static IAudioTemplateHandler CreateTemplateEngine(IDLDocument doc)
        {
            return new AudioTemplateHandler(doc);
        }
    }
}
