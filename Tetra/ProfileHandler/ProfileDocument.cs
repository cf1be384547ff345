using System.Collections.Generic;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility.SdsOtap;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// A group profile (.prl): a codeplug document of a model and version whose meaningful fields
    /// are those under the destinations of its groups; the other fields keep their defaults.
    /// </summary>
    public class ProfileDocument : DLDocument, IProfileDocument, IDLDocument
    {
        private readonly List<string> groupList = new List<string>();

        /// <summary>An empty profile; a CP service (CreateDefaultData, UnpackData) gives it its definition and values.</summary>
        public ProfileDocument()
        {
        }

        /// <summary>The ids of the profile's groups.</summary>
        public IList<string> GroupList
        {
            get { return groupList; }
        }

        private string title = "Profile";

        /// <summary>The kind of profile, shown in the window title.</summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>Replaces the group list.</summary>
        internal virtual void SetGroups(IList<string> groups)
        {
            List<string> copy = new List<string>(groups ?? new List<string>());
            groupList.Clear();
            groupList.AddRange(copy);
        }

        /// <summary>A profile is not a codeplug of a radio.</summary>
        public override bool IsPureCodeplugDocument
        {
            get { return false; }
        }

        /// <summary>Tracks the fields added one by one; only SDS and custom profiles have one.</summary>
        public override IRecordsTracker RecordTracker
        {
            get { return null; }
        }
    }
}
