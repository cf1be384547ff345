namespace Tetra.Functional.LabView
{
    using BELVEVEX.Tetra.CP;

    internal class TreeNodeTagArgs : System.ICloneable
    {
        public TreeNodeTagArgs()
        {
            this.HasExpandedList = false;
        }

        /// <summary>
        /// Gets and set CP Struct.
        /// </summary>
        public TetraCpStructBase CPStruct { get; set; }

        /// <summary>
        /// Gets and set HasExpandedList.
        /// </summary>
        public bool HasExpandedList { get; set; }

        /// <summary>
        /// Clone Method.
        /// </summary>
        /// <returns>Corresponding Object.</returns>
        public object Clone()
        {
            TreeNodeTagArgs clone = this.MemberwiseClone() as TreeNodeTagArgs;

            // Reset this flag, avoid has already expanded item.
            clone.HasExpandedList = false;
            return clone;
        }
    }
}
