/*
 * Holds program-wide state in one lazily created shared instance: program parameters, two delta
 * values, two UTM coordinates and a base folder. Callers reach it through getInstance. The
 * parameter file path is derived from the base folder, so setting StandardPfad moves where
 * ParameterDatei points.
 */
using System.IO;

namespace GarreRex
{
    class Maincontroller
    {
        static Maincontroller Instance;
        
        /// <summary>
        /// Welche Parameter des Programms. Wird aus Parameter.xml deserialisiert
        /// </summary>
        public Parameter ProgrammParameter { get; set; }



        /// <summary>
        /// Methode um die Instanz von Maincontroller aufzurufen.
        /// </summary>
        /// <returns>Aufgerufene Instanz von Maincontroller.</returns>
        public static Maincontroller getInstance
        {
            get
            {
                // The instance is created on the first read and the same object is returned on
                // every later read.
                if (Instance == null)
                {
                    Instance = new Maincontroller();
                }
                return Instance;
            }
        }

        private double m_DeltaX = 0.0;
        public double DeltaX
        {
            get { return m_DeltaX; }
            set { m_DeltaX = value; }
        }

        private double m_DeltaY = 0.0;
        public double DeltaY
        {
            get { return m_DeltaY; }
            set { m_DeltaY = value; }

        }

        private double m_UTM_X = 0.0;
        public double UTMX
        {
            get { return m_UTM_X; }
            set { m_UTM_X = value; }
        }

        private double m_UTM_Y = 0.0;
        public double UTMY
        {
            get { return m_UTM_Y; }
            set { m_UTM_Y = value; }
        }

        /// <summary>
        /// Datei mit den Programmparameter
        /// </summary>
        public string ParameterDatei
        {
            // Recomputed on each read, so it follows later changes to StandardPfad; with a base
            // folder D the result is D\Parameter.xml.
            get { return Path.Combine(m_StandardPfad, "Parameter.xml"); }
        }


        /// <summary>
        /// Starts as obmeno-pilot-data\Lokalisierung under Util.SystemRoot until StandardPfad is
        /// set.
        /// </summary>
        private string m_StandardPfad = Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "Lokalisierung");
        
        public string StandardPfad
        {
            get { return m_StandardPfad; }
            set { m_StandardPfad = value; }
        }
    }
}
