namespace BELVEVEX.DL.Interface
{
    /// <summary>
    /// A constraint method named in the codeplug definition and bound to a node
    /// (e.g. Valid_Constraint_x, Min_Constraint_x); it gets the node it constrains.
    /// </summary>
    public delegate T ConstraintLogic<T>(INode self);
}
