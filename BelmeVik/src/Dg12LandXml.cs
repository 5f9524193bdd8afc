/*
 * Converts a DG1 file to LandXML. CL_aldenorDGM.LoadKomplett reads the input and eExportToLandXML
 * writes the output. The outcome comes back as a bool and as a DGM_Result through retCode. Each
 * call replaces the static paths and the model instance. Failures are logged through
 * Global.ConvLogger, which must already be set.
 */
using System;
using System.IO;
using aldenor.DGM;

namespace BelmeVik
{
   public static class Dg12LandXml
   {
      private static string infile = string.Empty;
      private static string outfile = string.Empty;

      private static CL_aldenorDGM m_clDgm;

      public static bool Convert(string pathInfile, string pathOutfile, ref DGM_Result retCode)
      {
         infile = pathInfile;
         outfile = pathOutfile;
         m_clDgm = new CL_aldenorDGM();
         Global.ConvLogger.writeToLogFile("load infile");
         bool ret = m_clDgm.LoadKomplett(infile, false);

         if (ret)
         {
            //    Ergebnis in LandXml-File speichern
            DGM_Result retCodeSave = m_clDgm.eExportToLandXML(outfile);
            if (retCodeSave != DGM_Result.eOK)
            {
               Global.ConvLogger.writeToLogFile("\n**** export dg1 to xml failed! ****");
               retCode = retCodeSave;
               return false;
            }
         }
         else
         {
            Global.ConvLogger.writeToLogFile("\n**** load of " + infile + " failed ****");
            // LoadKomplett returns only a bool, so every load failure is reported as
            // eErr_Load_ReadingFile, whatever its cause.
            retCode = DGM_Result.eErr_Load_ReadingFile;
            return false;
         }

         retCode = DGM_Result.eOK;
         return true;
      }
   }
}
