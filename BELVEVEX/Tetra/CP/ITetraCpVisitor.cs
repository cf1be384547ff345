/*
 * Declares TETRA-specific visit methods: the fields' Accept calls them when the visitor implements
 * this interface, and otherwise falls back to IVisitor.VisitCpField, passing the context straight
 * through.
 */
using BELVEVEX.CPCore;
using BELVEVEX.Tetra.CP.Utility;

namespace BELVEVEX.Tetra.CP
{
    /// <summary>Walks a TETRA codeplug layout with a method for each kind of element.</summary>
    public interface ITetraCpVisitor : IVisitor
    {
        void VisitTetraCpField(TetraCpField cpField, object context);
        void VisitTetraCpVirtualField(TetraCpVirtualField cpVirtualField, object context);
        /// <summary>
        /// TetraCpArrayField dispatches here rather than to VisitTetraCpField, even though it
        /// derives from TetraCpField.
        /// </summary>
        void VisitTetraCpArrayField(TetraCpArrayField cpArrayField, object context);
        void VisitTetraCpStruct(TetraCpStruct cpStruct, object context);
        void VisitTetraCpUnion(TetraCpUnion cpUnion, object context);
        void VisitTetraCpVirtualStruct(TetraCpVirtualStruct cpVirtualStruct, object context);
    }
}
