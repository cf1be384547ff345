using System.Collections;
using System.Xml;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// Builder of one element of the plug-in tree. The element's attributes id, class and label
    /// are read into the properties before <see cref="BuildItem"/> is called.
    /// </summary>
    public abstract class AbstractModule
    {
        /// <summary>The element's "id" attribute.</summary>
        public string Id { get; set; }

        /// <summary>The element's "class" attribute: full name of the class to create.</summary>
        public string Class { get; set; }

        /// <summary>The element's "label" attribute: a language-string key.</summary>
        public string Label { get; set; }

        /// <summary>The element itself, for module-specific attributes.</summary>
        public XmlElement Element { get; set; }

        /// <summary>
        /// Builds the item for the owner from the already built sub-items; null leaves the item out.
        /// </summary>
        public abstract object BuildItem(object owner, ArrayList subItems);
    }
}
