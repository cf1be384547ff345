using System.Collections.Generic;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// The profile (copy wizard) groups that a codeplug version and model offer: which groups
    /// exist, which nodes each one covers, which other groups it needs, and where a profile of
    /// this version and model may be copied or converted to.
    /// </summary>
    public interface IGroupQuery
    {
        /// <summary>Group id to display name, in definition order.</summary>
        IDictionary<string, string> GroupList { get; }

        /// <summary>The groups that are copied along with the group (never null).</summary>
        IList<string> GetDependencyGroups(string groupId);

        /// <summary>
        /// Full paths of the nodes the group covers; a path written with a leading "!" is a node
        /// below one of them that the group leaves out. Empty for an unknown group.
        /// </summary>
        IList<string> GetDestinationList4Group(string groupId);

        /// <summary>The sale-feature flags that go with the group (never null).</summary>
        IList<CopySellField> GetCopySellField(string groupId);

        /// <summary>Whether a profile of this version and model may be applied to a codeplug of another model.</summary>
        bool CouldCopyTo(string targetModel);

        /// <summary>Whether a codeplug of this version and model may be converted to a model and version.</summary>
        bool CouldCovertTo(string targetModel, string targetVersion);
    }
}
