/*
 * Declares a WCF service contract with a single string-in, string-out operation.
 */
using System.ServiceModel;

namespace IntermediateServiceExample
{
    [ServiceContract(Namespace = "http://Example/IntermediateService", Name = "TargetServiceContract")]
    public interface ITargetServiceContract
    {
        /// <summary>
        /// Exposed to clients under the operation name VerifyMessage.
        /// </summary>
        [OperationContract(Name = "VerifyMessage")]
        string VerifyMessage(string message);
    }
}
