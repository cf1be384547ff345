using BELVEVEX.Tetra.CP;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Functional.Constants;
using Tetra.Functional.Util;

namespace Tetra.RadioOperation.CollectRuntimeLog
{
    public class CollectRuntimeLogRadioInfo : RadioInfoBase
    {
        protected override void OnInitialize()
        {
            // Base initialization runs first so that ModelType is set before the product line
            // lookup.
            base.OnInitialize();
            //CIBIT-3010. In order to avoid adding a new property to IRadio and implementations,
            //The product line defined by Gui will be checked firstly here.
            if (BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel(ModelType).ProductLine
                != ProductName.TETRA.ToString())
            {
                // Any model whose product line is not TETRA fails initialization here, before log
                // collection can start.
                throw new CCustomException(ROErrorCode.ERR_UNSUPPORT_PL.ToString());
            }
        }
    }
}
