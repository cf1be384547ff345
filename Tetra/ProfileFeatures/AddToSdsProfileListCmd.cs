/*
 * Marks a valid SDS profile document as modified and passes the field shown first in the right
 * view to the tracked-document layer, which looks up its dependencies and then computes value
 * differences. The command is visible only when the active child window holds exactly an
 * SdsProfileDocument and the tree selection is not the profile parameters node. It is enabled when
 * exactly one grid cell is selected and the current GUI field is not already tracked. Unlike the
 * custom-profile command, this one does not check whether the document is locked.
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
    internal class AddToSdsProfileListCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Tree node ID of the profile parameters node; the command is hidden while it is selected.
        /// </summary>
        private const string ProfileParametersNodeId = "99999";
        private ITrackableDocument trackedDocument;
        private SdsProfileDocument document;

        public AddToSdsProfileListCmd()
        {
            // This capture gives IsEnabled a tracked document before Run; it is null for any other
            // document type.
            document =
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() as SdsProfileDocument;
            trackedDocument = document;
        }

        public override void Run()
        {
            // Read again in case the active window has changed since construction.
            document =
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument() as SdsProfileDocument;

            if (document == null)
            {
                return;
            }

            // Invalid fields stop the command before the modify flag is set.
            if (!document.AllFieldsAreValid())
            {
                return;
            }

            document.SetModifyFlag();

            RightView rightView = WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView as RightView;

            if (rightView == null)
            {
                return;
            }

            // Only the first entry of CurrentFields is used, and an empty list would throw.
            IField field2Add = document.Root.GetField(rightView.CurrentFields[0]);
            trackedDocument = document;
            trackedDocument.FindGuiFieldDependencies(field2Add);
            trackedDocument.GetCpValueDiffs();
        }

        public override bool IsVisible
        {
            get
            {
                var childWin = WorkbenchSingleton.Workbench.ActiveChildWindow;
                // This is an exact type comparison, so subclasses of SdsProfileDocument are
                // excluded.
                if (childWin != null && childWin.GetDocument().GetType() == typeof(SdsProfileDocument)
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
                // Without a tracked document, the field counts as untracked.
                bool isFieldTracked = trackedDocument != null && IsFieldTracked(rightView?.CurrentGuiFiled);

                if (dataGridView != null && dataGridView.SelectedCells.Count == 1)
                {
                    if (rightView?.CurrentGuiFiled != null)
                    {
                        // Locking is not consulted here; the tracked state alone decides.
                        return !isFieldTracked;
                    }
                }

                return false;
            }
        }

        private bool IsFieldTracked(GuiField field)
        {
            // A null field, an empty bind list or a missing name gives null, which counts as
            // tracked.
            string fullNameSelected = field?.BindFieldList.FirstOrDefault()?.FullName;
            // Matching here requires an exact string match in TrackedFieldPaths, with no
            // path-prefix logic.
            return fullNameSelected == null || trackedDocument.ShowAllDependencies().Any(dependencyBlock =>
                       dependencyBlock.TrackedFieldPaths.Contains(fullNameSelected));
        }
    }
}
