using System;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.CPService.Interface
{
    /// <summary>The codeplug services of one codeplug version and model: default data, packing and unpacking of the image.</summary>
    public interface ICPServices : IDisposable
    {
        /// <summary>Fills <paramref name="doc"/> with the definition's defaults, or with the values of <paramref name="defaultImage"/> when given.</summary>
        void CreateDefaultData(byte[] defaultImage, IDLDocument doc);
        /// <summary>Packs <paramref name="doc"/> into its codeplug image.</summary>
        void PackData(ref byte[] image, IDLDocument doc);
        /// <summary>Fills <paramref name="doc"/> with the values of a codeplug image; with <paramref name="enableDependencyCode"/> the constraints run.</summary>
        void UnpackData(byte[] image, IDLDocument doc, bool enableDependencyCode = true);
    }
}
