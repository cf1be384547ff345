namespace Tetra.Functional.Util
{
    /// <summary>
    /// Codeplug paths of the screen-saver image: the tiering flag that shows the feature, the
    /// flag that enables it, and the virtual field whose value is the path of the field holding
    /// the image bytes (resolved by 007's Virtual_ScreenSaver_Params for the ergo and NGCH layouts).
    /// </summary>
    public static class ScreenSaverUtil
    {
        public const string SCREEN_SAVER_VISIABLE_PATH = "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/screen_saver_enabled";

        public const string SCREEN_SAVER_ENABLE_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/screen_saver_activate";

        public const string SCREEN_SAVER_FILED_PATH = "/cp_all_t/cp_ergo_block/ergo_data/rw/screen_saver_params/fileld_path";
    }
}
