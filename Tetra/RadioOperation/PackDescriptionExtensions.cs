using Tetra.Comm.FlashPack.FPCommonUtil;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The display name of a flash pack id, as an extension of the id (packHeader.packid).
    /// </summary>
    public static class PackDescriptionExtensions
    {
        /// <summary>The pack's description (e.g. the language name of a language pack).</summary>
        public static string GetPackDescription(this string packId)
        {
            return FPBase.GetPackDescription(packId);
        }
    }
}
