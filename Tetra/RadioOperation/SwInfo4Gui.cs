/*
 * Wraps a software full name and an optional codeplug version, and builds a display name from
 * them. Each assignment to FullName recomputes the friendly name and the project name. A name that
 * is an existing file path counts as custom software and is shown by its file name. Any other name
 * is parsed by SoftWareName, and its project name comes from the pack manager. Project name
 * lookups go through a static cache shared by all instances.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Repo.Model;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.RadioOperation
{
    public class SwInfo4Gui : ICloneable
    {
        /// <summary>
        /// Single-character codes compared against SoftWareName.TEAType in ComputeFrendlyName; any
        /// other code yields an empty TEA label.
        /// </summary>
        public const string TEATypeClear = "0";
        public const string TEATypeTEA1 = "1";
        public const string TEATypeTEA2 = "2";
        public const string TEATypeTEA3 = "3";

        /// <summary>
        /// Codes compared against SoftWareName.E2EType; unlisted codes yield an empty E2E label.
        /// </summary>
        public const string E2ETypeNoE2E = "0";
        public const string E2ETypeE2E = "1";
        public const string E2ETypeBSI = "2";
        public const string E2ETypeSEC = "3";

        private string _fullName = string.Empty;
        private string _friendlyName = string.Empty;
        private string _cpVer = string.Empty;
        private string _projectName = string.Empty;
        /// <summary>
        /// Shared by every instance, so a project name looked up once is reused across objects.
        /// </summary>
        private static QueryCacher queryCacher = new QueryCacher(100);

        public SwInfo4Gui(string fullName)
        {
            this.FullName = fullName;
        }

        public SwInfo4Gui(string fullName, string cpVer)
        {
            // Must be assigned before FullName, because the FullName setter computes the friendly
            // name from _cpVer. In the reverse order, the name would use the format without a
            // codeplug version.
            _cpVer = cpVer;
            this.FullName = fullName;
        }

        /// <summary>
        /// Parses FullName again on every read instead of caching; invalid names give an empty
        /// string.
        /// </summary>
        public string SwVersion
        {
            get
            {
                SoftWareName res = SoftWareName.ValidateSoftWareName(this.FullName);
                if (res == null)
                {
                    return string.Empty;
                }
                
                return res.SWVersion;
            }
        }

        public string FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                // Null becomes empty so the derived values never see null; the friendly name and
                // project name are recomputed on every set.
                _fullName = (value == null ? string.Empty : value);
                _friendlyName = this.ComputeFrendlyName();
            }
        }

        public string ProjectName
        {
            get
            {
                return this._projectName;
            }
        }
        public string FriendlyName
        {
            get
            {
                return _friendlyName;
            }
        }

        public string CPVer
        {
            get
            {
                return _cpVer;
            }
        }

        public override string ToString()
        {
            return this.FriendlyName;
        }

        /// <summary>
        /// Shallow copy: the clone keeps the already-computed friendly name and project name and
        /// does not recompute them.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public bool IsCustomSw()
        {
            return IsCustomSw(this.FullName);
        }

        /// <summary>
        /// Queries the file system on each call. File.Exists returns false for null, empty or
        /// invalid paths, so those names take the non-custom branch.
        /// </summary>
        private static bool IsCustomSw(string fullName)
        {
            return File.Exists(fullName);
        }

        #region Friendly Name

        private string ComputeFrendlyName()
        {
            string fullName = _fullName;
            string frendlyname = fullName;
            // Cleared first so custom software ends up with an empty project name.
            this._projectName = string.Empty;
            if (IsCustomSw(fullName))
            {
                frendlyname = Path.GetFileNameWithoutExtension(fullName);
            }
            else
            {
                this._projectName = GetProjectName(fullName);

                string teaType = string.Empty;
                string e2eType = string.Empty;
                string version = string.Empty;
                // The name is trimmed for parsing, but the project lookup and the text in brackets
                // use the untrimmed name.
                SoftWareName swn = SoftWareName.ValidateSoftWareName(fullName.Trim());
                if (swn != null)
                {
                    teaType = swn.TEAType;
                    e2eType = swn.E2EType;
                    version = swn.VersionStr;
                    switch (teaType)
                    {
                        case TEATypeClear:
                            teaType = "Clear";
                            break;
                        case TEATypeTEA1:
                            teaType = "TEA1";
                            break;
                        case TEATypeTEA2:
                            teaType = "TEA2";
                            break;
                        case TEATypeTEA3:
                            teaType = "TEA3";
                            break;
                        default:
                            teaType = string.Empty;
                            break;
                    }

                    switch (e2eType)
                    {
                        case E2ETypeNoE2E:
                            e2eType = "No-E2E";
                            break;
                        case E2ETypeE2E:
                            e2eType = "E2E";
                            break;
                        case E2ETypeBSI:
                            e2eType = "BSI";
                            break;
                        case E2ETypeSEC:
                            e2eType = "SEC";
                            break;
                        default:
                            e2eType = string.Empty;
                            break;
                    }

                    // Example: project "P", TEA code "1" and E2E code "0" with no cpVer and full
                    // name "AB.12" give "P TEA1 No-E2E (AB12)". With cpVer "C" the brackets hold
                    // the parsed version, giving "(VersionStr/C)". If parsing fails, the raw full
                    // name is kept as the friendly name, but the project name is still set.
                    if (string.IsNullOrEmpty(_cpVer))
                    {
                        frendlyname = _projectName + " " + teaType + " " + e2eType + " (" + fullName.Replace(".","") + ")";
                    }
                    else
                    {
                        frendlyname = _projectName + " " + teaType + " " + e2eType + " (" + version + "/" + _cpVer + ")";
                    }
                }
            }
            return frendlyname;
        }

        /// <summary>
        /// Gets the project name of the sw file from the baseline.
        /// </summary>
        /// <param name="fullName">Full name of sw file</param>
        /// <returns></returns>
        private static string GetProjectName(string fullName)
        {
            // Empty input returns before any cache lookup or pack manager query.
            if (string.IsNullOrEmpty(fullName))
            {
                return string.Empty;
            }

            CPSMetadata metaData = new CPSMetadata();

            metaData.DataType = Pritatro.Common.Communication.TetraUtility.MetadataType.Z19;
            // Builds the metadata file name by removing every dot, trimming, then adding ".z19";
            // for example, "AB.12" becomes "AB12.z19".
            metaData.FileName = fullName.Replace(".", "").Trim() + ".z19";

            // cache baseline query result to save time
            object retCache = queryCacher.GetCache(fullName);

            // A cached hit skips the pack manager query; the metadata object built above is then
            // unused.
            if (retCache != null)
            {
                return retCache as string;
            }

            string projectName = PackManagerSingleton.Instance.GetProjetName(metaData);
            // Stores the result under fullName formatted with "{0}", which is the same fullName
            // string used by GetCache above.
            queryCacher.DoCache(projectName, "{0}", fullName);

            return projectName;
        }

        #endregion
    }
}
