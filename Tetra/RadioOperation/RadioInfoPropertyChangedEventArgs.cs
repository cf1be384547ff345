/*
 * Read-only payload for radio-info property-changed events: the changed item, the property name
 * and the item's index.
 */
namespace Tetra.RadioOperation
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]

    public class RadioInfoPropertyChangedEventArgs
    {
        private RadioInfoBase radioInfo;
        private int radioInfoIndex;
        /// <summary>
        /// The constructor always overwrites this default, so a null name passed in stays null.
        /// </summary>
        private string propertyName=string.Empty;

        public RadioInfoPropertyChangedEventArgs(RadioInfoBase radioInfo, string propertyName, int radioInfoIndex)
        {
            this.radioInfo = radioInfo;
            this.propertyName = propertyName;
            this.radioInfoIndex = radioInfoIndex;
        }
        public RadioInfoBase RadioInfo
        {
            get { return radioInfo; }
        }

        public string PropertyName
        {
            get { return propertyName; }
        }

        /// <summary>
        /// Position of the item in the provider's list; the grid updater treats it as a row index.
        /// </summary>
        public int RadioInfoIndex
        {
            get { return radioInfoIndex; }
        }
    }
}
