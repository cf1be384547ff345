/*
 * Gives the field's current value, its default, and a default constraint that returns a double.
 */
namespace BELVEVEX.DL.Interface
{
    /// <summary>A yes/no field.</summary>
    public interface IBoolField : IField
    {
        bool Value { get; set; }
        bool Default { get; }
        ConstraintLogic<double> ConDefault { get; }
    }
}
