using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.ProfileHandler
{
    /// <summary>A profile: a document of the data layer restricted to the fields of some profile groups.</summary>
    public interface IProfileDocument : IDLDocument
    {
        /// <summary>The ids of the groups the profile holds (for a custom profile: the paths of its fields).</summary>
        IList<string> GroupList { get; }

        /// <summary>The kind of profile, shown in the window title.</summary>
        string Title { get; set; }
    }
}
