using System;
using System.Windows.Forms;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;

namespace BELVEVEX.Base
{
    /// <summary>
    /// The main window: it hosts the document windows (child windows) and the tool windows.
    /// </summary>
    public interface IWorkbench : IWin32Window
    {
        /// <summary>The document window that has the focus, or null when none is open.</summary>
        IChildWindow ActiveChildWindow { get; set; }

        /// <summary>The open document windows, in the order they were opened.</summary>
        IChildWindow[] ChildWindows { get; }

        /// <summary>Opens a document window for the document and activates it.</summary>
        void ShowDocument(IDLDocument document);

        /// <summary>
        /// Opens the restriction editor's document for the model group (its first model, newest
        /// codeplug version), titled with the group and the agency.
        /// </summary>
        void ShowRestrictionEditor(ModelGroupInfo modelGroup, string agency);

        /// <summary>Refreshes the state (menus, status bar) after a change outside the menus.</summary>
        void Update(object sender, EventArgs e);
    }
}
