using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace obmeno.Util
{
    /// <summary>How a receiver is reached.</summary>
    public enum ConnectionMode { NoConn, ConnSerial, ConnTcp }

    /// <summary>
    /// Receiver kinds. 2, 3 and 5 are the numbers clKDD's comments give for Special_HiTarget,
    /// Special_Hemisphere and Normal; Kommunikation names Special_HiTarget HiTarget.
    /// </summary>
    public enum eRoverType
    {
        None = 0,
        Unknown = 1,
        Special_HiTarget = 2,
        HiTarget = Special_HiTarget,
        Special_Hemisphere = 3,
        Spectra = 4,
        Normal = 5,
        card = 6,
        NoRover = 7
    }

    public interface IRoverWhoIsWho
    {
        eRoverType GetType(ConnectionMode mode, string ipAddress, int ipPort, string comPort, int baudRate);
    }

    /// <summary>
    /// Tells the receiver kind from what it sends: the link is opened, listened to for ListenMs
    /// and closed again. Nothing is sent to the receiver.
    /// </summary>
    public class RoverWhoIsWho : IRoverWhoIsWho
    {
        public const int ListenMs = 2000;

        public eRoverType GetType(ConnectionMode mode, string ipAddress, int ipPort, string comPort, int baudRate)
        {
            StringBuilder received = new StringBuilder();
            switch (mode)
            {
                case ConnectionMode.ConnSerial:
                    using (SerialClient serial = new SerialClient(comPort, baudRate))
                    {
                        serial.OnReceiving += (s, e) => { lock (received) received.Append(Encoding.ASCII.GetString(e.Response)); };
                        if (serial.OpenConn()) Thread.Sleep(ListenMs);
                    }
                    break;
                case ConnectionMode.ConnTcp:
                    AsyncTcpClient tcp = new AsyncTcpClient(ipAddress, ipPort);
                    tcp.ResultProcessDelegate += (data, n) => { lock (received) received.Append(Encoding.ASCII.GetString(data, 0, n)); return true; };
                    tcp.Connect();
                    Thread.Sleep(ListenMs);
                    tcp.Close();
                    break;
                default:
                    return eRoverType.None;
            }
            lock (received) return Classify(received.ToString());
        }

        /// <summary>Ashtech/Spectra receivers send $PASHR, Hemisphere receivers $PSAT; plain NMEA is Normal.</summary>
        private static eRoverType Classify(string text)
        {
            if (text.Length == 0) return eRoverType.NoRover;
            if (text.Contains("$PASHR")) return eRoverType.Spectra;
            if (text.Contains("$PSAT")) return eRoverType.Special_Hemisphere;
            if (Regex.IsMatch(text, @"\$G[A-Z]GGA,")) return eRoverType.Normal;
            return eRoverType.Unknown;
        }
    }
}
