using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GarreRex
{
    /// <summary>
    /// The general entries of a construction site (tab Allgemein), kept in GeneralInfo.xml in the
    /// site's Lokalisierung folder. The GUI side is a dictionary of the text boxes by entry name.
    /// </summary>
    public class GeneralInformation
    {
        public const string DateiName = "GeneralInfo.xml";

        public string Baustelle { get; set; } = "";
        public string NameBasisPosition { get; set; } = "";
        public string Datum { get; set; } = "";
        public string Ort { get; set; } = "";
        public string Beobachter { get; set; } = "";
        public string Besonderheiten { get; set; } = "";
        public string Karte { get; set; } = "";

        /// <summary>
        /// Writes the entries into the text boxes of the dictionary.
        /// </summary>
        public void FillGuiGeneralEntries(GeneralInformation info, ref Dictionary<string, TextBox> dict)
        {
            foreach (var entry in info.Entries())
            {
                if (dict.ContainsKey(entry.Key)) dict[entry.Key].Text = entry.Value ?? "";
            }
        }

        /// <summary>
        /// Reads the text boxes back into the entries; renewDate puts today's date in.
        /// </summary>
        public void SetGuiGeneralEntries(ref GeneralInformation info, Dictionary<string, TextBox> dict, bool renewDate)
        {
            if (renewDate && dict.ContainsKey("Datum")) dict["Datum"].Text = DateTime.Now.ToShortDateString();
            if (dict.ContainsKey("Baustelle")) info.Baustelle = dict["Baustelle"].Text;
            if (dict.ContainsKey("NameBasisPosition")) info.NameBasisPosition = dict["NameBasisPosition"].Text;
            if (dict.ContainsKey("Datum")) info.Datum = dict["Datum"].Text;
            if (dict.ContainsKey("Ort")) info.Ort = dict["Ort"].Text;
            if (dict.ContainsKey("Beobachter")) info.Beobachter = dict["Beobachter"].Text;
            if (dict.ContainsKey("Besonderheiten")) info.Besonderheiten = dict["Besonderheiten"].Text;
            if (dict.ContainsKey("Karte")) info.Karte = dict["Karte"].Text;
        }

        /// <summary>
        /// Takes the GUI entries and writes GeneralInfo.xml into the folder.
        /// </summary>
        public void SaveGeneralInfo(string path, ref GeneralInformation info, Dictionary<string, TextBox> dict, bool renewDate)
        {
            SetGuiGeneralEntries(ref info, dict, renewDate);
            Directory.CreateDirectory(path);
            using (StreamWriter sw = new StreamWriter(Path.Combine(path, DateiName)))
                new XmlSerializer(typeof(GeneralInformation)).Serialize(sw, info);
        }

        private Dictionary<string, string> Entries()
        {
            return new Dictionary<string, string>
            {
                { "Baustelle", Baustelle }, { "NameBasisPosition", NameBasisPosition }, { "Datum", Datum },
                { "Ort", Ort }, { "Beobachter", Beobachter }, { "Besonderheiten", Besonderheiten }, { "Karte", Karte }
            };
        }
    }
}
