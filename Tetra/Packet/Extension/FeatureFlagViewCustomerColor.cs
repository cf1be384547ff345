/*
 * Gives a background colour to read-only feature-flag fields shown on certain tree nodes. The
 * factory returns a handler only for node ids in IncludeSaleFeatureNodeId and null for any other
 * node. The handler finds the field's full path in a fixed table that maps each flag path to one
 * or more sale-feature paths. It resolves each of those paths through the field's first bound
 * field and returns Gray or null, where null means the colour is not changed.
 */
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// Creates no handler at all for nodes outside the list, so only fields on those nodes can ever
    /// be greyed.
    /// </summary>
    public class FeatureFlagViewCustomerColor : ICustomerColorHandlerFactory
    {
        /// <summary>
        /// Node string ids compared exactly with LINQ Contains. Adding an id here makes every field
        /// on that node go through the flag table, though fields whose path is not in the table are
        /// still left uncoloured.
        /// </summary>
        public static string[] IncludeSaleFeatureNodeId { get; } = {"6", "204", "240", "5000", "8601", "7338", "11257", "6210", "3600"};
        public ICustomerColorHandler CreateCustomerColorHandler(string nodeStringId)
        {
            // Each call on a listed node creates a new handler. The handler keeps no state of its
            // own, since the table is static.
            return IncludeSaleFeatureNodeId.Contains(nodeStringId) ? new CustomerColorHandler() : null;
        }

        /// <summary>
        /// Stateless except for the shared read-only table, so a single instance can serve any
        /// field.
        /// </summary>
        internal class CustomerColorHandler : ICustomerColorHandler
        {
            /// <summary>
            /// Maps each flag field's full name to the sale-feature boolean paths that license it.
            /// Several flags can share one path: the bluetooth, SPP and DUN connectivity flags all
            /// point at bluetooth_connectivity. The Permanent_Disable entries map to themselves.
            /// Order inside each array matters, because paths are checked in that order. The
            /// collection initializer calls Add, so a repeated key would throw while the class is
            /// being initialized. Every key must therefore stay unique.
            /// </summary>
            private static readonly Dictionary<string, string[]> FlagsCollection =
                new Dictionary<string, string[]>
                {
                    //Do not adjust the Ui when "Edit=Disable" unless failed.
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/AIM",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/migration",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/migration_dynamic",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/migration_encryption",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout", new[]{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Callout" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/color_display", new[]{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Color_Display" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/gateway_mode", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/dmo_gateway_mode",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/dmo_repeater_mode",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/Dual_Control_Head", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/enh_dual_ch",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Dual_CH",
                    }},
                    {"/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/enhanced_security/GCK_and_GCK_OTAR",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/enhanced_security/DMO_SCK",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security",
                    }},
                    {"/cp_all_t/cp_mm_block/mm_data/SCK_OTAR", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/enhanced_security/DMO_SCK_OTAR",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_Security",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/send_tl_report_ete", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/ete_sds" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/mail_info/ete_sds_high_security_mode", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/ete_sds" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_enabled", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GNSS",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS"
                    }},
                    {"/cp_all_t/cp_gps_app_block/gps_app_data/gps_bearer", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS_over_PD" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/immediate_text_msg", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/immediate_msg" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/enh_immediate_text_msg", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/enh_immediate_msg" }},
                    {"/cp_all_t/cp_vris_block/vris_data/man_down_data/Man_Down_Radio", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Man_Down_Radio" }},
                    {"/cp_all_t/cp_mm_block/mm_data/class_of_ms/sin_multi_slot", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Multi_Slot_Packet_Data" }},
                    {"/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable" , new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable" }},
                    {"/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2" , new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Permanent_Disable_v2" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/RMS" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rui_rua", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/RUA_RUI" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group" }},
                    {"/cp_all_t/cp_mm_block/mm_data/mobility_block/MS_SCCH", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/SCCH" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sds_remote_control", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/SDS_Remote_Control" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/status_remote_control", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/SDS_Remote_Control" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_numeric_keypad", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/Soft_Numeric_Keypad" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/toggle_rf_power_class_3", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Toggle_RF_Power_Class",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/Toggle_RF_Power_Class_3",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_enabled", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/wap_push_enabled", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/WAP_Push" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/camera", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/camera" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/digital_picture_signature", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/DMS" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_radio_control", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth_control" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_indoor_location", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/indoor_location",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth"
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_connectivity", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth_connectivity",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_spp_connectivity", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth_connectivity",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_dun_connectivity", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bluetooth_connectivity",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_heart_rate_profile", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bt_smart_ready",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_gatt_sensor", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bt_smart_ready",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/bluetooth_btle_proximity_pairing", new []
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/bt_smart_proximity_pairing"
                    }},
                    {"/cp_all_t/cp_pd_block/pd_data/qam", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/qam" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/adress_bundle_enabled", new []{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/address_bundle" }},
                    {"/cp_all_t/cp_vris_block/vris_data/gw_rep_enh_feat", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/gw_rep_enh_sales"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/daim", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/DAIM",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/migration_dynamic",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/migration_encryption",
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/gps_augmentation_enabled", new[]{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS_Augmentation" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/glonass_enabled", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GNSS",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GLONASS"
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/beidou_enabled", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GNSS",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/BeiDou"
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/galileo_enabled", new[]{ "/cp_all_t/cp_sale_feature_t/sale_feature_data/GNSS" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/location_enabled", new[]
                    {
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GNSS",
                        "/cp_all_t/cp_sale_feature_t/sale_feature_data/GPS"
                    }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/oem_control_head", new[]{"/cp_all_t/cp_sale_feature_t/sale_feature_data/oem_control_head" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/multiple_transceiver", new[]{"/cp_all_t/cp_sale_feature_t/sale_feature_data/multi_transceiver_control" }},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/individual_call_supplementary_service", new[] {"/cp_all_t/cp_sale_feature_t/sale_feature_data/indiv_call_suppl_service"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/rms_enhanced", new[] { "/cp_all_t/cp_sale_feature_t/sale_feature_data/Enhanced_RMS"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emergency_in_fallback", new[] { "/cp_all_t/cp_sale_feature_t/sale_feature_data/emergency_in_fallback"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/temporary_group_call_preemption", new[] { "/cp_all_t/cp_sale_feature_t/sale_feature_data/temporary_group_call_preemption"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/covert_supp_enabled", new[] { "/cp_all_t/cp_sale_feature_t/sale_feature_data/covert_supp"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/callout_authorized_issi", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/callout_authorized_issi"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sds_otap", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/sds_otap"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/wlan_feature", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/otap_over_wifi"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/wifi_enterprise", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/wifi_enterprise"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/wifi_otap", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/otap_over_wifi"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/ota_pager_config/ota_pager_configuration", new [] {"/cp_all_t/cp_sale_feature_t/sale_feature_data/ota_pager_configuration"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dual_microphone_noise_suppression", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/dual_microphone_noise_suppression"}},
                    {"/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/adaptive_audio_acoustic_feedback_suppression", new []{"/cp_all_t/cp_sale_feature_t/sale_feature_data/adaptive_audio_acoustic_feedback_suppression"}}
                };
            /// <summary>
            /// Returns Gray only when the field is not editable, no listed sale-feature path is
            /// true, and at least one path resolved to a boolean without being excused by the
            /// migration rule. Every other case returns null. For example, gps_enabled on a
            /// read-only field with GNSS false and GPS false gives Gray. With GNSS false and GPS
            /// true, the second path returns null.
            /// </summary>
            public System.Drawing.Color? GetBackGroundColor(GuiField guiField)
            {
                // The field's full name is the table key. A field with no entry is never coloured.
                var featureFlag = guiField.FieldFullName;
                // This scans the pairs in order instead of using the dictionary lookup. When
                // nothing matches, FirstOrDefault gives a default pair whose Value is null, and
                // the next check handles that.
                var entry = FlagsCollection.FirstOrDefault(kv => kv.Key == featureFlag);
                var saleFeatures = entry.Value;

                // No table entry means no colour.
                if (saleFeatures == null)
                {
                    return null;
                }

                // Paths are checked in table order. Any true path leaves the field alone, and a
                // false path greys it only if no later path is true, except in the migration case below.
                Color? result = null;
                // Each sale-feature path is resolved through the first bound field. The field must
                // therefore have at least one binding, or indexing fails.
                foreach (var p in saleFeatures)
                {
                    // A path that does not yield an IBoolField is skipped. It can neither grey nor
                    // clear the field, so if no path resolves, the result stays null.
                    if (guiField.BindFieldList[0].GetField(p) is IBoolField saleFeature)
                    {
                        //Return true, do not adjust the ui;
                        //Return false, but GUI is editable, do not adjust the Ui too.
                        if (saleFeature.Value || guiField.Editable)
                        {
                            // An editable field returns here as soon as any path resolves to a
                            // boolean. A read-only field returns here only when that sale feature
                            // is true.
                            return null;
                        }

                        // Exception for air interface migration. When the flag field itself is
                        // true, a false sale-feature path is passed over instead of greying. For
                        // example, if AIM and the three migration paths are all false and the
                        // bound flag is true, every path is skipped and null is returned. If the
                        // bound flag is false, Gray is returned.
                        if (featureFlag == "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/air_interface_migration")
                        {
                            // If the first bound field is not a boolean, the null-coalescing falls
                            // back to false, so the path greys as normal.
                            if ((guiField.BindFieldList[0] as IBoolField)?.Value??false)
                            {
                                // Moves on without setting result, leaving any Gray set by an
                                // earlier path in place.
                                continue;
                            }
                        }
                        // The loop keeps going after this, so a later path that is true still
                        // returns null. For example, glonass_enabled with GNSS false and GLONASS
                        // true sets Gray on GNSS and then returns null on GLONASS.
                        result = Color.Gray;
                    }
                }
                // No sale-feature path was true. The field is greyed only if some path resolved to
                // false without the migration exception; otherwise it is not coloured.
                return result;
            }
        }
    }
}
