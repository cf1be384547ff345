namespace BELVEVEX.Base
{
    /// <summary>
    /// Base of the menu commands of the plug-in tree. The menu item asks IsVisible, IsEnabled and
    /// IsChecked each time its menu opens and calls Run when it is clicked.
    /// </summary>
    public abstract class AbstractMenuCommand : ICommand
    {
        #region Fields

        private bool isEnabled = true;
        private bool isVisible = true;
        private bool isChecked;

        #endregion

        #region Properties

        /// <summary>The object that owns the menu (workbench, view, radio panel).</summary>
        public virtual object Owner { get; set; }

        /// <summary>Whether the menu item can be clicked now; true unless set or overridden otherwise.</summary>
        public virtual bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        /// <summary>Whether the menu item shows; true unless set or overridden otherwise.</summary>
        public virtual bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>Whether the menu item shows a check mark.</summary>
        public virtual bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        #endregion

        #region Methods

        public abstract void Run();

        #endregion
    }
}
