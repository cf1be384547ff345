namespace BELVEVEX.Constant
{
    /// <summary>
    /// Paths of the plug-in tree (PlugInTree.xml) that the program builds items from.
    /// </summary>
    public static class PlugInPath
    {
        /// <summary>Commands run at start-up, in order; the last one starts the workbench.</summary>
        public const string AutoStart = "/Workspace/AutoStart";

        /// <summary>The main menu of the workbench.</summary>
        public const string MainMenu = "/Workbench/MainMenu";

        /// <summary>Items of the workbench's status bar.</summary>
        public const string StatusBar = "/Workbench/StatusBar";

        /// <summary>Checks (IPreCheck) that may accept a document that failed to open directly.</summary>
        public const string ChildFrameOpenExt = "/Workspace/ChildFrame/OpenExt";

        /// <summary>Checks (IPreCheck) run on a codeplug read from a radio before it is shown.</summary>
        public const string ChildFrameReadCPExt = "/Workspace/ChildFrame/ReadCPExt";

        /// <summary>Checks (IPreCheck) run on a codeplug before it is written to a radio.</summary>
        public const string ChildFrameWriteCPExt = "/Workspace/ChildFrame/WriteCPExt";

        /// <summary>Context menu of the Lab view's tree.</summary>
        public const string LeftViewLabMenu = "/Workspace/LeftView/LabMenu";

        /// <summary>Context menu of the field grid.</summary>
        public const string RightViewMenu = "/Workspace/RightView/Menu";

        /// <summary>Field views (IRightViewControl) other than the grid, by the controlType of the layout node they show.</summary>
        public const string RightViewControl = "/Workspace/RightView/Control";

        /// <summary>Factories (ICustomerBtnHandlerFactory) of the handlers of the grid's buttons.</summary>
        public const string RightViewButtonHandler = "/Workspace/RightView/ButtonHandler";

        /// <summary>Factories (ICustomerColorHandlerFactory) of the background colours of a node's fields.</summary>
        public const string RightViewCustomerColor = "/Workspace/RightView/CustomerColor";

        /// <summary>Commands (ICommandWithRet) run with the grid's selection when Delete is pressed.</summary>
        public const string RightViewDeleteHandler = "/Workspace/RightView/DeleteHandler";

        /// <summary>Commands (IDragDropCommand) that move the rows dropped in the grid.</summary>
        public const string RightViewDragDrop = "/Workspace/RightView/DragDrop";
    }
}
