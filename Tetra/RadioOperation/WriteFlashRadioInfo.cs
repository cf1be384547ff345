namespace Tetra.RadioOperation
{
    /// <summary>
    /// A radio row of the write-flash-image dialog: the image file (.z19/.s19/.srec) for the radio.
    /// </summary>
    public class WriteFlashRadioInfo : RadioInfoBase
    {
        private string _selFlashImgFile = string.Empty;

        /// <summary>The image file to write.</summary>
        public string SelFlashImgFile
        {
            get { return _selFlashImgFile; }
            set
            {
                _selFlashImgFile = value ?? string.Empty;
                OnPropertyChanged("SelFlashImgFile");
            }
        }
    }
}
