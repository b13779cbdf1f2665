namespace Client
{
    using System;

    internal class Program
    {
        private static void Main(string[] args)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            Console.WriteLine("Please enter exit to exit.");
            Console.WriteLine("Please enter send to send the request.");
            while (true)
            {
                // Upper-casing makes the commands case-insensitive. At end of input ReadLine
                // returns null, which exits like EXIT.
                str = Console.ReadLine()?.ToUpper();
                if (str == null || str == "EXIT")
                {
                    return;
                }
                if (str == "SEND")
                {
                    Console.WriteLine("Please enter the text to send");
                    str2 = m_poxy.VerifyMessage(Console.ReadLine());
                    Console.WriteLine(str2);
                }
            }
        }
        /// <summary>
        /// Created once when the class is first used and reused for every send. The parameterless
        /// constructor requires exactly one client endpoint for this contract in the application
        /// configuration.
        /// </summary>
        public static Client.TargetServiceClient.TargetServiceContractClient m_poxy = new Client.TargetServiceClient.TargetServiceContractClient();
    }
}
