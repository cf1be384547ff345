using System.Collections.Generic;

namespace BELVEVEX.Utility.SdsOtap
{
    /// <summary>
    /// Tracks the fields of a document that are sent over the air (SDS OTAP): the blocks of fields that
    /// depend on each other, the warnings raised while editing, and a baseline the changes are measured from.
    /// </summary>
    public interface IRecordsTracker
    {
        /// <summary>Whether edits are tracked.</summary>
        bool TrackingEnabled { get; set; }
        /// <summary>Resource keys of the warnings that stand against sending the tracked records.</summary>
        ICollection<string> Warnings { get; }
        /// <summary>The tracked blocks.</summary>
        BELVEVEX.Utility.TrackedDocument.IBlockRepository BlockRepository { get; }
        /// <summary>Records that a field was set (its path, the time of the edit and its new value).</summary>
        void AfterSetField(string fullName, double time, object value, bool fromUser);
        /// <summary>Takes the current values as the new baseline: no change is pending afterwards.</summary>
        void CreateNewBaseline();
    }
}
