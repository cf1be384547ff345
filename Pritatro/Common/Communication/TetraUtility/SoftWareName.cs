using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Pritatro.Common.Communication.TetraUtility
{
    /// <summary>
    /// The name of a radio software (firmware) release, "R27.001.0512": release type letter,
    /// two-digit platform id, three-digit version, two-digit build, then the TEA type digit
    /// (0 clear, 1..3 TEA1..TEA3) and the E2E type digit (0 none, 1 E2E, 2 BSI, 3 SEC). The
    /// firmware file is named after it without dots ("R270010512.z19"); a name is read with or
    /// without dots, from a path or from a bare name.
    /// </summary>
    public class SoftWareName
    {
        #region Fields

        private static readonly Regex NamePattern = new Regex(@"^([A-Z])(\d{2})(\d{3})(\d{2})(\d)(\d)$", RegexOptions.Compiled);

        #endregion

        #region Constructors

        /// <summary>Reads the name of a software (or the path of its file); throws ArgumentException when it is none.</summary>
        public SoftWareName(string nameOrPath)
        {
            Match match = NamePattern.Match(Compact(nameOrPath));
            if (!match.Success)
            {
                throw new ArgumentException("Not a software name: " + nameOrPath, "nameOrPath");
            }
            ReleaseType = match.Groups[1].Value;
            PlatformID = match.Groups[2].Value;
            PureVersionStr = match.Groups[3].Value + "." + match.Groups[4].Value;
            PureVersion = int.Parse(match.Groups[3].Value + match.Groups[4].Value, CultureInfo.InvariantCulture);
            TEAType = match.Groups[5].Value;
            E2EType = match.Groups[6].Value;
        }

        #endregion

        #region Properties

        /// <summary>Release type letter ("R" for a release).</summary>
        public string ReleaseType { get; private set; }

        /// <summary>Hardware platform the software runs on (IModel.PlatformIDList holds these).</summary>
        public string PlatformID { get; private set; }

        /// <summary>Version and build, "001.05": they order the releases of a platform.</summary>
        public string PureVersionStr { get; private set; }

        /// <summary>Version and build as one number (001.05 -> 105).</summary>
        public int PureVersion { get; private set; }

        public string TEAType { get; private set; }

        public string E2EType { get; private set; }

        /// <summary>Release type, platform and version without the security types: "R27.001.05".</summary>
        public string VersionStr
        {
            get { return ReleaseType + PlatformID + "." + PureVersionStr; }
        }

        /// <summary>The full name, "R27.001.0512".</summary>
        public string SWVersion
        {
            get { return ReleaseType + PlatformID + "." + PureVersionStr + TEAType + E2EType; }
        }

        /// <summary>The full name without dots, the name of the firmware file: "R270010512".</summary>
        public string SWVersionNoDot
        {
            get { return SWVersion.Replace(".", string.Empty); }
        }

        #endregion

        #region Public Methods

        /// <summary>The software name in a name or path, or null when it holds none.</summary>
        public static SoftWareName ValidateSoftWareName(string nameOrPath)
        {
            return NamePattern.IsMatch(Compact(nameOrPath)) ? new SoftWareName(nameOrPath) : null;
        }

        /// <summary>Whether two names (or paths) name the same software; two texts that are no software names compare as text.</summary>
        public static bool IsEqual(string first, string second)
        {
            SoftWareName a = ValidateSoftWareName(first);
            SoftWareName b = ValidateSoftWareName(second);
            if (a == null || b == null)
            {
                return a == null && b == null && string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
            }
            return a.SWVersion == b.SWVersion;
        }

        public override string ToString()
        {
            return SWVersion;
        }

        #endregion

        #region Private

        /// <summary>The bare name, upper case, without folder, firmware extension, dots and blanks.</summary>
        private static string Compact(string nameOrPath)
        {
            if (string.IsNullOrEmpty(nameOrPath))
            {
                return string.Empty;
            }
            string name = nameOrPath.Trim();
            int slash = Math.Max(name.LastIndexOf('\\'), name.LastIndexOf('/'));
            if (slash >= 0)
            {
                name = name.Substring(slash + 1);
            }
            string extension = Path.GetExtension(name).ToLowerInvariant();
            if (extension == ".z19" || extension == ".s19")
            {
                name = name.Substring(0, name.Length - extension.Length);
            }
            return Regex.Replace(name, @"[\.\s]", string.Empty).ToUpperInvariant();
        }

        #endregion
    }
}
