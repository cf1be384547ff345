namespace BELVEVEX.DL.Exceptions
{
    /// <summary>One-touch-button function ids that refer to a TMO talkgroup (same numbers as TetraOTBFunctionID).</summary>
    public enum TMO_OneTouch_function_ID
    {
        /// <summary>Status to a group (OtbFunctionId_STATUS): group_status_short_subscriber_identity refers to the talkgroup.</summary>
        TMO_GROUP_STATUS = 5,
        /// <summary>Change/select talkgroup (OtbFunctionId_TG_SELECT): index_change_tg refers to the talkgroup.</summary>
        TMO_CHANGE_SELECT_TG_SSI = 7
    }
}
