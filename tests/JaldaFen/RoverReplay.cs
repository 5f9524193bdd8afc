/*
 * Starts socat so that a peer on a loopback TCP port or a pseudo-terminal link gets an NMEA log
 * replayed in a loop, while everything the peer writes back is captured in a file. The static
 * constructor first points SystemDrive at a per-process temp folder and sets the default culture
 * to German. Tcp and Serial build the instance, then block in WaitUntil until socat's endpoint
 * exists, and kill socat if it never appears.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ScientificComputing.Tests.JaldaFen
{
    /// <summary>
    /// The rover for the tests: socat replays an NMEA log over and over, on a TCP port or on a
    /// pseudo-terminal, and writes what it receives to the file Sent.
    /// </summary>
    sealed class RoverReplay : IDisposable
    {
        /// <summary>
        /// Keyed by process id, so concurrent test runs keep separate folders.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "jaldafen-tests-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Shared counter for logs, links and capture files; Interlocked keeps names distinct when
        /// tests run in parallel.
        /// </summary>
        static int s_count;

        readonly Process m_Socat;
        public int Port { get; private set; }
        public string PortName { get; private set; }
        public string SentPath { get; private set; }
        public string Sent { get { return File.ReadAllText(SentPath); } }

        /// <summary>
        /// The library logs under %SystemDrive%\obmeno-pilot-data and parses some fields with the
        /// current (German) culture.
        /// </summary>
        static RoverReplay()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "obmeno-pilot-data"));
            Environment.SetEnvironmentVariable("SystemDrive", Dir);
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
        }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "JaldaFen", name);
        }

        /// <summary>NMEA sentence with its checksum: "$" + body + "*hh" + CRLF.</summary>
        public static string Nmea(string body)
        {
            // The checksum is the XOR of every body character in two upper-case hex digits: body
            // "AB" gives 0x41 ^ 0x42 = 0x03, so "$AB*03\r\n"; an empty body gives "*00".
            return "$" + body + "*" + body.Aggregate(0, (cs, c) => cs ^ c).ToString("X2") + "\r\n";
        }

        /// <summary>A log made of the given sentence bodies.</summary>
        public static string Log(params string[] bodies)
        {
            string path = Path.Combine(Dir, "log" + Interlocked.Increment(ref s_count) + ".nmea");
            File.WriteAllText(path, string.Concat(bodies.Select(Nmea)));
            return path;
        }

        public static RoverReplay Tcp(string log, bool fork = false)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var replay = new RoverReplay(log, "TCP-LISTEN:" + port + ",reuseaddr,bind=127.0.0.1" + (fork ? ",fork" : ""));
            replay.Port = port;
            // listening: a line of /proc/net/tcp with local port :PPPP in state 0A
            replay.WaitUntil(() => File.ReadLines("/proc/net/tcp").Any(l => l.Contains(":" + port.ToString("X4") + " 00000000:0000 0A")));
            return replay;
        }

        public static RoverReplay Serial(string log)
        {
            string link = Path.Combine(Dir, "tty" + Interlocked.Increment(ref s_count));
            var replay = new RoverReplay(log, "PTY,link=" + link + ",raw,echo=0,wait-slave");
            replay.PortName = link;
            // The link path appears once socat has created the pty, so its existence serves as the
            // readiness signal.
            replay.WaitUntil(() => File.Exists(link));
            return replay;
        }

        RoverReplay(string log, string address)
        {
            SentPath = Path.Combine(Dir, "sent" + Interlocked.Increment(ref s_count));
            // Created empty up front so that Sent reads "" rather than failing before the peer
            // writes anything.
            File.WriteAllText(SentPath, "");
            // The background loop re-sends the whole log every 0.2 s, while the foreground cat
            // copies what the peer sends into SentPath.
            string feed = "SYSTEM:while cat '" + log + "'; do sleep 0.2; done & cat > '" + SentPath + "'";
            m_Socat = new Process
            {
                StartInfo = new ProcessStartInfo("socat", address + " \"" + feed + "\"") { UseShellExecute = false }
            };
            m_Socat.Start();
        }

        void WaitUntil(Func<bool> ready)
        {
            if (Wait.Until(ready, 20000)) return;
            // Kills socat before throwing, so a failed factory call leaves no process behind.
            Dispose();
            throw new InvalidOperationException("socat did not start");
        }

        public void Dispose()
        {
            try { if (!m_Socat.HasExited) m_Socat.Kill(); } catch { }
            m_Socat.Dispose();
        }
    }

    static class Wait
    {
        public static bool Until(Func<bool> condition, int timeoutMs = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is tested before the clock, so a condition that is already true
                // returns at once; otherwise it is polled every 50 ms until the timeout passes.
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
