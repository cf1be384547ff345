using System;
using System.Collections.Generic;
using BELVEVEX.Utility.TrackedDocument;

namespace BELVEVEX.DL.Interface
{
    /// <summary>A document whose fields are tracked in dependency blocks (SDS OTAP and profile documents).</summary>
    public interface ITrackableDocument : IDLDocument
    {
        /// <summary>Raised when the tracked blocks or their values changed.</summary>
        event EventHandler DocumentUpdated;
        void NotifyDocumentUpdated();
        /// <summary>Adds a block for <paramref name="field"/> and the fields that depend on it.</summary>
        void FindGuiFieldDependencies(IField field);
        /// <summary>Recomputes which tracked fields differ from the baseline; returns their paths.</summary>
        IList<string> GetCpValueDiffs();
        IEnumerable<IDependencyBlock> ShowAllDependencies();
        void RemoveBlock(string rootFieldPath);
    }
}
