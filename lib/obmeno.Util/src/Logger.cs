using System;
using System.IO;

namespace obmeno.Util
{
    /// <summary>Appends time-stamped lines to obmeno-pilot-data/Log/obmeno.log.</summary>
    public static class Logger
    {
        /// <summary>The drive that holds obmeno-pilot-data: SystemDrive (C: on Windows) and a separator.</summary>
        public static string Root = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;

        private static readonly object sync = new object();

        public static string LogFile => Path.Combine(Root, "obmeno-pilot-data", "Log", "obmeno.log");

        public static void writeToLogFile(string text)
        {
            lock (sync)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine);
                }
                catch (Exception) { }   // a log that cannot be written stops no job
            }
        }
    }
}
