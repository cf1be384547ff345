/*
 * Carries a partner's physical location, unique location and a mouse action; HighLightHelper
 * raises it to tell listeners that one partner was selected.
 */
using System;
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    class HighLighPartnersEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves both locations null and MouseAction at its default.
        /// </summary>
        public HighLighPartnersEventArgs()
        { }

        public HighLighPartnersEventArgs(string physicalLocation, string uniqueLocation, MouseAction action)
        {
            PartnerPhysicalLocation = physicalLocation;
            PartnerUniqueLocation = uniqueLocation;
            MouseAction = action;
        }

        public string PartnerPhysicalLocation { get;private set; }
        public string PartnerUniqueLocation { get; private set; }

        public MouseAction MouseAction { get; private set; }
    }
}
