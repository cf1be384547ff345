/*
 * Plain holder for a language or font pack's display name, language-font id, pack id (stored in
 * LangID) and size, built from pack headers per firmware version.
 */
namespace Tetra.Functional.Basic
{
    public class LangFontPackInfo
    {
        public LangFontPackInfo(string packName, uint langFontID, string langId, uint size)
        {
            PackName = packName;
            LangFontID = langFontID;
            LangID = langId;
            Size = size;
        }
        public string PackName { get; set; }
        public uint LangFontID { get; set; }
        public string LangID { get; set; }
        public uint Size { get; set; }
    }
}
