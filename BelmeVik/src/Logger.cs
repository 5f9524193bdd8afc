/*
 * Writes timestamped entries to a file named "log" in a chosen folder, and logSave copies that
 * file to a timestamped name. The writer, file name and section counter are static, so all Logger
 * instances share one file. Constructing another Logger closes the previous writer and overwrites
 * the file. Writes are serialized by a lock and flushed after each entry.
 */
using System;
using System.IO;

namespace BelmeVik
{
   public class Logger
   {
      static StreamWriter sw = null;
      static int logSection = 0;
      static readonly object m_syncObject = new object();

      static string fileNameLogFile = string.Empty;

      /// <summary>
      /// The default folder is the folder named by the temp environment variable, plus
      /// "OBMENO-Log".
      /// </summary>
      public Logger()
         : this(Path.Combine(Environment.GetEnvironmentVariable("temp"), "OBMENO-Log"))
      {
      }

      public Logger(string path)
      {
         try
         {
            if (sw != null) sw.Close();
         }
         catch
         {
         }
         
         if (!Directory.Exists(path))
         {
            try
            {
               Directory.CreateDirectory(path);
            }
            catch (IOException )
            {
               throw;
            }
         }

         fileNameLogFile = Path.Combine(path, "log");
         sw = new StreamWriter(fileNameLogFile);
      }

      public void detailLoggingStart()
      {
         // Start and stop share the counter, so the second start logs "(2)" and the stop after it
         // logs "(2)" as well.
         logSection++;
         writeToLogFile("\n *** (" + logSection + ") Detail logging started ***\n");
      }

      public void detailLoggingStop()
      {
         writeToLogFile("\n *** (" + logSection + ") Detail logging stopped ***\n");
      }

      public void writeToLogFile(string logMessage)
      {
         // StreamWriter.BaseStream is null after Close, so this detects a writer closed by
         // logClose or logSave; reopening overwrites the log file.
         if (sw.BaseStream == null)
         {
            sw = new StreamWriter(fileNameLogFile); // opens logfile
         }
         lock (m_syncObject)
         {
            string elogMess = string.Empty;
            elogMess = string.Format(
               "{0}: {1}",
               DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss.fff"),
               logMessage);
            sw.WriteLine(elogMess);
            sw.WriteLine(); // Extra line whitespace
            sw.Flush();     // allow debug review/tail of log
         }
      }

      public void logClose()
      {
         sw.Close();
      }

      public void logSave()
      {
         try
         {
            sw.Close();
         }
         catch { }

         // Example: "log_2024_Mar_05_143012". The name has second resolution, so of two saves within
         // the same second the later one overwrites the copy.
         string fileNameLogDeposit = fileNameLogFile + string.Format ("_{0:yyyy_MMM_dd_HHmmss}", DateTime.Now);
         File.Copy (fileNameLogFile, fileNameLogDeposit, true);
      }
   }
}
