using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// Each accessor rebuilds the callout_alert_issi_ind path from this field's first cursor index,
    /// so the interface row number must equal the user_profile index.
    /// </summary>
    public static class UserProfile
    {
        /// <summary>
        /// Returns the stored severity level chosen by the digits in this field's name, e.g. a
        /// field named severity_level3 reads severity_level[3].
        /// </summary>
        public static Object Get_callout_alert_issi_ind_severity_level(IField self)
        {
            //We need to extract the severity level index from the name of the field
            int sevlevelindex = int.Parse(((INode)self).Name.Replace("severity_level", ""));
            // A second cursor index other than 0 is not backed by stored data, so 0 is returned in
            // its place.
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            if (self.Cursor[1] != 0)
                return 0;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}[{2}]", path, "severity_level", sevlevelindex);
            // If the path does not resolve, subject is null and the read throws.
            IField subject = (IField)(((INode)self).GetField(path) as IRangeField);

            return Convert.ToInt32(subject.CPValue);
        }

        /// <summary>
        /// The passed value is ignored; what gets stored is the absolute index of the selected
        /// reference entry.
        /// </summary>
        public static void Set_callout_alert_issi_ind_severity_level(IField self, Object val)
        {
            //We need to extract the severity level index from the name of the field
            int sevlevelindex = int.Parse(((INode)self).Name.Replace ("severity_level", ""));
            
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            // Writes at a second cursor index other than 0 are silently dropped, matching the
            // getter that returns 0 there.
            if (self.Cursor[1] != 0)
                return;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}[{2}]", path, "severity_level", sevlevelindex);
            

            // Both CPValue and Value are set so the stored value and the range field's own value
            // agree.
            IRangeField subject = ((INode) self).GetField(path) as IRangeField;
            var refField = self as IRefField;
            ((IField)subject).CPValue = refField.AbsIndex;
            subject.Value = refField.AbsIndex;
        }

        /// <summary>
        /// Same cursor rule as the severity level accessors, for the single storm_plan field.
        /// </summary>
        public static Object Get_callout_alert_issi_ind_storm_plan(IField self)
        {
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            if (self.Cursor[1] != 0)
                return 0;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}", path, "storm_plan");

            IField subject = (IField)(((INode)self).GetField(path) as IRangeField);

            return Convert.ToInt32(subject.CPValue);
        }

        /// <summary>
        /// Stores the reference's absolute index, not val, in both CPValue and Value.
        /// </summary>
        public static void Set_callout_alert_issi_ind_storm_plan(IField self, Object val)
        {
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            if (self.Cursor[1] != 0)
                return;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}", path, "storm_plan");

            IRangeField subject = ((INode) self).GetField(path) as IRangeField;
            var refField = self as IRefField;
            ((IField)subject).CPValue = refField.AbsIndex;
            subject.Value = refField.AbsIndex;
        }

        /// <summary>
        /// Same cursor rule as storm_plan, for the test field.
        /// </summary>
        public static Object Get_callout_alert_issi_ind_test(IField self)
        {
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            if (self.Cursor[1] != 0)
                return 0;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}", path, "test");

            IField subject = (IField)(((INode)self).GetField(path) as IRangeField);

            return Convert.ToInt32(subject.CPValue);
        }

        /// <summary>
        /// Stores the reference's absolute index, not val, in both CPValue and Value.
        /// </summary>
        public static void Set_callout_alert_issi_ind_test(IField self, Object val)
        {
            int userProfileIndex = self.Cursor[0]; // We will use the same cursor information to derive the corresponding
            if (self.Cursor[1] != 0)
                return;

            String path = String.Format("/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile[{0}]/indication/callout_alert_issi_ind", userProfileIndex);
            path = String.Format("{0}/{1}", path, "test");

            IRangeField subject = ((INode) self).GetField(path) as IRangeField;
            var refField = self as IRefField;
            ((IField)subject).CPValue = refField.AbsIndex;
            subject.Value = refField.AbsIndex;
        }
       
    }
}
