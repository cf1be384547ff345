/*
 * Tests put a HelpPane either inside a shown workbench or alone in a tab on a form, then inspect
 * the ChromiumWebBrowser inside it. The browser is found by a depth-first search of the pane's
 * controls. The first test selects a node and pumps messages until the browser has an address. The
 * second opens the browser's context menu and expects it to stay hidden.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Helper;
using CefSharp.WinForms;
using NUnit.Framework;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// The help pane of a document window (019's HelpPane in the browser stand-in): selecting a
    /// node loads its help, and the page has no context menu.
    /// </summary>
    [TestFixture]
    public class HelpPaneTests
    {
        [TestFixtureSetUp]
        public void SetUp()
        {
            PackHelper.Init();
        }

        private static ChromiumWebBrowser Browser(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // Returns the first browser found depth-first, or null when none is under parent.
                ChromiumWebBrowser browser = child as ChromiumWebBrowser ?? Browser(child);
                if (browser != null)
                {
                    return browser;
                }
            }
            return null;
        }

        [Test]
        public void SelectingANodeLoadsItsHelp()
        {
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    workbench.ShowDocument(FileNewUtility.CreateDocument("7500", "7301"));
                    ChildFrame window = (ChildFrame)workbench.ActiveChildWindow;
                    ChromiumWebBrowser browser = Browser(window.OutputWindowList.OfType<HelpPane>().Single());
                    window.FindByGuiPath("cp_all_t/cp_root_block/root_data");
                    Stopwatch wait = Stopwatch.StartNew();
                    // Address stays empty until loading starts. DoEvents lets queued window
                    // messages run while the test waits up to 5 seconds.
                    while (browser.Address.Length == 0 && wait.ElapsedMilliseconds < 5000)
                    {
                        Application.DoEvents();
                    }
                    string helpId = window.LeftView.CurrHelpID;
                    // A node without a help id must leave the page blank. One with an id must load
                    // a URL ending in the escaped id as contextId.
                    if (string.IsNullOrEmpty(helpId))
                    {
                        Assert.AreEqual("about:blank", browser.Address);
                    }
                    else
                    {
                        StringAssert.EndsWith("?context-sensitive=true&contextId=" + Uri.EscapeDataString(helpId), browser.Address);
                    }
                }
                finally
                {
                    // Only the singleton is cleared here; the using block disposes the workbench.
                    WorkbenchSingleton.Workbench = null;
                }
            }
        }

        [Test]
        public void RightClickOnTheHelpShowsNoMenu()
        {
            using (Form form = new Form())
            using (TabControl tabs = new TabControl())
            using (HelpPane pane = new HelpPane())
            {
                tabs.TabPages.Add(pane);
                tabs.Dock = DockStyle.Fill;
                form.Controls.Add(tabs);
                form.Show();
                ChromiumWebBrowser browser = Browser(pane);
                // The menu is shown directly at (5, 5) over the browser, and it must still not
                // become visible.
                browser.ContextMenuStrip.Show(browser, new Point(5, 5));
                Assert.IsFalse(browser.ContextMenuStrip.Visible);
            }
        }
    }
}
