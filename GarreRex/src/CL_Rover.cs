using System;

namespace GarreRex
{
    /// <summary>
    /// Diese Klasse kapselt die Eigenschaften eines Rovers seiner Referenzstation.
    /// Die Trennung der CL stellt klar, welche Eigenschaften Rover betreffen 
    /// und welche die Referenzstation.
    /// </summary>
    public class CL_Rover
    {
        /// <summary>
        /// Erstellungszeitpunkt des Eintrags im OBMENO Filesystem.
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Letzter Änderungszeitpunkt des Eintrags im OBMENO Filesystem.
        /// </summary>
        public DateTime Changed { get; set; }

        /// <summary>
        /// Auflistung des Namens der Empfänger
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Auflistung des Presets
        /// </summary>
        public string Path { get; set; }
        
        /// <summary>
        /// Antennenphasezentrumkorrektur des Rovers
        /// </summary>
        public double APC { get; set; }
        
        /// <summary>
        /// Gibt an, ob der Rover ein Simulator ist
        /// </summary>
        public bool IsSimulator { get; set; }

        /// <summary>
        /// Kapselt die Verbindungseigenschaften
        /// </summary>
        public Connection Connection { get; set; }

        /// <summary>
        /// CL für die Rover-Konfiguration
        /// </summary>
        public CL_Rover()
        {
            Name = string.Empty;
            // Path starts as the bare default folder with a trailing backslash, and the name is
            // empty, so the path names no preset file until it is set.
            Path = DefaultPath;
            APC = 0.0;
            Connection = new Connection();
            IsSimulator = false;
            Created = DateTime.Now;
        }

        /// <summary>
        /// CL für die Rover-Konfiguration
        /// </summary>
        public CL_Rover(string name)
        {
            Name = name;
            // Path.Combine joins the name under the default folder. A null name throws
            // ArgumentNullException, and an empty name leaves just the default folder.
            Path = System.IO.Path.Combine(DefaultPath, name);
            
            APC = 0.0;
            IsSimulator = false;

            // Connection is created after the other fields and gets no DefaultBaudRate here, so
            // its start values come from Connection's own constructor.
            Connection = new Connection();
            Created = DateTime.Now;
        }

        /// <summary>
        /// Erstellt eine Kopie des Rovers (alle Eigenschaften).
        /// </summary>
        /// <returns>Kopie des Rovers (alle Eigenschaften).</returns>
        public CL_Rover Clone()
        {
            CL_Rover clToRover = new CL_Rover();

            clToRover.Name = this.Name;
            clToRover.Path = this.Path;
            clToRover.APC = this.APC;
            // The clone gets its own copy of the Connection. Changed is not carried over and
            // stays at its default value.
            clToRover.Connection = this.Connection.Clone();
            clToRover.IsSimulator = this.IsSimulator;
            clToRover.Created = this.Created;
            return clToRover;
        }

        /// <summary>
        /// Kopiert den Rover (alle Eigenschaften) in das Zielobjekt.
        /// </summary>
        /// <param name="clFromRover">Kopie des Rovers (alle Eigenschaften).</param>
        public void Copy(CL_Rover clFromRover)
        {
            Name = clFromRover.Name;
            Path = clFromRover.Path;
            APC = clFromRover.APC;
            // After Copy, the target holds its own copy of the Connection. Changed is left as it was
            // on the target.
            Connection = clFromRover.Connection.Clone();
            IsSimulator = clFromRover.IsSimulator;
            Created = clFromRover.Created;
        }

        /// <summary>
        /// Stellt den Anfangszustand der Eigenschaften des Rovers wieder her.
        /// </summary>
        public void Clear()
        {
            Name = string.Empty;
            Path = DefaultPath;
            APC = 0.0;
            // Clear works on the existing Connection instead of replacing it. A null Connection
            // throws here.
            Connection.Clear();
            IsSimulator = false;
            // Clear treats the object as new, so Created becomes the current time.
            Created = DateTime.Now;
        }

        /// <summary>
        /// Default-Speicherort des Rovers
        /// </summary>
        internal string DefaultPath
        {
            // The default path ends with a backslash, so Path.Combine adds no further separator.
            get { return @"C:\obmeno-pilot-data\current\Maschine\Rover\"; }
        }

        /// <summary>
        /// Baudrate
        /// </summary>
        internal int DefaultBaudRate
        {
            get { return 19200; }
        }
    }
}
