using System.Collections.Generic;
using System.Linq;
using obmeno.Util;
using OBMENO_Sprache;

namespace DorraNix.Connector
{
    /// <summary>
    /// The state that NTRIP, Kommunikation and clKDD share: the chosen profile, the profile list,
    /// the rover's GGA, the correction bytes on their way to the rover, and the status and stop
    /// flags of the threads.
    /// </summary>
    public static class Daten
    {
        /// <summary>The profile in use.</summary>
        public static global::DorraNix.Daten Parameter = new global::DorraNix.Daten();

        /// <summary>All stored profiles (KorrekturdatenParameter.xml).</summary>
        public static global::DorraNix.ParameterListe ParameterListe = new global::DorraNix.ParameterListe();

        /// <summary>The names of the stored profiles.</summary>
        public static List<string> ListeNamen
        {
            get { return ParameterListe.Liste.Keys.ToList(); }
        }

        public static FRM_Sprache Laendereinstellung = new FRM_Sprache();

        /// <summary>The last whole-second GGA sentence from the rover, or what the program sets.</summary>
        public static volatile string GGAvonRover = string.Empty;
        /// <summary>Everything the rover sent since the GGA server last forwarded it.</summary>
        public static volatile string AllesVonRover = string.Empty;
        /// <summary>Correction bytes from the caster, not yet written to the rover.</summary>
        public static volatile byte[] Korrektur = null;
        public static volatile string KorrekturText = string.Empty;

        public static eRoverType RoverType = eRoverType.None;

        /// <summary>0 = not connected, 1 = connecting, 2 = connected.</summary>
        public static volatile int RoverStatus = 0;
        /// <summary>0 = not connected, 1 = connecting, 2 = connected.</summary>
        public static volatile int NTRIPStatus = 0;
        /// <summary>0 = off, 1 = listening, 2 = client connected.</summary>
        public static volatile int GGAStatus = 0;

        public static volatile bool KorrekturStop = false;
        public static volatile bool RoverStop = false;
        public static volatile bool ServerStop = false;
        public static volatile bool RestartStop = false;
        public static volatile bool KorrekturRestart = false;
        public static volatile bool KorrekturNeustart = false;
        public static volatile bool RestartAnforderung = false;
        public static volatile bool RoverFehler = false;
        /// <summary>The serial rover link is up.</summary>
        public static volatile bool IsThis = false;
        /// <summary>The dialog's connection test is running.</summary>
        public static volatile bool VerbindungsTest = false;
    }
}
