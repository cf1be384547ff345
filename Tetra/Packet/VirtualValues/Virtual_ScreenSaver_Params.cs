/*
 * Supplies values for screen saver virtual fields. Two getters return a force_logo field path, but
 * only when the document holds a field at that path. Most of the others return fixed width or
 * height numbers once the field belongs to a document. The default visible, default enabled and
 * 54006 enabled getters share IsProfileIncludeScreenSaver, which checks whether the profile's
 * groups reach either force_logo path.
 */
namespace Tetra.Packet.VirtualValues
{
	using BELVEVEX.DL;
	using BELVEVEX.DL.Interface;
	using Tetra.Packet.Constraints;
	using Tetra.ProfileHandler;

	internal class Virtual_ScreenSaver_Params
	{
		/// <summary>
		/// Two locations of the force_logo field, one under the ergo block and one under the
		/// synergy UIS block; IsProfileIncludeScreenSaver tests both.
		/// </summary>
		private const string CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH = "/cp_all_t/cp_ergo_block/ergo_data/bitmaps/force_logo";
		private const string CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH_NGCH = "/cp_all_t/cp_synergy_uis_block/synergy_uis_data/force_logo";

		
		public static object Get_ScreenSaver_Params_fileld_path(IField self)
		{
			// Null comes back when this document has no field at that path, so a caller gets a
			// path only for a field that exists.
			if (self.GetField(CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH) == null)
			{
				return null;
			}
			return CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH;
		}
		public static object Get_ScreenSaver_Params_fileld_path_NGCH(IField self)
		{
			if (self.GetField(CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH_NGCH) == null)
			{
				return null;
			}
			return CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH_NGCH;
		}

		public static object Get_ScreenSaver_Params_Width130(IField self)
		{
			// A field with no document gets null instead of the fixed number.
			if (self.Document == null)
            {
				return null;
            }
			return 130;
		}
		public static object Get_ScreenSaver_Params_Width0(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 0;
		}
		
		public static object Get_ScreenSaver_Params_Width640(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 640;
		}
		public static object Get_ScreenSaver_Params_Height480(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 480;
		}

		public static object Get_ScreenSaver_Params_Width240(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 240;
		}
		public static object Get_ScreenSaver_Params_Height320(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 320;
		}

		public static object Get_ScreenSaver_Params_Height90(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 90;
		}
		public static object Get_ScreenSaver_Params_Width320(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 320;
		}
		public static object Get_ScreenSaver_Params_Height240(IField self)
		{
			if (self.Document == null)
			{
				return null;
			}
			return 240;
		}

		/// <summary>
		/// The default visible and enabled value follows whether the profile
		/// includes a group that covers the screen saver field.
		/// </summary>
		public static object Get_ScreenSaver_Params_DefaultVisible(IField self)
		{
			return IsProfileIncludeScreenSaver(self.Document);
		}
		public static object Get_ScreenSaver_Params_DefaultEnabled(IField self)
		{
			return IsProfileIncludeScreenSaver(self.Document);
		}
		/// <summary>
		/// screen saver enabled state for a special sku (54006)
		/// </summary>
		public static object Get_ScreenSaver_Params_Enabled_54006(IField self)
        {
			// Both conditions must hold, and the && skips the profile group lookup when the
			// control head check fails.
			return Constraint_ScreenSaver.EnabledByControlHeadType(self) && IsProfileIncludeScreenSaver(self.Document);
        }

		private static bool IsProfileIncludeScreenSaver(IDLDocument doc)
		{
             ProfileDocument proDoc = doc as ProfileDocument;
            // A document that is not a ProfileDocument counts as including the screen saver.
            if (proDoc == null)
            {
                return true;
            }

			// The group query is built from the document's radio version, its model and whether it
			// is a Zeon codeplug.
			ProfileGroupQuery groupQuery = new ProfileGroupQuery(doc.RadioInfor.Version, doc.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(doc));
			foreach (string idProfile in groupQuery.FilterCloneGroups(proDoc.GroupList, true))
	        {
		        foreach (string path in groupQuery.GetDestinationList4Group(idProfile))
                {                     
			         // A destination matches when it is a prefix of either path; for example,
			         // "/cp_all_t/cp_ergo_block" covers the first. Ordinal comparison keeps
			         // culture rules out of the match.
			         if (CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH.StartsWith(path, System.StringComparison.Ordinal) || CP_ERGO_BLOCK_SCREEN_SAVER_FIELD_PATH_NGCH.StartsWith(path, System.StringComparison.Ordinal))
                    {
				        return true;
			        }
                }
            }
            // Reached only when no filtered group has a destination covering either path.
            return false;
        }		
	}
}
