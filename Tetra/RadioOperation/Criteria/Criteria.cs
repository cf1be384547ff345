/*
 * Defines filters that decide whether a radio or a boot loader version meets a configured
 * condition, each through IsMatched from ICriterion. The radio criteria copy their input list when
 * constructed. On each call they cast the radio to IProgrammRadio and check whether one of its
 * properties (hardware ID, common model number or model type) is in that list. The group criterion
 * resolves group names through the shared CommConfigManager configuration at match time, so it
 * uses whatever group list is loaded at that moment. The version criterion holds an inclusive
 * start and end bound, which its constructor checks once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility.Criteria;
using Tetra.Functional.Util.Version;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.RadioOperation.Criteria
{
    internal sealed class HwIdListCriterion : ICriterion<IRadio>
    {
        /// <summary>
        /// Holds a copy of the constructor's sequence, so later changes to the caller's collection
        /// do not alter matching; an empty list matches no radio.
        /// </summary>
        private List<uint> _hwIdList = new List<uint>();

        internal HwIdListCriterion(IEnumerable<uint> hwIdList)
        {
            if (hwIdList == null)
            {
                throw new ArgumentNullException("hwIdList");
            }
            _hwIdList.AddRange(hwIdList);
        }

        public bool IsMatched(IRadio item)
        {
            // The hard cast throws InvalidCastException for a radio that is not an IProgrammRadio,
            // rather than returning false.
            return this._hwIdList.Contains(((IProgrammRadio)item).HwID);
        }
    }

    internal sealed class UniqueModelNumberListCriterion : ICriterion<IRadio>
    {
        private List<string> _uniqueModelNumberList = new List<string>();

        internal UniqueModelNumberListCriterion(IEnumerable<string> uniqueModelNumberList)
        {
            if (uniqueModelNumberList == null)
            {
                throw new ArgumentNullException("uniqueModelNumberList");
            }
            _uniqueModelNumberList.AddRange(uniqueModelNumberList);
        }

        public bool IsMatched(IRadio item)
        {
            // Ordinal comparison is an exact, case-sensitive match, so "ab" does not match "AB".
            return this._uniqueModelNumberList.Any(p => StringComparer.Ordinal.Equals(p, ((IProgrammRadio)item).CommonModelNumber));
        }
    }

    internal sealed class ModelTypeListCriterion : ICriterion<IRadio>
    {
        private List<ushort> _modelTypeList = new List<ushort>();

        internal ModelTypeListCriterion(IEnumerable<ushort> modelTypeList)
        {
            if (modelTypeList == null)
            {
                throw new ArgumentNullException("modelTypeList");
            }
            _modelTypeList.AddRange(modelTypeList);
        }

        public bool IsMatched(IRadio item)
        {
            return this._modelTypeList.Contains(((IProgrammRadio)item).ModelType);
        }
    }

    internal sealed class RadioGroupListCriterion : ICriterion<IRadio>
    {
        private List<string> _groupList = new List<string>();

        internal RadioGroupListCriterion(IEnumerable<string> radioGroupList)
        {
            if (radioGroupList == null)
            {
                throw new ArgumentNullException("radioGroupList");
            }
            _groupList.AddRange(radioGroupList);
        }

        public bool IsMatched(IRadio item)
        {
            StringComparer comparer = StringComparer.Ordinal;
            foreach (string group in _groupList)
            {
                // The group is looked up on every call; unknown names are skipped, and if names
                // repeat, only the first entry counts.
                TetraProductGroupInfo groupInfo = CommConfigManager.Instance.GroupInfoList.FirstOrDefault(p => comparer.Equals(p.GroupName, group));
                if (groupInfo != null)
                {
                    // ModelList is a comma-separated string, so "10, 20" becomes {10, 20}; an
                    // empty or non-numeric entry makes ushort.Parse throw.
                    IEnumerable<ushort> modelList = groupInfo.ModelList.Split(new char[] { ',' }).Select(p => ushort.Parse(p.Trim())).ToArray();
                    if (modelList.Contains(((IProgrammRadio)item).ModelType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    internal sealed class BootLoaderVersionRangeCriterion : ICriterion<BootLoaderVersion>
    {
        internal BootLoaderVersion StartVersion { get; private set; }
        internal BootLoaderVersion EndVersion { get; private set; }

        internal BootLoaderVersionRangeCriterion(BootLoaderVersion startVersion, BootLoaderVersion endVersion)
        {
            if (startVersion == null)
            {
                throw new ArgumentNullException("startVersion");
            }

            if (endVersion == null)
            {
                throw new ArgumentNullException("endVersion");
            }

            // Equal bounds are allowed, giving a range of exactly one version.
            if (startVersion > endVersion)
            {
                throw new ArgumentException("start version cannot be greater than end version");
            }
            this.StartVersion = startVersion;
            this.EndVersion = endVersion;
        }

        public bool IsMatched(BootLoaderVersion item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Both bounds are inclusive, so a version equal to StartVersion or EndVersion matches.
            return this.StartVersion <= item && item <= this.EndVersion;
        }
    }
}
