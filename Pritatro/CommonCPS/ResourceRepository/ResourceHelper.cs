/*
 * Turns a resource key into display text by reading the static public property of that name from
 * generated resource classes, optionally filling in format arguments. Each lookup method returns
 * the key itself when no such property exists or reading or formatting it throws. Callers
 * therefore detect a miss by comparing the result with the key. GetResourceValueByResourceID
 * chains the lookups: TALVINOR resource first, then the ASTRO classes, then the common Resources
 * class.
 */
using System;
using System.Reflection;

namespace Pritatro.CommonCPS.ResourceRepository
{
    public class ResourceHelper
    {
        public static string GetCommonErrorMessageByID(string errorID, string[] args = null)
        {
            try
            {

                // An unknown name makes GetProperty return null, so the GetValue call below throws
                // and the catch hands back errorID.
                PropertyInfo resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.Resources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);
                if (args == null || args.Length == 0)
                {
                    return resourceProperty.GetValue(null, null).ToString();
                }
                else
                {
                    // Example: value "Item {0}" with args {"5"} gives "Item 5"; a value with
                    // unbalanced braces throws FormatException and errorID is returned instead.
                    return String.Format(resourceProperty.GetValue(null, null).ToString(), args);
                }

            }
            catch
            {
                return errorID;

            }
        }

        public static string GetPCRCPSResourceValueByResourceID(string resourceID, string[] args = null)
        {
            try
            {

                PropertyInfo resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.TALVINOR.resource).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                if (args == null || args.Length == 0)
                {
                    return resourceProperty.GetValue(null, null).ToString();
                }
                else
                {
                    return String.Format(resourceProperty.GetValue(null, null).ToString(), args);
                }

            }
            catch
            {
                return resourceID;

            }
        }

        public static string GetASTROCPSResourceValueByResourceID(string resourceID, string[] args = null)
        {
            try
            {

                PropertyInfo resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.ASTRO.AppResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                if (args == null || args.Length == 0)
                {
                    return resourceProperty.GetValue(null, null).ToString();
                }
                else
                {
                    return String.Format(resourceProperty.GetValue(null, null).ToString(), args);
                }

            }
            catch
            {
                return resourceID;

            }
        }

        /// <summary>
        /// A call with only a key binds here rather than to the optional-args overload, because C#
        /// prefers the candidate that needs no default arguments.
        /// </summary>
        public static string GetASTROCPSResourceValueByResourceID(string resourceID)
        {
            try
            {

                PropertyInfo resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.ASTRO.MTFResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                // MTFResources is searched first, then AcgResources, then AppResources, so a name
                // defined in several of them yields the MTF text.
                if (resourceProperty == null)
                {
                   resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.ASTRO.AcgResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                }
                if(resourceProperty == null)
                {
                    resourceProperty = typeof(Pritatro.CommonCPS.ResourceRepository.ASTRO.AppResources).GetProperty(resourceID, BindingFlags.Static | BindingFlags.Public);
                }
                if (resourceProperty == null)
                {
                    return resourceID;
                }
     
                // A property whose value is null still throws on ToString and falls to the catch,
                // returning the key.
                return resourceProperty.GetValue(null, null).ToString();

            }
            catch
            {
                return resourceID;

            }
        }

        public static string GetResourceValueByResourceID(string resourceID, string[] args = null)
        {
            string resValue =GetPCRCPSResourceValueByResourceID(resourceID,args);
            // A null resourceID makes every lookup throw inside GetProperty and return null, so
            // each fallback runs and the method returns null.
            if (String.IsNullOrEmpty(resValue) || String.Compare(resValue,resourceID) == 0)
            {
                // Without args, the one-argument overload searches MTF and Acg as well as AppResources.
                resValue = (args == null || args.Length == 0) ? GetASTROCPSResourceValueByResourceID(resourceID) : GetASTROCPSResourceValueByResourceID(resourceID, args);
                if (String.IsNullOrEmpty(resValue) || String.Compare(resValue, resourceID) == 0)
                {
                    // Last fallback; its result is returned even when it is just the key.
                    resValue = GetCommonErrorMessageByID(resourceID, args);
                }
            }
            return resValue;
        }
    }


}
