using System;

namespace Tetra
{
    /// <summary>Display name of a flash pack id ("L12" -> "Spanish").</summary>
    [Serializable]
    public class FlashPackNamesRecord
    {
        public string PackID { get; set; }
        public string PackName { get; set; }
    }
}
