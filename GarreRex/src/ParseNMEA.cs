using System;

using System.Globalization;
using obmeno.Util;

namespace GarreRex
{
    /// <summary>
    /// Parses GGA, GST and GMP sentences into structs. Malformed text does not throw; it yields the
    /// static nullGGA, badGGA, nullGST or nullGMP value, which callers can compare against.
    /// </summary>
    public static class ParseNMEA
    {
        public const string GPGGA_IDENTIFIER = "$GPGGA";
        public const string GNGGA_IDENTIFIER = "$GNGGA";
        //$GPGST, $GLGST, or $GNGST: new GPGST data - GST position data message
        //http://www.marineyachtingmagazine.de/PDF_Files/nmea-0183-standard/NMEA%20SPECIFICATIONS%20AND%20STANDARDS/Original%20NMEA/NMEA0183-GST%20Example.pdf
        public const string WILDCARD_GST_Identifier = "$GNGST";
        public const string WILDCARD_GST_P_Identifier = "$GPGST";
        public const string WILDCARD_GST_L_Identifier = "$GLGST";

        /// <summary>
        /// $GNGMP – Propietäre Textnachricht zur Ausgabe von Positionskorrekturen
        /// http://media.topcon.com/upload/DocumentLibrary/Files/33925/GPS-600025-00-C%20Camera%20to%20Theodolite%20Interface.pdf
        /// </summary>
        public const string GNGMP_IDENTIFIER = "$GNGMP"; //GLONASS and other navigations systems
        public const string GNGMP_P_IDENTIFIER = "$GPGMP"; //GPS
        public const string GNGMP_L_IDENTIFIER = "$GLGMP"; //GLONASS

        static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        // „Globale Fixdaten“ (GGA)
        public struct GPGGA_Data
        {
            /// <summary>
            /// UTC Time : hhmmss.ss
            /// </summary>
            public DateTime Dt;
            /// <summary>
            ///  Latitude : ddmm.mmmmm, m is minute
            /// </summary>
            public double Latitude;
            /// <summary>
            /// : N, S
            /// </summary>
            public string LatitudeDirection;
            /// <summary>
            /// Longitude: dddmm.mmmmm, m is minute
            /// </summary>
            public double Longitude;
            /// <summary>
            /// : E, W
            /// </summary>
            public string LongitudeDirection;
            /// <summary>
            /// GPS Mode Indicator
            /// </summary>
            public e_GPPPM_POSITION_TYPE PositionType;
            /// <summary>
            /// Satellites Tracked 
            /// </summary>
            public int SatelliteCount;
            /// <summary>
            /// Horizontal Dilution of Precision
            /// </summary>
            public double HDOP;
            /// <summary>
            /// Age of Corrections (in seconds)
            /// </summary>
            public double correctionAge; 
            /// <summary>
            /// Altitude in Meters
            /// </summary>
            public double Altitude;
            /// <summary> AboveWGS84  : °
            /// Geoidal Separation  in Meters
            /// </summary>
            public double GeoidalSeparation;
            /// <summary>
            /// Reference Station ID : 4 characters 
            /// </summary>
            public string BaseStationId;
        }

        public struct GPGMP_Data
        {
            /// <summary>
            /// UTC Time : hhmmss.ss
            /// </summary>
            public DateTime Dt;
            /// <summary>
            /// Map Projection ID
            /// </summary>
            public string MapProjId;
            /// <summary>
            /// Map Projection Zone
            /// </summary>
            public string MapZone;
            /// <summary>
            /// mapping northing
            /// </summary>
            public double Hochwert;
            /// <summary>
            /// mapping southing
            /// </summary>
            public double Rechtswert;
            /// <summary>
            /// Mode Indicator, N=no fix,E=Estimated,A=Autonomous,D=Differential,F=RTK float,R= RTK Fixed
            /// </summary>
            public string ModeIndicator;
            /// <summary>
            /// No of Satellites
            /// </summary>
            public int NrOfSatellites;
            public double HDOP;
            /// <summary>
            /// Altitude in Meters
            /// </summary>
            public double Altitude;
            /// <summary>
            /// AboveWGS84  : °
            /// Geoidal Separation  in Meters
            /// </summary>
            public double GeoidalSeparation;
            public double AgeOfDifferentialData;
            public string DiffRefStationId_And_Checksum;
        }

        // $GP life time accuracy interface data
        // Lifetime Accuracy Interface Data

        // New GPGST data - GST position data message$GPGST, $GLGST, or $GNGST: new GPGST data - GST position data message

        public struct GPGST_Data
        {
            public double UTC_Time;
            public double RMS_Value;

            public double sdev_majAxis;
            public double sdev_minAxis;
            public double orient_major;

            public double sdev_latitude;
            public double sdev_longitude;
            public double sdev_altitude;

            public double sdev_horizontal;
            public double sdev_vertical;
        }

        /// <summary>
        /// The member order matches the GGA fix-quality digit: Enum.Parse turns "4" into RTK_Fixed
        /// and "5" into RTK_Float. Reordering or inserting members changes how every fix is read.
        /// </summary>
        public enum e_GPPPM_POSITION_TYPE
        {
            No_Position,
            Autonomous_Position,
            DGPS,
            Not_used,
            RTK_Fixed,
            RTK_Float,
            Estimated,
            Manual,
            Simulation
        }

        /// <summary>
        /// default GGA data for a GGA string that could not be parsed
        /// </summary>
        static public GPGGA_Data nullGGA = new GPGGA_Data()
        {
            Dt = DateTime.Now,
            Latitude = 0,
            Longitude = 0,
            PositionType = e_GPPPM_POSITION_TYPE.No_Position,
            SatelliteCount = 0,
            HDOP = 6.0,
            Altitude = 0,
            GeoidalSeparation = 0,
            BaseStationId = "0000",
            LatitudeDirection = string.Empty,
            LongitudeDirection = string.Empty
        };


        /// <summary>
        /// Returned when a GGA sentence has fewer than 15 fields. It differs from nullGGA (returned
        /// on a parse failure) by PositionType Not_used instead of No_Position. In both, Dt is
        /// taken once at class initialization, not on each call.
        /// </summary>
        static public GPGGA_Data badGGA = new GPGGA_Data()
        {
            Dt = DateTime.Now,
            Latitude = 0,
            Longitude = 0,
            PositionType = e_GPPPM_POSITION_TYPE.Not_used,
            SatelliteCount = 0,
            HDOP = 6.0,
            Altitude = 0,
            GeoidalSeparation = 0,
            BaseStationId = "0000"
        };

        /// <summary>
        /// parse "GPGGA" (Global Positioning System Fix Data) NMEA string
        /// </summary>
        /// <param name="str">string like GPPPM,101346.0,,2,,,,,,10,102,,-14.0,M,54.1,M,0.0,0*40 for a default</param>
        /// <returns></returns>
        static public GPGGA_Data ParseGGA(string str)
        {
            string[] strSplit;
            strSplit = str.Split(',');
            // A full GGA sentence splits into 15 fields: 0 tag, 1 time, 2-3 latitude, 4-5
            // longitude, 6 quality, 7 satellites, 8 HDOP, 9 altitude, 10 unit, 11 geoid
            // separation, 12 unit, 13 correction age, 14 station id with '*' checksum. Field 0 is
            // not checked, so $GPGGA and $GNGGA both pass.
            if (strSplit.Length < 15) return badGGA;

            string[] tempstr;

            try
            {
                GPGGA_Data goodGGA;
                goodGGA = new GPGGA_Data();

                try
                {
                    // Accepts two or three fractional digits, e.g. "101346.00" or "101346.000". A
                    // single digit fails both formats and the result is nullGGA. The date part is
                    // today's date.
                    goodGGA.Dt = DateTime.ParseExact(strSplit[1], "HHmmss.ff", cultInfo);
                }
                catch (Exception)
                {
                    goodGGA.Dt = DateTime.ParseExact(strSplit[1], "HHmmss.fff", cultInfo);
                }


                // Latitude stays in ddmm.mmmmm form; only its sign is applied below. A blank field
                // throws, and the result is nullGGA.
                goodGGA.Latitude = double.Parse(strSplit[2], cultInfo);
                goodGGA.LatitudeDirection = strSplit[3];
                goodGGA.Longitude = double.Parse(strSplit[4], cultInfo);
                goodGGA.LongitudeDirection = strSplit[5];
                // Enum.Parse accepts the numeric string. A number outside the enum still parses as
                // an undefined value, while an empty field throws.
                goodGGA.PositionType = (e_GPPPM_POSITION_TYPE)Enum.Parse(typeof(e_GPPPM_POSITION_TYPE), strSplit[6]);
                goodGGA.SatelliteCount = int.Parse(strSplit[7]);
                if (!double.TryParse(strSplit[8], NumberStyles.Float | NumberStyles.AllowThousands, cultInfo, out goodGGA.HDOP)) goodGGA.HDOP = double.NaN;
                goodGGA.Altitude = double.Parse(strSplit[9], cultInfo);

                // Example: "4807.038" with "S" becomes -4807.038. Any other direction text leaves
                // the parsed sign unchanged.
                switch (goodGGA.LatitudeDirection)
                {
                    case "N":
                        goodGGA.Latitude = Math.Abs(goodGGA.Latitude);
                        break;
                    case "S":
                        goodGGA.Latitude = Math.Abs(goodGGA.Latitude) * -1.0;
                        break;
                    default:
                        break;
                }

                switch (goodGGA.LongitudeDirection)
                {
                    case "E":
                        goodGGA.Longitude = Math.Abs(goodGGA.Longitude);
                        break;
                    case "W":
                        goodGGA.Longitude = Math.Abs(goodGGA.Longitude) * -1.0;
                        break;
                    default:
                        break;
                }

                try
                {
                    // A missing geoid separation is not fatal; it is logged and set to 0.
                    goodGGA.GeoidalSeparation = double.Parse(strSplit[11], cultInfo);
                }
                catch (Exception exc)
                {
                    Logger.writeToLogFile("*** 1 exception parsing GGA string : " + str +
                        "excCode: " + exc.Message + " !! ***" +
                        "\r\nsetting GeoidalSeparation to zero ...");
                    goodGGA.GeoidalSeparation = 0.0;
                }

                // "0000*40" yields "0000"; the checksum is dropped.
                tempstr = strSplit[14].Split('*');
                goodGGA.BaseStationId = tempstr[0];
                try
                {
                    // The field is empty when no corrections arrive, and NaN marks that case.
                    // nullGGA and badGGA carry 0 here instead.
                    goodGGA.correctionAge = double.Parse(strSplit[13], cultInfo);
                }
                catch
                {
                    goodGGA.correctionAge = double.NaN;
                }
                return goodGGA;
            }
            catch (Exception exc)
            {
                string excMsg = exc.Message;
                Logger.writeToLogFile("*** 2 exception parsing GGA string : " + str +
                    "excCode: " + excMsg + " !! ***");
                // A failure in time, position, quality, satellites or altitude is logged and
                // returns nullGGA.
                return ParseNMEA.nullGGA;
            }
        }

        /// <summary>
        /// zero point for null GST
        /// </summary>
         static public GPGST_Data nullGST = new GPGST_Data(){
                UTC_Time = 0,
                RMS_Value = 0.0,
                sdev_majAxis = 0.0,
                sdev_minAxis = 0.0,
                orient_major = 0.0,
                sdev_latitude = 0.0,
                sdev_longitude = 0.0,
                sdev_altitude = 0.0,
                sdev_horizontal = 0.0,
                sdev_vertical = 0.0
            };

        /// <summary>
        /// parse "$GNGST" " (ERROR CHARACTERISTICS) NMEA string
        // http://media.aws.trimble.com/support/Barcelona_Field/_old_%20VRS%20GPS/Barcelona_field_en_vrsgpsuserguide.pdf
        //$GNGST: New GPGST data - GST position data message

        /*
         $GNGST:
UTC Time			$GNGST,202530.00,
RMS value of the standard deviation of the range inputs to the navigation process.
Range inputs include pseudoranges and DGPS corrections		,1.6,
Standard deviation of semi-major axis of error ellipse 		,1.4,
Standard deviation of semi-minor axis of error ellipse 		,0.9,
Orientation of semi-major axis of error ellipse 	,331.1,
Standard deviation of latitude error 				,1.0,
Standard deviation of longitude error 				,1.2,
Standard deviation of altitude error 				,2.6*69
             */
        /// </summary>
        /// <param name="str">GST data string</param>
        /// <returns></returns>
        static public GPGST_Data ParseWildcardGST(string str)
        {
            // $WILDCARDGST - Lifetime Accuracy Interface Data
            // Global Positioning System Lifetime Accuracy Data
            string[] strSplit;
            strSplit = str.Split(',');

            GPGST_Data result = new GPGST_Data();

            // GST needs 9 fields: 0 tag, 1 time, 2 RMS, 3-5 error ellipse, 6-8 latitude, longitude
            // and altitude deviations. The last field carries the '*' checksum.
            if (strSplit.Length < 9) return ParseNMEA.nullGST;

            try
            {
                // The time is kept as the raw number, e.g. 202530.00. An empty time field gives
                // nullGST.
                result.UTC_Time = double.Parse(strSplit[1], cultInfo);

                try
                {
                    // Fields 2-5 are optional and default to 0 when empty or unreadable.
                    result.RMS_Value = double.Parse(strSplit[2], cultInfo);
                }
                catch
                {
                    result.RMS_Value = 0.0;
                }
                try
                {
                    result.sdev_majAxis = double.Parse(strSplit[3], cultInfo);
                 
                }
                catch
                {
                    result.sdev_majAxis = 0.0;
                }

                try
                {
                    result.sdev_minAxis = double.Parse(strSplit[4], cultInfo);
                  
                }
                catch
                {
                    result.sdev_minAxis = 0.0;
                }
                try
                {
                    result.orient_major = double.Parse(strSplit[5], cultInfo);

                }
                catch
                {
                    result.orient_major = 0.0;
                }

                // Fields 6-8 are required; any failure here returns nullGST.
                result.sdev_latitude = double.Parse(strSplit[6], cultInfo);
                result.sdev_longitude = double.Parse(strSplit[7], cultInfo);
                // "2.6*69" yields 2.6. Without '*', IndexOf returns -1, Substring throws, and the
                // result is nullGST.
                result.sdev_altitude = double.Parse(strSplit[8].Substring(0, strSplit[8].IndexOf('*')), cultInfo);
           
                try
                {
                    // Latitude 1.0 and longitude 1.2 give sqrt(2.44) ≈ 1.56.
                    result.sdev_horizontal = Math.Sqrt(Math.Pow(result.sdev_latitude, 2) + Math.Pow(result.sdev_longitude, 2));                  
                    result.sdev_vertical = result.sdev_altitude;
                }
                catch
                {
                    result.sdev_horizontal = double.NaN;
                    result.sdev_vertical = double.NaN;
                }

                return result;
            }
            catch (Exception exc)
            {
                string excMsg = exc.Message;
                return ParseNMEA.nullGST;
            }
        }

        /// <summary>
        /// Returned for any GMP parse failure. Its HDOP is 0, unlike the 6.0 in the GGA fallbacks.
        /// </summary>
        static public GPGMP_Data nullGMP = new GPGMP_Data()
        {
            Dt = DateTime.Now,
            MapProjId = "",
            MapZone = "",
            Hochwert = 0,
            Rechtswert = 0,
            ModeIndicator = "",
            NrOfSatellites = 0,
            HDOP = 0.0,
            Altitude = 0.0,
            GeoidalSeparation = 0.0,
            AgeOfDifferentialData = 0.0,
            DiffRefStationId_And_Checksum = ""
        };

        /// <summary>
        /// There is no field-count check. A short sentence throws IndexOutOfRangeException, which
        /// is caught and yields nullGMP.
        /// </summary>
        static public GPGMP_Data ParseGMP(string str)
        {
            CultureInfo cultUS = System.Globalization.CultureInfo.InvariantCulture;
            string[] strSplit;
            strSplit = str.Split(',');
            try
            {
                GPGMP_Data goodGMP;
                goodGMP = new GPGMP_Data();

                try
                {
                    goodGMP.Dt = DateTime.ParseExact(strSplit[1], "HHmmss.ff", cultUS);
                }
                catch (Exception)
                {
                    goodGMP.Dt = DateTime.ParseExact(strSplit[1], "HHmmss.fff", cultUS);
                }


                goodGMP.MapProjId = strSplit[2];
                goodGMP.MapZone = strSplit[3];
                // Field 4 is read as northing and field 5 as easting.
                goodGMP.Hochwert = double.Parse(strSplit[4], cultUS);
                goodGMP.Rechtswert = double.Parse(strSplit[5], cultUS);
                goodGMP.ModeIndicator = strSplit[6];
                goodGMP.NrOfSatellites = int.Parse(strSplit[7]);
                goodGMP.HDOP = double.Parse(strSplit[8], cultUS);
                goodGMP.Altitude = double.Parse(strSplit[9], cultUS);
                try
                {
                    goodGMP.GeoidalSeparation = double.Parse(strSplit[10], cultUS);
                }
                catch
                {
                    goodGMP.GeoidalSeparation = 0.0;
                }
                try
                {
                    goodGMP.AgeOfDifferentialData = double.Parse(strSplit[11], cultUS);
                }
                catch
                {
                    goodGMP.AgeOfDifferentialData = 0.0;
                }
                return goodGMP;
            }
            catch (Exception exc)
            {
                string excMsg = exc.Message;
                return ParseNMEA.nullGMP;
            }
        }

        /// <summary>
        /// Struct Equals compares every field, Dt included, so sentences from different times never
        /// count as equal.
        /// </summary>
        static public bool GPGGA_IsEqual(GPGGA_Data s1, GPGGA_Data s2)
        {
            return s1.Equals(s2);
        }

        /// <summary>
        /// Every field is compared, UTC_Time included.
        /// </summary>
        static public bool GPGST_IsEqual(ParseNMEA.GPGST_Data s1, ParseNMEA.GPGST_Data s2)
        {
            return s1.Equals(s2);
        }

    }
}
