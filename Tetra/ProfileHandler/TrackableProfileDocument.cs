using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility.SdsOtap;
using BELVEVEX.Utility.TrackedDocument;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// A profile made of single fields the user adds (SDS and custom profiles): each added field
    /// and the fields that depend on it form a tracked block, and its path joins the group list
    /// so that the profile file keeps it.
    /// </summary>
    public abstract class TrackableProfileDocument : ProfileDocument, ITrackableDocument
    {
        private readonly ProfileRecordsTracker tracker;

        protected TrackableProfileDocument()
        {
            tracker = new ProfileRecordsTracker(this);
        }

        public event EventHandler DocumentUpdated;

        public override IRecordsTracker RecordTracker
        {
            get { return tracker; }
        }

        public void NotifyDocumentUpdated()
        {
            EventHandler handler = DocumentUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Tracks a field and the fields that depend on it.</summary>
        public void FindGuiFieldDependencies(IField field)
        {
            if (field != null && Track(field))
            {
                NotifyDocumentUpdated();
            }
        }

        public IList<string> GetCpValueDiffs()
        {
            return tracker.GetDiffs();
        }

        public IEnumerable<IDependencyBlock> ShowAllDependencies()
        {
            return tracker.GetAll();
        }

        public void RemoveBlock(string rootFieldPath)
        {
            if (tracker.RemoveBlock(rootFieldPath))
            {
                GroupList.Remove(rootFieldPath);
                SetModifyFlag();
                NotifyDocumentUpdated();
            }
        }

        public bool IsAnyWarning()
        {
            return tracker.Warnings.Count > 0;
        }

        public bool IsAnyDependencyBlockAdded()
        {
            return tracker.GetAll().Any();
        }

        /// <summary>True when no tracked field (or node below a tracked path) is invalid.</summary>
        public bool AllFieldsAreValid()
        {
            List<string> tracked = tracker.TrackedPaths.ToList();
            return !GetInvalidNodeFullPathList().Any(p => tracked.Any(t => DLUtil.IsPathBelongTo(p, t)));
        }

        /// <summary>Takes the group list of a profile file: its field paths become tracked blocks again, their values the baseline.</summary>
        internal override void SetGroups(IList<string> groups)
        {
            base.SetGroups(groups);
            foreach (string path in GroupList.Where(g => g.StartsWith("/", StringComparison.Ordinal)).ToList())
            {
                Track(Root.GetField(path));
            }
            tracker.CreateNewBaseline();
        }

        private bool Track(IField field)
        {
            if (field == null || !tracker.AddBlock(field.FullName, field.GetOtherDependOnMeList()))
            {
                return false;
            }
            if (!GroupList.Contains(field.FullName))
            {
                GroupList.Add(field.FullName);
            }
            return true;
        }
    }
}
