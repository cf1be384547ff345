using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A document window of the workbench. A Form implementing it gets Text, Activate, Select,
    /// Close and the events from Form.
    /// </summary>
    public interface IChildWindow : IWin32Window
    {
        /// <summary>Caption of the window.</summary>
        string Text { get; set; }

        /// <summary>The workbench hosting the window.</summary>
        IWorkbench WorkBench { get; }

        /// <summary>True when the window shows (or, set before Initialize with refresh, is to show) the Lab (raw) view of its document.</summary>
        bool IsLabView { get; set; }

        /// <summary>The tree view.</summary>
        ILeftView LeftView { get; }

        /// <summary>The field view.</summary>
        IRightView RightView { get; }

        /// <summary>The view that has the focus; a view sets itself when it gets the focus.</summary>
        ISubView ActiveView { get; set; }

        /// <summary>The panes of the bottom area.</summary>
        IList<IOutputView> OutputWindowList { get; }

        /// <summary>Access control of the document's GUI.</summary>
        IAccCtrl AccCtrl { get; }

        /// <summary>True while the bottom area is hidden; false shows it.</summary>
        bool BottomViewHided { get; set; }

        /// <summary>Builds the window's title from its document; set by the window's association.</summary>
        Func<IChildWindow, string> DeleageTitleGenerator { get; set; }

        /// <summary>Builds the window's views for the document; <paramref name="refresh"/> builds them again for a window already showing it.</summary>
        void Initialize(IDLDocument document, bool refresh);

        /// <summary>The document shown in the window.</summary>
        IDLDocument GetDocument();

        /// <summary>GUI path of the field that has the focus.</summary>
        string GetCurrentFieldGuiPath();

        /// <summary>Selects the node and field of the GUI path.</summary>
        void FindByGuiPath(string guiPath);

        /// <summary>Whether the field of the data-layer path is shown and editable.</summary>
        bool IsFieldEditableInGuiByDLPath(string dlPath);

        /// <summary>GUI path of a field given by its tree node, its text and its data-layer path.</summary>
        string GetGuiPath(ICPSTreeNode node, string uiText, string fieldDlPath);

        /// <summary>Tells the window that its document changed, so the views and title refresh.</summary>
        void NotifyContentChange();

        void Activate();

        void Select();

        void Close();

        event EventHandler Deactivate;

        event FormClosedEventHandler FormClosed;
    }
}
