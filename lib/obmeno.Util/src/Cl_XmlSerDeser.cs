using System;
using System.IO;
using System.Xml.Serialization;

namespace obmeno.Util
{
    /// <summary>Reads an object of type T from an XML file written by XmlSerializer.</summary>
    public static class Cl_XmlSerDeser<T>
    {
        /// <summary>Throws when the file is missing or not a T.</summary>
        public static T DeserializeXMLFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(fileName))
                return (T)serializer.Deserialize(reader);
        }

        /// <summary>As above, but a file that cannot be read gives default(T) and sets ok to false.</summary>
        public static T DeserializeXMLFile(string fileName, ref bool ok)
        {
            try { return DeserializeXMLFile(fileName); }
            catch (Exception ex)
            {
                Logger.writeToLogFile("Cl_XmlSerDeser: " + fileName + " not read: " + ex.Message);
                ok = false;
                return default(T);
            }
        }
    }
}
