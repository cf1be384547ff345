using System;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constants;
using Tetra.Comm.Interfaces;

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// Copies between the flat stored list of folder elements and the row by column grid shown in
    /// the interface.
    /// </summary>
    public static class VirtualExtendedFolders
    {
        public static void Get_ExtendedFoldersStructure(ISet self)
        {
            int IndexUpdatedInVCP = 0; //Which item index in table we are about to update.
            // The column count comes from the first row, so every row is assumed to have the same
            // width.
            int MaxColumnsPerRow = ((INode)self).Children[0].Children[0].Children.Length;

            // General Logic - For each extended_folders_element we got from Dl, find the proper destination extended_folders_element
            foreach (INode Destnative_extended_folders_elements in ((INode)((INode)self).GetSet("/cp_all_t/cp_extended_folders_block/extended_folders/extended_folders_elements")).Children)
            {
                object Sourcetype = Destnative_extended_folders_elements.GetField("type").CPValue;
                object Sourceindex = Destnative_extended_folders_elements.GetField("index").CPValue;

                // The first element with a null type or index ends the copy; grid cells after it
                // keep their old contents.
                if (Sourcetype == null || Sourceindex == null) //no need to parse further, we got all possible data.
                    return;

                // Flat position to grid cell, e.g. with 4 columns position 9 goes to row 2, column
                // 1.
                INode DestNode = ((INode)self).Children[IndexUpdatedInVCP / MaxColumnsPerRow].Children[0].Children[IndexUpdatedInVCP % MaxColumnsPerRow];

                    //Fill in whatever data we got from ARC in order to show Ergo GUI.
                    DestNode.GetField("type").CPValue = Sourcetype;
                    DestNode.GetField("index").CPValue = Sourceindex;

                IndexUpdatedInVCP++;
            }
        }

        /// <summary>
        /// Flattens the grid back into the stored list row by row and records how many favourites
        /// each row holds.
        /// </summary>
        public static void Set_ExtendedFoldersStructure(ISet self)
        {
            int IndexUpdatedInVCP = 0; //Which item index in table we are about to substitute.
            String MaxColumnsNumberPath = "/cp_all_t/cp_extended_folders_block/extended_folders/extended_folders_head/folder_info[0]/max_num_of_favorite_elements"; //Get a Query string.
            // The column count is read from folder_info[0] only and is used to work out the row
            // for every folder_info entry.
            int MaxColumnsNumber = Convert.ToInt32(((IField)(((INode) self).GetField(MaxColumnsNumberPath) as IRangeField))?.CPValue); //Get the Max Columns per row Number.

            // General Logic - For each extended_folders_element we got from VCP, find the proper destination extended_folders_element
            foreach (INode row in ((INode)self).Children) 
            {
                int instanceCount = 0;
                foreach (INode cols in row.Children[0].Children)
                {
                    object Sourcetype = cols.GetField("type").CPValue;
                    object Sourceindex = cols.GetField("index").CPValue;

                    // Assumes the stored list holds at least rows times columns elements;
                    // otherwise the index runs past its end.
                    INode DestNode = ((INode)((INode)self).GetSet("/cp_all_t/cp_extended_folders_block/extended_folders/extended_folders_elements")).Children[IndexUpdatedInVCP];
                    DestNode.GetField("type").CPValue = Sourcetype;
                    DestNode.GetField("index").CPValue = Sourceindex;

                    // Cells whose index is 0 are written but not counted as favourites; a boxed
                    // index that is not an int makes the cast throw.
                    if (Convert.ToInt32(Sourceindex) != 0) // Only count the instance that real be edited.
                        instanceCount++;

                    IndexUpdatedInVCP++;
                }

                // Thrown on purpose so a zero column count fails with a clear error rather than a
                // bad row number.
                if(MaxColumnsNumber == 0)
                    throw new DivideByZeroException();
                // Row of the last cell written, e.g. 8 cells with 4 columns gives (8 - 1) / 4 = 1,
                // so folder_info[1].
                int ZeroBasedFolderInfoInstanceNumber = (IndexUpdatedInVCP - 1) / MaxColumnsNumber;
                //set favorites number parameter indicate how many folders are favorite.
                String numOfFavoritesPath = String.Format("/cp_all_t/cp_extended_folders_block/extended_folders/extended_folders_head/folder_info[{0}]", ZeroBasedFolderInfoInstanceNumber); //Get a Query string.
                var refFieldNumberOfFavorites = ((INode)((INode)self).GetSet(numOfFavoritesPath)).GetChild("num_of_favorite_elements") as IField;
                refFieldNumberOfFavorites.CPValue = instanceCount;
            }
        }
    }

    /// <summary>
    /// Joins the separate mcc, mnc and address fields into one ITSI text value for the interface,
    /// and splits it again on write.
    /// </summary>
    public static class Virtual_itsi_address
    {
        #region AdditionalAddessItsi
        public static Object Get_additional_address_list_itsi(IField self)
        {
            var addressField = ((INode)self).GetSibling("address") as IRangeField;
            var mccField = ((INode) self).Parent.GetField("mni/mcc") as IRangeField;
            var mncField = ((INode) self).Parent.GetField("mni/mnc") as IRangeField;

            // Missing parts give an empty string rather than an error.
            if (addressField == null || mccField == null || mncField == null)
            {
                return string.Empty;
            }

            uint address = Convert.ToUInt32(((IField)addressField).CPValue);
            uint mcc = Convert.ToUInt32(((IField)mccField).CPValue);
            uint mnc = Convert.ToUInt32(((IField)mncField).CPValue);

            return Common_Util.GetTmoCommonITSIString (mcc, mnc, address);
        }

        public static void Set_additional_address_list_itsi(IField self, Object val)
        {
            var addressField = ((INode)self).GetSibling("address") as IRangeField;
           
            var mccField = ((INode)self).Parent.GetField("mni/mcc") as IRangeField;
            var mncField = ((INode)self).Parent.GetField("mni/mnc") as IRangeField;
            // If any part is missing the write is dropped; the fields are only set after all three
            // are found.
            if (addressField == null || mccField == null || mncField == null)
            {
               return;
            }

            uint address = 0;
            uint mnc = 0;
            uint mcc = 0;

           // A null val throws here through ToString.
           Common_Util.GetITSIAddressPartsUint (val.ToString() , out mcc, out mnc, out address);

            ((IField)addressField).CPValue = address;
            ((IField)mccField).CPValue = mcc;
            ((IField)mncField).CPValue = mnc;
           
        }
    }
    #endregion
}
