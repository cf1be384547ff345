using System;
using System.Collections;
using System.IO;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Constant;
using BELVEVEX.ResourceManager;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;

namespace CPS.Tests
{
    /// <summary>
    /// The start's layer 0: language strings, options, plug-in tree and message texts, over the
    /// data files shipped in 036_BELVEVEXBase/data.
    /// </summary>
    [TestFixture]
    public class StartTests
    {
        private string dataFolder;
        private string optionsFolder;

        [TestFixtureSetUp]
        public void SetUp()
        {
            DirectoryInfo dir = FindRepository(Path.GetDirectoryName(typeof(StartTests).Assembly.Location))
                                ?? FindRepository(Environment.CurrentDirectory);
            dataFolder = Path.Combine(Path.Combine(dir.FullName, "036_BELVEVEXBase"), "data");
            ResourceServiceSingleton.BaseFolder = dataFolder;
            optionsFolder = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(optionsFolder);
            File.Copy(Path.Combine(dataFolder, OptionsDatabaseSingleton.DefaultOptionsFileName), Path.Combine(optionsFolder, OptionsDatabaseSingleton.DefaultOptionsFileName));
            OptionsDatabaseSingleton.Instance.OptionsFolder = optionsFolder;
            CMsgDialog.UnattendedResult = System.Windows.Forms.DialogResult.OK;
        }

        [Test]
        public void RealKeyGivesItsTextAndUnknownKeyComesBack()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            Assert.AreEqual("The program is already running.", resource.GetString("__startup_setup_running_warning"));
            Assert.AreEqual("__no_such_key__", resource.GetString("__no_such_key__"));
            Assert.Contains("en-US", ResourceServiceSingleton.GetAllLanguageAbbr());
        }

        [Test]
        public void MessageOfAKeyIsFormattedWithItsArguments()
        {
            CMsgDialog dialog = new CMsgDialog("__profileFeature_warnMsg_file_opened", "a.prl");
            Assert.AreEqual("The file a.prl is already open.", dialog.Message);
            Assert.AreEqual("plain text", new CMsgDialog("plain text", null).Message);
        }

        [Test]
        public void OptionsRoundTripThroughTheFileAndDefaultsApply()
        {
            Assert.AreEqual("True", OptionsDatabaseSingleton.Instance.GetValue(GuiDisplayOption.OPTIONS_GUI_DISPLAY_SECTION, GuiDisplayOption.OPT_VISUAL_STYLE));
            Assert.IsNull(OptionsDatabaseSingleton.Instance.GetValue("NO_SECTION", "NO_KEY"));
            Assert.AreEqual("x", OptionsDatabaseSingleton.Instance.GetValue("NO_SECTION", "NO_KEY", "x"));

            OptionsDatabaseSingleton.Instance.SetValue("TEST_SECTION", "flag", true);
            OptionsDatabaseSingleton.Instance.Save();
            OptionsDatabaseSingleton.Instance.SetValue("TEST_SECTION", "flag", false);
            OptionsDatabaseSingleton.Instance.Load();
            Assert.AreEqual("True", OptionsDatabaseSingleton.Instance.GetValue("TEST_SECTION", "flag"));
        }

        [Test]
        public void ShippedTreeStartsTheWorkbenchLastAndLeavesMissingClassesOut()
        {
            IPlugInTree tree = new PlugInTree(Path.Combine(dataFolder, PlugInTreeSingleton.PlugInTreeFileName));
            ArrayList autoStart = tree.GetTreeNode(PlugInPath.AutoStart).BuildChildItems(null);
            Assert.IsInstanceOf<ICommand>(autoStart[autoStart.Count - 1]);
            Assert.AreEqual("StartWorkbenchCommand", autoStart[autoStart.Count - 1].GetType().Name);
            foreach (string path in new[] { PlugInPath.ChildFrameOpenExt, PlugInPath.ChildFrameReadCPExt, PlugInPath.ChildFrameWriteCPExt,
                                            PlugInPath.LeftViewLabMenu, PlugInPath.RightViewMenu, TetraPlugInPath.RadioPanelCtxMenu, TetraPlugInPath.FeatureAutoIt, PlugInPath.MainMenu })
            {
                Assert.IsNotNull(tree.GetTreeNode(path), path);
            }
        }

        [Test]
        public void MenuItemBuildsItsCommandWithTheOwner()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<PlugInTree><Path name='/T'><MenuItem id='Exit' label='__frmDefaultWorkbench_TopMenu_File_Exit' class='BELVEVEX.Gui.ExitCmd' />"
                        + "<Class id='Gone' class='No.Such.Class' /><MenuSeparator /></Path></PlugInTree>");
            object owner = new object();
            ArrayList items = new PlugInTree(doc).GetTreeNode("/T").BuildChildItems(owner);
            Assert.AreEqual(2, items.Count);
            BELVEVEX.ConfigManager.Modules.MenuCommandItem item = (BELVEVEX.ConfigManager.Modules.MenuCommandItem)items[0];
            Assert.AreEqual("Exit", item.Text);
            Assert.AreSame(owner, item.Command.Owner);
            ICommand built = (ICommand)((BELVEVEX.ConfigManager.Modules.MenuCommandItem)new PlugInTree(doc).GetTreeNode("/T").BuildChildItem("Exit", null)).Command;
            Assert.IsNull(built.Owner);
        }

        private static DirectoryInfo FindRepository(string start)
        {
            DirectoryInfo dir = new DirectoryInfo(start);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "036_BELVEVEXBase")))
            {
                dir = dir.Parent;
            }
            return dir;
        }
    }
}
