using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace IntermediateServiceExample
{
    /// <summary>
    /// AddressFilterMode.Any accepts messages whose To header names the destination rather than
    /// this service, so forwarded traffic is not rejected.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any)]
    public class IntermediateServiceManager : IIntermediateServiceContract
    {
        public Message ProcessMessage(Message requestMessage)
        {
            // "client" names an endpoint in configuration; a new factory is built on every call.
            ChannelFactory<IIntermediateServiceContract> channelFactory =
                new ChannelFactory<IIntermediateServiceContract>("client");

            IIntermediateServiceContract destinationServiceChannel = channelFactory.CreateChannel();

            // Channels from ChannelFactory implement IClientChannel, so the cast yields the
            // destination address for logging.
            IClientChannel channel = destinationServiceChannel as IClientChannel;

            Console.WriteLine(string.Format("Request received at {0}, to {1}",
                DateTime.Now, channel.RemoteAddress.Uri.AbsoluteUri));

            // Mono's HTTP channel sends to the To header, which still names this service.
            requestMessage.Headers.To = channel.RemoteAddress.Uri;
            // Mono would copy the incoming HTTP headers, whose Expect: 100-continue then throws.
            requestMessage.Properties.Remove(HttpRequestMessageProperty.Name);

            // Call destination service, then close the channel and its factory, or abort them if the call fails
            Message reply;
            try
            {
                reply = destinationServiceChannel.ProcessMessage(requestMessage);
                channel.Close();
                channelFactory.Close();
            }
            catch
            {
                channel.Abort();
                channelFactory.Abort();
                throw;
            }

            // Print to console
            Console.WriteLine(string.Format("Reply received at {0}", DateTime.Now));
            Console.WriteLine();
            // Mono reads the reply again after writing it, so hand back a buffered copy.
            return reply.CreateBufferedCopy(int.MaxValue).CreateMessage();
        }
    }
}
