/*
 * Declares a contract with one operation that takes and returns raw messages, so any request can
 * pass through unchanged.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace IntermediateServiceExample
{
	[ServiceContract(Name = "IntermediateServiceManager", Namespace = "http://Example/IntermediateService")]
	public interface IIntermediateServiceContract
	{
		/// <summary>
		/// The "*" actions make this operation receive every incoming message, whatever action it
		/// names.
		/// </summary>
		[OperationContract(Name = "ProcessMessage", Action = "*", ReplyAction = "*")]
		Message ProcessMessage(Message message);
	}
}
