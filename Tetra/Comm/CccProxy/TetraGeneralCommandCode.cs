/*
 * Numbers the commands a general device operation can carry, in regions for passwords, keys and
 * FDT, radio, repeater and AT commands.
 */
namespace Tetra.Comm.CccProxy
{
    /// <summary>
    /// Commands of IDeviceOperations.GeneralOperation; the input and output of each are the
    /// binary-serialized objects named in DeviceProxy.
    /// </summary>
    public enum TetraGeneralCommandCode
    {
        NONE = 0,
        #region Password
        /// <summary>
        /// Only NONE has an explicit value, and the regions do not restart the count, so each
        /// member takes the next integer: ACCESS_REQUEST is 1, READ_KEYS 5, SWITCHMODE_NO_WAIT 15.
        /// Inserting a member mid-list renumbers every member after it.
        /// </summary>
        ACCESS_REQUEST,
        DENY_REQUEST,
        SET_PASSWD,
        GET_SBEP_STATUS,
        #endregion
        #region Keys and FDT
        READ_KEYS,
        WRITE_KEYS,
        ERASE_KEYS,
        BEGIN_UPDATE_FDT,
        END_UPDATE_FDT,
        MIGRATE_FDT,
        TEST_FDT_COMMAND,
        CLEAN_CORRUPTED_FLAG,
        SET_CORRUPTED_FLAG,
        RESTORE_PDV2_RADIO,
        #endregion
        #region Radio
        SWITCHMODE_NO_WAIT,
        OPEN_PIPE,
        CLOSE_PIPE,
        READ_RADIO_INFO,
        GET_GEMSTONE_PLATFORM_INFO,
        FLASH_REGION_OPERATION,
        COLLECT_PICTURES,
        PUSH_PICTURES,
        #endregion
        #region Repeater / RP
        GET_RP_VERSION,
        VERIFICATION_REQUEST_REPLY,
        STATUS_INDICATION,
        GET_TERMINAL_ID,
        GET_MULTI_ID,
        #endregion
        #region AT commands
        /// <summary>
        /// AT_RESET_RADIO is 28, and the AT block ends with AT_RETRIEVE_ARCHIVED_CALLOUT at 40, the
        /// highest value.
        /// </summary>
        AT_RESET_RADIO,
        AT_EXECUTE_CUST_CMD,
        AT_READ_EMERGENCY_STATUS,
        AT_GET_DEVICE_MODE,
        AT_SET_RP_STATE,
        AT_BATTERY_STATUS,
        AT_READ_RADIO_MANU_INFO,
        AT_GET_DMS,
        AT_ERASE_DMS,
        AT_CHANGE_DMS_CODE,
        AT_RETRIEVE_MOBILITY_LOG,
        AT_RETRIEVE_SDS_MSG,
        AT_RETRIEVE_ARCHIVED_CALLOUT,
        #endregion
    }
}
