/*
 * Runs a console loop that reads commands and, on SEND, passes a line of user text to the remote
 * VerifyMessage operation through one shared WCF client proxy, printing its reply; the proxy is
 * built once by the static field initializer and reused.
 */
namespace Client
{
    using System;

    internal class Program
    {
        private static void Main(string[] args)
        {
            string command = string.Empty;
            Console.WriteLine("Please enter exit to exit.");
            Console.WriteLine("Please enter send to send the request.");
            while (true)
            {
                // Upper-casing makes the commands case-insensitive. At end of input ReadLine
                // returns null, which exits like EXIT.
                command = Console.ReadLine()?.ToUpper();
                if (command == null || command == "EXIT")
                {
                    return;
                }
                if (command == "SEND")
                {
                    Console.WriteLine("Please enter the text to send");
                    // Only the command is upper-cased; the message text is sent exactly as typed.
                    Console.WriteLine(m_proxy.VerifyMessage(Console.ReadLine()));
                }
            }
        }
        public static Client.TargetServiceClient.TargetServiceContractClient m_proxy = new Client.TargetServiceClient.TargetServiceContractClient();
    }
}
