using System.Collections.Generic;

namespace BELVEVEX.Tetra.FirmwareOtapContent
{
    /// <summary>
    /// One over-the-air (OTAP) package of a firmware: its images by name, written as one archive
    /// "&lt;TargetFwName&gt;/&lt;Name&gt;.zip" with an entry "&lt;key&gt;.bin" per image.
    /// </summary>
    public interface IImageMap
    {
        string Name { get; }

        /// <summary>Software version the package belongs to.</summary>
        string TargetFwName { get; }

        /// <summary>Content kind: firmware, flashpack or codeplug.</summary>
        string Type { get; }

        /// <summary>What the package is for: region of a firmware, pack or model.</summary>
        string Tag { get; }

        IDictionary<string, byte[]> Map { get; }
    }
}
