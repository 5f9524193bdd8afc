/*
 * Exercises the TCP, serial, XML and zip helpers against real loopback listeners and temp files.
 * Each network test opens a TcpListener on port 0 so the system picks a free port, connects a
 * client, and then uses Warten to poll for the effects of callbacks. Results gathered in callbacks
 * are read under the same lock the callbacks take. The file tests write input with XmlSerializer
 * or plain file calls and check what the helpers read back or unpack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using obmeno.Util;
using Xunit;

namespace ScientificComputing.Tests.ObmenoUtil
{
    public class TransportTests
    {
        static TransportTests()
        {
            // Set in the static constructor so the logger root is in place before any test here
            // runs.
            Logger.Root = Path.Combine(Path.GetTempPath(), "obmeno-util-tests") + Path.DirectorySeparatorChar;
        }

        private static bool Warten(Func<bool> bedingung, int ms = 5000)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            while (!bedingung() && uhr.ElapsedMilliseconds < ms) Thread.Sleep(20);
            // Returns a final check rather than the loop state, so a condition that turns true at
            // the deadline still counts.
            return bedingung();
        }

        private static string Lesen(NetworkStream stream, int anzahl)
        {
            byte[] puffer = new byte[anzahl];
            int gelesen = 0;
            stream.ReadTimeout = 5000;
            while (gelesen < anzahl) gelesen += stream.Read(puffer, gelesen, anzahl - gelesen);
            return Encoding.ASCII.GetString(puffer);
        }

        [Fact]
        public void AsyncTcpClientCarriesBytesBothWaysAndNoticesTheClose()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            StringBuilder empfangen = new StringBuilder();
            bool geschlossen = false;
            AsyncTcpClient client = new AsyncTcpClient(IPAddress.Loopback, port);
            // n == 0 marks the close; the lock guards empfangen against the polling reads below.
            client.ResultProcessDelegate += (data, n) => { lock (empfangen) { if (n == 0) geschlossen = true; empfangen.Append(Encoding.ASCII.GetString(data, 0, n)); } return true; };
            client.Connect();
            using (TcpClient server = listener.AcceptTcpClient())
            {
                Assert.True(Warten(() => client.Connected));
                NetworkStream stream = server.GetStream();
                client.Write("$GPGGA,1\r\n");
                // Ten bytes is the length of "$GPGGA,1\r\n".
                Assert.Equal("$GPGGA,1\r\n", Lesen(stream, 10));
                stream.Write(new byte[] { 0xD3, 0x00, 0x13 }, 0, 3);
                // ASCII decoding turns each byte above 0x7F into one '?', so three bytes still add
                // exactly three characters.
                Assert.True(Warten(() => { lock (empfangen) return empfangen.Length == 3; }));
            }
            listener.Stop();
            // Leaving the using block closes the server side, which the client must report through
            // an n == 0 call and Connected turning false.
            Assert.True(Warten(() => geschlossen && !client.Connected));
            Assert.Throws<InvalidOperationException>(() => client.Write(new byte[] { 1 }));
            client.Close();
        }

        [Fact]
        public void ExtendRaisesOnReceivingInBufferSizedBlocksAndCheckConnectionFailsOnAClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            List<byte[]> bloecke = new List<byte[]>();
            AsyncTCPClientExtend client = new AsyncTCPClientExtend("127.0.0.1", port) { BufferSize = 100 };
            client.OnReceiving += (s, e) => { lock (bloecke) bloecke.Add(e.Response); };
            client.Connect();
            // Checked before AcceptTcpClient, while the connection still sits in the listener's
            // backlog.
            Assert.True(client.CheckConnection());
            using (TcpClient server = listener.AcceptTcpClient())
            {
                byte[] daten = Enumerable.Range(1, 250).Select(i => (byte)i).ToArray();
                server.GetStream().Write(daten, 0, daten.Length);
                // 250 bytes with BufferSize 100 arrive in at least three events; block sizes
                // between 1 and 100 and the joined bytes matching in order show that no block
                // exceeds the buffer and none is lost or reordered.
                Assert.True(Warten(() => { lock (bloecke) return bloecke.Sum(b => b.Length) == 250; }));
                lock (bloecke)
                {
                    Assert.All(bloecke, b => Assert.InRange(b.Length, 1, 100));
                    Assert.Equal(daten, bloecke.SelectMany(b => b).ToArray());
                }
            }
            client.Close();
            listener.Stop();

            // The listener has been stopped, so the same port now refuses connections.
            AsyncTCPClientExtend niemand = new AsyncTCPClientExtend("127.0.0.1", port);
            niemand.Connect();
            Assert.False(niemand.CheckConnection());
            Assert.False(TestConnection.TestTcpConnection("127.0.0.1", port, 1000));
        }

        [Fact]
        public void TestTcpConnectionFindsAListener()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Assert.True(TestConnection.TestTcpConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 2000));
            listener.Stop();
        }

        [Fact]
        public void RoverWhoIsWhoTellsAnNmeaRoverFromASilentLink()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bool sprechen = true;
            // Each accepted connection gets one GGA sentence while sprechen is true, or nothing
            // otherwise, and is held open ListenMs + 500 ms, longer than RoverWhoIsWho.ListenMs;
            // listener.Stop makes AcceptTcpClient throw, which ends the background thread.
            Thread rover = new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            if (!sprechen) { Thread.Sleep(RoverWhoIsWho.ListenMs + 500); continue; }
                            byte[] gga = Encoding.ASCII.GetBytes("$GPGGA,120000.00,4807.038,N,01131.000,E,4,12,0.9,545.4,M,46.9,M,1.0,0000*4B\r\n");
                            c.GetStream().Write(gga, 0, gga.Length);
                            Thread.Sleep(RoverWhoIsWho.ListenMs + 500);
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true };
            rover.Start();
            IRoverWhoIsWho wer = new RoverWhoIsWho();
            Assert.Equal(eRoverType.Normal, wer.GetType(ConnectionMode.ConnTcp, "127.0.0.1", port, string.Empty, -1));
            sprechen = false;
            Assert.Equal(eRoverType.NoRover, wer.GetType(ConnectionMode.ConnTcp, "127.0.0.1", port, string.Empty, -1));
            listener.Stop();
        }

        /// <summary>
        /// A port that cannot be opened gives false, not an exception (the rover dialogs then show
        /// "Keine Verbindung"). Bytes over a port are not tested: Mono's SerialPort cannot open a
        /// pseudo-terminal (its Open asks for the modem lines, which a pty refuses).
        /// </summary>
        [Fact]
        public void SerialClientOpenConnFailsWithoutException()
        {
            // A fresh random path names no existing port, so OpenConn must fail.
            using (SerialClient client = new SerialClient(Path.Combine(Path.GetTempPath(), "kein-port-" + Guid.NewGuid().ToString("N")), 9600))
                Assert.False(client.OpenConn());
        }
    }

    public class DateiTests
    {
        public class Probe
        {
            public string Name { get; set; }
            /// <summary>
            /// Initialized so that the collection initializer Werte = { 1.5, -2.25 } below adds to
            /// an existing list; XmlSerializer also needs Probe to be public with a parameterless
            /// constructor.
            /// </summary>
            public List<double> Werte { get; set; } = new List<double>();
        }

        [Fact]
        public void XmlSerDeserReadsWhatXmlSerializerWroteAndReportsABrokenFile()
        {
            string datei = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(datei))
                new XmlSerializer(typeof(Probe)).Serialize(writer, new Probe { Name = "Rover 1", Werte = { 1.5, -2.25 } });
            Probe gelesen = Cl_XmlSerDeser<Probe>.DeserializeXMLFile(datei);
            Assert.Equal("Rover 1", gelesen.Name);
            Assert.Equal(new[] { 1.5, -2.25 }, gelesen.Werte);

            File.WriteAllText(datei, "<Probe><Name>abgebrochen");
            // For truncated XML, the plain overload throws, while the ref overload returns null
            // and sets ok to false.
            Assert.ThrowsAny<Exception>(() => Cl_XmlSerDeser<Probe>.DeserializeXMLFile(datei));
            bool ok = true;
            Assert.Null(Cl_XmlSerDeser<Probe>.DeserializeXMLFile(datei, ref ok));
            Assert.False(ok);
            File.Delete(datei);
        }

        [Fact]
        public void ZipRoundTripKeepsTheFolderAndOverwritesOnASecondImport()
        {
            string wurzel = Path.Combine(Path.GetTempPath(), "obmeno-zip-" + Guid.NewGuid().ToString("N"));
            string baustelle = Path.Combine(wurzel, "export", "Nord");
            Directory.CreateDirectory(Path.Combine(baustelle, "Punkte"));
            File.WriteAllText(Path.Combine(baustelle, "Nord.loc"), "loc");
            File.WriteAllText(Path.Combine(baustelle, "Punkte", "p.csv"), "1;2;3");
            string zip = Path.Combine(wurzel, "Baustelle_Nord.zip");
            CL_ZipUtils.ZipFiles(baustelle, zip, string.Empty);

            string ziel = Path.Combine(wurzel, "imported");
            // A stale Nord/Nord.loc holding "alt" shows both that the archive keeps the top folder
            // name Nord and that unpacking overwrites existing files.
            Directory.CreateDirectory(Path.Combine(ziel, "Nord"));
            File.WriteAllText(Path.Combine(ziel, "Nord", "Nord.loc"), "alt");
            CL_ZipUtils.UnZipFiles(zip, ziel, string.Empty, false);
            Assert.Equal("loc", File.ReadAllText(Path.Combine(ziel, "Nord", "Nord.loc")));
            Assert.Equal("1;2;3", File.ReadAllText(Path.Combine(ziel, "Nord", "Punkte", "p.csv")));
            Assert.True(File.Exists(zip));
            // The last argument decides whether the zip is deleted after unpacking: false kept it,
            // true removes it.
            CL_ZipUtils.UnZipFiles(zip, ziel, string.Empty, true);
            Assert.False(File.Exists(zip));
            // A non-empty password is refused with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => CL_ZipUtils.ZipFiles(baustelle, zip, "geheim"));
            Directory.Delete(wurzel, true);
        }
    }
}
