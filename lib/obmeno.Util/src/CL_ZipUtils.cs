using System;
using System.IO;
using System.IO.Compression;

namespace obmeno.Util
{
    /// <summary>Zip archives of folders, through the framework's ZipFile. Encrypted archives are not supported.</summary>
    public class CL_ZipUtils
    {
        /// <summary>Zips the folder, itself as the archive's top entry, into outputPathAndFile.</summary>
        public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
        {
            NoPassword(password);
            ZipFile.CreateFromDirectory(inputFolderPath, outputPathAndFile, CompressionLevel.Optimal, true);
        }

        /// <summary>Unpacks the archive into outputFolder, overwriting files there; deletes the archive if asked.</summary>
        public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            NoPassword(password);
            using (ZipArchive zip = ZipFile.OpenRead(zipPathAndFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string target = Path.Combine(outputFolder, entry.FullName);
                    if (entry.Name.Length == 0) { Directory.CreateDirectory(target); continue; }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
            if (deleteZipFile) File.Delete(zipPathAndFile);
        }

        private static void NoPassword(string password)
        {
            if (!string.IsNullOrEmpty(password)) throw new NotSupportedException("CL_ZipUtils: encrypted zip archives are not supported");
        }
    }
}
