/*
 * Extends the base radio initialization with a sensitive data check. When the active window holds
 * a pure codeplug document, the radio named by CPUID is checked against that document, and
 * initialization fails with a custom error if the check rejects it.
 */
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Util;
using Tetra.RadioOperation.AtomOperation;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// WriteCP Radio Info
    /// </summary>
    public class WriteCPRadioInfo : RadioInfoBase
    {
        /// <summary>
        /// Initialize CP Info In UI
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            IDLDocument doc = null;
            // The document is taken only from a pure codeplug window; for any other window doc
            // stays null and the check below is skipped.
            if (WorkbenchSingleton.Workbench.ActiveChildWindow != null &&
                WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument().IsPureCodeplugDocument)
            {
                doc = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            }

            if (doc == null)
            {
                return;
            }

            using (var smarter = new SmartRadioAllocator(CPUID))
            {
                // The radio is held only for this check, and the using block releases it even when
                // the exception is thrown.
                if (!WriteCPAtomOp.CheckSensitiveData(smarter.Radio, doc))
                {
                    throw new CCustomException(ROErrorCode.RO_ERROR_CP_CAN_NOT_WRITE_SENSITIVE_DATA.ToString());
                }
            }
        }
    }
}
