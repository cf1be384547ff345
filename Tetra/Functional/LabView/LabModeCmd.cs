/*
 * Switches the active child window between customer and lab mode through a sequence of calls. Run
 * saves the current position, flips IsLabView, and shows a wait dialog whose worker packs or
 * unpacks the document. The completion handler then either undoes the flip on failure or rebuilds
 * the window and restores the position saved for the new mode. m_workerError is how the handler
 * reports failure to Run. LabSwitchStatusBag keeps per-window state: the saved gui paths for each
 * mode, the codeplug and the packed image. Unpacking reads the image stored by the last pack, so a
 * window has to have entered lab mode before it can leave it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using BELVEVEX.Base;
using BELVEVEX.Base.Gui;
using BELVEVEX.Base.Interface;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.Controller;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;

using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.UserOptions;

namespace Tetra.Functional.LabView
{
    /// <summary>
    /// Toggles the active window between customer view and lab view. Entering lab mode packs the
    /// document into a binary image; leaving it unpacks that image back into the document.
    /// </summary>
    internal class LabModeCmd : AbstractMenuCommand
    {
        /// <summary>
        /// Written by the completion handler and read by Run after the dialog closes. Run resets it
        /// to null before each switch so that an earlier failure is not thrown again.
        /// </summary>
        private Exception m_workerError;

        public override bool IsVisible
        {
            get
            {
                try
                {
                    // Any exception from the role check hides the command instead of propagating.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }

        public override void Run ()
        {
            try
            {
                IChildWindow childWnd = WorkbenchSingleton.Workbench.ActiveChildWindow;
                if( childWnd != null )
                {
                    // Find results are cleared in each FindResultView of the window, because
                    // Initialize rebuilds the tree those results came from once the switch
                    // completes.
                    foreach( IOutputView outputView in childWnd.OutputWindowList )
                    {
                        FindResultView view = outputView as FindResultView;
                        if( view != null )
                        {
                            view.ClearResultList(  );
                        }
                    }
                }

                // Values being edited are committed and the current position is saved under the
                // mode being left, before the flag is flipped.
                if( childWnd.LeftView.SelectedNode != null )
                {
                    childWnd.ActiveView.CommitValue();
                    childWnd.RightView.CommitValue();

                    string strGuiPath = string.Empty;
                    strGuiPath = childWnd.GetCurrentFieldGuiPath();

                    if( WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView )
                    {
                        LabSwitchStatusBag.SetLastLabGuiPath( childWnd, strGuiPath );
                    }
                    else
                    {
                        LabSwitchStatusBag.SetLastCustomerGuiPath( childWnd, strGuiPath );
                    }

                }
                
                /// reverse the mode 
                childWnd.IsLabView = !childWnd.IsLabView;

                // Packing or unpacking runs on the wait dialog's worker. The mode is passed in
                // WorkerArgs because the flag has already been flipped by this point.
                m_workerError = null;
                using( FrmWait dlg = new FrmWait( WorkbenchSingleton.Workbench as Form ) )
                {
                    dlg.DoWork += new DoWorkEventHandler( frmWait_DoWork );
                    dlg.RunWorkerCompleted += new RunWorkerCompletedEventHandler( frmWait_RunWorkerCompleted );
                    dlg.ShowDialogEx( WorkbenchSingleton.Workbench.ActiveChildWindow as Form, new WorkerArgs()
                    {
                        Document = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(),
                        IsLabView = WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView
                    } );
                }

                // This check relies on the completion handler having set m_workerError before
                // ShowDialogEx returns. On failure the original error becomes the inner exception,
                // and ClearUndoRedo is skipped.
                if( m_workerError != null )
                {
                    throw new InvalidOperationException( m_workerError.Message, m_workerError );
                }
            
                // Undo history from the other mode would refer to a different tree, so it is
                // cleared after the switch.
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().ClearUndoRedo();

            }
            catch( Exception )
            {
                throw;
            }
        }

        void frmWait_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            if( e.Error != null )
            {
                // The flag was flipped in Run before the worker started, so it is flipped back
                // here. The window then stays in its previous mode and is not reinitialized.
                m_workerError = e.Error;
                WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView = !WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView;
                return;
            }

            // The window is rebuilt for the new mode, then the position saved for that mode is
            // restored, or the top node when none was saved.
            WorkbenchSingleton.Workbench.ActiveChildWindow.Initialize( WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument(), true );
            
            if( WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView )
            {
                string strPath = LabSwitchStatusBag.GetLastLabGuiPath( WorkbenchSingleton.Workbench.ActiveChildWindow );
                if( !string.IsNullOrEmpty(strPath) )
                {
                    // The saved path is resolved through the window's FindByGuiPath. In lab mode
                    // that leads to the lab tree's path walk, which stops at the deepest node it
                    // finds.
                    WorkbenchSingleton.Workbench.ActiveChildWindow.FindByGuiPath( strPath );
                }
                else
                {
                    // With no saved path for this mode, the root of the rebuilt left view is
                    // selected.
                    WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.TopNode;
                }
            }
            else
            {
                string strPath = LabSwitchStatusBag.GetLastCustomerGuiPath( WorkbenchSingleton.Workbench.ActiveChildWindow );
                if( !string.IsNullOrEmpty(strPath) )
                {
                    WorkbenchSingleton.Workbench.ActiveChildWindow.FindByGuiPath( strPath );
                }
                else
                {
                    WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode = WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.TopNode;
                }
            }

            // Runs last, after the window has been rebuilt and a node selected.
            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange(); 
        }

        void frmWait_DoWork( object sender, DoWorkEventArgs e )
        {
            WorkerArgs args = e.Argument as WorkerArgs;
            // args.IsLabView is the mode being entered. True means entering lab mode, so the
            // document is packed; false means leaving it, so the stored image is unpacked.
            if( args.IsLabView )
            {
                byte[] buff = null;
                using (ICPServices cpService = CPServiceFactory.CreateCPServices(args.Document.RadioInfor.Version,
                                                                                 args.Document.RadioInfor.Model))
                {
                    // The packed image and codeplug are stored for the window; the lab tree reads
                    // fields through them.
                    cpService.PackData(ref buff, args.Document);
                }

                // The codeplug comes from the pool for the document's version and model. It is
                // stored for the active window, which is where the lab tree's field lookups read
                // its element table.
                LabSwitchStatusBag.SetCodeplugObj( WorkbenchSingleton.Workbench.ActiveChildWindow, CodeplugPoolSingleton.Instance.GetCodeplug( args.Document.RadioInfor.Version , args.Document.RadioInfor.Model, true ) );
                LabSwitchStatusBag.SetCodeplugImage( WorkbenchSingleton.Workbench.ActiveChildWindow, buff );
            }
            else
            {
                using (ICPServices cpService = CPServiceFactory.CreateCPServices(args.Document.RadioInfor.Version,
                                                                                 args.Document.RadioInfor.Model))
                {
                    // Relies on the image stored when lab mode was entered; leaving lab mode
                    // writes it back into the document.
                    byte[] buff = LabSwitchStatusBag.GetCodeplugImage( WorkbenchSingleton.Workbench.ActiveChildWindow);
                    // The engineering option EnableDependencyCode is passed to UnpackData, so
                    // writing the image back into the document follows that user setting.
                    cpService.UnpackData(buff, args.Document, EngineeringOptions.EnableDependencyCode);
                }
            }
        }

        /// <summary>
        /// Only available to lab-role users with an unlocked document that is not one of the
        /// profile file types.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // The checks run in order. The role is tested first, then whether there is an
                // active window, then the document's state. If the window has no document, the
                // remaining checks are skipped and the result is true.
                if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                {
                    return false;
                }

                if( WorkbenchSingleton.Workbench.ActiveChildWindow != null )
                {
                    IDLDocument document = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
                    if( document != null )
                    {
                        if (document.IsLocked)
                        {
                            return false;
                        }

                        // Each extension comparison lowercases both sides with the invariant
                        // culture, so the match ignores case. For example, a file ending in ".PRF"
                        // matches a profile extension of ".prf".
                        if (Path.GetExtension( document.ArchFilePath ).ToLowerInvariant().Equals( Tetra.ProfileHandler.ProfileHandlerFactory.ProfileFileExt.ToLowerInvariant()))
                        {
                            return false;
                        }

                        if (Path.GetExtension( document.ArchFilePath ).ToLowerInvariant().Equals( Tetra.ProfileHandler.ProfileHandlerFactory.SdsProfileFileExt.ToLowerInvariant()))
                        {
                            return false;
                        }

                        if (Path.GetExtension( document.ArchFilePath ).ToLowerInvariant().Equals( Tetra.ProfileHandler.ProfileHandlerFactory.CustomProfileFileExt.ToLowerInvariant()))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }
        }

        public override bool IsChecked
        {
            get 
            { 
                if( WorkbenchSingleton.Workbench.ActiveChildWindow != null )
                {
                    // The check mark shows the active window's current mode. With no active
                    // window, the base value is used.
                    return WorkbenchSingleton.Workbench.ActiveChildWindow.IsLabView;
                }

                return base.IsChecked;
            }
        }

        /// <summary>
        /// Carries the target mode and the document into DoWork through e.Argument, captured on the
        /// calling side after the flag was flipped.
        /// </summary>
        private class WorkerArgs
        {
            public bool IsLabView
            {
                get;
                set;
            }
            
            public IDLDocument Document 
            {
                get; 
                set;
            }
        }
    }
}
