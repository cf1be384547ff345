using System.ServiceModel;

namespace Tetra.iTMInterface.Service
{
    /// <summary>
    /// The iTM interface of the CPS service: iTM sends the client's command lines (the arguments
    /// after "-itm") and gets the result code; the result file is written where the command says.
    /// </summary>
    [ServiceContract(Namespace = "http://tetra/itminterface")]
    public interface IiTMInterfaceService
    {
        /// <summary>Runs one batch command of the iTM client and returns its result code.</summary>
        [OperationContract]
        int RunCommand(string[] args);
    }
}
