namespace Tetra.DL.Feature
{
    /// <summary>The TMO address bundle list (/cp_all_t/cp_call_block/fixed_struct/address_bundle_tmo_list).</summary>
    public static class TmoAddressBundleList
    {
        /// <summary>network_index values of an address bundle that name no entry of the (1-based) network list.</summary>
        public enum ABNetworkSpecialValue
        {
            /// <summary>No network.</summary>
            NONE = 0,
            /// <summary>Any other network.</summary>
            OTHER = 255
        }
    }
}
