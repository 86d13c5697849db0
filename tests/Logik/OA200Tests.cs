/*
 * Tests the device class against a fake terminal that runs in-process. The test opens a loopback
 * TCP connection and gives one end to a background thread that acts as the terminal, and the other
 * end to BcOA200Gerät. The thread logs every command it receives and replies with canned answers.
 * After GeräteDatenLesen the test checks the values the class parsed from those answers, and it
 * checks which command frames reached the fake.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>The OA-200 protocol: frames the device class sends, answers it parses.</summary>
    public class OA200Tests
    {
        /// <summary>A small fake OA-200 terminal: answers sysinfo, syscount and every other command with ok.</summary>
        private static Thread StarteGerät(Socket pSocket, StringBuilder pEmpfangen)
        {
            var lThread = new Thread(() =>
            {
                // Each Receive is taken as one whole command, so one frame per read is assumed.
                var lPuffer = new byte[4096];
                try
                {
                    while (true)
                    {
                        int n = pSocket.Receive(lPuffer);
                        // A read of 0 bytes means the other end closed the connection, so the fake
                        // stops.
                        if (n == 0) return;
                        string lKommando = Encoding.ASCII.GetString(lPuffer, 0, n);
                        // The test reads the builder from its own thread, so each append is made
                        // under a lock on the builder itself.
                        lock (pEmpfangen) pEmpfangen.Append(lKommando);
                        // Takes the command name from a frame that starts "(0,"; for example
                        // "(0,sysinfo)" gives sysinfo, and a frame that does not match gives an
                        // empty name and the reply "(1,,ok)".
                        string lBefehl = Regex.Match(lKommando, @"^\(0,(\w+)").Groups[1].Value;
                        string lAntwort = lBefehl switch
                        {
                            "sysinfo" => "(1,sysinfo,4711,1234,10,5,v2.5,ok)",
                            "syscount" => "(1,syscount,3,6,0,ok)",
                            _ => "(1," + lBefehl + ",ok)",
                        };
                        pSocket.Send(Encoding.ASCII.GetBytes(lAntwort));
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            lThread.Start();
            return lThread;
        }

        [Fact]
        public void GeräteDaten_werden_vom_Gerät_gelesen()
        {
            // Port 0 lets the operating system choose any free port, which LocalEndpoint then
            // reports.
            var lListener = new TcpListener(IPAddress.Loopback, 0);
            lListener.Start();
            var lClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            lClient.Connect((IPEndPoint)lListener.LocalEndpoint);
            // The connecting socket acts as the terminal and the accepted socket is handed to the
            // device class, so both ends live in this process.
            Socket lGeräteSeite = lListener.AcceptSocket();
            var lEmpfangen = new StringBuilder();
            StarteGerät(lClient, lEmpfangen);

            var lGerät = new BcOA200Gerät(lGeräteSeite);
            lGerät.GeräteDatenLesen();
            // The class is disposed before the asserts, and the parsed properties are still read
            // after that.
            lGerät.Dispose();
            lListener.Stop();

            Assert.Equal("4711", lGerät.Identifikation);
            Assert.Equal("v2.5", lGerät.FirmwareVersion);
            // Neither the type nor the volume appears verbatim in the fake's answers; the class
            // derives them, and the test pins down the results.
            Assert.Equal("TS-200.2", lGerät.GeräteTyp);
            Assert.Equal(50, lGerät.Lautstärke);
            // The setreal frame shows that reading the device data also sends this command, and
            // not only sysinfo.
            Assert.Contains("(0,setreal,0)", lEmpfangen.ToString());
            Assert.Contains("(0,sysinfo)", lEmpfangen.ToString());
        }
    }
}
