/*
 * Hosts the target and intermediate services in one console process until Enter is read, then
 * closes both hosts in reverse order.
 */
using System;
using System.ServiceModel;

namespace IntermediateServiceExample
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            ServiceHost targetHost = new ServiceHost(typeof(TargetService));
            ServiceHost intermediateHost = new ServiceHost(typeof(IntermediateServiceManager));
            targetHost.Open();
            intermediateHost.Open();
            // The tests wait for the word "running" before sending requests.
            Console.WriteLine("TargetService and IntermediateServiceManager are running. Press Enter to stop.");
            Console.ReadLine();
            intermediateHost.Close();
            targetHost.Close();
        }
    }
}
