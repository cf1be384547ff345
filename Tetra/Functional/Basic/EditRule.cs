/*
 * Six edit-rule values, numbered 0 (NONE) to 5 in declared order.
 */
namespace Tetra.Functional.Basic
{
    public enum EditRule
    {
        NONE = 0,
        DISPLAY,
        DISPLAY_RESET,
        EDIT,
        RESET,
        EDIT_RESET
    }
}
