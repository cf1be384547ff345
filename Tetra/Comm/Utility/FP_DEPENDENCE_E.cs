namespace Tetra.Comm.Utility
{
    /// <summary>What selecting or deselecting one flash pack does to another.</summary>
    public enum FP_DEPENDENCE_E
    {
        FP_DEPENDENCE_ACTION_NONE = 0,
        FP_DEPENDENCE_ACTION_SELECT_AND_DISABLE,
        FP_DEPENDENCE_ACTION_DESELECT_AND_ENABLE,
    }
}
