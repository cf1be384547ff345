using BELVEVEX.DL.Interface;

// {{begin namespace Tetra}}
// {{begin namespace Packet}}

namespace Tetra.Packet
{
	namespace Constraints
	{
		/// <summary>
		/// Field rules for pre-emptive priority call settings; the model-suffixed rules all share
		/// one check.
		/// </summary>
		public static class PreEmptivePriorityCall
		{
			/// <summary>
			/// call_priority_for_outgoing_private_ppc
			/// </summary>
			public static bool Valid_Constraint_call_priority_for_outgoing_private_ppc(INode self)
			{
				IRangeField self_field = self as IRangeField;
				IBoolField Feature_Private_PPC = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/private_ppc_originating_enabled") as IBoolField;

				// If "Private PPC" feature is not supported, it will restore the default values.
				if (null != Feature_Private_PPC && false == Feature_Private_PPC.Value)
				{
					self_field.Value = self_field.Default;
				}
				return true;
			}

			/// <summary>
			/// call_priority_for_outgoing_private_ppc
			/// </summary>
			public static bool Editable_Constraint_call_priority_for_outgoing_private_ppc(INode self)
			{
				IBoolField Feature_Private_PPC = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/private_ppc_originating_enabled") as IBoolField;
				if (null != Feature_Private_PPC && false == Feature_Private_PPC.Value)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// private_ppc_originating_enabled_PATRIOTPORTABLE
			/// </summary>
			public static bool Valid_Constraint_private_ppc_originating_enabled_PATRIOTPORTABLE(INode self)
			{
				return Valid_Constraint_private_ppc_originating_enabled(self);
			}

			/// <summary>
			/// private_ppc_originating_enabled_Milan2E
			/// </summary>
			public static bool Valid_Constraint_private_ppc_originating_enabled_Milan2E(INode self)
			{
				return Valid_Constraint_private_ppc_originating_enabled(self);
			}

			/// <summary>
			/// private_ppc_originating_enabled_Milan2
			/// </summary>
			public static bool Valid_Constraint_private_ppc_originating_enabled_Milan2(INode self)
			{
				return Valid_Constraint_private_ppc_originating_enabled(self);
			}

			/// <summary>
			/// private_ppc_originating_enabled_PATRIOTPORTABLE
			/// </summary>
			public static bool Editable_Constraint_private_ppc_originating_enabled_PATRIOTPORTABLE(INode self)
			{
				return Editable_Constraint_private_ppc_originating_enabled(self);
			}
			/// <summary>
			/// private_ppc_originating_enabled_Milan2E
			/// </summary>
			public static bool Editable_Constraint_private_ppc_originating_enabled_Milan2E(INode self)
			{
				return Editable_Constraint_private_ppc_originating_enabled(self);
			}
			/// <summary>
			/// private_ppc_originating_enabled_Milan2
			/// </summary>
			public static bool Editable_Constraint_private_ppc_originating_enabled_Milan2(INode self)
			{
				return Editable_Constraint_private_ppc_originating_enabled(self);
			}

			/// <summary>
			/// private_ppc_originating_enabled
			/// Feature Setting No-Editable "Originating PPCs" when the Current EngConfig is not supported "Private Call" or "Duplex".
			/// </summary>
			private static bool Valid_Constraint_private_ppc_originating_enabled(INode self)
			{
				IBoolField Self_Field = self as IBoolField;
				IBoolField Simplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
				IBoolField Duplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
				IBoolField Private = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
				// Some radios have no combined private flag; they use private_simplex instead, and
				// the feature is cleared only when both it and duplex are false.
				if (null == Private) //When only single field is needed
				{
					if ((null != Duplex) && (null != Simplex) && false == Simplex.Value && false == Duplex.Value)
					{
						Self_Field.Value = false;
					}
				}
				else // When both fields are needed.
				{
					// Radios with a combined private flag clear the feature when both private and
					// duplex are false; simplex is then ignored.
					if ((null != Duplex) && (null != Private) && false == Private.Value && false == Duplex.Value)
					{
						Self_Field.Value = false;
					}
				}
				return true;
			}

			/// <summary>
			/// private_ppc_originating_enabled
			/// </summary>
			private static bool Editable_Constraint_private_ppc_originating_enabled(INode self)
			{
				IBoolField Simplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_simplex") as IBoolField;
				IBoolField Duplex = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private_duplex") as IBoolField;
				IBoolField Private = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/private") as IBoolField;
				// Must use the same flag choice as the Valid rule above, so a field that is locked
				// is also the field that has been cleared.
				if (null == Private)
				{
					if ((null != Duplex) && (null != Simplex) && false == Simplex.Value && false == Duplex.Value) // When only single field is needed
					{
						return false;
					}
				}
				else
				{
					if ((null != Duplex) && (null != Private) && false == Private.Value && false == Duplex.Value) // When both fields are needed.
					{
						return false;
					}
				}
				return true;
			}
		}
	}

}

// {{endregion namespace Packet}}
// {{endregion namespace Tetra}}
