using System.ComponentModel;

namespace Licensing.OfflineSupport
{
    /// <summary>
    /// One device of a licence request file (a radio of a radio list, or an application host),
    /// shown in a bound grid.
    /// </summary>
    public class LicenseRequestItem : INotifyPropertyChanged
    {
        private string _deviceId = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The device the licences are requested for (a radio's TEI or a host ID).</summary>
        public string DeviceID
        {
            get
            {
                return _deviceId;
            }
            set
            {
                if (_deviceId == value)
                {
                    return;
                }
                _deviceId = value;
                OnPropertyChanged("DeviceID");
            }
        }

        /// <summary>Tells the bound views that a property changed.</summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
