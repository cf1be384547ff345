using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Helper;
using NUnit.Framework;
using Tetra.Functional.Util;

namespace CPS.Tests
{
    /// <summary>
    /// The document window over the GUI layout of the shipped pack, as the workbench builds it:
    /// the joins of its views to 019, 024 and 027 (node ids, buttons, masks, colours, Delete and
    /// drop handlers, user event handlers, the menu-configuration tree, access control, help ids).
    /// </summary>
    [TestFixture]
    public class DocumentWindowTests
    {
        private const string Fixed = "cp_all_t/cp_call_block/fixed_struct/";

        private static frmDefaultWorkbench fixtureWorkbench;

        [TestFixtureSetUp]
        public void SetUp()
        {
            PackHelper.Init();
            fixtureWorkbench = new frmDefaultWorkbench();
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            WorkbenchSingleton.Workbench = null;
            fixtureWorkbench.Dispose();
        }

        [TearDown]
        public void Answer()
        {
            CMsgDialog.UnattendedResult = DialogResult.OK;
        }

        private static ChildFrame NewWindow(out IDLDocument doc, string guiPath)
        {
            WorkbenchSingleton.Workbench = fixtureWorkbench;
            doc = FileNewUtility.CreateDocument("7500", "7301");
            ChildFrame window = new ChildFrame();
            window.Initialize(doc, false);
            window.FindByGuiPath(guiPath);
            window.ActiveView = window.RightView;
            return window;
        }

        private static FieldGrid Grid(ChildFrame window)
        {
            return ((RightView)window.RightView).Grid;
        }

        /// <summary>Sends a key to the grid as the keyboard would.</summary>
        private static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        [Test]
        public void DeleteKeyOnWholeRowsRunsTheDeleteHandlerOfTheNode()
        {
            IDLDocument doc;
            using (ChildFrame window = NewWindow(out doc, Fixed + "nam1_dmo_tg_list"))
            {
                IRangeField id = (IRangeField)doc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list[0]/id");
                id.Value = 101;
                Grid(window).Rows[0].Selected = true;

                // Node 94's handler asks first: answered No, nothing is deleted.
                CMsgDialog.UnattendedResult = DialogResult.Cancel;
                Press(Grid(window), Keys.Delete);
                Assert.AreEqual(101.0, id.Value);

                CMsgDialog.UnattendedResult = DialogResult.OK;
                Press(Grid(window), Keys.Delete);
                Assert.AreEqual(0.0, id.Value);
            }
        }
    }
}
