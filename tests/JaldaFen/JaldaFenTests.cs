using System.IO;
using System.Linq;
using System.Threading.Tasks;
using JaldaFen;
using Xunit;
using Rover = JaldaFen.JaldaFen;

namespace ScientificComputing.Tests.JaldaFen
{
    /// <summary>
    /// The rover library's jobs, each through JaldaFen.JaldaFen against a replayed receiver log
    /// (tests/data/JaldaFen/sp60.nmea: an SP60 identification reply, ACK, GGA, GSA, GST, GSV).
    /// </summary>
    [Collection("JaldaFen")]
    public class JaldaFenTests : System.IDisposable
    {
        readonly Rover m_Rover = new Rover();
        RoverReplay m_Replay;

        public void Dispose()
        {
            m_Rover.Close();
            m_Replay?.Dispose();
        }

        /// <summary>Connects by TCP to a replay of the log.</summary>
        RoverReplay ConnectTcp(string log, bool fork = false)
        {
            m_Replay = RoverReplay.Tcp(log, fork);
            Assert.True(m_Rover.TCP_IP("127.0.0.1", m_Replay.Port));
            return m_Replay;
        }

        RoverReplay ConnectTcp()
        {
            return ConnectTcp(RoverReplay.Data("sp60.nmea"));
        }

        [Fact]
        public void ConnectsByTcpAndReceivesTheStream()
        {
            ConnectTcp();
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 1));
            Assert.StartsWith("$GPGGA,102030.00", m_Rover.NMEA);
        }

        [Fact]
        public void ConnectsBySerialPortAndReceivesTheStream()
        {
            m_Replay = RoverReplay.Serial(RoverReplay.Data("sp60.nmea"));
            Assert.True(m_Rover.ComPort(m_Replay.PortName));
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 1));
            // An identified receiver gets its standard output settings at the GGA rate asked for.
            Assert.True(Wait.Until(() => m_Replay.Sent.Contains("$PASHS,NME,GGA,C,ON,0.5\r\n")), m_Replay.Sent);
        }

        [Fact]
        public void IdentifiesTheReceiverFromItsReply()
        {
            m_Rover.roverSettings.RoverSetting = new RoverSettingsItem();
            var replay = ConnectTcp();
            Assert.Contains("$PASHQ,RID\r\n", replay.Sent);
            Assert.Equal(eRoverType.SP_60, m_Rover.roverSettings.RoverSetting.Type);
            Assert.Equal(eRoverType.SP_60, m_Rover.RoverTyp.RoverTyp);
        }

        [Fact]
        public void ReportsPositionAccuracyPdopAndSatellites()
        {
            ConnectTcp();
            Assert.True(Wait.Until(() => m_Rover.SatelliteforSkyPlot.Count == 11));
            Punkte p = m_Rover.Koordinaten;
            Assert.Equal(48.1173, p.Koordinaten.WGS84_L, 6);
            Assert.Equal(11.516667, p.Koordinaten.WGS84_B, 6);
            Assert.Equal(592.30, p.Koordinaten.WGS84_H, 6);
            Assert.Equal(Rover.eLösung.RTK_Fixed, p.Loesung);
            Assert.Equal(12, p.Satelliten);
            Assert.Equal(1.6, p.PDOP, 6);
            Assert.Equal(0.015, p.Genauigkeit_H, 6);
            Assert.Equal(0.018, p.Genauigkeit_V, 6);
            Assert.False(p.OutLimit);
            Satellite glonass = m_Rover.SatelliteforSkyPlot.Single(s => s.SatTyp == eSatelliteTyp.GLONASS && s.Name == 3);
            Assert.Equal(55.0, glonass.Elevation);
            Assert.Equal(200.0, glonass.Azimuth);
            Assert.Equal(44, glonass.dB);
        }

        // GSV: each constellation's list starts anew with message 1 of its group; Galileo IDs
        // count from 34. A sentence is parsed once the next one arrives, hence the closing GGA.
        [Fact]
        public void GalileoSatellitesReachTheSkyPlotAndStartAnewEachCycle()
        {
            ConnectTcp(RoverReplay.Log("GAGSV,1,1,02,34,40,100,45,35,20,200,38", "GAGSV,1,1,01,36,60,300,47",
                "GPGGA,102030.00,4807.0380,N,01131.0000,E,4,12,0.8,545.40,M,46.90,M,1.0,0000"));
            Assert.True(Wait.Until(() => m_Rover.SatelliteforSkyPlot.Where(s => s.SatTyp == eSatelliteTyp.GALILEO).Select(s => s.Name).SequenceEqual(new[] { 3 })));
        }

        // Without automatic zone selection the .loc file's zone is the one projected in.
        [Theory]
        [InlineData(33, 240765.798, 5335208.081)]
        [InlineData(32, 687299.575, 5332401.245)]
        public void GivesLocalCoordinatesThroughALocFile(int zone, double x, double y)
        {
            string loc = Path.Combine(Path.GetTempPath(), "jaldafen-site-" + System.Guid.NewGuid() + ".loc");
            File.WriteAllText(loc, File.ReadAllText(RoverReplay.Data("site.loc")).Replace("Zone=\"32\"", "Zone=\"" + zone + "\""));
            m_Rover.AutomaticZoneSelection = false;
            Assert.True(m_Rover.LokalisierungsDatei(loc, 0));
            ConnectTcp();
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 1));
            // UTM zone 32 or 33 of 48.1173 N, 11.516667 E; height 545.40 + 46.90 - Vtranslation 100.
            Koordinaten k = m_Rover.Koordinaten.Koordinaten;
            Assert.Equal(x, k.X, 0.01);
            Assert.Equal(y, k.Y, 0.01);
            Assert.Equal(492.30, k.Z, 6);
            File.Delete(loc);
        }

        [Fact]
        public void SendsASettingCommandToTheReceiver()
        {
            var replay = ConnectTcp();
            Assert.True(m_Rover.SetRoverChannel(3, eRadioProtocol.SATEL, eRadioBaudRate._9600));
            Assert.True(Wait.Until(() => replay.Sent.Contains("$PASHS,RDP,PAR,D,XDL,3,AUT,3,9600\r\n")), replay.Sent);
        }

        // A receiver that never acknowledges: the command fails after its 10 s instead of hanging.
        [Fact]
        public async Task ASettingCommandWithoutAcknowledgementFails()
        {
            ConnectTcp(RoverReplay.Log("PASHR,RID,SP60,1.05,00SN0123,GPS,GLO,GAL",
                "GPGGA,102030.00,4807.0380,N,01131.0000,E,4,12,0.8,545.40,M,46.90,M,1.0,0000"));
            var setzen = Task.Run(() => m_Rover.SetRoverChannel(3, eRadioProtocol.SATEL, eRadioBaudRate._9600));
            Assert.Same(setzen, await Task.WhenAny(setzen, Task.Delay(30000)));
            Assert.False(await setzen);
        }

        // The restart command closes the link; after the receiver's 100 s the rover reconnects by
        // TCP and sends the remaining commands there.
        [Fact]
        public async Task ReconnectsByTcpAfterTheReceiverRestarts()
        {
            var replay = ConnectTcp(RoverReplay.Log("PASHR,RID,SP60,1.05,00SN0123,GPS,GLO,GAL", "PASHR,ACK",
                "PASHR,MDM,E,115200,ON,AUT,PIN=1234,1,0,APN=internet,GSM"), true);
            var dienst = Task.Run(() => m_Rover.SetModemToDienst("1234", "internet", "127.0.0.1", "2101", "user", "pw", "MOUNT1"));
            Assert.Same(dienst, await Task.WhenAny(dienst, Task.Delay(150000)));
            Assert.True(await dienst);
            Assert.True(Wait.Until(() => replay.Sent.Contains("$PASHS,DIF,PRT,P\r\n")), replay.Sent);
        }

        [Fact]
        public void DisconnectStopsTheStream()
        {
            ConnectTcp();
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 1));
            m_Rover.Close();
            Assert.False(m_Rover.Koordinaten.Verbindung);
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(0, m_Rover.AnzahlGGA);
        }

        // GGA: ddmm.mmmm to decimal degrees, height = altitude + geoid separation; the time may
        // carry two or three decimals; a missing separation counts as 0.
        [Theory]
        [InlineData("GPGGA,102030.00,5106.9792,N,11402.3003,E,2,09,1.0,1048.47,M,-16.27,M,,0000", 51.11632, 114.038338, 1032.20)]
        [InlineData("GPGGA,102030.125,0030.0000,N,00015.0000,E,1,05,2.0,12.50,M,,M,,0000", 0.5, 0.25, 12.50)]
        [InlineData("GPGGA,102030.00,3352.0000,S,15112.0000,W,4,12,0.8,20.00,M,10.00,M,1.0,0000", -33.866667, -151.2, 30.00)]
        public void GgaGivesDecimalDegreesAndHeight(string gga, double lat, double lon, double height)
        {
            ConnectTcp(RoverReplay.Log(gga));
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 1));
            Assert.Equal(lat, m_Rover.Koordinaten.Koordinaten.WGS84_L, 6);
            Assert.Equal(lon, m_Rover.Koordinaten.Koordinaten.WGS84_B, 6);
            Assert.Equal(height, m_Rover.Koordinaten.Koordinaten.WGS84_H, 6);
        }

        // A GGA without a fix and without altitude is no data: nothing is taken from it.
        [Fact]
        public void GgaWithoutAltitudeIsNoData()
        {
            ConnectTcp(RoverReplay.Log("GPGGA,102030.00,,,,,0,00,,,M,,M,,"));
            Assert.True(Wait.Until(() => m_Rover.NMEA.StartsWith("$GPGGA")));
            Assert.False(Wait.Until(() => m_Rover.AnzahlGGA > 0, 2000));
            Assert.Equal(0.0, m_Rover.Koordinaten.Koordinaten.WGS84_L);
            Assert.Equal(99.9, m_Rover.Koordinaten.AgeOfDifferentialGPSdata);
        }

        // GST: horizontal accuracy from the latitude and longitude deviations, vertical from the
        // height deviation; within the limit only below 0.025 m both and with an RTK fixed solution.
        [Theory]
        [InlineData(4, "0.012,0.009,0.018", 0.015, 0.018, false)]
        [InlineData(4, "0.020,0.015,0.010", 0.025, 0.010, true)]
        [InlineData(4, "0.006,0.008,0.030", 0.010, 0.030, true)]
        [InlineData(5, "0.006,0.008,0.010", 0.010, 0.010, true)]
        public void GstGivesAccuracyAndTheRtkFixedLimit(int fix, string deviations, double horizontal, double vertical, bool outLimit)
        {
            ConnectTcp(RoverReplay.Log(
                "GPGGA,102030.00,4807.0380,N,01131.0000,E," + fix + ",12,0.8,545.40,M,46.90,M,1.0,0000",
                "GPGST,102030.00,0.9,0.012,0.008,45.0," + deviations));
            Assert.True(Wait.Until(() => m_Rover.AnzahlGGA > 2));
            Assert.Equal(horizontal, m_Rover.Koordinaten.Genauigkeit_H, 6);
            Assert.Equal(vertical, m_Rover.Koordinaten.Genauigkeit_V, 6);
            Assert.Equal(outLimit, m_Rover.Koordinaten.OutLimit);
        }

        // Identification: Ashtech-type $PASHR,RID replies (model, and for the SP80 the firmware's
        // command set) and $R: getReceiverInterface replies (receiver name on the second line).
        [Theory]
        [InlineData("$PASHR,RID,SP80,3.10,00SN0456,GPS,GLO,GAL*6C\r\n", eRoverType.SP_80, "SP80_FW3_10")]
        [InlineData("$R: getReceiverInterface\r\n  ReceiverInterface, RxName, \"SSRC3\"\r\n  ReceiverInterface, SerialNr, 3001234\r\n  ReceiverInterface, Hardware, 1.0\r\nCOM1>\r\n", eRoverType.APS_3L, "APS_3L")]
        public void IdentifiesEachReceiverReply(string reply, eRoverType type, string commandSet)
        {
            m_Rover.roverSettings.RoverSetting = new RoverSettingsItem();
            string log = RoverReplay.Log("GPGGA,102030.00,4807.0380,N,01131.0000,E,4,12,0.8,545.40,M,46.90,M,1.0,0000");
            File.AppendAllText(log, reply);
            ConnectTcp(log);
            Assert.Equal(type, m_Rover.roverSettings.RoverSetting.Type);
            Assert.Equal(type, m_Rover.RoverTyp.RoverTyp);
            Assert.Equal(commandSet, m_Rover.RoverTyp.GetType().Name);
        }
    }
}
