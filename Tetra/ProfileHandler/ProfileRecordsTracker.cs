/*
 * Keeps a list of tracked blocks, each named by a root field path and holding that root plus its
 * dependent paths. It measures changes against a baseline of field values kept as strings.
 * AddBlock snapshots only the paths that have no baseline value yet, while CreateNewBaseline
 * snapshots every tracked path again and forgets the edit times. GetDiffs compares the current
 * values against that snapshot. Values are read through the document's root field: byte arrays
 * become Base64, other values become invariant-culture text, and a missing field becomes null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using BELVEVEX.Utility.SdsOtap;
using BELVEVEX.Utility.TrackedDocument;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// The tracked fields of an SDS or custom profile: its dependency blocks, the baseline values
    /// the changes are measured from, the time of the last edit of each field and the warnings.
    /// </summary>
    internal class ProfileRecordsTracker : IRecordsTracker, IBlockRepository
    {
        private readonly IDLDocument document;
        private readonly List<DependencyBlock> blocks = new List<DependencyBlock>();
        /// <summary>
        /// Maps a field path to its value at snapshot time; the value is null when the field did
        /// not exist then.
        /// </summary>
        private readonly Dictionary<string, string> baseline = new Dictionary<string, string>();
        private readonly Dictionary<string, double> editTimes = new Dictionary<string, double>();

        public ProfileRecordsTracker(IDLDocument document)
        {
            this.document = document;
            TrackingEnabled = true;
            Warnings = new HashSet<string>();
        }

        #region IRecordsTracker
        public bool TrackingEnabled { get; set; }
        public ICollection<string> Warnings { get; private set; }
        public IBlockRepository BlockRepository { get { return this; } }

        public void AfterSetField(string fullName, double time, object value, bool fromUser)
        {
            if (TrackingEnabled && IsTracked(fullName))
            {
                // Only the latest edit time per path is kept; untracked paths and edits made while
                // tracking is off leave no entry.
                editTimes[fullName] = time;
            }
        }

        public void CreateNewBaseline()
        {
            // Clearing first drops the snapshots of paths whose blocks were removed, so only the
            // current tracked paths remain.
            baseline.Clear();
            foreach (string path in TrackedPaths)
            {
                baseline[path] = ValueOf(path);
            }
            editTimes.Clear();
        }
        #endregion

        #region Blocks
        public IEnumerable<IDependencyBlock> GetAll()
        {
            // Returns a copy, so callers may add or remove blocks while they enumerate the result.
            return blocks.ToList();
        }

        public IEnumerable<string> TrackedPaths
        {
            get { return blocks.SelectMany(b => b.TrackedFieldPaths).Distinct(); }
        }

        public bool IsTracked(string path)
        {
            return blocks.Any(b => b.TrackedFieldPaths.Contains(path));
        }

        /// <summary>Adds a block whose values so far count as the baseline; false when the root is tracked already.</summary>
        public bool AddBlock(string rootFieldPath, IEnumerable<string> trackedFieldPaths)
        {
            if (blocks.Any(b => b.RootFieldPath == rootFieldPath))
            {
                return false;
            }
            // The root path comes first and duplicates are removed; for example, root "/A" with
            // dependents "/B" and "/A" gives "/A", "/B".
            DependencyBlock block = new DependencyBlock(rootFieldPath, new[] { rootFieldPath }.Concat(trackedFieldPaths).Distinct());
            blocks.Add(block);
            // A path that is already in the baseline, because it is shared with an earlier block
            // or left by a removed one, keeps its older snapshot.
            foreach (string path in block.TrackedFieldPaths.Where(p => !baseline.ContainsKey(p)))
            {
                baseline[path] = ValueOf(path);
            }
            return true;
        }

        public bool RemoveBlock(string rootFieldPath)
        {
            // Baseline entries are left in place, so a block added again is measured from its
            // earlier snapshot.
            return blocks.RemoveAll(b => b.RootFieldPath == rootFieldPath) > 0;
        }

        /// <summary>The tracked fields whose value differs from the baseline.</summary>
        public IList<string> GetDiffs()
        {
            // A path with no baseline counts as changed; string inequality compares contents, and
            // two nulls count as equal.
            return TrackedPaths.Where(p => !baseline.ContainsKey(p) || baseline[p] != ValueOf(p)).ToList();
        }
        #endregion

        private string ValueOf(string path)
        {
            IField field = document.Root.GetField(path);
            if (field == null)
            {
                return null;
            }
            byte[] bytes = field.CPValue as byte[];
            // Base64 lets byte arrays be compared by content rather than by reference.
            return bytes != null ? Convert.ToBase64String(bytes) : Convert.ToString(field.CPValue, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
