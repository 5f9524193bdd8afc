/*
 * Converts a LandXML file to the library's own format. eLoad_LandXML reads the input into a
 * CL_aldenorDGM instance, then the point file name is derived from the output path and
 * SaveDgmToFile writes the model. The outcome comes back as a bool and as a DGM_Result through
 * retCode. Only load failures are logged.
 */
using System;
using System.IO;
using aldenor.DGM;

namespace BelmeVik
{
   public static class LandXml2Dg1
   {
      private static string infile = string.Empty;
      private static string outfile = string.Empty;

      private static CL_aldenorDGM m_clDgm;

      public static bool Convert(string pathInfile, string pathOutfile, ref DGM_Result retCode)
      {
         infile = pathInfile;
         outfile = pathOutfile;
         m_clDgm = new CL_aldenorDGM();
         // Preset to eOK so the success path can return true without setting it.
         retCode = DGM_Result.eOK;

         DGM_Result retCodeLoad = DGM_Result.eOK;
         string errMessage = string.Empty;
         try
         {
            retCodeLoad = m_clDgm.eLoad_LandXML(infile, 0);
         }
         catch (Exception ex)
         {
            // An exception during loading counts as a read error, and its message is appended to
            // the log entry.
            retCodeLoad = DGM_Result.eErr_Load_ReadingFile;
            errMessage = ex.Message;
         }
         if (retCodeLoad == DGM_Result.eOK)
         {
            // Example: the outfile C:\out\a.dg1 gives C:\out\a.koo.
            m_clDgm.FileName_Pkt = Path.ChangeExtension(outfile, ".koo");
            DGM_Result retCodeSave = m_clDgm.SaveDgmToFile ();
            if (retCodeSave == DGM_Result.eOK)
               return true;
            else
            {
               retCode = retCodeSave;
               return false;
            }
         }
         else
         {
            Global.ConvLogger.writeToLogFile("\n**** load of " + infile + " failed ****\r\n" + errMessage);
            retCode = retCodeLoad;
            return false;
         }
      }
   }

}
