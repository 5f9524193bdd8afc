/*
 * Holds point lists plus transformation and check parameters (Helmert terms, projection constants,
 * standard deviations, warning flags) as one object tree ready for XmlSerializer, and writes it to
 * or reads it from a file. OBMENO_xml is the root and its table list holds LocPoints groups. Each
 * group holds LocEntry points, whose named attribute values are ValStruct pairs. Scalar parameters
 * become XML attributes of the root, while lists and arrays become nested elements. Members marked
 * XmlIgnore live only in memory and come back at their field defaults after a load.
 */
using System;
using JaldaFen;
using System.Collections.Generic;
using obmeno.Util;
using GarreRex;
using System.Xml.Serialization;
using System.IO;

namespace GarreRex
{
    /// <summary>
    /// A name/value pair written as two XML attributes. Both stay null when built through the
    /// parameterless constructor, which XmlSerializer needs in order to create instances while
    /// reading.
    /// </summary>
    public class ValStruct
    {
        [XmlAttribute("name")]
        public string Name;
        [XmlAttribute("value")]
        public string Value;

        public ValStruct()
        {
        }

        public ValStruct(string name, String value)
        {
            Name = name;
            Value = value;
        }
    }
    /// <summary>
    /// One point: its id is an XML attribute and PointAttrs is a nested list of named values, while
    /// residuals, use flags and point type exist in memory only.
    /// </summary>
    public class LocEntry
    {
        private string m_id;
        /// <summary>
        /// Fixed at 16 slots; the constructors fill them in enum order, and any slot past the last
        /// ePointAttributes value stays null.
        /// </summary>
        private ValStruct[] m_pointAttrs = new ValStruct[16];
        /// <summary>
        /// Because these fields are never written to XML, a loaded entry always has these defaults:
        /// residuals 0, both use flags true, type NichtBekannt.
        /// </summary>
        private double m_restklaffeHoehe = 0;
        private double m_restklaffeLage = 0;
        private bool m_useHoehe = true;
        private bool m_useLage = true;
        private ePointType m_pointType = ePointType.NichtBekannt;

        /// <summary>
        /// Seeds PointAttrs with one pair per ePointAttributes value, in the order Enum.GetValues
        /// returns, each named by the value's ToString and holding an empty string. On load
        /// XmlSerializer calls this constructor first and then sets the array read from the file.
        /// </summary>
        public LocEntry()
        {
            int counter = 0;
            foreach (ePointAttributes e in Enum.GetValues(typeof(ePointAttributes)))
            {
                m_pointAttrs[counter++] = (new ValStruct(e.ToString(), ""));
            }
        }

        /// <summary>
        /// Same seeding as the parameterless constructor, plus the id; both loops must change
        /// together to keep new and loaded entries alike.
        /// </summary>
        public LocEntry(string id)
        {
            int counter = 0;
            foreach (ePointAttributes e in Enum.GetValues(typeof(ePointAttributes)))
            {
                m_pointAttrs[counter++] = (new ValStruct(e.ToString(), ""));
            }

            this.m_id = id;
        }

        /// <summary>
        /// None of the XmlIgnore properties are persisted, so code that needs residuals, use flags
        /// or point type after a reload must set them again.
        /// </summary>
        [XmlIgnore]
        public double RestKlaffeHoehe
        {
            get { return m_restklaffeHoehe; }
            set { m_restklaffeHoehe = value; }
        }

        [XmlIgnore]
        public double RestKlaffeLage
        {
            get { return m_restklaffeLage; }
            set { m_restklaffeLage = value; }
        }

        [XmlIgnore]
        public bool UseLage
        {
            get { return m_useLage; }
            set { m_useLage = value; }
        }

        [XmlIgnore]
        public bool UseHoehe
        {
            get { return m_useHoehe; }
            set { m_useHoehe = value; }
        }

        [XmlIgnore]
        public ePointType Pointtype
        {
            get { return m_pointType; }
            set { m_pointType = value; }
        }
        /// <summary>
        /// The lower-case property is written as the id attribute; the attribute string, not the
        /// property name, is what files already written depend on.
        /// </summary>
        [XmlAttribute("id")]
        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        

        /// <summary>
        /// XmlSerializer uses this setter to put the array read from the file in place of the
        /// constructor's seeded one, so a loaded entry has exactly the pairs in the file, in file
        /// order.
        /// </summary>
        public ValStruct[] PointAttrs
        {
            get { return m_pointAttrs; }
            set { m_pointAttrs = value; }
        }
    }

    /// <summary>
    /// A named group of points; id is an attribute, and Points and Unitvalue are child elements.
    /// </summary>
    public class LocPoints
    {
        private string m_id;
        private List<LocEntry> m_points;
        /// <summary>
        /// Default unit description; a loaded file without a Unitvalue element keeps it, while one
        /// that has the element replaces it.
        /// </summary>
        private ValStruct m_units = new ValStruct("Units", "WGS84, Decimal Degrees, Metric");

        public LocPoints()
        {
            // Both constructors create the list, so Points is not null after construction, and
            // XmlSerializer appends deserialized entries to it.
            m_points = new List<LocEntry>();
        }
        public LocPoints(string id)
        {
            m_points = new List<LocEntry>();
            this.m_id = id;
        }
        [XmlAttribute("id")]
        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
                
        public List<LocEntry> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }

        public ValStruct Unitvalue
        {
            get { return m_units; }
            set { m_units = value; }
        }
    }

    /// <summary>
    /// Root element of the file. Each scalar property maps to an attribute named in its
    /// XmlAttribute, so those strings define the file format. MassstabProjektion, Vtranslation and
    /// MeridianKonvergenz read and write fields with different names (m_massstab,
    /// m_helmert_Vtranslation, m_MerConv).
    /// </summary>
    public class OBMENO_xml
    {
        const int MAX_TABLE_DIM = 1;
        /// <summary>
        /// Kept as text, so the caller chooses the timestamp format and nothing here checks it.
        /// </summary>
        string m_dateTime;
        int m_zone;
        double m_squFirstNumericExcentrity;
        double m_scaleMiddleMeridian;
        double m_semiMajorAxis;
        double m_helmert_A;
        double m_helmert_O;
        double m_helmert_X0;
        double m_helmert_Y0;
        double m_helmert_Massstab;
        double m_helmert_Vtranslation;
        double m_stdAbw;
        double m_stdAbw_V;
        double m_rotation;
        double m_massstab;
        double m_MerConv;

        double m_COG_X;
        double m_COG_Y;

        double m_e1;
        double m_e2;

        //temporäre Punkte Rover /Basis
        int m_RoverTemp_Horizontal = 0;
        /// <summary>
        /// Counts default to zero and flags to false, which is also what a loaded file yields for
        /// any attribute it lacks.
        /// </summary>
        int m_RoverTemp_Vertical = 0;

        //Anzahl der Festpunkte
        int m_Festpunkte_Horizontal = 0;
        int m_Festpunkte_Vertical = 0;

        //Überprüfung auf Maximale Abweichung Lage/Höhe        
        bool m_Meldung_Abweichung_Lage = false;
        double m_MaxAbweichung_Lage = 0;        
        bool m_Meldung_Abweichung_Hoehe = false;
        double m_MaxAbweichung_Hoehe = 0;
        
        //Anzahl der Festpunkte zu gering
        bool m_Meldung_AnzPunkte_Lage = false;
        bool m_Meldung_AnzPunkte_Hoehe = false;

        //Temporäre Punkt in Lage/Höhe
        bool m_Meldung_TempPunkte = false;

        bool m_Mit_Korrekturdaten = false;

        /// <summary>
        /// Starts empty so table is not null for a new instance; loading appends each LocPoints
        /// group found in the file.
        /// </summary>
        List<LocPoints> m_locAll = new List<LocPoints>();

        public OBMENO_xml()
        {
        }

        /// <summary>
        /// Starts the table with the given group; the list holds a reference to the same LocPoints
        /// object.
        /// </summary>
        public OBMENO_xml(LocPoints lps)
        {
            m_locAll.Add(lps);
        }

        [XmlAttribute("DateTime")]
        public string DateTime
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }

        [XmlAttribute("Zone")]
        public int Zone
        {
            get { return m_zone; }
            set { m_zone = value; }
        }

        [XmlAttribute("SquareOfFirstNumericExcentrity")]
        public double SquFirstNumericExcentrity
        {
            get { return m_squFirstNumericExcentrity; }
            set { m_squFirstNumericExcentrity = value; }
        }

        [XmlAttribute("ScaleOfMiddleMeridian")]
        public double ScaleMiddleMeridian
        {
            get { return m_scaleMiddleMeridian; }
            set { m_scaleMiddleMeridian = value; }
        }

        [XmlAttribute("SemiMajorAxis")]
        public double SemiMajorAxis
        {
            get { return m_semiMajorAxis; }
            set { m_semiMajorAxis = value; }
        }

        [XmlAttribute("Helmert_A")]
        public double Helmert_A
        {
            get { return m_helmert_A; }
            set { m_helmert_A = value; }
        }

        [XmlAttribute("Helmert_O")]
        public double Helmert_O
        {
            get { return m_helmert_O; }
            set { m_helmert_O = value; }
        }

        [XmlAttribute("Helmert_X0")]
        public double Helmert_X0
        {
            get { return m_helmert_X0; }
            set { m_helmert_X0 = value; }
        }

        [XmlAttribute("Helmert_Y0")]
        public double Helmert_Y0
        {
            get { return m_helmert_Y0; }
            set { m_helmert_Y0 = value; }
        }

        [XmlAttribute("Helmert_Massstab")]
        public double Helmert_Massstab
        {
            get { return m_helmert_Massstab; }
            set { m_helmert_Massstab = value; }
        }

        [XmlAttribute("MassstabProjektion")]
        public double MassstabProjektion
        {
            get { return m_massstab; }
            set { m_massstab = value; }
        }

        [XmlAttribute("Vtranslation")]
        public double Vtranslation
        {
            get { return m_helmert_Vtranslation; }
            set { m_helmert_Vtranslation = value; }
        }

        [XmlAttribute("COG_X")]
        public double COG_X
        {
            get { return m_COG_X; }
            set { m_COG_X = value; }
        }

        [XmlAttribute("COG_Y")]
        public double COG_Y
        {
            get { return m_COG_Y; }
            set { m_COG_Y = value; }
        }

        [XmlAttribute("E1")]
        public double E1
        {
            get { return m_e1; }
            set { m_e1 = value; }
        }

        [XmlAttribute("E2")]
        public double E2
        {
            get { return m_e2; }
            set { m_e2 = value; }
        }

        [XmlAttribute("StdAbweichung")]
        public double StdAbweichung
        {
            get { return m_stdAbw; }
            set { m_stdAbw = value; }
        }

        /// <summary>
        /// The XML attribute name uses a hyphen where the property uses an underscore.
        /// </summary>
        [XmlAttribute("StdAbweichung-V")]
        public double StdAbweichung_V
        {
            get { return m_stdAbw_V; }
            set { m_stdAbw_V = value; }
        }

        [XmlAttribute("Rotation")]
        public double Rotation
        {
            get { return m_rotation; }
            set { m_rotation = value; }
        }

        [XmlAttribute("MeridianKonvergenz")]
        public double MeridianKonvergenz
        {
            get { return m_MerConv; }
            set { m_MerConv = value; }
        }

        //Temporäre Punkte Rover
        [XmlAttribute("RoverTemp_Horizontal")]
        public int RoverTemp_Horizontal
        {
            get { return m_RoverTemp_Horizontal; }
            set { m_RoverTemp_Horizontal = value; }
        }

        [XmlAttribute("RoverTemp_Vertical")]
        public int RoverTemp_Vertical
        {
            get { return m_RoverTemp_Vertical; }
            set { m_RoverTemp_Vertical = value; }
        }

        //Anzahl der Festpunkte
        [XmlAttribute("Festpunkte_Horizontal")]
        public int Festpunkte_Horizontal
        {
            get { return m_Festpunkte_Horizontal; }
            set { m_Festpunkte_Horizontal = value; }
        }

        [XmlAttribute("Festpunkte_Vertical")]
        public int Festpunkte_Vertical
        {
            get { return m_Festpunkte_Vertical; }
            set { m_Festpunkte_Vertical = value; }
        }

        //Überprüfung auf Maximale Abweichung Lage/Höhe        
        [XmlAttribute("Meldung_Abweichung_Lage")]
        public bool Meldung_Abweichung_Lage
        {
            get { return m_Meldung_Abweichung_Lage; }
            set { m_Meldung_Abweichung_Lage = value; }
        }
        
        [XmlAttribute("MaxAbweichung_Lage")]
        public double MaxAbweichung_Lage
        {
            get { return m_MaxAbweichung_Lage; }
            set { m_MaxAbweichung_Lage = value; }
        }

        [XmlAttribute("Meldung_Abweichung_Hoehe")]
        public bool Meldung_Abweichung_Hoehe
        {
            get { return m_Meldung_Abweichung_Hoehe; }
            set { m_Meldung_Abweichung_Hoehe = value; }
        }

        [XmlAttribute("MaxAbweichung_Hoehe")]
        public double MaxAbweichung_Hoehe
        {
            get { return m_MaxAbweichung_Hoehe; }
            set { m_MaxAbweichung_Hoehe = value; }
        }


        //Anzahl der Festpunkte zu gering
        [XmlAttribute("Meldung_AnzPunkte_Lage")]
        public bool Meldung_AnzPunkte_Lage
        {
            get { return m_Meldung_AnzPunkte_Lage; }
            set { m_Meldung_AnzPunkte_Lage = value; }
        }

        [XmlAttribute("Meldung_AnzPunkte_Hoehe")]
        public bool Meldung_AnzPunkte_Hoehe
        {
            get { return m_Meldung_AnzPunkte_Hoehe; }
            set { m_Meldung_AnzPunkte_Hoehe = value; }
        }

        //Temporäre Punkt in Lage/Höhe
        [XmlAttribute("Meldung_TempPunkte")]
        public bool Meldung_TempPunkte
        {
            get { return m_Meldung_TempPunkte; }
            set { m_Meldung_TempPunkte = value; }
        }

        [XmlAttribute("Mit_Korrekturdaten")]
        public bool Mit_Korrekturdaten
        {
            get { return m_Mit_Korrekturdaten; }
            set { m_Mit_Korrekturdaten = value; }
        }

        /// <summary>
        /// Serialized as a child element named table, with one child element per LocPoints group.
        /// </summary>
        public List<LocPoints> table
        {
            get { return m_locAll; }
            set { m_locAll = value; }
        }
    }

    public static class LocSerialize
    {
        /// <summary>
        /// Writes the whole tree to path, creating the file or overwriting an existing one, through
        /// a StreamWriter with its default UTF-8 encoding; a new XmlSerializer is built on each
        /// call.
        /// </summary>
        public static void SerializeToXML(OBMENO_xml table, string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OBMENO_xml));
            TextWriter writer = new StreamWriter(path);
            ser.Serialize(writer, table);
            writer.Close();
        }

        /// <summary>
        /// Reads a file written by SerializeToXML into a new OBMENO_xml. Errors from opening the
        /// file or parsing the XML reach the caller as exceptions, and XmlIgnore members come back
        /// at their defaults.
        /// </summary>
        public static OBMENO_xml DeSerializeFromXML(string path)
        {
            XmlSerializer deSer = new XmlSerializer(typeof(OBMENO_xml));
            TextReader reader = new StreamReader(path);
            OBMENO_xml deResult = (OBMENO_xml)deSer.Deserialize(reader);
            reader.Close();
            return deResult;
        }
    }
}
