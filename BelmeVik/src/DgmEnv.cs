/*
 * Maps the library's DGM_Result values onto the program's eRetcode exit codes. Init writes each
 * DGM_Result name with its integer value to the log, so Global.ConvLogger must be set before Init
 * is called.
 */
using System;
using System.Collections.Generic;
using aldenor.DGM;

namespace BelmeVik
{
   public static class DgmEnv
   {
      public static void Init()
      {
         foreach (DGM_Result item in Enum.GetValues(typeof(DGM_Result)))
         {
            Global.ConvLogger.writeToLogFile(item + ": intval = " + (int)item);
         }
      }

      /// <summary>
      /// Program looks up the converter's result here, and a result without an entry becomes
      /// eRetcode.Unknown through the caller's catch. Example: eErr_DefineKante_RND maps to
      /// ERR_DefineKante_RND, so the process exits with 1301, and eOK maps to Ok, which gives exit
      /// code 0.
      /// </summary>
      public static Dictionary<DGM_Result, eRetcode> ew2ez = new Dictionary<DGM_Result, eRetcode>()
      {
         { DGM_Result.eErr_Load_ReadingFile, eRetcode.ERR_ReadingFile },
         { DGM_Result.eErr_Save_WritingFile, eRetcode.ERR_WritingFile },

         { DGM_Result.eErr_CreateLndPolyg_LessThan3Points, eRetcode.ERR_LessThan3Points },
         { DGM_Result.eErr_SortingPoints_MultiplePointNo, eRetcode.ERR_SortingPoints_MultiplePointNo },

         { DGM_Result.eErr_DefineKante_BRK, eRetcode.ERR_DefineKante_BRK },
         { DGM_Result.eErr_DefineKante_RND, eRetcode.ERR_DefineKante_RND },
         { DGM_Result.eErr_DefineKanten_Dreiecke, eRetcode.ERR_DefineKanten_Dreiecke },

         { DGM_Result.eErr_Load_NamedDTM_NotFound, eRetcode.ERR_Load_NamedDTM_NotFound },
         { DGM_Result.eErr_Load_NoDTMElementsFound, eRetcode.ERR_Load_NoDTMElementsFound },

         { DGM_Result.eErr_DelTriangsInsidePolygon, eRetcode.ERR_DelTriangsInsidePolygon },
         { DGM_Result.eErr_DelTriangsOutsidePolygon, eRetcode.ERR_DelTriangsOutsidePolygon },

              // 3050-3059
         { DGM_Result.eErr_Massenberechnung, eRetcode.ERR_Massenberechnung },

         { DGM_Result.eOK, eRetcode.Ok },
      };

   }
}
