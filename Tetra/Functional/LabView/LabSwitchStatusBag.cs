namespace Tetra.Functional.LabView
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BELVEVEX.Controller;
    using BELVEVEX.CPCore;

    /// <summary>
    /// Lab switch status bag, because user.config can not save binary info.
    /// </summary>
    public static class LabSwitchStatusBag
    {
        /// <summary>
        /// Switch status args for each childwindow
        /// </summary>
        private class SwitchStatusArgs
        {
            /// <summary>
            /// Gets or sets FormatterType.
            /// </summary>
            public FormatterType FormatterType { get; set; }

            /// <summary>
            /// Gets or sets LastCustomerGuiPath.
            /// </summary>
            public string LastCustomerGuiPath { get; set; }

            /// <summary>
            /// Gets or sets LastLabGuiPath.
            /// </summary>
            public string LastLabGuiPath { get; set; }

            /// <summary>
            /// Gets or sets codeplug image object.
            /// </summary>
            public ICodeplug CodeplugObj { get; set; }

            /// <summary>
            /// Gets or sets codeplug image.
            /// </summary>
            public byte[] CodeplugImage { get; set; }
        }

        /// <summary>
        /// IChildWindow object as Key Switch status array(CPS can open multiple childwindow)
        /// </summary>
        private static Dictionary<IChildWindow, SwitchStatusArgs> _Map =
            new Dictionary<IChildWindow, SwitchStatusArgs>();

        /// <summary>
        /// Get formatter type.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Current format type.</returns>
        public static FormatterType GetFormatterType(IChildWindow childWin)
        {
            // A window that is not a lab view gets None, but an entry is still created for it in
            // the map.
            if (!InitMapItem(childWin) || !childWin.IsLabView)
            {
                return FormatterType.None;
            }

            lock (_Map)
            {
                // Hex is the default formatter in lab view.
                if (_Map[childWin].FormatterType == FormatterType.None)
                {
                    _Map[childWin].FormatterType = FormatterType.Hex;
                }

                return _Map[childWin].FormatterType;
            }
        }

        /// <summary>
        /// Set formatter type.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <param name="type">The type to be set.</param>
        public static void SetFormatterType(IChildWindow childWin, FormatterType type)
        {
            if (!InitMapItem(childWin))
            {
                return;
            }

            lock (_Map)
            {
                _Map[childWin].FormatterType = type;
            }
        }

        /// <summary>
        /// Get last customer Gui path.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Last customer Gui path.</returns>
        public static string GetLastCustomerGuiPath(IChildWindow childWin)
        {
            if (!InitMapItem(childWin))
            {
                return string.Empty;
            }

            lock (_Map)
            {
                // This is null until it has been set; the empty string is returned only when
                // childWin is null.
                return _Map[childWin].LastCustomerGuiPath;
            }
        }

        /// <summary>
        /// Set last customer Gui path.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <param name="guiPath">Gui path.</param>
        public static void SetLastCustomerGuiPath(IChildWindow childWin, string guiPath)
        {
            if (!InitMapItem(childWin))
            {
                return;
            }

            lock (_Map)
            {
                _Map[childWin].LastCustomerGuiPath = guiPath;
            }
        }

        /// <summary>
        /// Get last lab Gui path.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Last lab Gui path.</returns>
        public static string GetLastLabGuiPath(IChildWindow childWin)
        {
            if (!InitMapItem(childWin))
            {
                return string.Empty;
            }

            lock (_Map)
            {
                return _Map[childWin].LastLabGuiPath;
            }
        }

        /// <summary>
        /// Set last Lab Gui path.
        /// </summary>
        /// <param name="childWin">IChildWindow object</param>
        /// <param name="guiPath">Gui path.</param>
        public static void SetLastLabGuiPath(IChildWindow childWin, string guiPath)
        {
            if (!InitMapItem(childWin))
            {
                return;
            }

            lock (_Map)
            {
                _Map[childWin].LastLabGuiPath = guiPath;
            }
        }

        /// <summary>
        /// Set codeplug object.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <param name="codeplugObj">Codeplug iamge object.</param>
        public static void SetCodeplugObj(IChildWindow childWin, ICodeplug codeplugObj)
        {
            if (!InitMapItem(childWin))
            {
                return;
            }

            lock (_Map)
            {
                _Map[childWin].CodeplugObj = codeplugObj;
            }
        }

        /// <summary>
        /// Get codeplug object.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Codeplug object.</returns>
        public static ICodeplug GetCodeplugObj(IChildWindow childWin)
        {
            if (!InitMapItem(childWin))
            {
                return null;
            }

            lock (_Map)
            {
                return _Map[childWin].CodeplugObj;
            }
        }

        /// <summary>
        /// Set codeplug image.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <param name="image">Codeplug iamge.</param>
        public static void SetCodeplugImage(IChildWindow childWin, byte[] image)
        {
            if (!InitMapItem(childWin))
            {
                return;
            }

            lock (_Map)
            {
                _Map[childWin].CodeplugImage = image;
            }
        }

        /// <summary>
        /// Get codeplug image.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Codeplug image.</returns>
        public static byte[] GetCodeplugImage(IChildWindow childWin)
        {
            if (!InitMapItem(childWin))
            {
                return null;
            }

            lock (_Map)
            {
                // This can be null if no image has been set for the window.
                return _Map[childWin].CodeplugImage;
            }
        }

        /// <summary>
        /// Init map, add childwindow to _Map.
        /// </summary>
        /// <param name="childWin">IChildWindow object.</param>
        /// <returns>Init result.</returns>
        private static bool InitMapItem(IChildWindow childWin)
        {
            // Every accessor returns its default value when the window is null.
            if (childWin == null)
            {
                return false;
            }

            lock (_Map)
            {
                if (!_Map.ContainsKey(childWin))
                {
                    _Map[childWin] = new SwitchStatusArgs();

                    // The handler is added only when an entry is created, and it removes the entry
                    // when the window closes. Removal does not take the lock.
                    childWin.FormClosed += (sender, e) =>
                    {
                        // remove from map when lab tab is closed
                        _Map.Remove(childWin);
                    };
                }
            }

            return true;
        }
    }
}
