/*
 * Starts the services program once as a child process shared by the test class, calls both
 * endpoints over basic HTTP and drives the client program through standard input. Its standard
 * output is gathered in a locked buffer that tests poll for log lines; disposal sends the newline
 * that makes the services program close its hosts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Client.TargetServiceClient;
using Xunit;

namespace IntermediateServiceExample.Tests
{
    /// <summary>Starts the services program once, as `mono IntermediateServiceExample.exe`.</summary>
    public class ServicesProgram : IDisposable
    {
        public readonly Process Process = Start("IntermediateServiceExample.exe");
        private readonly StringBuilder output = new StringBuilder();

        public ServicesProgram()
        {
            // Locked because this handler runs on a reader thread while WaitForOutput reads the
            // same buffer.
            Process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            Process.BeginOutputReadLine();
            WaitForOutput("running");
        }

        public static Process Start(string exe)
        {
            return Process.Start(new ProcessStartInfo("mono", exe)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
        }

        public string WaitForOutput(string pattern)
        {
            // Polls up to 300 times at 100 ms, about 30 seconds; on timeout it returns whatever
            // output exists, so the caller's assertion reports the mismatch.
            for (int i = 0; i < 300; i++)
            {
                lock (output)
                    if (Regex.IsMatch(output.ToString(), pattern)) return output.ToString();
                Thread.Sleep(100);
            }
            lock (output) return output.ToString();
        }

        public void Dispose()
        {
            Process.StandardInput.WriteLine();
            // Ten seconds for the hosts to close after the Enter line, then the process is killed.
            if (!Process.WaitForExit(10000)) Process.Kill();
        }
    }

    public class ProgramTests : IClassFixture<ServicesProgram>
    {
        /// <summary>
        /// Format pattern for a reply; {0} is the sent text, inserted unescaped into a regex, so
        /// the texts sent here contain no regex metacharacters.
        /// </summary>
        private const string Reply = "Message \"{0}\" Processed at DateTime .+";
        private readonly ServicesProgram services;

        public ProgramTests(ServicesProgram services)
        {
            this.services = services;
        }

        private static string Verify(string address, string text)
        {
            var client = new TargetServiceContractClient(new BasicHttpBinding(), new EndpointAddress(address));
            return client.VerifyMessage(text);
        }

        [Fact]
        public void TargetStampsTheMessage()
        {
            Assert.Matches("^" + string.Format(Reply, "to the target") + "$",
                Verify("http://localhost:8001/TargetService", "to the target"));
        }

        [Fact]
        public void IntermediaryForwardsToTheTargetAndLogsEachHop()
        {
            Assert.Matches("^" + string.Format(Reply, "through the intermediary") + "$",
                Verify("http://localhost:8002/IntermediateService", "through the intermediary"));
            // Waits because the intermediary's log lines reach the shared buffer asynchronously,
            // possibly after the reply has returned.
            string log = services.WaitForOutput("Reply received at .+");
            Assert.Matches(@"Request received at .+, to http://localhost:8001/TargetService", log);
            Assert.Matches("Reply received at .+", log);
        }

        [Fact]
        public void ClientSendsThroughTheIntermediaryUntilExit()
        {
            Process client = ServicesProgram.Start("Client.exe");
            // "no command" and the mixed-case "SeNd" check that only send, in any case, triggers a
            // call, giving exactly two replies.
            client.StandardInput.Write("send\nfirst text\nno command\nSeNd\nsecond text\nexit\n");
            string output = client.StandardOutput.ReadToEnd();
            Assert.True(client.WaitForExit(30000));
            Assert.Equal(0, client.ExitCode);
            Assert.Matches(string.Format(Reply, "first text"), output);
            Assert.Matches(string.Format(Reply, "second text"), output);
            Assert.Equal(2, Regex.Matches(output, "Processed at").Count);
        }
    }
}
