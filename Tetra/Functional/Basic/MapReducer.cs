/*
 * Groups the keys of a map whose string lists hold the same elements in any order, and returns one
 * entry per group. Do takes keys one by one from a working copy and removes every remaining key
 * with an equal list. It joins the grouped keys with ", " to form the result key, and the value is
 * a copy of the first key's list. IsEqualList sorts both lists in place, so the caller's lists
 * come back reordered.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Tetra.Functional.Basic
{
    internal static class MapReducer
    {
        public static Dictionary<string, List<string>> Do(Dictionary<string, List<string>> hwIDMoldelNumberMap)
        {
            Dictionary<string, List<string>> resultData = new Dictionary<string, List<string>>();

            var tempHwIDList = new List<string>(hwIDMoldelNumberMap.Keys);

            while (tempHwIDList.Count > 0)
            {
                var sameModelNumberHwIDList = new List<string>();
                var currHWID = tempHwIDList[0];
                tempHwIDList.RemoveAt(0);
                sameModelNumberHwIDList.Add(currHWID);

                // i advances only when nothing was removed, because RemoveAt shifts the next key
                // into slot i.
                for (int i = 0; i < tempHwIDList.Count; )
                {
                    var checkedHwID = tempHwIDList[i];
                    // A key with a null list never matches, so it forms its own group.
                    if (IsEqualList(hwIDMoldelNumberMap[currHWID], hwIDMoldelNumberMap[checkedHwID]))
                    {
                        sameModelNumberHwIDList.Add(checkedHwID);
                        tempHwIDList.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }

                var sb = new StringBuilder();
                foreach(var hId in sameModelNumberHwIDList)
                {
                    sb.AppendFormat("{0}, ", hId);
                }

                if(sb.Length == 0)
                {
                    Logger.Error("empty h/s id list", currHWID);
                    continue;
                }

                // Drops the trailing ", "; for example, keys A and B become "A, B".
                sb.Remove(sb.Length - 2, 2);
                resultData[sb.ToString()] = new List<string>();
                // A null list gives an empty value list.
                if (hwIDMoldelNumberMap[currHWID] != null)
                    resultData[sb.ToString()].AddRange(hwIDMoldelNumberMap[currHWID]);
            }

            return resultData;
        }

        private static bool IsEqualList(List<string> lstA, List<string> lstB)
        {
            if (lstA == null || lstB == null)
                return false;

            if (lstA.Count != lstB.Count)
                return false;

            // For example, ["b","a"] and ["a","b"] both sort to ["a","b"] and match.
            lstA.Sort();
            lstB.Sort();

            var arrA = lstA.ToArray();
            var arrB = lstB.ToArray();

            for (int i = 0; i < lstB.Count; i++)
            {
                if (arrA[i] != arrB[i])
                    return false;
            }

            return true;
        }

        static Pritatro.Common.LogUtility.ILog Logger
        {
            get
            {
                // The logger is looked up on every access.
                return Pritatro.Common.LogUtility.LogManager.GetLogger("Client_Cmd_Logger");
            }
        }
    }

}
