using System;

namespace Tetra
{
    /// <summary>A product group of the communication configuration and the model types in it.</summary>
    [Serializable]
    public class TetraProductGroupInfo
    {
        public string GroupName { get; set; }

        /// <summary>Model types, separated by ",".</summary>
        public string ModelList { get; set; }
    }
}
