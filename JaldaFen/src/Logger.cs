/*
 * Keeps two process-wide log files under the system drive's obmeno-pilot-data folder, both opened
 * once by the static constructor. Text entries are timestamped, written under one lock and flushed
 * each time; the second file receives length-prefixed strings.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JaldaFen
{
    public static class Logger
    {
        static readonly StreamWriter sw;
        static int logSection = 0;
        static readonly object m_syncObject = new object();
        static readonly FileStream BinFS;
        static readonly BinaryWriter BinBW;

        /// <summary>
        /// StreamWriter without append overwrites the text log and FileMode.Create truncates the
        /// binary one, so each run starts with both empty. If the folder is missing, the type
        /// initializer throws and every later Logger call fails.
        /// </summary>
        static Logger()
        {
            string filepath;
            filepath = Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "JaldaFenLogStrDaten");
            sw = new StreamWriter(filepath);          
            BinFS = new FileStream(Path.Combine(Util.SystemRoot, "obmeno-pilot-data", "RovLokalLogStrEmpfang"), FileMode.Create);
            BinBW = new BinaryWriter(BinFS);
        }


        /// <summary>
        /// Stop reads the counter without changing it, so a start and its stop carry the same
        /// number, e.g. (3) started and (3) stopped.
        /// </summary>
        public static void detailLoggingStart()
        {
            logSection++;
            writeToLogFile("\n *** (" + logSection.ToString() + ") Detail logging started ***\n");
        }

        public static void detailLoggingStop()
        {
            writeToLogFile("\n *** (" + logSection.ToString() + ") Detail logging stopped ***\n");
        }

        public static void writeToLogFile(string logMessage)
        {
            lock (m_syncObject)
            {
                string Message = String.Empty;
                Message = string.Format("{0}: {1}", DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss.fff"), logMessage);
                sw.WriteLine(Message);
                sw.WriteLine();
                sw.Flush();
           }
        }

        /// <summary>
        /// BinaryWriter.Write(string) puts a length prefix before the text, and the text of each
        /// message ends with &lt;&lt;.
        /// </summary>
        public static void BinLogger(string LogMessage)
        {
            string LogString = String.Format("{0}: {1}", DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss.fff"), LogMessage + "<<", Environment.NewLine, Environment.NewLine);
            BinBW.Write(LogString);
        }

        /// <summary>
        /// speichert das logdata
        /// </summary>
        public static void logClose()
        {
            sw.Close();
        }
    }

}
