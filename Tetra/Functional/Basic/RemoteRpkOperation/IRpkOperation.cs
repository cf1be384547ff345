/*
 * Contract for one operation that Perform carries out on a document.
 */
using BELVEVEX.DL.Interface;

namespace Tetra.Functional.Basic.RemoteRpkOperation
{
    public interface IRpkOperation
    {
        void Perform(IDLDocument doc);
    }
}
