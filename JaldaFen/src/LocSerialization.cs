/*
 * Defines the XML data model for a site's point tables and transformation parameters, plus static
 * helpers that write and read it with XmlSerializer. OBMENO_xml is the root: its scalar parameters
 * become attributes of the root element, and its table property holds LocPoints lists. Each
 * LocPoints holds LocEntry points, whose PointAttrs array carries ValStruct name/value pairs.
 * LocSerialize writes that tree to a file path and reads it back. OBMENO_TD_xml and LocSerializeTD
 * do the same for a small separate record with a timestamp, a vertical translation and a standard
 * deviation. Every serialized class has a public parameterless constructor, which XmlSerializer
 * uses to create objects when reading.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Globalization;

namespace JaldaFen
{
    //************************************************************************//
    public class ValStruct
    {
        /// <summary>
        /// Both fields are written as the XML attributes name and value of the element, not as
        /// child elements.
        /// </summary>
        [XmlAttribute("name")]
        public String Name;

        [XmlAttribute("value")]
        public String Value;

        /// <summary>
        /// XmlSerializer creates each ValStruct through this constructor and then assigns the
        /// attributes read from the file.
        /// </summary>
        public ValStruct()
        {
        }

        public ValStruct(String name, String value)
        {
            Name = name;
            Value = value;
        }
    }

    //************************************************************************//
    public class LocEntry
    {
        private string m_id;
        /// <summary>
        /// The constructors fill the slots from index 0 in the order Enum.GetValues returns the
        /// ePointAttributes values. XmlSerializer writes the whole array as the PointAttrs element.
        /// </summary>
        private ValStruct[] m_pointAttrs = new ValStruct[12];
        /// <summary>
        /// These fields and m_pointType are exposed only through [XmlIgnore] properties. A point
        /// loaded from a file therefore always comes back with these initial values: zero
        /// residuals, both Use flags true and type NichtBekannt.
        /// </summary>
        double m_restklaffeHoehe = 0.0;
        double m_restklaffeLage = 0.0;
        bool m_useHoehe = true;
        bool m_useLage = true;
        ePointType m_pointType = ePointType.NichtBekannt;

        public LocEntry()
        {
            // Seeds each ePointAttributes name with an empty value, so a new point carries the
            // full attribute list. intCount advances one slot per enum value.
            int intCount = 0;
            foreach (ePointAttributes e in Enum.GetValues(typeof(ePointAttributes)))
            {
                m_pointAttrs[intCount++] = new ValStruct(e.ToString(), "");
            }
        }
        /// <summary>
        /// Seeds the attribute slots the same way as the parameterless constructor, then stores the
        /// id.
        /// </summary>
        public LocEntry(string id)
        {
            int intCount = 0;
            foreach (ePointAttributes e in Enum.GetValues(typeof(ePointAttributes)))
            {
                m_pointAttrs[intCount++] = new ValStruct(e.ToString(), "");
            }
            m_id = id;
        }

        #region Properties

        //**************************************************//
        [XmlIgnore]
        public double RestKlaffeHoehe
        {
            get { return m_restklaffeHoehe; }
            set { m_restklaffeHoehe = value; }
        }

        //**************************************************//
        [XmlIgnore]
        public double RestKlaffeLage
        {
            get { return m_restklaffeLage; }
            set { m_restklaffeLage = value; }
        }

        //**************************************************//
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
        //**************************************************//
        [XmlIgnore]
        public ePointType Pointtype
        {
            get { return m_pointType; }
            set { m_pointType = value; }
        }
        //**************************************************//
        [XmlAttribute("id")]
        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        //**************************************************//
        public ValStruct[] PointAttrs
        {
            // When reading, XmlSerializer builds a new array from the file and assigns it here.
            // That replaces the seeded array, so the length afterwards matches the file, not the
            // seeded one.
            get { return m_pointAttrs; }
            set { m_pointAttrs = value; }
        }
        #endregion
    }

    //************************************************************************//
    public class LocPoints
    {
        string m_id;
        /// <summary>
        /// Default units entry. It is serialized as the Unitvalue element and replaced by whatever
        /// the file holds when reading.
        /// </summary>
        ValStruct m_units = new ValStruct("Units", "WGS84, Decimal Degrees, Metric");
        List<LocEntry> m_points;

        #region Ctors
        public LocPoints()
        {
            // The list is created here, so Points is not null on a new object and callers can add
            // entries straight away.
            m_points = new List<LocEntry>();
        }
        public LocPoints(String id)
        {
            m_points = new List<LocEntry>();
            m_id = id;
        }
        #endregion

        #region Properties
        //**************************************************//
        [XmlAttribute("id")]
        public string id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        //**************************************************//
        public List<LocEntry> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }
        //**************************************************//
        public ValStruct Unitvalue
        {
            get { return m_units; }
            set { m_units = value; }
        }
        #endregion

    }

    //************************************************************************//
    public class OBMENO_xml
    {
        const Int32 MAX_TABLE_DIM = 1;
        /// <summary>
        /// The collection of LocPoints tables. It starts empty, and the LocPoints constructor adds
        /// the one table it is given.
        /// </summary>
        List<LocPoints> m_locAll = new List<LocPoints>();

        // BAUSTELLEN_DATEN
        private string m_dateTime;
        private Int32 m_zone; //Baustellen Zone
        private Double m_squFirstNumericExcentrity; // erste numerische Exzentrizität^2
        private Double m_scaleMiddleMeridian; // Maßstab am mittleren Meridian
        private Double m_semiMajorAxis; // große Halbachse des Ellipsoides
        private Double m_helmert_A;//Transformationsparameter
        private Double m_helmert_O;
        private Double m_helmert_X0;
        private Double m_helmert_Y0;
        private Double m_helmert_Massstab;
        private Double m_helmert_Vtranslation; //Höhe des GIS's über dem ETRS89
        /// <summary>
        /// None of these Double fields has an initializer, so a parameter that is never set is
        /// written as 0.
        /// </summary>
        private Double m_stdAbw;
        private Double m_rotation;
        private Double m_massstab;
        private Double m_MerConv;
        private Double m_cog_x;
        private Double m_cog_y;
        private Double m_e1;
        private Double m_e2;
        private Boolean m_showZone;

        private CultureInfo cultInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// The parameterless constructor used by XmlSerializer. It leaves an empty table list and
        /// every parameter at zero or false.
        /// </summary>
        public OBMENO_xml()
        {
        }

        /// <summary>
        /// Wraps one LocPoints as the only entry of the table list.
        /// </summary>
        public OBMENO_xml(LocPoints lps)
        {
            m_locAll.Add(lps);
        }

        #region Properties

        //**************************************************//
        //**************************************************//
        [XmlAttribute("DateTime")]
        public string DateTime
        {
            // DateTime is never filled in here, unlike in OBMENO_TD_xml. While it is null,
            // XmlSerializer writes no attribute.
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }

        //**************************************************//
        [XmlAttribute("Zone")]
        public Int32 Zone
        {
            get { return m_zone; }
            set { m_zone = value; }
        }
        //**************************************************//
        [XmlAttribute("SquareOfFirstNumericExcentrity")]
        public Double SquFirstNumericExcentrity
        {
            get { return m_squFirstNumericExcentrity; }
            set { m_squFirstNumericExcentrity = value; }
        }
        //**************************************************//
        [XmlAttribute("ScaleOfMiddleMeridian")]
        public Double ScaleMiddleMeridian
        {
            get { return m_scaleMiddleMeridian; }
            set { m_scaleMiddleMeridian = value; }
        }

        //**************************************************//
        [XmlAttribute("SemiMajorAxis")]
        public Double SemiMajorAxis
        {
            get { return m_semiMajorAxis; }
            set { m_semiMajorAxis = value; }
        }

        //**************************************************//
        [XmlAttribute("Helmert_A")]
        public Double Helmert_A
        {
            get { return m_helmert_A; }
            set { m_helmert_A = value; }
        }

        //**************************************************//
        [XmlAttribute("Helmert_O")]
        public Double Helmert_O
        {
            get { return m_helmert_O; }
            set { m_helmert_O = value; }
        }

        //**************************************************//
        [XmlAttribute("Helmert_X0")]
        public Double Helmert_X0
        {
            get { return m_helmert_X0; }
            set { m_helmert_X0 = value; }
        }

        //**************************************************//
        [XmlAttribute("Helmert_Y0")]
        public Double Helmert_Y0
        {
            get { return m_helmert_Y0; }
            set { m_helmert_Y0 = value; }
        }

        //**************************************************//
        [XmlAttribute("Helmert_Massstab")]
        public Double Helmert_Massstab
        {
            get { return m_helmert_Massstab; }
            set { m_helmert_Massstab = value; }
        }

        //**************************************************//
        [XmlAttribute("MassstabProjektion")]
        public Double MassstabProjektion
        {
            get { return m_massstab; }
            set { m_massstab = value; }
        }

        //**************************************************//
        [XmlAttribute("Vtranslation")]
        public Double Vtranslation
        {
            get { return m_helmert_Vtranslation; }
            set { m_helmert_Vtranslation = value; }
        }

        //**************************************************//
        [XmlAttribute("StdAbweichung")]
        public Double StdAbweichung
        {
            get { return m_stdAbw; }
            set { m_stdAbw = value; }
        }
        //**************************************************//
        [XmlAttribute("Rotation")]
        public Double Rotation
        {
            get { return m_rotation; }
            set { m_rotation = value; }
        }
        //**************************************************//
        [XmlAttribute("MeridianKonvergenz")]
        public Double MeridianKonvergenz
        {
            get { return m_MerConv; }
            set { m_MerConv = value; }
        }
        //**************************************************//
        [XmlAttribute("ShowZone")]
        public Boolean ShowZone
        {
            get { return m_showZone; }
            set { m_showZone = value; }
        }

        [XmlAttribute("COG_X")]
        public Double COG_X
        {
            get { return m_cog_x; }
            set { m_cog_x = value; }
        }

        [XmlAttribute("COG_Y")]
        public Double COG_Y
        {
            get { return m_cog_y; }
            set { m_cog_y = value; }
        }

        [XmlAttribute("E1")]
        public Double E1
        {
            get { return m_e1; }
            set { m_e1 = value; }
        }

        [XmlAttribute("E2")]
        public Double E2
        {
            get { return m_e2; }
            set { m_e2 = value; }
        }

        //**************************************************//
        public List<LocPoints> table
        {
            // Written as a child element with one LocPoints element per entry. All other
            // properties above become attributes of the root element.
            get { return m_locAll; }
            set { m_locAll = value; }
        }
        #endregion
    }

    //************************************************************************//
    public static class LocSerialize
    {
        public static void SerializeToXML(OBMENO_xml table, string path)
        {
            // The serializer is created for the root type only. LocPoints, LocEntry and ValStruct
            // are reached through its properties, so no extra types are passed.
            XmlSerializer ser = new XmlSerializer(typeof(OBMENO_xml));

            // StreamWriter creates the file or overwrites an existing one, writing UTF-8 text.
            TextWriter writer = new StreamWriter(path);
            ser.Serialize(writer, table);
            // Closing flushes the buffered text to disk. Without it the file may stay incomplete.
            writer.Close();
        }

        public static OBMENO_xml DeSerializeFromXML(string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OBMENO_xml)); 
            TextReader reader = new StreamReader(path);
            // DTD processing is prohibited and no resolver is set. A file containing a DOCTYPE
            // therefore makes reading fail with an exception instead of expanding entities or
            // fetching external resources.
            XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

            // The cast holds because the serializer was built for OBMENO_xml. A file whose root
            // element does not match makes Deserialize throw InvalidOperationException.
            OBMENO_xml d = (OBMENO_xml)ser.Deserialize(xmlReader);
            reader.Close();
            return d;
        }
    }

    //************************************************************************//
    public class OBMENO_TD_xml
    {
        private string m_dateTime;
        private Double m_stdAbw;
        private Double m_vTranslation = 0.0;

        private CultureInfo cultInfo = CultureInfo.InvariantCulture;

        public OBMENO_TD_xml()
        {
            // Stamps the current local time when the object is built. With no format provider, the
            // month abbreviation follows the thread's current culture. When a file is read, this
            // runs first and the DateTime attribute from the file, if present, overwrites the
            // stamp.
            m_dateTime = System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss"); 
        }

        /// <summary>
        /// Chains to the parameterless constructor for the timestamp, then sets the vertical
        /// translation.
        /// </summary>
        public OBMENO_TD_xml(Double vTrans) : this()
        {
            m_vTranslation = vTrans;
        }

        #region Properties
        //**************************************************//
        [XmlAttribute("DateTime")]
        public string DateTime
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }
        //**************************************************//
        [XmlAttribute("Vtranslation")]
        public Double Vtranslation
        {
            get { return m_vTranslation; }
            set { m_vTranslation = value; }
        }

        //**************************************************//
        [XmlAttribute("StdAbweichung")]
        public Double StdAbweichung
        {
            get { return m_stdAbw; }
            set { m_stdAbw = value; }
        }
        #endregion
    }

    //************************************************************************//
    public static class LocSerializeTD
    {
        public static void SerializeToXML(OBMENO_TD_xml table, string path)
        {
            // Same write path as LocSerialize.SerializeToXML, applied to the OBMENO_TD_xml record.
            XmlSerializer ser = new XmlSerializer(typeof(OBMENO_TD_xml));

            TextWriter writer = new StreamWriter(path);
            ser.Serialize(writer, table);
            writer.Close();
        }

        public static OBMENO_TD_xml DeSerializeFromXML(string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OBMENO_TD_xml));
            TextReader reader = new StreamReader(path);
            // Same restricted reader settings as LocSerialize.DeSerializeFromXML, so a DOCTYPE
            // makes reading fail here too.
            XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

            OBMENO_TD_xml d = (OBMENO_TD_xml)ser.Deserialize(xmlReader);
            reader.Close();
            return d;
        }
    }
}
