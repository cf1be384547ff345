/*
 * Checks ResourceHelper lookups: a key with its text, a key that only the combined lookup reaches,
 * an unknown key, and arguments formatted into a text.
 */
using NUnit.Framework;
using Pritatro.CommonCPS.ResourceRepository;

namespace CPS.Tests
{
    /// <summary>
    /// Key-to-text lookups of 013's ResourceHelper over the embedded neutral resources.
    /// </summary>
    [TestFixture]
    public class ResourceRepositoryTests
    {
        [Test]
        public void TalvinorKeyReturnsItsText()
        {
            Assert.AreEqual("Unable to sort log columns", ResourceHelper.GetPCRCPSResourceValueByResourceID("CPS_RP_LOG_COLUMN_SORT_FAIL"));
        }

        [Test]
        public void CombinedLookupReachesAcgResources()
        {
            Assert.AreEqual("Max Packet Size (Bytes)", ResourceHelper.GetResourceValueByResourceID("ID_MAXPACKETSIZEBYTES"));
        }

        [Test]
        public void UnknownKeyComesBackUnchanged()
        {
            // An unknown key is returned as given rather than null or an error.
            Assert.AreEqual("NO_SUCH_RESOURCE_KEY", ResourceHelper.GetResourceValueByResourceID("NO_SUCH_RESOURCE_KEY"));
        }

        [Test]
        public void ArgsAreFormattedIntoTheText()
        {
            // The single argument fills the placeholder in the key's text.
            Assert.AreEqual("RDAC: Invalid data: 0xZZ", ResourceHelper.GetResourceValueByResourceID("RDAC_CP_INVALID_HEX_STRING", new[] { "0xZZ" }));
        }
    }
}
