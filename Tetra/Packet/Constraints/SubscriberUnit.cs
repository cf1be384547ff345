/*
 * Constraint callbacks for subscriber unit fields: the model type offers only its current value,
 * described by the model handler, and the enable/disable status is locked by a sale feature flag.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;

namespace Tetra.Packet.Constraints
{
	public static class SubscriberUnit
	{
		//ValueChoiceMap 
		public static IList<KeyValuePair<int, string>> ValueChoiceMap_Constraint_Model_Type(INode self)
		{
			// Returns a one-entry choice list, so only the stored model key is offered, with the
			// description taken from the model handler singleton.
			IList<KeyValuePair<int, string>> retVal = new List<KeyValuePair<int, string>>();
			IListField lf = self as IListField;
			int key = System.Convert.ToInt32(lf.Value);
			IModelHanlder modelHanlder = ModelHandlerFactorySingleton.GetInstance();
			string value = modelHanlder.GetModel(key).Description;
			retVal.Add(new KeyValuePair<int, string>(key, value));
			return retVal;
		}

		//Enable/Disable Status Type 
		public static bool Editable_Constraint_enable_disable_status(INode self)
		{
			// Locked only when Permanent_Disable_v2 is found and true.
			IBoolField ware = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2") as IBoolField;
			if (ware != null && ware.Value)
				return false;
			return true;
		}
	}
}
