namespace BELVEVEX.DL.Interface
{
    /// <summary>A field: a value with a binary layout in the codeplug image.</summary>
    public interface IField : INode
    {
        #region Values
        /// <summary>The value as stored on the radio (number, string or byte[]).</summary>
        object CPValue { get; set; }
        /// <summary>The device value the field gets on reset.</summary>
        object DefaultCPValue { get; set; }
        /// <summary>The raw bytes of the field in the codeplug image.</summary>
        byte[] BinCPValue { get; }
        /// <summary>The editor value as text (the selected choice of a list, the number of a range, ...).</summary>
        string StrValue { get; set; }
        /// <summary>The text that stands for "no value" (a deleted reference or list entry).</summary>
        string DeleteValueString { get; }
        /// <summary>The transform named on the field, or the plain one.</summary>
        ITransform Transform { get; }
        #endregion

        #region Constraints
        ConstraintLogic<bool> ConApplicable { get; }
        ConstraintLogic<bool> ConEditable { get; }
        ConstraintLogic<bool> ConValid { get; }
        ConstraintLogic<bool> ConVisible { get; }
        #endregion

        #region Methods
        /// <summary>The editor value (double, int, bool or string by kind).</summary>
        object GetFieldValue();
        /// <summary>Sets the editor value, runs the constraints and marks the document dirty.</summary>
        void SetFieldValue(object value);
        /// <summary>Sets the editor value without running the constraints.</summary>
        void SetFieldValueWithoutValidating(object value);
        /// <summary>Sets the field to its default.</summary>
        void Reset();
        /// <summary>Puts back the value the field had before the edit being validated.</summary>
        void RestoreLegacyValue();
        /// <summary>Full names of the fields whose constraints read this field.</summary>
        string[] GetOtherDependOnMeList();
        /// <summary>Adds a constraint of the given kind ("Valid", "Visible", "Editable", "Applicable").</summary>
        void AddConstraint(string kind, ConstraintLogic<bool> logic);
        #endregion
    }
}
