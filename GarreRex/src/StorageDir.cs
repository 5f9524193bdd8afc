using System;
using System.IO;

namespace GarreRex
{
    public class StorageDir
    {
        /// <summary>
        /// Wie sieht der Pfad aus. Wurden die Daten seither immer in ein Pfad gesichert, so ist es nur ein Feld.
        /// </summary>
        public string rootDir { get; set; }

        /// <summary>
        /// Der Pfad der für eine Baustelle verwendet werden soll.
        /// </summary>
        public string ConstructionSitePath { get; set; }

        /// <summary>
        /// Der Pfad des aktuellen Tages
        /// </summary>
        public string LocalityPath { get; set; }

        /// <summary>
        /// Die ermittelte oder auch vorgegebene Nummer der Baustelle
        /// </summary>
        public string ConstructionSite { get; set; }

        /// <summary>
        /// Der Ort
        /// </summary>
        public string Locality { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public StorageDir()
        {
            // All site folders live under this fixed root; the trailing backslash does not matter
            // to Path.Combine.
            rootDir = Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "current", "Baustelle");
            // The day folder name follows the current culture's short date format, so the same day
            // yields a different folder name under another culture, and a format containing
            // slashes produces nested folders.
            LocalityPath = Path.Combine(rootDir, DateTime.Now.ToShortDateString());
        }

        /// <summary>
        /// Konstruktor für die Baustelle
        /// 1. Aus einer übergebenen Nummer wird ein Pfad erstellt
        /// 2. die nächsthöhere Zahl wird als Pfad zurückgegeben
        /// </summary>
        public StorageDir(string Entity, eStorageWhat what, out string msg):this()
        {
            msg = string.Empty;
            switch (what)
            {
                case eStorageWhat.ConstructionSite:
                    if (Entity == string.Empty)
                    {
                        // The site folders are scanned under rootDir; a missing rootDir means no
                        // site exists yet.
                        string[] files = Directory.Exists(rootDir) ? Directory.GetDirectories(rootDir) : new string[0];
                        int NewNummer = 0;
                        int aktuelleNummer = 0;
                        for (int i = 0; i < files.Length; i++)
                        {
                            // Only folders whose name parses as an integer count; others are
                            // skipped. With folders 3, 7 and "alt" the new site number is 8, and
                            // with none it is 1.
                            if (!int.TryParse(new DirectoryInfo(files[i]).Name, out aktuelleNummer))
                                continue;
                            else if (aktuelleNummer > NewNummer)
                                NewNummer = aktuelleNummer;
                        }
                        ConstructionSite = (NewNummer + 1).ToString();
                    }
                    else
                    {
                        ConstructionSite = Entity;
                    }
                    // The site folder sits directly under rootDir, the same folder that was
                    // scanned for the next number.
                    ConstructionSitePath = Path.Combine(rootDir, ConstructionSite, "Lokalisierung");
                    if (!Directory.Exists(ConstructionSitePath))
                    {
                        try
                        {
                            DirectoryInfo DirInfo = Directory.CreateDirectory(ConstructionSitePath);
                        }
                        catch (Exception e)
                        {
                            // A failed creation is reported through msg rather than thrown, so
                            // callers must check msg for emptiness to detect the error.
                            msg = "Directory " + ConstructionSitePath + " konnte nicht angelegt werden.\r\nSystemError: " + e.Message;
                        }
                    }
                break;
                // Locality does nothing beyond the default constructor; ConstructionSite and its
                // path stay null.
                case eStorageWhat.Locality:
                break; 
            }
        }

        /// <summary>
        /// Hier werden Locality und ConstructionSite gekoppelt. Es wird auch ConstructionSitePath gesetzt.
        /// Der Pfad wird aus rootDir + ConstructionSite erzeugt, vorhandene .loc-Dateien werden in das Backup verschoben.
        /// </summary>
        /// <param name="locality">Ort</param>
        /// <param name="constructionSite">Nummer der Baustelle</param>
        /// <param name="msg">Fehlermeldung, leer wenn kein Fehler auftrat</param>
        public StorageDir(string locality, string constructionSite, out string msg):this()
        {
            msg = string.Empty;
            if (locality == string.Empty)
            {
                Locality = "";
            }
            else
            {
                Locality = locality;
            }
            ConstructionSite = constructionSite;
            // With a null or empty site number no folder is created and ConstructionSitePath stays
            // null.
            if (!string.IsNullOrEmpty(ConstructionSite))
            {
                ConstructionSitePath = Path.Combine(rootDir, ConstructionSite, "Lokalisierung");
                if (!Directory.Exists(ConstructionSitePath))
                {
                    try
                    {
                        DirectoryInfo DirInfo = Directory.CreateDirectory(ConstructionSitePath);
                    }
                    catch (Exception e)
                    {
                        msg = "Directory " + ConstructionSitePath + " konnte nicht angelegt werden.\r\nSystemError: " + e.Message;
                    }
                }
                string BackupDir = Path.Combine(ConstructionSitePath, "LocBackup");
                if (!Directory.Exists(BackupDir))
                {
                    try
                    {
                        DirectoryInfo DirInfo = Directory.CreateDirectory(BackupDir);
                    }
                    catch (Exception e)
                    {
                        msg = "Directory " + BackupDir + " konnte nicht angelegt werden.\r\nSystemError: " + e.Message;
                    }
                }
                // Moving the existing .loc files into LocBackup leaves the site folder free of
                // them, so each new localization starts without older files.
                string[] FilePathes = Directory.GetFiles(ConstructionSitePath, "*.loc");
                if (FilePathes.Length > 0)
                {
                    string newFilePath = "";
                    for (int i = 0; i < FilePathes.Length; i++)
                    {
                        newFilePath = Path.Combine(BackupDir, Path.GetFileName(FilePathes[i]));
                        // File.Move cannot overwrite, so an older backup with the same name is
                        // deleted first; only the latest copy of each file name is kept.
                        if (File.Exists(newFilePath))
                            File.Delete(newFilePath);
                        // Move errors are not caught and propagate to the caller, unlike the
                        // folder creation errors above.
                        File.Move(FilePathes[i], newFilePath);
                    }
                }
            }
        }
    }
}
