/*
 * Radio information used when cleaning the damaged flag. It rejects radios outside three product
 * lines but tolerates a model that cannot be read. OnInitialize and the InitException setter both
 * let ROB_READ_MODEL_FAIL errors pass silently, so such radios stay usable.
 */
using System;
using Tetra.Functional.Constants;
using Tetra.Comm.Interfaces;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.Communication.CommonUtil;
using BELVEVEX.Base;

namespace Tetra.RadioOperation
{
    public class CleanDamagedRadioInfo : RadioInfoBase
    {
        bool _isLab = TetraCPSRolesManagerSingleton.IsInRole("Lab");

        public CleanDamagedRadioInfo()
        {

        }

        protected override void OnInitialize()
        {
            try
            {
                base.OnInitialize();
                IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel(ModelType);
                // When the model lookup returns null, the product-line check is skipped and the
                // radio is accepted.
                if (model != null)
                {
                    if ((model.ProductLine != ProductName.Freon.ToString())
                        && (model.ProductLine != ProductName.BFON.ToString())
                        && (model.ProductLine != ProductName.RFON.ToString()))
                    {
                        throw new CCustomException(ROErrorCode.ROB_CHANGE_MODEL_UNSUPPORTED.ToString(), "Only freon radio can support this operation.");
                    }
                }
            }
            catch (Exception e)
            {
                // Only a CCustomException with ROB_READ_MODEL_FAIL is swallowed, whether it came
                // from base.OnInitialize or later; the unsupported-model error and all others are
                // rethrown.
                CCustomException customEx = e as CCustomException;
                if (!(customEx != null && customEx.ErrorID.Equals(ROErrorCode.ROB_READ_MODEL_FAIL.ToString())))
                {
                    throw;
                }
            }
        }

        public override Exception InitException
        {
            get
            {
                return base.InitException;
            }
            set
            {
                // A null value passes this check and clears the base exception; only
                // ROB_READ_MODEL_FAIL errors are dropped.
                CCustomException exp = value as CCustomException;
                if (exp == null || !exp.ErrorID.Equals(ROErrorCode.ROB_READ_MODEL_FAIL.ToString()))
                {
                    base.InitException = value;
                }
            }
        }
    }
}
