using System;
using System.Collections.Generic;
using BELVEVEX.Utility.SdsOtap;

namespace BELVEVEX.DL.Interface
{
    /// <summary>A codeplug document: the node tree built from a codeplug definition, with its values.</summary>
    public interface IDLDocument : IDisposable
    {
        #region Content
        /// <summary>The root node, "/cp_all_t".</summary>
        INoneRecSet Root { get; }
        IRadioInfor RadioInfor { get; }
        /// <summary>The archive (.cpe) file the document was opened from or saved to.</summary>
        string ArchFilePath { get; set; }
        /// <summary>Tracks the records of an SDS OTAP document; null for other documents.</summary>
        IRecordsTracker RecordTracker { get; }
        /// <summary>True while values are copied into the document from another one.</summary>
        bool IsInCopyMode { get; set; }
        /// <summary>Nodes found invalid while the document was loaded.</summary>
        IList<INode> InvalidNodesListWhenLoading { get; }
        string GetAppImage();
        void SetAppImage(string appImage);
        #endregion

        #region State
        /// <summary>True for a codeplug document (false for profile and other documents built on the data layer).</summary>
        bool IsPureCodeplugDocument { get; }
        /// <summary>True while the document takes the values of an image or a file and checks them.</summary>
        bool IsLoading { get; }
        /// <summary>Counts the modifications: a view that kept the count sees whether the document changed since.</summary>
        int ModifyFlag { get; }
        bool IsLocked { get; }
        /// <summary>Locks the document for <paramref name="owner"/> (e.g. a radio task writing it).</summary>
        void Lock(object owner);
        void Unlock(object owner);
        bool IsDocumentDirty();
        void SetModifyFlag();
        void SetDocumentClean();
        #endregion

        #region Undo
        bool CanUndo { get; }
        bool CanRedo { get; }
        void Undo();
        void Redo();
        void ClearUndoRedo();
        void DisableUndoRedo();
        void EnableUndoRedo();
        /// <summary>Keeps the modification being made now out of the undo history.</summary>
        void DisableUndoRedoForCurrentModification();
        #endregion

        #region Constraints
        void SuspendConstraint();
        void ResumeConstraint();
        /// <summary>Queues a handler to run when the current validation cascade has settled.</summary>
        void AppendLastValidHandler(NodeEventDelegate handler, INode node, AppendOption option);
        IList<INode> GetInvalidNodeList();
        IList<string> GetInvalidNodeFullPathList();
        #endregion
    }
}
