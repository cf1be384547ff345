/*
 * A single shared instance relays a partner selection to every handler attached to
 * OneOfPartnersIsSelected. Handlers are kept in a WeakEvent rather than a delegate field, and
 * NotifyOtherPartners builds the event args and invokes them through it.
 */
using System;
using System.Windows.Forms;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.RadioOperation
{
    class HighLightHelper
    {
        public static HighLightHelper Instance
        {
            get
            {
                return _instance;
            }
        }


        /// <summary>
        /// Created once when the type is initialised; with the private constructor, Instance is the
        /// only way to reach it.
        /// </summary>
        private static readonly HighLightHelper _instance = new HighLightHelper();
        private WeakEvent<HighLighPartnersEventArgs> _highLightPartnersEvent = new WeakEvent<HighLighPartnersEventArgs>();

        public event EventHandler<HighLighPartnersEventArgs> OneOfPartnersIsSelected
        {
            add
            {
                _highLightPartnersEvent.Add(value);
            }
            remove
            {
                _highLightPartnersEvent.Remove(value);
            }
        }

        /// <summary>
        /// Both locations must be non-empty, otherwise the call returns without raising anything.
        /// </summary>
        public void NotifyOtherPartners(string physicalLocation, string uniqueLocation, MouseAction action)
        {
            if (string.IsNullOrEmpty(physicalLocation))
            {
                return;
            }

            if (string.IsNullOrEmpty(uniqueLocation))
            {
                return;
            }

            HighLighPartnersEventArgs args = new HighLighPartnersEventArgs(physicalLocation, uniqueLocation, action);
            _highLightPartnersEvent.Invok(this, args);
        }


        private HighLightHelper()
        {        
        }
    }
}
