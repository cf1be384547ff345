/*
 * Builds display strings from assembly metadata. The version string is the build-type attribute, a
 * space, then Major.Minor.Build, and the project string is the project-number attribute. The
 * parameterless overloads read the entry assembly. Every helper returns an empty string for a null
 * assembly, a missing attribute or a null value, so none of them throws on absent metadata.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Reflection;
    using BELVEVEX.Utility;

    static public class HelpUtl
    {
        public static string RetrieveFormatedVersionString()
        {
            return RetrieveFormatedVersionString(Assembly.GetEntryAssembly());
        }
        public static string RetrieveFormatedVersionString(Assembly ass)
        {

            return GetBuildType(ass) + " " + GetVersionNumber(ass);
        }
        public static string RetrieveFormatedProjectString()
        {
            return RetrieveFormatedProjectString(Assembly.GetEntryAssembly());
        }
        public static string RetrieveFormatedProjectString(Assembly ass)
        {
            return GetProjectVersion(ass);
        }

        #region Private Method
        private static string GetBuildType(Assembly ass)
        {
            if (ass == null)
            {
                return String.Empty;
            }
            // Inherited attributes are ignored, and only the first match is used.
            object[] obj = ass.GetCustomAttributes(typeof(ProductBuildTypeAttribute), false);
            ProductBuildTypeAttribute[] buildType = obj as ProductBuildTypeAttribute[];
            if (buildType == null || buildType.Length == 0)
            {
                return String.Empty;
            }
            return buildType[0].BuildType == null ? String.Empty : buildType[0].BuildType;
        }


        private static string GetVersionNumber(Assembly assembly)
        {
            if (assembly == null)
            {
                return String.Empty;
            }

            Version version = assembly.GetName().Version;

            return version == null ? String.Empty : String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }

        private static string GetProjectVersion(Assembly ass)
        {
            if (ass == null)
            {
                return String.Empty;
            }
            // This follows the same lookup pattern as GetBuildType, but reads
            // ProductProjectNumberAttribute.
            object[] obj = ass.GetCustomAttributes(typeof(ProductProjectNumberAttribute), false);
            ProductProjectNumberAttribute[] buildType = obj as ProductProjectNumberAttribute[];
            if (buildType == null || buildType.Length == 0)
            {
                return String.Empty;
            }
            return buildType[0].ProductProjectNumber == null ? String.Empty : buildType[0].ProductProjectNumber;
        }
        #endregion
	}
}
