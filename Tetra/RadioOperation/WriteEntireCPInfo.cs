using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Information in class <see cref="WriteEntireCPInfo"/> of Radio That Used By Write Entire Codeplug
    /// </summary>
    internal class WriteEntireCPInfo : WriteCPRadioInfo
    {
        /// <summary>
        /// Exception that Occur while initializing device info
        /// </summary>
        public override System.Exception InitException
        {
            get
            {
                return base.InitException;
            }

            set
            {
                // Only memory loader errors are kept, because the write task can change the memory
                // loader itself; any other error, including null, clears InitException so the
                // radio remains selectable.
                CCustomException customException = value as CCustomException;
                if (customException != null)
                {
                    // We Can Change Memory Loader In Run Method In Write Entire Codeplug Task
                    if (customException.ErrorID == ROErrorCode.RO_ERROR_DEVICE_NEED_CHANGED_MEMORY_LOADER.ToString() ||
                        customException.ErrorID == ROErrorCode.RO_ERROR_DEVICE_NEED_UPDATED_MEMORY_LOADER.ToString())
                    {
                        base.InitException = value;
                        return;
                    }
                }

                base.InitException = null;
            }
        }
    }
}
