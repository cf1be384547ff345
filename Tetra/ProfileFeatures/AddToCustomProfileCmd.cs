/*
 * Marks a valid custom profile document as modified and hands the field shown first in the right
 * view to the tracked-document layer, which looks up its dependencies and then computes value
 * differences. The command is visible only when the active child window holds exactly a
 * CustomProfileDocument and the left tree selection is not the profile parameters node. It is
 * enabled only when exactly one grid cell is selected, a current GUI field exists, that field is
 * not already tracked and the document is not locked. The constructor and Run both capture the
 * document, so IsEnabled and IsReadOnly use whichever capture came last.
 */
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.ProfileHandler;
using BELVEVEX.Utility.TrackedDocument;

namespace Tetra.ProfileFeatures
{
    internal class AddToCustomProfileCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Tree node ID of the profile parameters node; the command is hidden while that node is
        /// selected.
        /// </summary>
        private const string ProfileParametersNodeId = "99999";
        private ITrackableDocument trackedDocument;
        private CustomProfileDocument document;

        public AddToCustomProfileCmd()
        {
            // This capture gives IsEnabled a tracked document before Run has ever executed; it is
            // null when the active document is not a CustomProfileDocument.
            document =
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() as CustomProfileDocument;
            trackedDocument = document;
        }

        public override void Run()
        {
            // Read again because the active window may have changed since the command was
            // constructed.
            document =
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() as CustomProfileDocument;
            if (document == null)
            {
                return;
            }

            // If any field fails validation, the command stops before the document is marked
            // modified.
            if (!document.AllFieldsAreValid())
            {
                return;
            }

            document.SetModifyFlag();

            var rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView;
            if (rightView == null)
            {
                return;
            }

            // Only the first entry of CurrentFields is used, and an empty list would throw here.
            IField guiField = document.Root.GetField(rightView.CurrentFields[0]);
            trackedDocument = document;
            trackedDocument.FindGuiFieldDependencies(guiField);
            trackedDocument.GetCpValueDiffs();
        }

        public override bool IsVisible
        {
            get
            {
                var childWin = WorkbenchSingleton.Workbench.ActiveChildWindow;
                // Because GetType is compared for equality, a subclass of CustomProfileDocument
                // does not count; the left view's selected node is cast to CPSTreeNode.
                if (childWin != null && childWin.GetDocument().GetType() == typeof(CustomProfileDocument)
                    && !(((CPSTreeNode)childWin.LeftView.SelectedNode).StringID == ProfileParametersNodeId))
                {
                    return true;
                }

                return false;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                var rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.RightView as RightView;
                var dataGridView = rightView?.View.Controls.OfType<DataGridView>().FirstOrDefault();
                // When no tracked document has been captured, the field counts as untracked.
                bool isFieldTracked = trackedDocument != null && IsFieldTracked(rightView?.CurrentGuiFiled);

                if (dataGridView != null && dataGridView.SelectedCells.Count == 1)
                {
                    // A current field that is untracked still leaves the command disabled if the
                    // document is locked.
                    if (rightView?.CurrentGuiFiled != null && !isFieldTracked)
                    {
                        return !IsReadOnly();
                    }
                }

                return false;
            }
        }

        private bool IsReadOnly()
        {
            return document != null && document.IsLocked;
        }

        private bool IsFieldTracked(GuiField field)
        {
            // A null field, an empty bind list or a null name leaves this null, which is treated
            // as tracked and so disables the command.
            string fullNameSelected = field?.BindFieldList.FirstOrDefault()?.FullName;
            // Each tracked path of every dependency block is tested with
            // DLUtil.IsPathBelongToExact rather than by plain string equality.
            return fullNameSelected == null || trackedDocument.ShowAllDependencies().Any(dependencyBlock =>
                       dependencyBlock.TrackedFieldPaths.Any(destination => DLUtil.IsPathBelongToExact(fullNameSelected, destination)));
        }
    }
}
