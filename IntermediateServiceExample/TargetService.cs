/*
 * Implements the contract by returning the received message inside a processing notice.
 */
using System;

namespace IntermediateServiceExample
{
    public class TargetService : ITargetServiceContract
    {
        public string VerifyMessage(string message)
        {
            // The timestamp is the server's local time, formatted by the current culture.
            return string.Format("Message \"{0}\" Processed at DateTime {1}",
                                message,
                                DateTime.Now.ToString());
        }
    }
}
