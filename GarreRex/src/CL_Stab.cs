using System;

namespace GarreRex
{
    /// <summary>
    /// Diese Klasse kapselt die Eigenschaften eines Stabs.
    /// </summary>
    public class CL_Stab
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
        /// Name des Stabs
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Auflistung des Presets
        /// </summary>
        public string Path { get; set; }
        
        /// <summary>
        /// Höhe des Stabs
        /// </summary>
        public double Hoehe { get; set; }
        
        /// <summary>
        /// CL für die Stab-Konfiguration
        /// </summary>
        public CL_Stab()
        {
            Name = string.Empty;
            // Unlike the rover, a pole has no connection, so only name, path, height and creation
            // time are set.
            Path = DefaultPath;
            Hoehe = 0.0;
            Created = DateTime.Now;
        }

        /// <summary>
        /// CL für die Stab-Konfiguration
        /// </summary>
        public CL_Stab(string name)
        {
            Name = name;
            // Path.Combine throws on a null name. An empty name leaves the default folder.
            Path = System.IO.Path.Combine(DefaultPath, name);

            Hoehe = 0.0;
            Created = DateTime.Now;
        }

        /// <summary>
        /// Erstellt eine Kopie des Stabs.
        /// </summary>
        /// <returns>Kopie des Stabs.</returns>
        public CL_Stab Clone()
        {
            // Changed is not copied.
            CL_Stab clToStab = new CL_Stab();

            clToStab.Name = this.Name;
            clToStab.Path = this.Path;
            clToStab.Hoehe = this.Hoehe;
            clToStab.Created = this.Created;
            return clToStab;
        }

        /// <summary>
        /// Kopiert den Stab in das Zielobjekt.
        /// </summary>
        /// <param name="clFromStab">Zu kopierender Stab.</param>
        public void Copy(CL_Stab clFromStab)
        {
            // Changed of the target stays unchanged.
            Name = clFromStab.Name;
            Path = clFromStab.Path;
            Hoehe = clFromStab.Hoehe;
            Created = clFromStab.Created;
        }

        /// <summary>
        /// Stellt den Anfangszustand der Eigenschaften des Stabs wieder her.
        /// </summary>
        public void Clear()
        {
            Name = string.Empty;
            Path = DefaultPath;
            Hoehe = 0.0;
            Created = DateTime.Now;
        }

        /// <summary>
        /// Default-Speicherort des Stabs
        /// </summary>
        internal string DefaultPath
        {
            // This default path has no trailing backslash and lies below the rover folder, so
            // Combine inserts the separator itself.
            get { return @"C:\obmeno-pilot-data\current\Maschine\Rover\Stab"; }
        }
    }
}
