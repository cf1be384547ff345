/*
 * Exercises the profile editor's access control and the workbench's handling of profile files, on
 * documents created fresh for version "7500", model "7301". One test checks field visibility
 * directly against hand-built layout XML. The others install a real workbench as the static
 * WorkbenchSingleton.Workbench, then open or show a document and inspect the left view tree, the
 * active document or its access control. Each of those tests resets the singleton in a finally
 * block, and file-based tests write a uniquely named temp file and delete it there.
 * PackHelper.Init runs once for the fixture, before any test builds a document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager.Helper;
using NUnit.Framework;
using Tetra.Functional.Util;
using Tetra.ProfileFeatures;
using Tetra.ProfileHandler;

namespace CPS.Tests
{
    /// <summary>
    /// 027's own profile code: the profile editor's visibility by group, opening an exported
    /// profile in the workbench and the group field list, on the shipped definition (7500,
    /// model 7301).
    /// </summary>
    [TestFixture]
    public class ProfileFeaturesTests
    {
        /// <summary>
        /// Absolute field paths placed in the fullName elements of hand-built layout XML; per the
        /// trailing comments, the tests treat ForceLogo as part of group "54" and LipMaxAge as
        /// outside it.
        /// </summary>
        private const string ForceLogo = "/cp_all_t/cp_synergy_uis_block/synergy_uis_data/force_logo";       // group 54
        private const string LipMaxAge = "/cp_all_t/cp_gps_app_block/gps_app_data/lip_max_data_age";    // group 97

        [TestFixtureSetUp]
        public void SetUp()
        {
            // TestFixtureSetUp makes this run once for the whole fixture rather than before every
            // test.
            PackHelper.Init();
        }

        [Test]
        public void ProfileEditorShowsOnlyTheFieldsOfTheGroups()
        {
            XmlDocument layout = new XmlDocument();
            // The Node has two Field children, and the assertions address them by index: 0 is the
            // ForceLogo field and 1 is the LipMaxAge field.
            layout.LoadXml("<Node keyId='1'><Field keyId='2'><fullName>" + ForceLogo + "</fullName></Field>"
                + "<Field keyId='3'><fullName>" + LipMaxAge + "</fullName></Field></Node>");
            ProfileEditorAccCtrl accCtrl = new ProfileEditorAccCtrl();

            // Limiting the destination list to group "54" is what should make the first field
            // visible and the second hidden.
            accCtrl.InitDestinationList(new List<string> { "54" }, FileNewUtility.CreateDocument("7500", "7301"));

            Assert.IsTrue(accCtrl.GetNodeVisible(layout.DocumentElement.ChildNodes[0], false));
            Assert.IsFalse(accCtrl.GetNodeVisible(layout.DocumentElement.ChildNodes[1], false));
        }

        [Test]
        public void GroupFieldListHoldsTheFieldsOfTheGroupsOwnPage()
        {
            // The using block disposes the workbench even when an assertion fails; the static
            // singleton is reset in finally so later tests do not start with this form installed.
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    workbench.ShowDocument(FileNewUtility.CreateDocument("7500", "7301"));
                    ProfileEditorAccCtrl accCtrl = new ProfileEditorAccCtrl();
                    // The access control gets group "97" and the document the workbench now shows,
                    // so its restriction applies to the same tree that is walked below.
                    accCtrl.InitDestinationList(new List<string> { "97" }, workbench.ActiveChildWindow.GetDocument());
                    // args[1] is the list the private method fills; the same instance is read back
                    // after Invoke, which is why it is kept in the array.
                    object[] args = { workbench.ActiveChildWindow.LeftView.TopNode, new List<string>(), accCtrl };

                    // GetDestinationList is private, so it is found with Instance | NonPublic
                    // binding; if it is renamed, GetMethod returns null and the test fails with a
                    // NullReferenceException instead of an assertion.
                    typeof(ExportCopyWizardGroupFieldsCmd).GetMethod("GetDestinationList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new ExportCopyWizardGroupFieldsCmd(), args);

                    // The expected entry has no leading slash and repeats gps_app_data, unlike the
                    // LipMaxAge constant, so it is compared literally against the list's entries.
                    CollectionAssert.Contains((List<string>)args[1], "cp_all_t/cp_gps_app_block/gps_app_data/gps_app_data/lip_max_data_age");
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                }
            }
        }

        [Test]
        public void OpenedProfileShowsAsProfileWithItsPropertyViewFirst()
        {
            // The Guid keeps repeated runs from colliding, and the profile extension is appended
            // to the temp name.
            string file = Path.Combine(Path.GetTempPath(), "prl_open_" + Guid.NewGuid().ToString("N") + ProfileHandlerFactory.ProfileFileExt);
            // The profile is written before the workbench exists and exports only group "54"; the
            // GroupList assertion below checks that this list survives the round trip.
            ProfileHandlerFactory.CreateHandler(ProfileType.Profile).GenProfile(FileNewUtility.CreateDocument("7500", "7301"), new List<string> { "54" }, file);
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();

                    Assert.IsTrue(ProfileFileUtil.OpenFile(file, ProfileType.Profile));

                    ILeftView left = workbench.ActiveChildWindow.LeftView;
                    // The expected top node text comes from the language resource, so this
                    // assertion follows whatever language is loaded at run time.
                    Assert.AreEqual(ResourceServiceSingleton.LanguageResource().GetString("__frmDefaultWorkbench_TopMenu_Profile"), left.TopNode.Text);
                    Assert.AreEqual("99999", left.TopNode.ChildNodes[0].StringID);
                    // The first child of the top node must both carry StringID "99999" and be the
                    // node that is selected after opening.
                    Assert.AreSame(left.TopNode.ChildNodes[0], left.SelectedNode);
                    CollectionAssert.AreEqual(new[] { "54" }, ((IProfileDocument)workbench.ActiveChildWindow.GetDocument()).GroupList);
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                    // Closing comes before deletion, and both sit in finally, so the temp file is
                    // removed even when an assertion fails.
                    workbench.Close();
                    File.Delete(file);
                }
            }
        }

        [Test]
        public void AProfileFileThatDoesNotLoadIsNotReportedOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "prl_bad_" + Guid.NewGuid().ToString("N") + ProfileHandlerFactory.ProfileFileExt);
            // Plain text under a profile file name gives a file that exists but cannot load as a
            // profile.
            File.WriteAllText(file, "not a profile");
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                // The static UnattendedResult is saved here and restored in finally, so the OK set
                // for this test does not carry into later tests.
                System.Windows.Forms.DialogResult? unattended = CMsgDialog.UnattendedResult;
                CMsgDialog.UnattendedResult = System.Windows.Forms.DialogResult.OK;
                try
                {
                    workbench.Show();

                    Assert.IsFalse(ProfileFileUtil.OpenFile(file, ProfileType.Profile));

                    // A failed open must return false and leave no active child window.
                    Assert.IsNull(workbench.ActiveChildWindow, "no document is shown");
                }
                finally
                {
                    CMsgDialog.UnattendedResult = unattended;
                    WorkbenchSingleton.Workbench = null;
                    workbench.Close();
                    File.Delete(file);
                }
            }
        }

        [Test]
        public void NewCustomProfileShowsTheCodeplugToAddFieldsFrom()
        {
            string file = Path.Combine(Path.GetTempPath(), "cprl_open_" + Guid.NewGuid().ToString("N") + ProfileHandlerFactory.CustomProfileFileExt);
            // A custom profile is generated with a null group list rather than a list of groups.
            ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile).GenProfile(FileNewUtility.CreateDocument("7500", "7301"), null, file);
            XmlDocument layout = new XmlDocument();
            // A standalone Field element whose fullName is LipMaxAge; GetVisible on it checks that
            // the opened custom profile's access control allows that field.
            layout.LoadXml("<Field keyId='3'><fullName>" + LipMaxAge + "</fullName></Field>");
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();

                    Assert.IsTrue(ProfileFileUtil.OpenFile(file, ProfileType.CustomProfile));

                    Assert.IsNotNull(workbench.ActiveChildWindow.LeftView.TopNode);
                    Assert.IsTrue(workbench.ActiveChildWindow.AccCtrl.GetVisible(layout.DocumentElement));
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                    workbench.Close();
                    File.Delete(file);
                }
            }
        }
    }
}
