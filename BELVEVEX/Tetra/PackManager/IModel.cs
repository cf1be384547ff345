namespace BELVEVEX.Tetra.PackManager
{
    /// <summary>A radio model of the model database (Models.xml of the pack store).</summary>
    public interface IModel
    {
        /// <summary>The numeric model type, e.g. 5501.</summary>
        int ModelType { get; }
        /// <summary>The model number that tells byte order and memory map apart (model type as text unless the pack says otherwise).</summary>
        string UniqueModelNumber { get; }
        string ModelNumber { get; }
        string MarketingName { get; }
        string Description { get; }
        string ProductLine { get; }
        /// <summary>The codepage of the radio's texts (9999 is the radio's own codepage).</summary>
        int Codepage { get; }
        /// <summary>Comma-separated platform ids of the model's firmware.</summary>
        string PlatformIDList { get; }
        string BandType { get; }
        string RegionType { get; }
        string FlashPackSupport { get; }
        bool PictureSupport { get; }
        string ToneFileSupport { get; }
        /// <summary>The model group the model belongs to.</summary>
        string GroupName { get; }
    }
}
