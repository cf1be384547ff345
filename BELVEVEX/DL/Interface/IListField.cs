using System.Collections.Generic;

namespace BELVEVEX.DL.Interface
{
    /// <summary>A field that takes one of a list of choices; Value is the value of the selected choice.</summary>
    public interface IListField : IField
    {
        int Value { get; set; }
        /// <summary>Position of the selected choice in <see cref="AllChoices"/>.</summary>
        int Index { get; set; }
        /// <summary>Position of the selected choice in the definition's full choice list.</summary>
        int AbsIndex { get; set; }
        int Default { get; }
        string SelChoice { get; }
        /// <summary>The choices offered now (after the Choices constraint).</summary>
        string[] AllChoices { get; }
        /// <summary>The value to label map offered now.</summary>
        IList<KeyValuePair<int, string>> ValueChoiceMap { get; }
        ConstraintLogic<string[]> ConChoices { get; }
        ConstraintLogic<double> ConDefault { get; }
        ConstraintLogic<IList<KeyValuePair<int, string>>> ConValueChoiceMap { get; }
    }
}
