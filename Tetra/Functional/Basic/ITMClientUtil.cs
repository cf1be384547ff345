/*
 * Holds fixed XML file names and builds packet description strings of the form
 * project_version_guid, either from an import history entry or from its three parts, after
 * normalizing each part.
 */
using System;
using Pritatro.Common.Communication.TetraUtility;
using LocalUtil = Pritatro.Common.LogUtility.LoggerUtil;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Repo.Model;

namespace Tetra.Functional.Basic
{
    internal static class ITMClientUtil
    {
        public const string RadioInfoFileName = "RadioModelInfo.xml";
        public const string FirmwareVersionsFileName = "FirmwareVersions.xml";
        public const string LanguageInfoFileName = "LanguageInfo.xml";

        // iTM 6.0.6(1.0), Flexera SF
        public const string SellablefeaturesFileName = "FlexeraSellablefeatures.xml";

        // iTM 6.0.6(1.0), Flexera SF&FW mapping file
        public const string SellablefeaturesMapFileName = "SellableFeatureFirmwareInfo.xml";

        // iTM 6.0.5, Rolling SF+flexera +Revocation
        public const string SellablefeaturesForiTM7AndBeforeFileName = "Sellablefeatures.xml";

        public const string CopywizardInfoFileName = "CopywizardInfo.xml";

        public const string SpecialParamsFileName = "SpecialParams.xml";
		public const string CrossCopyGrousFileName = "CrossCopyGroups.xml";

        public const string ConvertRadioModelFileName = "ConvertRadioModel.xml";

        /// <summary>
        /// Joins the three normalized parts with underscores: project " My Pack ", version "1.2 .3"
        /// and guid "ab cd" give "My_Pack_123_ab_cd". A null or empty part becomes empty, which
        /// leaves two underscores next to each other.
        /// </summary>
        public static string GenPacketDesc(string projName, string scmVersion, string guid)
        {
            return string.Format("{0}_{1}_{2}", AlignProjectName(projName), AlignScmVersion(scmVersion), AlignGuid(guid));
        }

        public static string GenPacketDesc(History history)
        {
            // A null history yields an empty description rather than "__".
            if (history == null)
            {
                return string.Empty;
            }

            return GenPacketDesc(history.PacketProjName, history.ScmVersion, history.PacketGuid);
        }

        public static string AlignProjectName(string projName)
        {
            if (!string.IsNullOrEmpty(projName))
            {
                return projName.Trim().Replace(" ", "_");
            }

            return string.Empty;
        }

        public static string AlignScmVersion(string scmVersion)
        {
            // Spaces are removed rather than replaced, and then dots, so " 6.0 .5 " becomes "605".
            scmVersion = string.IsNullOrEmpty(scmVersion) ? string.Empty : scmVersion.Trim().Replace(" ", string.Empty);

            return scmVersion.Replace(".", string.Empty);
        }

        public static string AlignGuid(string guid)
        {
            if (!string.IsNullOrEmpty(guid))
            {
                return guid.Trim().Replace(' ', '_');
            }

            return string.Empty;
        }
    }
}
