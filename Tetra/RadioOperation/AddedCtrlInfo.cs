/*
 * Holds a WinForms control together with a pair of integers used as its location.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    public class AddedCtrlInfo
    {
        private Control _theCtrl;
        public Control CtrlObject
        {
            get { return _theCtrl; }
            set { _theCtrl = value; }
        }

        /// <summary>
        /// Starts as (0, 0) until CtrlLocation is assigned.
        /// </summary>
        private KeyValuePair<int, int> _ctrlLocation = new KeyValuePair<int, int>(0, 0);
        public KeyValuePair<int, int> CtrlLocation
        {
            get { return _ctrlLocation; }
            set { _ctrlLocation = value; }
        }
    }
}
