/*
 * Tests run the ErrorEnumGenerator executable from the test output folder and check the header it
 * writes. Each test gets a fresh temp folder holding only a template, where the tool replaces the
 * [REPLACE_ME] line. SetUp creates the folder and template, and TearDown deletes the folder with
 * everything in it.
 */
using System;
using System.Diagnostics;
using System.IO;
using NUnit.Framework;

namespace CPS.Tests
{
    /// <summary>
    /// Runs 003's ErrorEnumGenerator.exe (beside CommonError.dll in the test's bin folder) in a temp
    /// folder and reads the header it writes.
    /// </summary>
    [TestFixture]
    public class ErrorEnumGeneratorTests
    {
        private string _folder;

        [SetUp]
        public void SetUp()
        {
            _folder = Path.Combine(Path.GetTempPath(), "ErrorEnumGen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "commonerrorcodestemplate.h"), "enum CommonErrorCode\r\n{\r\n\t[REPLACE_ME]\r\n};\r\n");
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_folder, true);
        }

        private void RunGenerator()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorEnumGenerator.exe");
            // Under Mono, the exe is started through the mono command with its quoted path.
            // Otherwise it is started directly with no arguments.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : string.Empty);
            info.WorkingDirectory = _folder;
            info.UseShellExecute = false;
            // The tool's paths use '\'; mono maps them with MONO_IOMAP.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(info))
            {
                // Waits at most 60 seconds, so a hung tool fails the test instead of blocking it.
                Assert.IsTrue(process.WaitForExit(60000));
            }
        }

        [Test]
        public void WritesNamesWithValuesOnlyWhereNumberingJumps()
        {
            string header = Path.Combine(_folder, "commonerrorcodes.h");
            // The header already exists with old content, so the test shows that the tool
            // overwrites it.
            File.WriteAllText(header, "old");
            RunGenerator();
            string text = File.ReadAllText(header);
            // Only the first member, 1, and the member after a gap in the numbering, 14, carry
            // explicit values.
            StringAssert.StartsWith("enum CommonErrorCode\r\n{\r\n\tEntitlementHasBeenExhausted = 1,\r\n\tNoEntitlementFound,\r\n", text);
            StringAssert.Contains("\tNoneActivatedLicense,\r\n\tNoPermissionToWrite = 14,\r\n", text);
            StringAssert.DoesNotContain("[REPLACE_ME]", text);
        }

        [Test]
        public void MissingHeaderLeavesNothingWritten()
        {
            // No commonerrorcodes.h is created beforehand, and the tool must not create one.
            RunGenerator();
            Assert.IsFalse(File.Exists(Path.Combine(_folder, "commonerrorcodes.h")));
        }
    }
}
