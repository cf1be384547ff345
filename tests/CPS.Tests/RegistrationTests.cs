/*
 * The fixture finds the repository by walking up from the test assembly's folder to the first
 * folder holding BELVEVEX/ConfigManager. It points the language resource at that data folder and
 * loads the plug-in tree once, for all tests. The tests build the main menu from the tree and
 * check the types of the tree's classes and commands, the labels of the menu items, and the role
 * checks of the Lab and License menus, which are read through an account set on
 * AccountManagerSingleton. They also check how errors are composed from their codes, and that
 * every language key named in the repository's source has a text. The account singleton is cleared
 * in a finally block and again at teardown, so no test account outlives the fixture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.ComFeature.Basic.Account;
using BELVEVEX.ConfigManager;
using BELVEVEX.ConfigManager.Modules;
using BELVEVEX.Constant;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using NUnit.Framework;

namespace CPS.Tests
{
    /// <summary>
    /// The shipped plug-in tree (BELVEVEX/ConfigManager/data/PlugInTree.xml) and language strings: the commands
    /// and views it registers, the role-bound top menus and the texts of the keys the code asks for.
    /// </summary>
    [TestFixture]
    public class RegistrationTests
    {
        /// <summary>
        /// Repository root; also scanned for source files by EveryKeyTheCodeAsksForHasAText.
        /// </summary>
        private DirectoryInfo repository;
        private string dataFolder;
        /// <summary>
        /// Built once in setup and shared by every test; the tests only read menus built from it.
        /// </summary>
        private IPlugInTree tree;

        [TestFixtureSetUp]
        public void SetUp()
        {
            repository = new DirectoryInfo(Path.GetDirectoryName(typeof(RegistrationTests).Assembly.Location));
            // Stops at the file-system root with null if no ancestor holds the data folder.
            while (repository != null && !Directory.Exists(Path.Combine(repository.FullName, "BELVEVEX", "ConfigManager")))
            {
                repository = repository.Parent;
            }
            // Assume makes the fixture inconclusive rather than failed when the data is not found.
            Assume.That(repository != null, "repository data not found");
            dataFolder = Path.Combine(repository.FullName, "BELVEVEX", "ConfigManager", "data");
            // Set before any lookup so that language texts come from this data folder.
            ResourceServiceSingleton.BaseFolder = dataFolder;
            tree = new PlugInTree(Path.Combine(dataFolder, PlugInTreeSingleton.PlugInTreeFileName));
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            // Cleared so that later fixtures do not run under the test account.
            AccountManagerSingleton.AccountManager = null;
        }

        /// <summary>An account in the given roles, logged in.</summary>
        private class RoleAccount : AccountManager
        {
            private readonly string[] roles;

            public RoleAccount(params string[] roles)
            {
                // Roles must be stored before Login, since GetPrincipal reads them.
                this.roles = roles;
                Login();
            }

            public override string CurAccount
            {
                get { return "test"; }
            }

            protected override IPrincipal GetPrincipal()
            {
                // The principal reports membership only for the roles given to the constructor.
                return new GenericPrincipal(new GenericIdentity("test"), roles);
            }
        }

        /// <summary>
        /// Single throws if the top item is missing or appears twice. A null id returns the top
        /// item itself; otherwise the drop-down is looked up by item name, and a missing name gives
        /// null.
        /// </summary>
        private static MenuCommandItem Item(ArrayList menu, string top, string id)
        {
            MenuCommandItem topItem = menu.OfType<MenuCommandItem>().Single(m => m.Name == top);
            return id == null ? topItem : (MenuCommandItem)topItem.DropDownItems[id];
        }

        [Test]
        public void EveryClassOfTheTreeIsInTheProgramAndTheCommandsNothingReachedAreInTheirMenus()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dataFolder, PlugInTreeSingleton.PlugInTreeFileName));
            // Selects every element, at any depth, that carries a class attribute.
            foreach (XmlElement element in doc.SelectNodes("//*[@class]"))
            {
                // GetType returns null for a class name that is not in the assembly, and the
                // message names that class.
                Assert.IsNotNull(typeof(WorkbenchSingleton).Assembly.GetType(element.GetAttribute("class")), element.GetAttribute("class"));
            }

            // The built items may include non-command entries, so the lookups filter with OfType.
            ArrayList menu = tree.GetTreeNode(PlugInPath.MainMenu).BuildChildItems(null);
            var expected = new Dictionary<MenuCommandItem, Type>
            {
                { Item(menu, "File", "OpenSdsProfile"), typeof(Tetra.ProfileFeatures.OpenSdsProfileCmd) },
                { Item(menu, "File", "OpenCustomProfile"), typeof(Tetra.ProfileFeatures.OpenCustomProfileCmd) },
                { Item(menu, "Profile", "ExportSdsProfile"), typeof(Tetra.ProfileFeatures.ExportSdsProfileCmd) },
                { Item(menu, "Profile", "ExportCustomProfile"), typeof(Tetra.ProfileFeatures.ExportCustomProfileCmd) },
                { Item(menu, "Tools", "SendOtapFromFile"), typeof(Tetra.Functional.Basic.SendOtapFromFileCmd) },
                { Item(menu, "Radio", "UpgradeLiteRadio"), typeof(Tetra.RadioOperation.UpgradeLiteRadioCmd) },
            };
            foreach (KeyValuePair<MenuCommandItem, Type> pair in expected)
            {
                Assert.IsInstanceOf(pair.Value, pair.Key.Command);
                // A text still starting with "__" is a language key with no text.
                StringAssert.DoesNotStartWith("__", pair.Key.Text, pair.Key.Name + " has no label text");
            }
            // Only the top-level items are checked for this command type.
            Assert.IsFalse(menu.OfType<MenuCommandItem>().Any(m => m.Command != null && m.Command.GetType().Name == "UpgradeCodeplugCmd"));
            // Builds the view registered under the output view node by its id.
            Assert.IsInstanceOf<Tetra.Functional.Basic.CustomProfileListView>(tree.GetTreeNode("/Workspace/ChildFrame/OutputView").BuildChildItem("CustomProfileListView", null));
        }

        [Test]
        public void LabAndLicenseTopMenusShowOnlyToTheirRoles()
        {
            try
            {
                AccountManagerSingleton.AccountManager = new RoleAccount("Guest");
                ArrayList menu = tree.GetTreeNode(PlugInPath.MainMenu).BuildChildItems(null);
                // UpdateStatus recomputes availability for the current account, so it runs before
                // Available is read.
                Item(menu, "Lab", null).UpdateStatus();
                Item(menu, "License", null).UpdateStatus();
                Assert.IsFalse(Item(menu, "Lab", null).Available);
                Assert.IsFalse(Item(menu, "License", null).Available);

                // The account is replaced without rebuilding the menu; the next UpdateStatus reads
                // the new roles.
                AccountManagerSingleton.AccountManager = new RoleAccount("Lab");
                Item(menu, "Lab", null).UpdateStatus();
                Assert.IsTrue(Item(menu, "Lab", null).Available);
                // A null result here would mean the LabMode command is not in the top item's
                // drop-down.
                Assert.IsNotNull(Item(menu, "Lab", "LabMode"), "the Lab commands are the top item's own drop-down");
            }
            finally
            {
                AccountManagerSingleton.AccountManager = null;
            }
        }

        [Test]
        public void AnErrorThrownWithItsCodeAloneShowsTheCodesText()
        {
            // As 028 throws it (ReadyMsg/ErrMsg of the radio select dialogs, the error dialog).
            Pritatro.Common.Communication.TetraUtility.CCustomException error =
                new Pritatro.Common.Communication.TetraUtility.CCustomException(Tetra.RadioOperation.ROErrorCode.RO_RESTORE_NOT_FOUND.ToString());
            // The code given to the constructor comes back as ErrorID.
            Assert.AreEqual("RO_RESTORE_NOT_FOUND", error.ErrorID);
            string text = ResourceServiceSingleton.LanguageResource().GetString("RO_RESTORE_NOT_FOUND");
            // A known code is shown as its language text followed by the code in parentheses.
            Assert.AreEqual(text + " (RO_RESTORE_NOT_FOUND)", CustomExceptionHandler.ComposeErrorMessage(error));
            // A message that is not a known key is shown as it stands, with no code appended.
            Assert.AreEqual("Bad NEWS!!", CustomExceptionHandler.ComposeErrorMessage(new Pritatro.Common.Communication.TetraUtility.CCustomException("Bad NEWS!!")));
        }

        /// <summary>
        /// Every language key that the code asks for by name (GetString("__…"), new CMsgDialog("__…"), the
        /// plug-in tree's labels) has a text in the language file.
        /// </summary>
        [Test]
        public void EveryKeyTheCodeAsksForHasAText()
        {
            // Group 1 is the key: a quoted word starting with "__" passed to GetString( or new
            // CMsgDialog(, with optional whitespace and an optional @ before the quote.
            Regex asked = new Regex(@"(?:GetString\(\s*|new\s+CMsgDialog\(\s*)@?""(__\w+)""");
            // The set drops duplicate keys and keeps them sorted, so the list of missing keys
            // reads in order.
            SortedSet<string> keys = new SortedSet<string>();
            foreach (DirectoryInfo part in repository.GetDirectories().Where(d => d.Name != "stubs" && d.Name != "tests" && d.Name != "bin" && d.Name != "obj"))
            {
                // Skips any file under a bin folder and any file whose path contains
                // ResourceRepository, on top of the folders excluded above.
                foreach (FileInfo file in part.GetFiles("*.cs", SearchOption.AllDirectories).Where(f => !f.FullName.Contains(Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar) && !f.FullName.Contains("ResourceRepository")))
                {
                    foreach (Match match in asked.Matches(File.ReadAllText(file.FullName)))
                    {
                        keys.Add(match.Groups[1].Value);
                    }
                }
            }
            // Tree labels count as keys whatever their prefix.
            foreach (Match match in Regex.Matches(File.ReadAllText(Path.Combine(dataFolder, PlugInTreeSingleton.PlugInTreeFileName)), @"label=""(\w+)"""))
            {
                keys.Add(match.Groups[1].Value);
            }
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            // GetString returns the key itself when it has no text, which marks the key as
            // missing.
            string[] missing = keys.Where(k => resource.GetString(k) == k).ToArray();
            // Guards against an empty scan passing vacuously, e.g. when the regex or the folder
            // filter matches nothing.
            Assert.Greater(keys.Count, 300);
            CollectionAssert.IsEmpty(missing);
        }
    }
}
