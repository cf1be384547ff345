using System.Collections.Generic;

namespace BELVEVEX.DL.Interface
{
    /// <summary>
    /// A node of a codeplug document tree: a set, a record, a field collection or a field.
    /// Paths are absolute ("/cp_all_t/a/b[3]/c") or relative to this node ("x", "../x", "a/b", "x[i]").
    /// </summary>
    public interface INode
    {
        #region Identity
        /// <summary>Name of the node in the definition (with "[i]" for a record or an item of a collection).</summary>
        string Name { get; }
        /// <summary>Absolute path of the node, e.g. "/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table[3]/model_number".</summary>
        string FullName { get; }
        /// <summary>The parent node, null for the root.</summary>
        INode Parent { get; }
        /// <summary>The child nodes in definition order.</summary>
        INode[] Children { get; }
        /// <summary>The fields below this node (direct children that are fields).</summary>
        IList<IField> FieldList { get; }
        /// <summary>The document that holds the node.</summary>
        IDLDocument Document { get; }
        /// <summary>Scratch data of the callers.</summary>
        object Tag { get; set; }
        /// <summary>Record indexes from the root down to this node (one per record set on the path).</summary>
        int[] Cursor { get; }
        #endregion

        #region State
        bool Visible { get; }
        bool Editable { get; }
        bool Applicable { get; }
        bool Valid { get; }
        /// <summary>True while the node validates its own edit, false while a dependent node is re-validated.</summary>
        bool IsSelfValidating { get; }
        /// <summary>Suppresses the warnings of the next validation while a document is being loaded.</summary>
        bool DisableWarning4SetValueInLoading { get; set; }
        #endregion

        #region Navigation
        INode GetNode(string path);
        IField GetField(string path);
        ISet GetSet(string path);
        INode GetChild(string name);
        INode GetSibling(string name);
        #endregion

        #region Behaviour
        /// <summary>Runs the definition's own range/choice checks (not the code constraints) on the node.</summary>
        bool ValidateConsInternal(INode self);
        void SendWarningMessage(string title, string message);
        bool ConfirmWithUser(string message);
        void DisableDepReg();
        void EnableDepReg();
        void Accept(Visitor visitor);
        void CopyValueFrom(INode source);
        /// <summary>Reads a property of the node by name (e.g. "Value", "CPValue").</summary>
        object GetValue(string propertyName);
        /// <summary>Reads a property of the node by name, converted to <typeparamref name="T"/>.</summary>
        T GetValue<T>(string propertyName);
        /// <summary>Writes a property of the node by name (e.g. "Value").</summary>
        void SetValue(string propertyName, object value);
        #endregion
    }
}
