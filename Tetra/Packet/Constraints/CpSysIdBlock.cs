/*
 * Holds constraint callbacks for browser WAP settings, each finding its fields by absolute path
 * from the node it receives. One callback keeps the WAP parameters editable unless a tiering flag
 * exists and is false. The other counts proxy table rows whose IP address has a nonzero octet and
 * writes that count into the node as its value.
 */
using BELVEVEX.DL.Interface;
using System;

namespace Tetra.Packet.Constraints
{
    public static class WapPushParameters
    {
        public static bool Editable_Constraint_Wap_Parameters(INode self)
        {
            IBoolField tiering_flags_wap_puhs_enabled =
                self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_push_enabled") as IBoolField;
            if (tiering_flags_wap_puhs_enabled != null)
            {
                if (!tiering_flags_wap_puhs_enabled.Value)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Valid_Constraint_Wap_ProxyTable_Count(INode self)
        {
            double count = 0;
            IRecSet listRecSet = self.GetSet("/cp_all_t/cp_browser_block/browser_data/proxy_list/proxy_table") as IRecSet;
            // With no proxy table, the method accepts and leaves the node's value unchanged.
            if (listRecSet == null)
            {
                return true;
            }
            for (int index = 0; index < listRecSet.TotalNum; index++)
            {
                IRecord listrecord = listRecSet[index];
                if (listrecord != null)
                {
                    IStrField listip_addr = ((INoneRecSet)listrecord)["ip_addr"] as IStrField;
                    if (listip_addr != null)
                    {
                        string[] ipArray = listip_addr.Value.Split('.');
                        foreach (string ipItem in ipArray)
                        {
                            int octet;
                            if (int.TryParse(ipItem, out octet) && octet != 0)
                            {
                                count += 1;
                                break;
                            }
                        }
                    }
                }
            }
            (self as IRangeField).Value = count;
            return true;
        }
    }
    public static class TetraAccessLevel
    {
        public const string Admin = "Admin";
        public const string Depot = "Depot";
        public const string Lab = "Lab";
    }
}
