namespace BELVEVEX.DL.Interface
{
    /// <summary>A field that refers to a record of a record set (RecSetPath).</summary>
    public interface IRefField : IField
    {
        /// <summary>The referred record, null when none.</summary>
        IRecord SelRecord { get; }
        /// <summary>Position of the referred record among the selectable ones.</summary>
        int Index { get; set; }
        /// <summary>Record number of the referred record in its set (-1 for none).</summary>
        int AbsIndex { get; set; }
        int Default { get; }
        string RecSetPath { get; }
        /// <summary>The aliases of the records that may be chosen.</summary>
        string[] Choices { get; }
        /// <summary>The aliases of all records of the set.</summary>
        string[] AllChoices { get; }
        /// <summary>Whether the referred record may be chosen (ValidSelRecord constraint).</summary>
        bool IsSelChoiceValid { get; }
        /// <summary>Selects the choice whose text is <paramref name="value"/> among <paramref name="choices"/>.</summary>
        void SetStrValue(string[] choices, string value);
        ConstraintLogic<double> ConDefault { get; }
        ConstraintLogic<string> ConRecSetPath { get; }
        ConstraintLogic<string> ConSelRecordsAlias { get; }
        ConstraintLogic<bool> ConValidSelRecord { get; }
    }
}
