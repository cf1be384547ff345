// Stand-in for CefSharp's ChromiumWebBrowser (the Chromium Embedded Framework browser control for
// WinForms) that 019's HelpPane embeds; CefSharp is not served here. No engine and no network: it
// loads a local page (a path or a file:// URL, the query and fragment dropped) and shows its text,
// the tags stripped, or the address when the page can't be had; about:blank shows nothing. Its
// context menu (Reload, View page source) goes through the MenuHandler the way the engine's does.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    /// <summary>
    /// A browser control showing the text of local pages. It is its own browser and frame, as it
    /// holds one page with one frame.
    /// </summary>
    public class ChromiumWebBrowser : Control, IWebBrowser, IBrowser, IFrame, IRunContextMenuCallback
    {
        #region Fields
        private readonly TextBox view;
        private readonly ContextMenuStrip menu;
        private ContextMenuParams menuParams;
        private string address = string.Empty;
        private string source;
        private string text = string.Empty;
        #endregion

        /// <summary>An empty browser control.</summary>
        public ChromiumWebBrowser()
        {
            menu = new ContextMenuStrip();
            menu.Opening += OnMenuOpening;
            menu.ItemClicked += OnMenuItemClicked;
            menu.Closed += OnMenuClosed;
            view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Vertical;
            view.BorderStyle = BorderStyle.None;
            view.BackColor = System.Drawing.SystemColors.Window;
            view.Dock = DockStyle.Fill;
            view.ContextMenuStrip = menu;
            ContextMenuStrip = menu;
            Controls.Add(view);
        }

        #region Properties
        /// <summary>The address last loaded.</summary>
        public string Address
        {
            get { return address; }
        }

        /// <summary>Changes, shows or handles the context menu; null leaves it to the browser.</summary>
        [Browsable(false)]
        public IContextMenuHandler MenuHandler { get; set; }
        #endregion

        #region Loading
        /// <summary>
        /// Loads the page at the address and shows it. It may be called from any thread: the page
        /// is read on the calling thread and shown on the control's.
        /// </summary>
        public void Load(string url)
        {
            string page = ReadPage(url ?? string.Empty);
            lock (view)
            {
                address = url ?? string.Empty;
                source = page;
                text = (page == null) ? address : StripTags(page);
            }
            ShowPage(false);
        }

        /// <summary>The page's source, null when the address names no local page that can be read.</summary>
        private static string ReadPage(string url)
        {
            if (url.Length == 0 || url.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            int end = url.IndexOfAny(new[] { '?', '#' });
            string path = (end < 0) ? url : url.Substring(0, end);
            try
            {
                if (path.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    path = new Uri(path).LocalPath;
                }
                else if (path.Contains("://"))
                {
                    // No network here.
                    return null;
                }
                return File.Exists(path) ? File.ReadAllText(path) : null;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is UriFormatException)
            {
                return null;
            }
        }

        /// <summary>The text of an HTML page: scripts, styles, comments and tags taken out, blocks on lines of their own.</summary>
        private static string StripTags(string html)
        {
            string s = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>|<!--.*?-->", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(br|/?p|/div|/h\d|/li|/tr|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", " ");
            s = Regex.Replace(s, @"[ \t\r\f]+", " ");
            s = Regex.Replace(s, @" ?\n[ \n]*", "\r\n");
            return WebUtility.HtmlDecode(s).Trim();
        }

        /// <summary>Shows the page's text, or its source, on the control's thread.</summary>
        private void ShowPage(bool showSource)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(ShowPage), showSource);
                return;
            }
            lock (view)
            {
                view.Text = (showSource && source != null) ? source : text;
            }
        }
        #endregion

        #region Context menu
        /// <summary>Builds the menu, lets the handler change it, and shows it unless the handler shows it or it is empty.</summary>
        private void OnMenuOpening(object sender, CancelEventArgs e)
        {
            menuParams = new ContextMenuParams();
            MenuModel model = new MenuModel();
            model.AddItem(CefMenuCommand.Reload, "Reload");
            model.AddItem(CefMenuCommand.ViewSource, "View page source");
            IContextMenuHandler handler = MenuHandler;
            if (handler != null)
            {
                handler.OnBeforeContextMenu(this, this, this, menuParams, model);
            }
            bool shownByHandler = (handler != null) && handler.RunContextMenu(this, this, this, menuParams, model, this);
            menu.Items.Clear();
            if (shownByHandler || model.Entries.Count == 0)
            {
                e.Cancel = true;
                OnMenuClosed(menu, EventArgs.Empty);
                return;
            }
            foreach (var entry in model.Entries)
            {
                menu.Items.Add(entry.Value).Tag = entry.Key;
            }
        }

        /// <summary>Carries out a picked command unless the handler does.</summary>
        private void OnMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            CefMenuCommand command = (CefMenuCommand)e.ClickedItem.Tag;
            IContextMenuHandler handler = MenuHandler;
            if (handler != null && handler.OnContextMenuCommand(this, this, this, menuParams, command, CefEventFlags.LeftMouseButton))
            {
                return;
            }
            if (command == CefMenuCommand.Reload)
            {
                Load(Address);
            }
            else if (command == CefMenuCommand.ViewSource)
            {
                ShowPage(true);
            }
        }

        /// <summary>Tells the handler the menu is gone.</summary>
        private void OnMenuClosed(object sender, EventArgs e)
        {
            IContextMenuHandler handler = MenuHandler;
            if (handler != null)
            {
                handler.OnContextMenuDismissed(this, this, this);
            }
        }
        #endregion

        /// <summary>Releases the menu with the control.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
