/*
 * Runs the licensing paths while nothing grants a licence: the depot dongle check, the client
 * licensing library's query, acquire and release calls, the activation form, the background
 * activation task, the account manager's principal and the selling-feature result message. Each
 * test builds its own objects and disposes them itself. ActivationRequestIsRefused writes a
 * request file into a temp folder and waits for the task's completion callback through a
 * ManualResetEvent before reading the results.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Cydetec.Account;
using Licensing.OfflineSupport;
using Licensing.RequestSellingFeature;
using NUnit.Framework;
using PELRAVEL;
using Pritatro.Common.CustomException;
using Tetra.Depot.Security;
using Tetra.FeatureRepository;
using Tetra.SellingFeature;

namespace CPS.Tests
{
    /// <summary>
    /// Depot gate, licensing, accounts and selling features against the dongle stand-in
    /// (none present) and the licence server stand-in, which refuses every request.
    /// </summary>
    [TestFixture]
    public class LicensingTests
    {
        [Test]
        public void DepotGateFailsWithoutDongle()
        {
            using (var checker = new DepotDongleChecker())
            {
                // Reports false when no dongle is present.
                Assert.IsFalse(checker.isDeopotDongleReady());
            }
        }

        [Test]
        public void LicensingLibraryFindsNoLicence()
        {
            // Both server settings use the same local address.
            var config = new ConfigInfo { fneServerURL = "http://localhost:7070/request", fnoServerURL = "http://localhost:7070/request" };
            using (var licensing = new CommonClientLicensingInterface(config))
            {
                QueryFeatureResponse response = licensing.queryFeaturesFromFNEServer(new FeatureInfo("TETRA_CPS", "1.0"));

                // The query returns an empty feature list, and the library records CLL_NO_LICENSE
                // as its last error.
                Assert.AreEqual(0, response.featurePropertiesList.Count);
                Assert.AreEqual(CllCode.CLL_NO_LICENSE, licensing.Error());
                // Whatever acquireLicense returns goes straight to releaseLicense; the status
                // comes back as an object, is cast to bool, and is expected to be false.
                Assert.IsFalse((bool)licensing.releaseLicense(licensing.acquireLicense(new FeatureInfoCount("TETRA_CPS", "1.0", 1))).status);
            }
        }

        [Test]
        public void ActivationCheckRefuses()
        {
            using (var form = new ActivateCPSForm())
            {
                form.Show();
                // The status label is private, so reflection reads it by field name, and renaming
                // that field breaks this test.
                var status = (Label)typeof(ActivateCPSForm).GetField("lbCPSActivationInfomation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                // The expected text comes from the language resource key, so the test holds
                // whatever language is loaded.
                Assert.AreEqual(ResourceServiceSingleton.LanguageResource().GetString("__Functional_SellingFeature_ActiveCPSForm_LicenseNotApplied"), status.Text);
            }
        }

        [Test]
        public void ActivationRequestIsRefused()
        {
            // Fixed folder name shared by every run; this test does not delete it.
            string folder = Path.Combine(Path.GetTempPath(), "LicensingTests");
            Directory.CreateDirectory(folder);
            string request = Path.Combine(folder, "host.xml");
            // One host with one feature whose id 101 is the key looked up in the result tables
            // below.
            File.WriteAllText(request, "<Request><Host id=\"0A1B2C3D4E5F\" name=\"PC\"><Feature name=\"GPS Location\" id=\"101\" onoff=\"True\"/></Host></Request>");
            BindingList<ApplicationRequestItem> hosts = ApplicationRequestItem.LoadFromFiles(new[] { request });
            // An entitlement is loaded into the repository before activation; the server still
            // answers NoEntitlementFound.
            FlexeraFeatureRepository.Repository.LoadEntitlements(new[] { "ENT-0001" });
            var param = new ActivationTaskParam(hosts[0], Path.Combine(folder, "licences.licx"));
            var done = new ManualResetEvent(false);
            // BackgroundWorker posts its callbacks through the current SynchronizationContext; the
            // base class queues them to the thread pool, so the completion handler can run while
            // this thread blocks in WaitOne.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

            // The first delegate, the one that sets the event, is the one whose call the test
            // waits for; the second ignores its call.
            using (var task = new ActivationTask((sender, e) => done.Set(), (sender, e) => { }))
            {
                task.RunWorkerAsync(new List<ActivationTaskParam> { param });
                // Waits at most 30 seconds for completion and fails if it does not come.
                Assert.IsTrue(done.WaitOne(30000));
            }

            // The feature is marked not activated, and the refusal is kept per feature id as a
            // CommonException.
            Assert.IsFalse(param.ActivationResultObj.FeatureActivationTable[101]);
            var refusal = (CommonException)param.ActivationResultObj.FeatureActivationExceptionTable[101];
            Assert.AreEqual(CommonErrorCode.NoEntitlementFound, refusal.ErrorCode);
            // No licence binary is returned and no zip is written to the saving path.
            Assert.IsNull(param.ActivationResultObj.LicenseBinary);
            Assert.IsFalse(File.Exists(param.SavingZipFileName));
        }

        [Test]
        public void AccountIsGuestWithoutLicence()
        {
            // With no licence the current principal is a guest, in the Guest role and not in
            // Admin.
            IPrincipal principal = new CustomerAccountManager().CurrentPrincipal;

            Assert.AreEqual("Guest", principal.Identity.Name);
            Assert.IsTrue(principal.IsInRole("Guest"));
            Assert.IsFalse(principal.IsInRole("Admin"));
        }

        [Test]
        public void SellingFeatureResultMessageListsEachFailure()
        {
            // Three features: one succeeded and two failed with different states.
            var states = new Dictionary<string, FeatureEnableState>
            {
                { "SF_GPS", FeatureEnableState.EnableSuccess },
                { "SF_MAN_DOWN", FeatureEnableState.NoAvailableQuantity },
                { "SF_E2EE", FeatureEnableState.HWConfigNotMatch },
            };

            string message = SellFeatureUtil.GenerateResultMessage(states);

            IResourceService strings = ResourceServiceSingleton.LanguageResource();
            // Only the two failures appear, each formatted with the feature's display name and
            // followed by "; "; HWConfigNotMatch uses the default error text.
            Assert.AreEqual(
                string.Format(strings.GetString("WarnMsg_EnableSellingFeatureStateNoAvailableQuantity"), "Man Down") + "; "
                + string.Format(strings.GetString("WarnMsg_EnableSellingFeatureStateDefaultError"), "End-to-End Encryption") + "; ",
                message);
            // A null table gives an empty string rather than an exception.
            Assert.AreEqual(string.Empty, SellFeatureUtil.GenerateResultMessage(null));
        }
    }
}
