/*
 * Checks whether a connected radio's model and codeplug version are covered by a hotfix's
 * model/version list, which is read from the hotfix XML header. SetModelListAndCodeplugRange
 * parses that list into a static array shared by every instance, so it must run before any
 * instance initializes. OnInitialize reads the radio's CP version and model, then validates them
 * against the array and lets any mismatch propagate as an exception. Applicable is true only when
 * the base allows it and the error message equals the ready message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Tetra.RadioOperation;
using Tetra.Comm.Interfaces;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using System.Text.RegularExpressions;

namespace Tetra.Functional.Basic
{
    internal class HotfixRadioInfo : RadioInfoBase
    {
        /// <summary>
        /// Stays null until SetModelListAndCodeplugRange runs; OnInitialize passes it on unchecked.
        /// </summary>
        private static string[] _staticModelVersionPairs = null;

        public static void SetModelListAndCodeplugRange(XmlDocument doc)
        {
             _staticModelVersionPairs = HotfixRadioInfo.ParseModelListAndCodeplugRange(doc);
        }

        public static string[] ParseModelListAndCodeplugRange(XmlDocument doc)
        {
            // Reads the text of Header/ModelVersion under the root element; if either node is
            // missing, this throws a NullReferenceException.
            string xmlValue = doc.DocumentElement.SelectSingleNode(String.Format("./{0}", "Header")).SelectSingleNode(String.Format("./{0}", "ModelVersion")).InnerText;
            // Removes parenthesized groups that contain no ';', ':' or '|' characters, then splits
            // on '|' and drops empty pieces, e.g. "A(x):1-2|B:3" gives "A:1-2" and "B:3".
            string xmlValue_filted = Regex.Replace(xmlValue, @"\(([^;:|])+\)", string.Empty);
            return xmlValue_filted.Split(new string[] { "|" }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        public static bool IsModelCpMatchHotFix(string modelType, string cpVersion, bool castException, string[] modelVersionPairs)
        {
            bool isMatch = false;

            try
            {
                List<KeyValuePair<string, string>> matchedList = new List<KeyValuePair<string, string>>();

                foreach (string modelVersionPair in modelVersionPairs)
                {
                    // An entry with no ':' yields one element, so reading index 1 for a matching
                    // model throws, and the general catch handles that.
                    string[] aryModelVersionPair = modelVersionPair.Split(new string[] { ":" },
                        System.StringSplitOptions.RemoveEmptyEntries);
                    // Every entry whose model matches is kept, so one model can carry several
                    // version ranges.
                    if (ModelHandlerFactorySingleton.GetInstance().InModelList(modelType.ToString(), aryModelVersionPair[0]))
                    {
                        matchedList.Add(new KeyValuePair<string, string>(aryModelVersionPair[0], aryModelVersionPair[1]));
                    }
                }

                if (matchedList.Count != 0)
                {
                    //只要有匹配的版本即终止循环  
                    foreach (var pair in matchedList)
                    {
                        // The first range that contains cpVersion ends the search.
                        if (ModelHandlerFactorySingleton.GetInstance().InVersionRange(cpVersion, pair.Value))
                        {
                            isMatch = true;
                            break;
                        }
                    }

                    if (isMatch == false)
                    {
                        throw new CCustomException(ResourceServiceSingleton.LanguageResource().GetString("__Hotfix_ApplyForm_ErrMsg_VersionNotMatch"));
                    }
                }
                else
                {
                    throw new CCustomException(ResourceServiceSingleton.LanguageResource().GetString("__Hotfix_ApplyForm_ErrMsg_ModelNotMatch"));
                }
            }
            catch (CCustomException ex)
            {
                Pritatro.Common.LogUtility.LogManager.GetLogger("TaskManager_Logger").Error(ex, ex.ToString());
                if (castException)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                Pritatro.Common.LogUtility.LogManager.GetLogger("TaskManager_Logger").Error(ex, ex.ToString());
                if (castException)
                {
                    throw new Exception(ex.ToString());
                }
            }

            return isMatch;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Skips the radio checks when base initialization has already recorded a failure.
            if (InitException != null)
                return;

            string cpVersion = string.Empty;
            IModel deviceModel = null;
            // The allocator is disposed right after both reads, which releases the radio before
            // the comparison.
            using (SmartRadioAllocator ra = new SmartRadioAllocator(CPUID, -1))
            {
                cpVersion = RadioUtilFactory.Instance.ReadRadioCPVersion(ra.Radio);
                deviceModel = RadioUtilFactory.Instance.ReadModelInfo(ra.Radio);
            }
            // castException is true, so a mismatch surfaces as an exception from initialization,
            // and the boolean result is discarded.
            HotfixRadioInfo.IsModelCpMatchHotFix(deviceModel.ModelType.ToString(),
                cpVersion,
                true,
                HotfixRadioInfo._staticModelVersionPairs);
        }

        public override bool Applicable
        {
            get
            {
                // Any error message other than the ready text makes the hotfix inapplicable, even
                // when the base allows it.
                return base.Applicable && (ErrMsg == ReadyMsg);
            }
            protected set
            {
                base.Applicable = value;
            }
        }

        protected override string ReadyMsg
        {
            get { return ResourceServiceSingleton.LanguageResource().GetString("__Hotfix_ApplyForm_ErrMsg_CanBeApplied"); }
        }
    }
}
