/*
 * Hosts the main window: the constructor lays out a dock panel, a status bar and the main menu,
 * fills the menu and bar from plug-in tree items, and routes file drops and second-instance
 * arguments to file opening and the command line. On load it refreshes menu states and docks the
 * tool windows; once shown it signals that the workbench is loaded and runs the start-up
 * arguments. Document windows are built from the plug-in tree, given a document and shown as MDI
 * children; each activation change refreshes the menus and the status label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Manager;
using BELVEVEX.Tetra.PackManager;
using Tetra.Functional.Util;
using WeifenLuo.WinFormsUI.Docking;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The main window: the main menu and the status bar built from the plug-in tree, a docking
    /// area for the tool windows ("/Workbench/Pads") and the document windows as MDI children.
    /// </summary>
    public class frmDefaultWorkbench : Form, IWorkbench
    {
        #region Constants

        /// <summary>Tool windows docked at start.</summary>
        public const string PadsPath = "/Workbench/Pads";

        /// <summary>The class of the document windows (first Class item).</summary>
        public const string ChildWindowPath = "/Workbench/ChildWindow";

        /// <summary>Command-line functions, by option.</summary>
        public const string CommandLinePath = "/Workspace/CommandLine";

        #endregion

        #region Fields

        /// <summary>
        /// Filled once in BuildMainMenu; its top-level items are refreshed by UpdateMenuStatus.
        /// </summary>
        private readonly MenuStrip mainMenu = new MenuStrip();
        private readonly StatusStrip statusBar = new StatusStrip();
        /// <summary>
        /// Spring makes this label take the bar's free width; Update sets it to the active window's
        /// text or the ready string.
        /// </summary>
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly DockPanel dockPanel;

        #endregion

        #region Constructors

        public frmDefaultWorkbench()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            Text = resource.GetString("__CPS_Title");
            Icon = resource.GetIcon("Icon_App");
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterScreen;
            IsMdiContainer = true;
            AllowDrop = true;

            // SystemMdi leaves documents as ordinary MDI children of this form, which
            // ActiveMdiChild and MdiChildren below rely on.
            dockPanel = new DockPanel
            {
                Dock = DockStyle.Fill,
                DocumentStyle = DocumentStyle.SystemMdi,
                Theme = new MinimalDockTheme()
            };
            statusLabel.Text = resource.GetString("__frmDefaultWorkbench_StatusBar_Ready");
            statusLabel.Spring = true;
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            statusBar.Items.Add(statusLabel);

            // The Fill panel is added first, so the status bar and menu, added later, claim their
            // bottom and top edges before it fills the remaining space.
            Controls.Add(dockPanel);
            Controls.Add(statusBar);
            Controls.Add(mainMenu);
            MainMenuStrip = mainMenu;

            BuildMainMenu();
            BuildStatusBar();
            // States are refreshed each time the menu is activated, so enabled and visible flags
            // follow the current window and document.
            mainMenu.MenuActivate += (sender, e) => UpdateMenuStatus();
            // Opening, switching or closing a document window refreshes the menus and the status
            // label.
            MdiChildActivate += (sender, e) => Update(sender, e);
            // Only file-list drops are accepted; the dropped paths go to
            // WorkbenchAssociation.OpenFiles.
            DragEnter += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            DragDrop += (sender, e) => WorkbenchAssociation.OpenFiles(e.Data.GetData(DataFormats.FileDrop) as string[]);
            SingleInstance.ArgumentsReceived += OnArgumentsReceived;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null when no MDI child is active or the active one is not an IChildWindow; the setter
        /// activates only values that are Forms and ignores the rest.
        /// </summary>
        public IChildWindow ActiveChildWindow
        {
            get { return ActiveMdiChild as IChildWindow; }
            set
            {
                Form form = value as Form;
                if (form != null)
                {
                    form.Activate();
                }
            }
        }

        /// <summary>
        /// A new array on each read, holding only the MDI children that implement IChildWindow, in
        /// MdiChildren order.
        /// </summary>
        public IChildWindow[] ChildWindows
        {
            get
            {
                List<IChildWindow> windows = new List<IChildWindow>();
                foreach (Form child in MdiChildren)
                {
                    IChildWindow window = child as IChildWindow;
                    if (window != null)
                    {
                        windows.Add(window);
                    }
                }
                return windows.ToArray();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens a window of the class registered at <see cref="ChildWindowPath"/> for the document.
        /// </summary>
        public void ShowDocument(IDLDocument document)
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(ChildWindowPath);
            ArrayList items = node == null ? null : node.BuildChildItems(this);
            // Only the first item built at the path is used, and only when it is both an
            // IChildWindow and a Form.
            IChildWindow window = items != null && items.Count > 0 ? items[0] as IChildWindow : null;
            Form form = window as Form;
            if (form == null)
            {
                throw new CCustomException("ST0000_UnAssigned", "No document window is registered at " + ChildWindowPath);
            }
            // The window gets its document before it joins the MDI area and is shown.
            window.Initialize(document, false);
            form.MdiParent = this;
            form.Show();
            form.Activate();
            Update(this, EventArgs.Empty);
        }

        public void ShowRestrictionEditor(ModelGroupInfo modelGroup, string agency)
        {
            // Only the group's first model is used; its type, as an invariant string, selects the
            // codeplug versions, and the first one returned is created.
            IModel model = modelGroup.Models == null || modelGroup.Models.Count == 0 ? null : modelGroup.Models[0];
            string modelType = model == null ? null : model.ModelType.ToString(CultureInfo.InvariantCulture);
            string[] versions = modelType == null ? new string[0] : ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(modelType);
            if (versions.Length == 0)
            {
                throw new CCustomException("ST0000_UnAssigned", "No codeplug version for model group " + modelGroup.Name);
            }
            IDLDocument document = FileNewUtility.CreateDocument(versions[0], modelType, false);
            ShowDocument(document);
            // ShowDocument has just activated the new window, so the active child window is the
            // one holding this document.
            IChildWindow window = ActiveChildWindow;
            // E.g. group "G1" and agency "A" give the title "G1 [A]"; the generator is set before
            // NotifyContentChange is called.
            window.DeleageTitleGenerator = w => string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", modelGroup.Name, agency);
            window.NotifyContentChange();
        }

        /// <summary>Refreshes the menu states and the status bar after a change.</summary>
        public void Update(object sender, EventArgs e)
        {
            UpdateMenuStatus();
            IChildWindow active = ActiveChildWindow;
            statusLabel.Text = active != null
                                   ? active.Text
                                   : ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_StatusBar_Ready");
        }

        /// <summary>
        /// Runs the command-line function whose option is the first argument (plug-in tree path
        /// <see cref="CommandLinePath"/>) with the arguments after it.
        /// </summary>
        public void RunCommandLine(IList<string> args)
        {
            // Only a first argument starting with "-" is an option; otherwise nothing runs.
            if (args == null || args.Count == 0 || !args[0].StartsWith("-", StringComparison.Ordinal))
            {
                return;
            }
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(CommandLinePath);
            // The option is matched lower-cased, so "-Open" looks up the child with id "-open".
            AbstractCpsCommandLine commandLine = node == null ? null : node.BuildChildItem(args[0].ToLowerInvariant(), this) as AbstractCpsCommandLine;
            if (commandLine == null)
            {
                LogManager.GetLogger("GUI_Logger").Error("No command-line function for option {0}", args[0]);
                return;
            }
            // All arguments after the option become the command's Options: ["-open", "a", "b"]
            // gives ["a", "b"].
            List<string> options = new List<string>(args);
            options.RemoveAt(0);
            commandLine.Options = options.ToArray();
            // A CCustomException goes to the shared error handler; other exceptions are not caught
            // here.
            try
            {
                commandLine.Run();
            }
            catch (CCustomException ex)
            {
                CustomExceptionHandler.ProcessErroMsg(ex);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Top items whose command hides them (Lab, License) are hidden before the menu is first opened.
            UpdateMenuStatus();
            ShowPads();
            // The MDI client is raised again after every dock-panel layout pass, and once now for
            // the initial layout.
            dockPanel.Layout += (sender, args) => BringMdiClientToFront();
            BringMdiClientToFront();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Set only once the window is visible, so code waiting on this event finds a shown
            // workbench; the start-up arguments run after activation.
            WorkbenchSingleton.WorkBenchLoadEvent.Set();
            Activate();
            RunCommandLine(WorkbenchSingleton.Args);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // SingleInstance outlives this form, so without this removal later arguments would
            // still call BeginInvoke on the closed form.
            SingleInstance.ArgumentsReceived -= OnArgumentsReceived;
            base.OnFormClosed(e);
        }

        private void BuildMainMenu()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.MainMenu);
            if (node == null)
            {
                return;
            }
            // Children that are not ToolStripItems are skipped; the rest are added in the order
            // built.
            foreach (object item in node.BuildChildItems(this))
            {
                ToolStripItem menuItem = item as ToolStripItem;
                if (menuItem != null)
                {
                    mainMenu.Items.Add(menuItem);
                }
            }
        }

        private void BuildStatusBar()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(PlugInPath.StatusBar);
            if (node == null)
            {
                return;
            }
            foreach (object item in node.BuildChildItems(this))
            {
                // Each IStatusBarCommand gets its own label; other children are skipped.
                IStatusBarCommand command = item as IStatusBarCommand;
                if (command == null)
                {
                    continue;
                }
                ToolStripStatusLabel label = new ToolStripStatusLabel(command.Text, command.Picture) { ToolTipText = command.ToolTip };
                // BeginInvoke runs the refresh on the form's UI thread, so a command may raise its
                // update event from any thread.
                command.StatusUpdateEventHandler += (sender, e) => BeginInvoke((MethodInvoker)delegate
                {
                    label.Text = command.Text;
                    label.Image = command.Picture;
                    label.ToolTipText = command.ToolTip;
                });
                label.MouseDown += (sender, e) => command.OnMouseDown(e);
                statusBar.Items.Add(label);
            }
        }

        private void ShowPads()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(PadsPath);
            if (node == null)
            {
                return;
            }
            foreach (object item in node.BuildChildItems(this))
            {
                DockContent pad = item as DockContent;
                if (pad == null)
                {
                    continue;
                }
                try
                {
                    // Every pad docks on the right; one that fails to show is logged and the rest
                    // are still shown.
                    pad.Show(dockPanel, DockState.DockRight);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("Exp_Logger").Error(ex, "Showing tool window {0} failed", pad.GetType().FullName);
                }
            }
        }

        /// <summary>
        /// Keeps the document area (the MDI client, laid out by the dock panel) above the dock
        /// panel, which would otherwise cover it where window regions are not supported (Mono).
        /// </summary>
        private void BringMdiClientToFront()
        {
            foreach (Control control in Controls)
            {
                if (control is MdiClient)
                {
                    control.BringToFront();
                }
            }
        }

        private void UpdateMenuStatus()
        {
            // Only top-level menu items are refreshed; an item not implementing IStatusUpdate
            // keeps its state.
            foreach (ToolStripItem item in mainMenu.Items)
            {
                IStatusUpdate status = item as IStatusUpdate;
                if (status != null)
                {
                    status.UpdateStatus();
                }
            }
        }

        private void OnArgumentsReceived(object sender, ArgumentsReceivedEventArgs e)
        {
            // BeginInvoke queues the work on the form's UI thread, so the event may be raised from
            // any thread.
            BeginInvoke((MethodInvoker)delegate
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
                List<string> args = new List<string>(e.Args);
                // List.Remove drops only the first "-multi"; e.g. ["-multi", "-open", "x"] runs
                // option "-open" with ["x"].
                args.Remove("-multi");
                RunCommandLine(args);
            });
        }

        #endregion
    }
}
