using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DorraNix
{
    /// <summary>One correction service profile (caster address, mountpoint, login).</summary>
    public class Daten
    {
        public bool Aktiv { get; set; }
        public bool Flatrate { get; set; }
        public string Mountpoint { get; set; } = string.Empty;
        public string Adresse { get; set; } = string.Empty;
        public int Port { get; set; } = 2101;
        public string User { get; set; } = string.Empty;
        /// <summary>The password as Util.pwdKodieren stores it.</summary>
        public string Passwort { get; set; } = string.Empty;
        /// <summary>NTRIP version of the last successful login: 0 = not known yet, 1 or 2.</summary>
        public int AnmeldeVersion { get; set; }

        /// <summary>DatenPruefen has run.</summary>
        public static bool DatenGeprueft { get; private set; }

        /// <summary>The profile in use is active and complete.</summary>
        public static bool Ok { get; private set; }

        private static bool gelesen = false;

        /// <summary>Reads the profile list.</summary>
        public static void DatenLesen()
        {
            DatenListe.Lesen();
            gelesen = true;
        }

        /// <summary>
        /// Takes the last chosen profile into use and checks it (reading the list first if nothing
        /// was read yet).
        /// </summary>
        public static void DatenPruefen()
        {
            if (!gelesen) DatenLesen();
            string name = Connector.Daten.ParameterListe.LetzteAuswahl;
            if (!string.IsNullOrEmpty(name) && Connector.Daten.ParameterListe.Liste.ContainsKey(name))
                Connector.Daten.Parameter = Connector.Daten.ParameterListe.Liste[name];
            Daten p = Connector.Daten.Parameter;
            Ok = p != null && p.Aktiv && !string.IsNullOrEmpty(p.Adresse) && p.Port > 0 && p.Port < 65536
                 && !string.IsNullOrEmpty(p.Mountpoint);
            DatenGeprueft = true;
        }
    }

    /// <summary>The stored profiles by name, the last choice and the logging switch.</summary>
    public class ParameterListe
    {
        public bool Loggen { get; set; }
        public Dictionary<string, Daten> Liste { get; set; } = new Dictionary<string, Daten>();
        public string LetzteAuswahl { get; set; } = string.Empty;
    }

    /// <summary>Reads and writes the profile list as KorrekturdatenParameter.xml.</summary>
    public static class DatenListe
    {
        public static string Datei
        {
            get { return Path.Combine(Util.Verzeichnis, "KorrekturdatenParameter.xml"); }
        }

        private static readonly object sperre = new object();

        /// <summary>Reads the file into Connector.Daten.ParameterListe (an empty list if there is none).</summary>
        public static void Lesen()
        {
            ParameterListe liste = new ParameterListe();
            lock (sperre)
            {
                if (File.Exists(Datei))
                {
                    XElement root = XDocument.Load(Datei).Root;
                    liste.Loggen = (bool?)root.Attribute("Loggen") ?? false;
                    liste.LetzteAuswahl = (string)root.Attribute("LetzteAuswahl") ?? string.Empty;
                    foreach (XElement d in root.Elements("Dienst"))
                        liste.Liste[(string)d.Attribute("Name")] = new Daten
                        {
                            Aktiv = (bool)d.Attribute("Aktiv"),
                            Flatrate = (bool)d.Attribute("Flatrate"),
                            Mountpoint = (string)d.Attribute("Mountpoint"),
                            Adresse = (string)d.Attribute("Adresse"),
                            Port = (int)d.Attribute("Port"),
                            User = (string)d.Attribute("User"),
                            Passwort = (string)d.Attribute("Passwort"),
                            AnmeldeVersion = (int)d.Attribute("AnmeldeVersion"),
                        };
                }
            }
            Connector.Daten.ParameterListe = liste;
        }

        /// <summary>Writes Connector.Daten.ParameterListe to the file.</summary>
        public static void Schreiben()
        {
            ParameterListe liste = Connector.Daten.ParameterListe;
            XElement root = new XElement("KorrekturdatenParameter",
                new XAttribute("Loggen", liste.Loggen),
                new XAttribute("LetzteAuswahl", liste.LetzteAuswahl ?? string.Empty),
                liste.Liste.Select(e => new XElement("Dienst",
                    new XAttribute("Name", e.Key),
                    new XAttribute("Aktiv", e.Value.Aktiv),
                    new XAttribute("Flatrate", e.Value.Flatrate),
                    new XAttribute("Mountpoint", e.Value.Mountpoint ?? string.Empty),
                    new XAttribute("Adresse", e.Value.Adresse ?? string.Empty),
                    new XAttribute("Port", e.Value.Port),
                    new XAttribute("User", e.Value.User ?? string.Empty),
                    new XAttribute("Passwort", e.Value.Passwort ?? string.Empty),
                    new XAttribute("AnmeldeVersion", e.Value.AnmeldeVersion))));
            lock (sperre)
            {
                Directory.CreateDirectory(Util.Verzeichnis);
                new XDocument(root).Save(Datei);
            }
        }
    }
}
