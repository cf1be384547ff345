namespace BELVEVEX.Tetra.PackManager.Repo.Model
{
    /// <summary>A model group read from a Group element of a pack's Models.xml.</summary>
    public class ModelGroup : IModelGroup
    {
        public string GroupName { get; set; }
        public string Description { get; set; }
        public string ProductLine { get; set; }
        public string ModelList { get; set; }
        public string PlatformIDList { get; set; }
        /// <summary>Feature name to codeplug range ("SdsOtap" = "7400-9999").</summary>
        public System.Collections.Generic.Dictionary<string, string> Features { get; set; }
    }
}
