namespace Tetra.Functional.LabView
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using BELVEVEX.Base;
    using BELVEVEX.Controller;
    using BELVEVEX.Gui;
    using Pritatro.Common.Communication.TetraUtility;

    /// <summary>
    /// Lab view.
    /// </summary>
    internal class LabRightView : BELVEVEX.Controller.IRightView, ISubView, IDisposable
    {
        #region private memebers
        /// <summary>
        /// RightView.
        /// (Parent window switch the active view will use this member!)
        /// </summary>
        private Panel view = null;

        /// <summary>
        /// Parent window.
        /// </summary>
        private IChildWindow parentView = null;

        /// <summary>
        /// The layout of the right view.
        /// </summary>
        private XmlNode layout = null;

        /// <summary>
        /// Right view control member.
        /// </summary>
        private IRightViewControl rightViewControl = null;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="LabRightView" /> class.
        /// </summary>
        public LabRightView()
        {
            // Create panel
            this.view = new Panel();
            this.view.BorderStyle = BorderStyle.None;

            // Create right view control
            this.rightViewControl = new LabDataGridView();
            this.view.Controls.Add(rightViewControl.Control);

            // Clicking in the grid makes the parent window active and sets this view as its active
            // view, so parentView must already be set by Init before the grid can raise this
            // event.
            this.rightViewControl.ViewActiveHandler += rightViewControl_ViewActiveHandler;

            // Register event.
            this.rightViewControl.DocumentContentChangedEventHandler -=
                new DocumentContentChangedEventHandler(this.rightViewControl_DocumentContentChangedEventHandler);
            // The removal just before the add keeps the handler from being attached twice, so each
            // change in the grid is forwarded to listeners only once.
            this.rightViewControl.DocumentContentChangedEventHandler +=
                new DocumentContentChangedEventHandler(this.rightViewControl_DocumentContentChangedEventHandler);
        }

        private void rightViewControl_ViewActiveHandler(object sender, EventArgs e)
        {
            // Activate is called before ActiveView is assigned, so the window is already in front
            // when it switches its active view to this one.
            this.parentView.Activate();
            this.parentView.ActiveView = this;
        }

        /// <summary>
        /// Parent window deactivate.
        /// </summary>
        /// <param name="sender">Parent window.</param>
        /// <param name="e">Empty.</param>
        private void cpsWindow_Deactivate(object sender, EventArgs e)
        {
            // Leaving the window commits any value still being edited in the grid, so a half-typed
            // cell is not lost when focus moves to another window.
            this.CommitValue();
        }

        /// <summary>
        /// Create right view layout.
        /// </summary>
        /// <param name="layoutInfo">The layout XmlNode.</param>
        public void CreateRightViewLayout(XmlNode layoutInfo)
        {
            this.layout = layoutInfo;
            // The document comes from parentView, so this throws if Init has not yet run; Init
            // calls back into this method once a layout has been stored.
            this.rightViewControl.Init(
                                layoutInfo,
                                this,
                                null,
                                this.parentView.GetDocument());
        }

        /// <summary>
        /// Field select event.
        /// Do nothing in CPS.
        /// </summary>
        public event FieldSelEventHandler FieldSelEventHandler
        {
            // The accessors are empty, so handlers added here are dropped and this event is never
            // raised from this view.
            add { }
            remove { }
        }

        /// <summary>
        /// NAV changed event for CPS.
        /// Do nothing in CPS.
        /// </summary>
        public event NavChangeEventHandler NavChangeEventHandler
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Find field by full name, not supported in Lab.
        /// </summary>
        /// <param name="fullName">The full pull name of field.</param>
        public void FindFieldByFullName(string fullName)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Find field by Gui path.
        /// </summary>
        /// <param name="guiPath">The gui path of field.</param>
        public void FindfieldByGuiPath(string guiPath)
        {
            try
            {
                if (string.IsNullOrEmpty(guiPath))
                {
                    return;
                }

                // The -1 passes no cursor for the grid to use with the path; a null or empty path
                // is ignored before this call.
                this.rightViewControl.FindFieldByGuiName(guiPath, -1);
            }
            catch (CCustomException)
            {
                // A CCustomException is rethrown as it is, and any other exception is wrapped with
                // the LV0005 code, so callers only ever see CCustomException.
                throw;
            }
            catch (Exception ex)
            {
                throw new CCustomException(LVErrorCode.LV0005_FieldField.ToString(),
                                           "Find field error!",
                                           ex);
            }
        }

        /// <summary>
        /// Get field by guipath
        /// </summary>
        /// <returns>Return field guipath list>
        public System.Collections.Generic.IList<string> CurrentFields
        {
            get
            {
                System.Collections.Generic.IList<string> guiFuillName = new System.Collections.Generic.List<string>();

                if (this.rightViewControl.CurrGuiField != null)
                {
                    // The list holds at most one entry, the full name of the grid's current field,
                    // and it is empty when no field is selected.
                    guiFuillName.Add(this.rightViewControl.CurrGuiField.FieldFullName);
                }

                return guiFuillName;
            }
        }

        /// <summary>
        /// Skin-change need to refresh right view by this.
        /// Not supported in Lab.
        /// </summary>
        /// <param name="option">Change option.</param>
        public void ChangeAllFieldValue(BELVEVEX.Controller.ChangeOptions option)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Get field guipath by guiname(field's uitext or display path).
        /// </summary>
        /// <param name="layoutInfo">The layout XML.</param>
        /// <param name="uiText">The uitext in Layout.</param>
        /// <param name="cursor">Cursor array.</param>
        /// <param name="fieldDlPath">The dl path of field.</param>
        /// <returns>Gui path.</returns>
        public string GetGuiPath(XmlNode layoutInfo, string uiText, string[] cursor, string fieldDlPath)
        {
            return this.rightViewControl.GetGuiPath(layoutInfo, uiText, cursor, fieldDlPath);
        }

        /// <summary>
        /// Function not used in Lab.
        /// </summary>
        /// <param name="layoutXml"> LayoutXML.</param>
        /// <param name = "title">The field title string.</param>
        /// <returns> The UiText.</returns>
        public string GetFieldUiText(XmlNode layoutXml, string title)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Need to commit end-editing value for data-valid!
        /// </summary>
        public void CommitValue()
        {
            rightViewControl.CommitValue();
        }

        #region members of IRightViewControl
        /// <summary>
        /// Gets a value indicating whether disable undo / redo menu item in Edit Menu.
        /// Default value is <c>false</c>.
        /// </summary>
        public bool DisableUndoRedo { get; private set; }

        /// <summary>
        /// Gets or sets key of this view.
        ///  The key is also the text of the TabPage.
        /// </summary>
        public string Name
        {
            get { return this.view.Name; }
            set { this.view.Name = value; }
        }

        /// <summary>
        /// Gets or sets text of this view.
        /// The text is also the title of the TabPage.
        /// </summary>
        public string Text
        {
            // The text is always empty and assignments to it are dropped, so the tab title cannot
            // be set through this view.
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// Init view after parent created.
        ///  during the view replacement process.
        /// Window's code will initialize the view with parent document.
        /// </summary>
        /// <param name="parent">The parent window.</param>
        public void Init(IChildWindow parent)
        {
            this.parentView = parent;

            // Attach event handler.
            this.parentView.Deactivate -= new System.EventHandler(this.cpsWindow_Deactivate);
            // As in the constructor, the handler is removed before it is added, so calling Init
            // more than once still leaves only one Deactivate handler.
            this.parentView.Deactivate += new System.EventHandler(this.cpsWindow_Deactivate);

            // If a layout was stored by an earlier CreateRightViewLayout call, the grid is built
            // again against the new parent's document; PackDocumentToCodeplugImage relies on this
            // to refresh the view.
            if (null != layout)
            {
                CreateRightViewLayout(layout);
            }
        }

        /// <summary>
        /// Update the view value.
        /// </summary>
        /// <param name="sender">The sender instance.</param>
        /// <param name="e">The event arguments if there is any.</param>
        public void Update(object sender, EventArgs e)
        {
            this.rightViewControl.UpdateData();
        }

        /// <summary>
        /// Gets clipboard handler of this view.
        /// </summary>
        /// <value>The clipboard handler or null.</value>
        public IClipboardHandler ClipboardHandler
        {
            get { return this.rightViewControl.ClipboardHandler; }
        }

        /// <summary>
        /// Gets view of the right view.
        /// </summary>
        /// <value>View of the right view.</value>
        public System.Windows.Forms.Control View
        {
            get { return this.view; }
        }

        /// <summary>
        /// This event is to update modify mark when some right view update.
        /// </summary>
        public event DocumentContentChangedEventHandler DocumentContentChangedEventHandler;
        #endregion

        #region members of ISubView
        /// <summary>
        /// Gets helpID currently.
        /// </summary>
        /// <value>helpID currently.</value>
        public string CurrHelpID
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the parent view.
        /// </summary>
        /// <value>The parent view.</value>
        public IChildWindow ParentView
        {
            get { return parentView; }
        }
        #endregion

        internal void FindFieldByName(string name)
        {
            (rightViewControl as LabDataGridView).FindFieldByName(name);
        }

        #region members of IDisposable
        /// <summary>
        /// Release the resources of this view.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the resources of this view.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This dereferences parentView without a null check, so disposing before Init
                // throws a NullReferenceException.
                this.parentView.Deactivate -= new System.EventHandler(this.cpsWindow_Deactivate);

                if (this.rightViewControl != null)
                {
                    ((IDisposable)this.rightViewControl).Dispose();
                    this.rightViewControl = null;
                }

                if (this.view != null)
                {
                    this.view.Dispose();
                    this.view = null;
                }
            }
        }
        #endregion

        internal void rightViewControl_DocumentContentChangedEventHandler(object sender, DocumentContentEventArgs e)
        {
            // The event is raised without a null check, so a grid change throws a
            // NullReferenceException if nothing has subscribed.
            DocumentContentChangedEventHandler(sender, e);
        }
    }
}
