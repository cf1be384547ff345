using Tetra.RadioOperation;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Hands out the radio utility (the radio operations' access to the device layer).
    /// </summary>
    public static class RadioUtilFactory
    {
        private static IRadioUtil _instance;
        private static readonly object _lock = new object();

        /// <summary>The radio utility; RadioUtilImp unless another one was set.</summary>
        public static IRadioUtil Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new RadioUtilImp();
                    }
                    return _instance;
                }
            }
            set
            {
                lock (_lock)
                {
                    _instance = value;
                }
            }
        }
    }
}
