/*
 * Declares a text field: its value, its default, its maximum length and the constraint logic
 * behind them.
 */
namespace BELVEVEX.DL.Interface
{
    /// <summary>A text field.</summary>
    public interface IStrField : IField
    {
        string Value { get; set; }
        string Default { get; }
        int MaxLength { get; }
        ConstraintLogic<double> ConDefault { get; }
        ConstraintLogic<int> ConMaxLength { get; }
    }
}
