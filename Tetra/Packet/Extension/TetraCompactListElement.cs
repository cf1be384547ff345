/*
 * Hooks into a child window's left tree view so that, when a node is left or selected, the
 * document's list under it is compacted through a shared singleton. Both handlers turn the node's
 * string ID into a compaction key and add a suffix for IDs that occur under several parents, so
 * that each instance gets its own key. The handlers read the window stored by Initialize.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;
using BELVEVEX.DL;
using System.Text.RegularExpressions;
using BELVEVEX.DL.Base;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// compact list
    /// </summary>
    public class TetraCompactListElement : IUserEventHandler
    {               
        private IChildWindow _childWindow;

        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="childWindow"></param>
        public void Initialize(IChildWindow childWindow)
        {
           _childWindow = childWindow;
            // Both leaving and selecting a node trigger compaction, so the list is packed on
            // arrival and again on departure.
            childWindow.LeftView.NodeLeavingEventHandler += new NodeLeavingEventHandler(CompactListElementOnLeving);
            childWindow.LeftView.NodeSelectedEventHandler += new NodeSelEventHandler(CompactListElementOnEntering);
        }

        /// <summary>
        /// compact list element on leving
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CompactListElementOnLeving(object sender, NodeLeavingEventArgs e)
        {
            // Only the first node carried by the event is handled.
            ICPSTreeNode node = e.CpsTreeNodes[0];
            IDLDocument doc = _childWindow.GetDocument();
            if (node != null && doc != null)
            {
                string sCompactKey = node.StringID;
                if (node.StringID == "72")
                {
                    // For a scan list contents node, the key gets the zero-based list number from
                    // the path, so a path ending in Scan List3\Contents gives 72_2. If the path
                    // does not match, the plain ID 72 is kept.
                    string sRegexScanList = @"Codeplug\\TalkGroups\\TMO\\TMO Scan Lists\\Scan List(?<id>\d+)\\Contents";
                    Regex regex = new Regex(sRegexScanList);
                    Match match = regex.Match(node.FullPath);
                    if (match.Success)
                    {
                        int iScanListNumber = int.Parse(match.Groups["id"].Value) - 1;
                        sCompactKey = "72_" + iScanListNumber;
                    }
                }
                // modify Virtual favorite alias
                else if (node.StringID == "100")
                {
                    // This runs before compaction, which still uses the plain ID as the key.
                    Constraints.ContactListConstraint.Construct_virtual_favorite_alias(doc);
                }
                // modify NETWORK_LIST_FREQUENCY_2
                else if (node.StringID == "90510")
                {
                    // The suffix is the parent's ID minus the first network's frequency node ID,
                    // divided by 10, so parents spaced 10 apart map to 0, 1, 2. For example, a
                    // parent 20 above the first gives 90510_2.
                    sCompactKey = node.StringID + "_" + ((Convert.ToInt32(node.ParentNode.StringID) - Convert.ToInt32(TetraCompactFunctionConstants.NODEID_NETWORKLIST_FREQUENCY_FOR_NETWORK1)) / 10); 
                }
                //Modify international talkgroup list link
                else if (node.StringID == "93820")
                {
                    // This offset is not divided, so a parent one above the first link gives
                    // 93820_1.
                    sCompactKey = node.StringID + "_" + (Convert.ToInt32(node.ParentNode.StringID) - Convert.ToInt32(TetraCompactFunctionConstants.NODEID_INTERNATIONAL_TALKGROUP_LIST_LINK1));
                }
                // Send to compact functions
                CompactListSingleton.getInstance().CompactListElement(doc, sCompactKey);
            }
        }

        /// <summary>
        /// compact list element on entering
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CompactListElementOnEntering(object sender, NodeSelEventArgs e)
        {
            // Entering repeats the key rules for 72 and 90510 only. Nodes 100 and 93820 compact
            // here under their plain ID, and the alias is not rebuilt.
            ICPSTreeNode node = e.CpsTreeNodes[0];
            IDLDocument doc = _childWindow.GetDocument();
            if (node != null && doc != null)
            {
                string sCompactKey = node.StringID;
                if (node.StringID == "72")
                {
                    string sRegexScanList = @"Codeplug\\TalkGroups\\TMO\\TMO Scan Lists\\Scan List(?<id>\d+)\\Contents";
                    Regex regex = new Regex(sRegexScanList);
                    Match match = regex.Match(node.FullPath);
                    if (match.Success)
                    {
                        int iScanListNumber = int.Parse(match.Groups["id"].Value) - 1;
                        sCompactKey = "72_" + iScanListNumber;
                    }
                }
                else if (node.StringID == "90510")
                {
                    sCompactKey = node.StringID + "_" + ((Convert.ToInt32(node.ParentNode.StringID) - Convert.ToInt32(TetraCompactFunctionConstants.NODEID_NETWORKLIST_FREQUENCY_FOR_NETWORK1)) / 10); 
                }
                // The key is sent to the same singleton as on leaving, so both events compact the
                // same list for a node with IDs 72 or 90510.
                CompactListSingleton.getInstance().CompactListElement(doc, sCompactKey);
            }
        }
    }
}
