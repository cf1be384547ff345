/*
 * Links named menu entries to rows of the radio's menu_cfg record set and copies each entry's
 * "visible" flag between that set and the node's same-named boolean children. GetMenuConfigList
 * builds the name-to-row map by filtering the static table against the document's RadioInfor Model
 * and Version. Get_menu_cfg uses the map to copy record-set flags into the node's fields, and
 * Set_menu_cfg uses it to copy them back. Both rebuild the map on every call and share no other
 * state. The Get_* accessors each return one value from the read-only ro/menu_cfg branch, or false
 * when that field is absent.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using System;
using System.Collections.Generic;

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// MMI特性参数类
    /// </summary>
    public static class DisplayParameters
    {
        /// <summary>
        /// 读取菜单配置的可见状态
        /// </summary>
        /// <param name="self"></param>
        public static void Get_menu_cfg(INode self)
        {
            // A null node ends the call before any path lookup, so neither self.GetSet nor
            // self.Document is touched.
            if (self == null)
            {
                return;
            }

            //以下2个都集合列表，需要使用index访问，根据查查到的xml文件，获得index值进行关联
            IRecSet menu_set = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg") as IRecSet;
            // Keys are child field names under self, and values are row positions in menu_set. The
            // map already holds only the rows that match this radio's model and version.
            Dictionary<string, int> menuConfigList = GetMenuConfigList(self);
            // GetMenuConfigList always returns a dictionary, so in practice this exits when the
            // menu_cfg path does not resolve to an IRecSet. No field is changed in that case.
            if (menuConfigList == null || menu_set == null)
            {
                return;
            }

            // Each key appears once, because GetMenuConfigList keeps only the first matching row
            // for a name. Each target field is therefore written at most once per call.
            foreach (var key in menuConfigList.Keys)
            {
                // Names in the table that have no matching child on self, or whose child is not a
                // boolean field, are skipped quietly.
                IBoolField boolField = self.GetChild(key) as IBoolField;
                if (boolField != null)
                {
                    int value = menuConfigList[key];
                    // The stored value is used as a position in the record set, not as a key. Each
                    // row is expected to carry a boolean field named "visible".
                    IBoolField inField = ((IRecSet)menu_set)[value].GetField("visible") as IBoolField;
                    if (inField != null)
                    {
                        // This is the read direction: the radio's stored visibility overwrites the
                        // node's field. Set_menu_cfg makes the opposite assignment.
                        boolField.CPValue = inField.CPValue;
                    }
                }
            }
        }

        /// <summary>
        /// 查询xml文件列表
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        private static Dictionary<string, int> GetMenuConfigList(INode self)
        {
            // Produces a name-to-row map containing only the table rows that apply to the current
            // radio. Both Get_menu_cfg and Set_menu_cfg depend on it.
            string name = string.Empty;
            Dictionary<string, int> menuConfigList = new Dictionary<string, int>();
            // GetLength(0) is the number of rows in the table. Each row holds four columns: name,
            // row index, model list and version range.
            int count = MENU_CONFIG_NAME_INDEX_TABLE_str.GetLength(0);
            // Both values come from the node's document. They are read once here and compared
            // against every row's model list and version range.
            string version = self.Document.RadioInfor.Version;
            string model = self.Document.RadioInfor.Model;
            for (int row = 0; row < count; row++)
            {
                // The column order is 0 name, 1 index, 2 models and 3 versionRange. The index
                // column is read last, but it is used only after both filters pass.
                name = MENU_CONFIG_NAME_INDEX_TABLE_str[row, 0];
                string models = MENU_CONFIG_NAME_INDEX_TABLE_str[row, 2];
                string versionRange = MENU_CONFIG_NAME_INDEX_TABLE_str[row, 3];
                string index = MENU_CONFIG_NAME_INDEX_TABLE_str[row, 1];
                // An empty model list means the row applies to every model. Otherwise the
                // singleton decides whether the radio's Model is in the comma-separated list. For
                // example, "setup_vibrate_details" maps to 6 when PATRIOT_PORTABLE is accepted and
                // to 328 when FREON_PORTABLE, WOLVERINE or FRODO is accepted. Any other model gets
                // no entry for that name.
                if (string.IsNullOrEmpty(models) || ModelHandlerFactorySingleton.GetInstance().InModelList(model, models))
                {
                    // An empty range means the row applies to any version. Otherwise the Version
                    // string is checked against a range written as "low-high" in the table, such
                    // as "709-9999".
                    if (string.IsNullOrEmpty(versionRange) || ModelHandlerFactorySingleton.GetInstance().InVersionRange(version, versionRange))
                    {
                        // A row with an empty name or index never reaches the map, so
                        // Convert.ToInt32 is never given an empty string.
                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(index))
                        {
                            // The index column must contain decimal digits. Text that is not a
                            // number would make Convert.ToInt32 throw, and the whole call would
                            // fail.
                            int value = Convert.ToInt32(index);
                            // When several rows share a name, the first row that passes both
                            // filters wins. For example, a MONTE radio whose version is accepted
                            // for "709-1249" maps "favorite_talkgroups" to 476, and the later 582
                            // row is ignored. If the version is accepted only for "1250-9999", the
                            // 582 row is the first match instead.
                            if (!menuConfigList.ContainsKey(name))
                            {
                                menuConfigList.Add(name, value);
                            }
                        }
                    }
                }
            }
            // The map may be empty, for example when no filtered row applies. The callers then
            // loop zero times and change nothing.
            return menuConfigList;
        }

        /// <summary>
        /// 写入菜单配置的可见状态
        /// </summary>
        /// <param name="self"></param>
        public static void Set_menu_cfg(INode self)
        {
            // Mirror of Get_menu_cfg. It walks the same filtered map but writes the node's boolean
            // fields into the radio's menu_cfg rows.
            if (self == null)
            {
                return;
            }

            // This is the same read-write (rw) path that Get_menu_cfg reads, so a Get followed by
            // a Set with no changes writes back the same flags.
            IRecSet menu_set = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/menu_cfg") as IRecSet;
            // The map is rebuilt here rather than shared. If the document's Model or Version
            // changed between a Get and a Set, the two calls may target different rows for the
            // same name.
            Dictionary<string, int> menuConfigList = GetMenuConfigList(self);
            if (menuConfigList == null || menu_set == null)
            {
                return;
            }

            foreach (var key in menuConfigList.Keys)
            {
                // Only names that exist on self as boolean fields are written. Rows for other
                // names keep their current "visible" value.
                IBoolField boolField = self.GetChild(key) as IBoolField;
                if (boolField != null)
                {
                    int value = menuConfigList[key];
                    // The row is selected by position, as in Get_menu_cfg. If the "visible" field
                    // is missing or not boolean, that row is skipped.
                    IBoolField outField = menu_set[value].GetField("visible") as IBoolField;
                    if (outField != null)
                    {
                        // This is the write direction: the node's field value replaces the radio's
                        // stored visibility for that menu row.
                        outField.CPValue = boolField.CPValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the current value of the folder-list field from the read-only (ro) menu_cfg
        /// branch, not from the rw record set used above.
        /// </summary>
        public static object Get_Folder_List(IField self)
        {
            // The path is absolute from the document root, so the result does not depend on where
            // self sits in the tree.
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/group_setup_my_groups_folder_list");
            if (field != null)
            {
                return field.CPValue;
            }
            // A missing field yields boxed boolean false rather than null. Callers therefore
            // always get a non-null object.
            return false;
        }

        /// <summary>
        /// Same pattern as Get_Folder_List, reading the favorites folder-list entry of the
        /// read-only branch. It returns false when that path is absent.
        /// </summary>
        public static object Get_Favorite_Items_List(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/favorites_folder_list");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Reads the shortcuts entry from the read-only branch. It returns false when the path does
        /// not resolve to a field.
        /// </summary>
        public static object Get_Shortcut_List(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/shortcuts");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Reads the contacts entry from the read-only branch, falling back to false.
        /// </summary>
        public static object Get_Menu_Contact_List(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/contacts");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Reads the messages_additional_address entry from the read-only branch. The method name
        /// differs from the path's last segment, but only this path is read.
        /// </summary>
        public static object Get_Menu_messages_select_additional_address_alias_list(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/messages_additional_address");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Reads the security_covert_mode entry from the read-only branch, not a covert-mode
        /// vibrate entry, and returns false when it is missing.
        /// </summary>
        public static object Get_security_covert_mode_vibrate(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/security_covert_mode");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Reads the setup_vibrate entry from the read-only branch, falling back to false.
        /// </summary>
        public static object Get_setup_vibrate(IField self)
        {
            IField field = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/setup_vibrate");
            if (field != null)
            {
                return field.CPValue;
            }
            return false;
        }

        /// <summary>
        /// Each row holds a menu name, its decimal row position in menu_cfg, an optional
        /// comma-separated model list and an optional "low-high" version range. Empty filter
        /// columns mean the row always applies. Row order matters, because GetMenuConfigList keeps
        /// the first matching row for each name. Some names repeat, and their rows are separated by
        /// model list or version range.
        /// </summary>
        private static readonly string[,] MENU_CONFIG_NAME_INDEX_TABLE_str = new string[,] {{"dialer","28","MONTE,MONTE_PLUS","908-9999"}, 
 {"favorite_contacts","477","MONTE,MONTE_PLUS","709-9999"}, 
 {"favorite_talkgroups","476","MONTE,MONTE_PLUS","709-1249"}, 
 {"favorite_talkgroups","582","MONTE,MONTE_PLUS","1250-9999"}, 
 {"favorite_talkgroups_select_tgs","476","MONTE,MONTE_PLUS","1250-9999"}, 
 {"favorite_talkgroups_edit_tgs","329","MONTE,MONTE_PLUS","1250-9999"}, 
 {"tg_folders","478","MONTE,MONTE_PLUS","709-9999"}, 
 {"extended_folders","557","MONTE,MONTE_PLUS","950-9999"}, 
 {"dmo_config","514","MONTE,MONTE_PLUS","709-9999"}, 
 {"dmo_config","514","PAGER","1261-9999"}, 
 {"bluetooth_devices","482","MONTE,MONTE_PLUS","709-9999"}, 
 {"scanning","87","MONTE,MONTE_PLUS","709-9999"}, 
 {"select_scan_list","86","MONTE,MONTE_PLUS","709-9999"}, 
 {"set_time","166","MONTE,MONTE_PLUS","709-9999"}, 
 {"set_offset","167","MONTE,MONTE_PLUS","709-9999"}, 
 {"set_date","168","MONTE,MONTE_PLUS","709-9999"}, 
 {"messages","1","",""}, 
 {"messages_new","31","",""}, 
 {"messages_inbox","32","",""}, 
 {"messages_outbox","182","",""}, 
 {"messages_rms_box","252","",""}, 
 {"messages_co_box","183","",""}, 
 {"messages_templates","33","",""}, 
 {"messages_predefined","34","",""}, 
 {"messages_send_status","35","",""}, 
 {"messages_send_rms_fms","371","",""}, 
 {"messages_additional_address","370","",""}, 
 {"messages_additional_address_enabled","464","",""}, 
 {"messages_select_additional_address","465","",""}, 
 {"messages_select_additional_address_new_address","466","",""}, 
 {"messages_wap_box","253","",""}, 
 {"callout_availability","373","",""}, 
 {"contacts","30","",""}, 
 {"contacts_new","439","",""}, 
 {"camera","327","",""}, 
 {"pictures","330","",""}, 
 {"bluetooth","331","",""}, 
 {"browser","133","",""}, 
 {"man_down","241","",""}, 
 {"security","3","",""}, 
 {"security_pin_protect","19","",""}, 
 {"security_change_code","38","",""}, 
 {"security_keylock_setup","39","",""}, 
 {"security_keylock_setup_lock_keypad","467","PATRIOT_PORTABLE,FRODO,MONTE,MONTE_PLUS,NEXTEX,LEO,ARAGORN,WOLVERINE,BOROMIR,BOROMIR_PLUS,BOROMIR_REFRESH",""}, 
 {"security_keylock_setup_automatic_lock","468","",""}, 
 {"security_keylock_setup_delay","469","",""}, 
 {"security_keylock_setup_start_locked","470","",""}, 
 {"security_air_encrypt","40","",""}, 
 {"security_k_validity","41","",""}, 
 {"security_tmsck_validity","42","",""}, 
 {"security_dmsck_validity","205","",""}, 
 {"security_dmo_sck","206","",""}, 
 {"security_covert_mode","136","",""}, 
 {"security_covert_mode_vibrate","138","",""}, 
 {"security_remote_ctrl","250","",""}, 
 {"setup","4","",""}, 
 {"setup_vibrate","5","",""}, 
 {"setup_vibrate_details","6","PATRIOT_PORTABLE",""}, 
 {"setup_vibrate_details","328","FREON_PORTABLE,WOLVERINE,FRODO",""}, 
 {"setup_vibrate_details_duplex_calls","7","",""}, 
 {"setup_vibrate_details_simplex_calls","196","",""}, 
 {"setup_vibrate_details_group_calls","8","",""}, 
 {"setup_vibrate_details_vibe_msgs","9","",""}, 
 {"setup_vibrate_details_timeout_warning","289","",""}, 
 {"setup_vibrate_details_in_lst","290","",""}, 
 {"setup_vibrate_details_txi_mode","291","",""}, 
 {"setup_vibrate_details_dmo_diff_call_src","292","",""}, 
 {"setup_vibrate_details_ongoing_ete_provisioning","293","",""}, 
 {"setup_vibrate_details_call_waiting","294","",""}, 
 {"setup_vibrate_details_bsi_indvl_call_setup_ack","295","",""}, 
 {"setup_vibrate_details_mail_sent","296","",""}, 
 {"setup_vibrate_details_wap_push_sds_rcvd","475","",""}, 
 {"setup_vibrate_details_emergency_rcvd","297","",""}, 
 {"setup_vibrate_details_emergency_init","298","",""}, 
 {"setup_vibrate_details_man_down","299","",""}, 
 {"setup_vibrate_details_low_battery","300","",""}, 
 {"setup_vibrate_details_call_out_alerts","301","",""}, 
 {"setup_ring_style","10","",""}, 
 {"setup_ring_style_tmo_duplex","200","",""}, 
 {"setup_ring_style_tmo_simplex","185","",""}, 
 {"setup_ring_style_dmo_simplex","364","",""}, 
 {"setup_set_volume","63","",""}, 
 {"setup_set_volume_speaker","302","",""}, 
 {"setup_set_volume_earpiece","303","",""}, 
 {"setup_language","11","",""}, 
 {"setup_data_setup","13","",""}, 
 {"setup_audio","169","",""}, 
 {"setup_audio_audio_profile","170","",""}, 
 {"setup_extra_loud_accry","555","WOLVERINE","1110-9999"}, 
 {"setup_audio_howling_supr","171","",""}, 
 {"setup_audio_noise_suppr","550","WOLVERINE","1113-9999"}, 
 {"setup_audio_audio_toggle","14","",""}, 
 {"setup_audio_volume_adj","203","",""}, 
 {"setup_tones","15","",""}, 
 {"setup_tones_keypad_tone","16","",""}, 
 {"setup_tones_all_tones","17","",""}, 
 {"setup_tones_talk_permit","18","",""}, 
 {"setup_tones_clear_to_send","103","",""}, 
 {"setup_tones_periodic_tone","202","",""}, 
 {"setup_tones_periodic_tone_alert","440","",""}, 
 {"setup_tones_periodic_tone_period","441","",""}, 
 {"setup_tones_dptt","242","",""}, 
 {"setup_tones_dptt_dptt_mode","243","",""}, 
 {"setup_tones_dptt_tone_style","244","",""}, 
 {"setup_display","64","",""}, 
 {"setup_display_flip_display","442","",""}, 
 {"setup_display_font_level","444","",""}, 
 {"setup_display_large_idle_font","443","",""}, 
 {"setup_display_extra_zoom","446","",""}, 
 {"setup_display_extended_status_area","445","",""}, 
 {"setup_display_screen_saver","447","",""}, 
 {"setup_display_backlight","448","",""}, 
 {"setup_display_brightness","449","",""}, 
 {"setup_display_lcd_off","450","",""}, 
 {"setup_display_top_lcd_off","451","",""}, 
 {"setup_display_wallpaper","452","",""}, 
 {"setup_display_contrast","453","",""}, 
 {"setup_time_and_date","151","",""}, 
 {"setup_time_and_date_display","152","",""}, 
 {"setup_time_and_date_format","157","",""}, 
 {"setup_time_and_date_set","165","",""}, 
 {"setup_time_and_date_system_update","201","",""}, 
 {"setup_accessory_type","304","",""}, 
 {"setup_volume_cntrl","307","",""}, 
 {"setup_energy_economy","123","",""}, 
 {"setup_energy_economy_ee_status","124","",""}, 
 {"setup_energy_economy_ee_selection","125","",""}, 
 {"setup_book_on_setup","181","",""}, 
 {"setup_rotary_knob","254","",""}, 
 {"setup_rotary_knob_mode","255","",""}, 
 {"setup_rotary_knob_mode_dual","262","",""}, 
 {"setup_rotary_knob_mode_volume","263","",""}, 
 {"setup_rotary_knob_mode_scroll","264","",""}, 
 {"setup_rotary_knob_rotary_lock","256","",""}, 
 {"setup_rotary_knob_rotary_lock_locked","270","",""}, 
 {"setup_rotary_knob_rotary_lock_unlocked","271","",""}, 
 {"setup_rotary_knob_rotary_lock_disabled","272","",""}, 
 {"setup_rotary_knob_in_keypad_lock","257","",""}, 
 {"setup_rotary_knob_in_keypad_lock_lock_none","273","",""}, 
 {"setup_rotary_knob_in_keypad_lock_lock_volume","274","",""}, 
 {"setup_rotary_knob_in_keypad_lock_lock_scroll","275","",""}, 
 {"setup_rotary_knob_in_keypad_lock_lock_both","276","",""}, 
 {"setup_rotary_knob_wrap_around","258","",""}, 
 {"setup_rotary_knob_scroll_range","259","",""}, 
 {"setup_rotary_knob_confirm_tg_sel","260","",""}, 
 {"setup_rotary_knob_function_keys","261","",""}, 
 {"setup_rotary_knob_function_keys_auto","267","",""}, 
 {"setup_rotary_knob_function_keys_volume_adjustment","268","",""}, 
 {"setup_rotary_knob_function_keys_otb_function","269","",""}, 
 {"setup_rf_power","207","",""}, 
 {"setup_accry_setup","281","FREON_PORTABLE,WOLVERINE,PATRIOT_PORTABLE",""}, 
 {"setup_accry_setup","385","FRODO",""}, 
 {"setup_accry_setup_core_rsmphf","282","",""}, 
 {"setup_accry_setup_core_earpiece","283","",""}, 
 {"setup_accry_setup_other_rsmphf","287","",""}, 
 {"setup_accry_setup_other_earpiece","288","",""}, 
 {"setup_accry_setup_rsm_earpiece","284","",""}, 
 {"setup_accry_setup_bluetooth_headset","369","",""}, 
 {"setup_accry_setup_auth_rsm","560","WOLVERINE","1200-9999"}, 
 {"setup_accry_setup_auth_earpphf","561","WOLVERINE","1200-9999"}, 
 {"setup_ch_accry_setup","386","",""}, 
 {"setup_ch_accry_setup_front_head","387","",""}, 
 {"setup_ch_accry_setup_secondary","388","",""}, 
 {"setup_ch_accry_setup_back_head","389","",""}, 
 {"setup_ch_accry_setup_visor_mic","390","",""}, 
 {"setup_ch_accry_setup_speaker_sel","391","",""}, 
 {"setup_ch_accry_setup_mic_cradle","392","",""}, 
 {"setup_ch_accry_setup_ext_cradle","393","",""}, 
 {"setup_transceiver_accry_setup","394","",""}, 
 {"setup_transceiver_accry_setup_visor_rear_mic","395","",""}, 
 {"setup_transceiver_accry_setup_handset_rear","396","",""}, 
 {"setup_transceiver_accry_setup_fist_mic_rear","397","",""}, 
 {"setup_transceiver_accry_setup_ext_speak_rear","398","",""}, 
 {"setup_carkit_settings","335","",""}, 
 {"setup_carkit_spkr_on_off","336","",""}, 
 {"setup_carkit_horn_and_lights","339","",""}, 
 {"setup_carkit_vibrate","342","",""}, 
 {"setup_carkit_display","345","",""}, 
 {"setup_carkit_display_flip_display","454","",""}, 
 {"setup_carkit_display_backlight","455","",""}, 
 {"setup_carkit_display_brightness","456","",""}, 
 {"setup_carkit_display_lcd","457","",""}, 
 {"setup_carkit_accry_setup","346","",""}, 
 {"setup_carkit_accry_setup_gcai","347","",""}, 
 {"setup_carkit_accry_setup_visor","348","",""}, 
 {"setup_carkit_accry_setup_speaker","349","",""}, 
 {"setup_usb_settings","334","",""}, 
 {"group_setup","20","",""}, 
 {"group_setup_scan","21","",""}, 
 {"group_setup_scan_scanning","22","",""}, 
 {"group_setup_scan_active_list","84","",""}, 
 {"group_setup_scan_scan_lists","85","",""}, 
 {"group_setup_my_groups","29","",""}, 
 {"group_setup_my_groups_new_folder","436","",""}, 
 {"group_setup_my_groups_folder_list","437","",""}, 
 {"group_setup_my_groups_folder_list_new_group","438","",""}, 
 {"group_setup_operations_parameters","350","",""}, 
 {"group_setup_operations_parameters_startup","351","",""}, 
 {"group_setup_operations_parameters_homegroup_startup","355","",""}, 
 {"group_setup_operations_parameters_homegroup_switch","358","",""}, 
 {"group_setup_operations_parameters_tmo_homegroup","362","",""}, 
 {"group_setup_operations_parameters_dmo_homegroup","363","",""}, 
 {"favorites","329","PATRIOT_PORTABLE,PATRIOT_MOBILE_E,FRODO,NEXTEX,LEO,ARAGORN,WOLVERINE,BOROMIR,BOROMIR_PLUS,BOROMIR_REFRESH,PAGER",""}, 
 {"favorites","329","MONTE,MONTE_PLUS","0-1249"}, 
 {"favorites_new_folder","433","",""}, 
 {"favorites_folder_list","434","",""}, 
 {"favorites_folder_list_add_item","435","",""}, 
 {"my_info","23","",""}, 
 {"my_info_my_private_num","92","",""}, 
 {"my_info_group_info","540","",""}, 
 {"my_info_my_phone_num","93","",""}, 
 {"my_info_service_page","210","",""}, 
 {"my_info_storage_info","333","",""}, 
 {"my_info_battery","332","",""}, 
 {"recent_calls","24","",""}, 
 {"recent_calls_dialed","94","",""}, 
 {"recent_calls_received","95","",""}, 
 {"recent_calls_missed","96","",""}, 
 {"shortcuts","83","",""}, 
 {"shortcuts_new_entry","458","",""}, 
 {"rui","178","",""}, 
 {"networks","25","",""}, 
 {"networks_network_selection","26","",""}, 
 {"networks_network_selection_sel_network","101","",""}, 
 {"networks_network_selection_any_network","99","",""}, 
 {"networks_tg_net_sel","407","",""}, 
 {"networks_tg_net_sel_select_tg_network","409","",""}, 
 {"networks_tg_net_sel_prefer_tg_network","410","",""}, 
 {"networks_tg_net_sel_any_tg_network","411","",""}, 
 {"networks_trunked_mode","97","",""}, 
 {"networks_direct_mode","98","",""}, 
 {"networks_repeater_mode","213","",""}, 
 {"networks_gateway_mode","214","",""}, 
 {"networks_txi","27","",""}, 
 {"location","106","",""}, 
 {"location_position","107","",""}, 
 {"location_interface","108","",""}, 
 {"location_testpage","109","",""}, 
 {"location_accuracy","130","",""}, 
 {"packet_data","118","",""}, 
 {"packet_data_sent","119","",""}, 
 {"packet_data_received","120","",""}, 
 {"packet_data_bandwidth","121","",""}, 
 {"packet_data_encryption","122","",""}, 
 {"packet_data_failed_transfer","311","",""}, 
 {"crypto_menu","215","",""}, 
 {"crypto_menu_crypto_function","216","",""}, 
 {"crypto_menu_clear_call_alarm","219","",""}, 
 {"crypto_menu_clear_call_alarm_simplex","316","",""}, 
 {"crypto_menu_clear_call_alarm_duplex","320","",""}, 
 {"crypto_menu_upd_encr_keys","222","",""}, 
 {"crypto_menu_opta_filter","225","",""}, 
 {"crypto_menu_crypto_registr","226","",""}, 
 {"crypto_menu_audio_settings","228","",""}, 
 {"crypto_menu_dmo_encr_mode","231","",""}, 
 {"crypto_menu_show_opta","224","",""}, 
 {"crypto_menu_sds_encr_mode","234","",""}, 
 {"crypto_menu_sds_encr_mode_individual_sds","235","",""}, 
 {"crypto_menu_sds_encr_mode_group_sds","238","",""}, 
 {"services","312","",""}, 
 {"services_disaster_alert","313","",""}, 
 {"services_announcement_call","314","",""}, 
 {"services_assistance_call","315","",""}, 
 {"tcvsel","372","",""}, 
 {"tcvsel_primary","431","",""}, 
 {"tcvsel_secondary","432","",""}, 
 {"setup_default_settings","399","",""}, 
 {"individual_setup_trunked_mode","420","",""}, 
 {"setup_call_waiting","459","",""}, 
 {"setup_call_forwarding","460","",""}, 
 {"individual_setup","461","",""}, 
 {"individual_setup_gateway_mode","462","",""}, 
 {"individual_setup_gateway_mode_forwarding_address","463","",""}, 
 {"location_backlog","494","FREON_PORTABLE,WOLVERINE,FRODO","711-9999"}, 
 {"location_backlog_enablement","495","FREON_PORTABLE,WOLVERINE,FRODO","711-9999"}, 
 {"location_backlog_reports","498","FREON_PORTABLE,WOLVERINE,FRODO","711-9999"}, 
 {"location_backlog_delete_all","499","FREON_PORTABLE,WOLVERINE,FRODO","711-9999"}, 
 {"user_profiles","515","PAGER","751-9999"}, 
 {"keypad_lock_auto_on_off","521","PAGER","751-9999"}, 
 {"keypad_lock_start_locked_on_off","522","PAGER","751-9999"}, 
 {"covert_mode_vibrate_on_off","523","PAGER","751-9999"}, 
 {"keypad_tone_on_off","525","PAGER","751-9999"}, 
 {"all_tones_on_off","526","PAGER","751-9999"}, 
 {"periodic_tone_alert_on_off","527","PAGER","751-9999"}, 
 {"periodic_tone_period_setting","528","PAGER","751-9999"}, 
 {"large_idle_font_on_off","529","PAGER","751-9999"}, 
 {"font_level_setting","530","PAGER","751-9999"}, 
 {"screen_saver_activate","531","PAGER","751-9999"}, 
 {"backlight_activate","532","PAGER","751-9999"}, 
 {"brightness_level","533","PAGER","751-9999"}, 
 {"auto_brightness_on_off","534","PAGER","751-9999"}, 
 {"wallpaper_on_off","536","PAGER","751-9999"}, 
 {"gps_storage_on_off","537","PAGER","751-9999"}, 
 {"bsi_individual_sds_encryption_setting","538","PAGER","751-9999"}, 
 {"bsi_group_sds_encryption_setting","539","PAGER","751-9999"}, 
 {"keypad_lock_delay_setting","541","PAGER","751-9999"}, 
 {"keypad_lock_setting","542","PAGER","751-9999"}, 
 {"set_volume","543","PAGER","751-9999"}, 
 {"display_setting","544","PAGER","751-9999"}, 
 {"security_keylock_setup_lock_keypad","545","PAGER","751-9999"},
};
    }
}
