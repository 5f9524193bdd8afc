/*
 * Converts a file between DG1 and LandXML as the command-line arguments direct, and reports the
 * result as the process exit code. Main parses the arguments into input and output paths, a
 * direction and an extension case, and opens a log from -l or a fallback folder. It then checks
 * the input and fills in a missing direction or output name. Next it calls LandXml2Dg1.Convert or
 * Dg12LandXml.Convert, maps the library result through DgmEnv.ew2ez, and ends with
 * Environment.Exit.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using aldenor.DGM;

namespace BelmeVik
{

   /// <summary>
   /// Exit codes of the process. Negative values are argument errors and 1 is a missing input file.
   /// Values from 1002 up are targets of DgmEnv.ew2ez for library results. Unknown is used when a
   /// library result has no entry in that map.
   /// </summary>
   public enum eRetcode
   {
      ErrFileContentFormatUnknown = -6,
      ErrUpperOrLowerOrCamelCaseExpected = -5,
      ErrLogDirectoryExpected = -4,
      ErrArgumentListIsEmpty = -3,
      ErrOutputFilenameExpected = -2,
      ErrInputFilenameExpected = -1,
      Ok = 0,
      ErrInputFileDoesNotExist = 1,
      ErrOutputDirectoryDoesNotExist = 2,

      Unknown = 4711,

      ERR_ReadingFile = 1002,
      ERR_WritingFile = 1004,

      ERR_LessThan3Points = 1200,
      ERR_SortingPoints_MultiplePointNo = 1201,

      ERR_DefineKante_BRK = 1300,
      ERR_DefineKante_RND = 1301,
      ERR_DefineKanten_Dreiecke = 1302,

      ERR_Load_NamedDTM_NotFound = 1400,
      ERR_Load_NoDTMElementsFound = 1401,


      ERR_DelTriangsInsidePolygon = 2050,
      ERR_DelTriangsOutsidePolygon = 2051,

      // 3050-3059
      ERR_Massenberechnung = 3050,
   }

   class Program
   {
      public Logger logger = null;

      /// <summary>
      /// Stays None until an input or output extension, or else the content probe, decides the
      /// direction; None after the probe ends the run with ErrFileContentFormatUnknown.
      /// </summary>
      public enum eConvDirection { toXml, toDg1, None };

      /// <summary>
      /// Spelling of the extension appended to output names that lack one.
      /// </summary>
      public enum eCase { upper, lower, camel }

      /// <summary>
      /// The two extension spellings for one case, picked by the target format.
      /// </summary>
      public struct sXmlOrDg1
      {
         public string xml;
         public string dg1;
      }

      /// <summary>
      /// Every path ends in Environment.Exit, so the exit code is the only result a caller sees.
      /// </summary>
      static void Main(string[] args)
      {
         eConvDirection convDirection = eConvDirection.None;

         // The arguments are queued so that an option can take the value after it with a second
         // Dequeue.
         Queue<string> argQueue = new Queue<string>();
         string usage = "\nUsage: BelmeVik ( [-i] <infile> [ [-o] <outfile|outdir>] [-l[ogdir] <log-directory>] [-c[ase] (u[pper]|l[ower]|c[amel])]| -h)";
         string exitCodeDescriptor = "\nExit codes:\n 0\tok\n-6\tfile content format unknown\n-4\tLog directory expected\n-2\tOutput file/directory name expected\n-1\tinput filename expected\n1\tinput file does not exist\n2\toutput directory does not exist\n1002\tcannot read file\n1004\tcannot write file";
         string exitCodeErrorNumbersDescriptor = "\n1200\tless than 3 points\n1201\tmultiple (ambiguous) pointNo found\n1300\terror in defining edge of landslip\n1301\terror in defining edge RND\n1302\terror in defining edge of triangles\n1400\tnamed DTM not found\n1401\tno DTM elements found";
         string exitCodeErrorNumbersDescriptor_2 = "\n2050\terror in deleting triangles inside polygon\n2051\terror in deleting triangles outside of polygon\n3050\terror in calculation of quantities";
         string eErrorcodeDescriptor = exitCodeDescriptor + exitCodeErrorNumbersDescriptor + exitCodeErrorNumbersDescriptor_2;

         bool bExitNow = false;
         string logMessage = string.Empty;
         eRetcode exitCode = eRetcode.Unknown;
         DGM_Result retCodeAldenor = DGM_Result.eOK;

         string workingDirectory = Directory.GetCurrentDirectory();
         // Extension checks upper-case with the invariant culture, so the current culture's casing
         // rules play no part.
         CultureInfo ci = CultureInfo.InvariantCulture;

         // Lower case applies when no -c option is given.
         eCase convCase = eCase.lower;

         // Example: -c camel with direction toDg1 gives ".Dg1".
         Dictionary<eCase, sXmlOrDg1> sCaseSetting = new Dictionary<eCase, sXmlOrDg1>() {
            { eCase.lower, new sXmlOrDg1() {dg1 = ".dg1", xml = ".xml" }},
            { eCase.upper, new sXmlOrDg1() {dg1 = ".DG1", xml = ".XML" }},
            { eCase.camel, new sXmlOrDg1() {dg1 = ".Dg1", xml = ".Xml"  }}
            };


         string infile = string.Empty;
         string outfile = string.Empty;

         // No logger exists yet, so this error goes only to the console.
         if (args.Length == 0)
         {
            Console.WriteLine(usage);
            exitCode = eRetcode.ErrArgumentListIsEmpty;
            Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
            Environment.Exit((Int32)exitCode);
         }
         else
         {
            foreach (string arg in args)
            {
               argQueue.Enqueue(arg);
            }
            while (argQueue.Count > 0)
            {
               string arg = argQueue.Dequeue();    // arg without pre-'-'-part

               // Only the first two characters are compared. So "-c", "-case" and "-camel" all
               // select the case option, "-logdir" selects the log option, and a name whose first
               // two characters match none of these falls to default.
               switch (arg.Substring(0, 2))
               {
                  case "-h":
                     // -h exits with 0 at once and ignores all later arguments.
                     Console.WriteLine(usage);
                     Console.WriteLine(eErrorcodeDescriptor);
                     Environment.Exit(0);
                     break;

                  case "-c":     // -case upper, -case lower  or -case camel
                     if (argQueue.Count > 0)
                     {
                        arg = argQueue.Dequeue();
                     }
                     else
                     {
                        logMessage += usage + "\n*** upper or lower case option expected! ***; exiting ...";
                        exitCode = eRetcode.ErrUpperOrLowerOrCamelCaseExpected;
                        bExitNow = true;
                     }
                     // Only the first letter counts: "upper" gives 'u' and upper case, while "xyz"
                     // leaves the case unchanged. With no value left, arg still holds the option,
                     // so '-' reaches default, and bExitNow ends the run later.
                     switch (arg[0])
                     {
                        case 'u':
                           convCase = eCase.upper;
                           break;
                        case 'l':
                           convCase = eCase.lower;
                           break;
                        case 'c':
                           convCase = eCase.camel;
                           break;
                        default:
                           break;
                     }
                     break;

                  case "-l":  // -logfile <folder>
                     if (argQueue.Count > 0)
                     {
                        arg = argQueue.Dequeue();
                        // The logger is created at once. A later -l replaces it, and since the
                        // writer is static the earlier log file is closed.
                        Global.ConvLogger = new Logger(arg);
                     }
                     else
                     {
                        logMessage += usage + "\n*** Log Directory expected! ***; exiting ...";
                        exitCode = eRetcode.ErrLogDirectoryExpected;
                        bExitNow = true;
                     }
                     break;

                  case "-i":  // infile
                     if (argQueue.Count > 0)
                     {
                        // An extension other than .dg1 or .xml leaves the direction as earlier
                        // arguments set it, and the content probe decides it later.
                        infile = argQueue.Dequeue();
                        // A name without a backslash is taken as relative to the working directory
                        // captured at start: "a.dg1" becomes "<cwd>\a.dg1".
                        if (!infile.Contains('\\'))
                           infile = Path.Combine(workingDirectory, infile);

                        // set Mode:
                        if (infile.ToUpper(ci).EndsWith(".DG1"))
                           convDirection = eConvDirection.toXml;
                        else if (infile.ToUpper(ci).EndsWith(".XML"))
                           convDirection = eConvDirection.toDg1;
                     }
                     else
                     {
                        logMessage += usage + "\n*** input filename expected!  ***; exiting ...";
                        exitCode = eRetcode.ErrInputFilenameExpected;
                        bExitNow = true;
                     }
                     break;

                  case "-o":  // outfile
                     if (argQueue.Count > 0)
                     {
                        outfile = argQueue.Dequeue();
                        if (!outfile.Contains('\\'))
                           outfile = Path.Combine(workingDirectory, outfile);
                        // ext depends on the direction known at this point. So -o before -i leaves
                        // ext empty, and -c given after -o doesn't change it: "-i a.dg1 -o b -c
                        // upper" yields b.xml.
                        string ext = string.Empty;
                        if (convDirection == eConvDirection.toDg1)
                           ext = sCaseSetting[convCase].dg1;
                        else if (convDirection == eConvDirection.toXml)
                           ext = sCaseSetting[convCase].xml;
                        // For an existing folder the input's base name is used: with -i C:\d\a.dg1
                        // and -o C:\out, the name becomes C:\out\a, and then C:\out\a.xml.
                        if (Directory.Exists(outfile))
                        {
                           outfile = Path.Combine(outfile, Path.GetFileNameWithoutExtension(infile));
                        }
                        // A name already ending in .dg1 or .xml, in any case, keeps that extension
                        // even if it doesn't match the direction: "-i a.dg1 -o b.DG1" stays b.DG1.
                        if (!outfile.ToUpper(ci).EndsWith(".DG1")
                           && !outfile.ToUpper(ci).EndsWith(".XML"))
                           outfile = outfile + ext;
                     }
                     else
                     {
                        logMessage += usage + "\n*** output filename expected!  ***; exiting ...";
                        exitCode = eRetcode.ErrOutputFilenameExpected;
                        bExitNow = true;
                     }
                     break;

                  // The first .xml or .dg1 name becomes the input and sets the direction from its
                  // extension. A later one becomes the output and sets the direction, from its own
                  // extension, only if none is set yet. Example: "a.txt b.xml" gives input a.txt,
                  // output b.xml and direction toXml. Other names fill the input, then the output,
                  // and are ignored after that.
                  default:                     // simple file name given
                     if (arg.ToUpper(ci).EndsWith(".XML"))
                     {
                        if (string.IsNullOrEmpty(infile))
                        {
                           infile = arg;
                           if (convDirection == eConvDirection.None) convDirection = eConvDirection.toDg1;
                        }
                        else
                        {
                           outfile = arg;
                           if (convDirection == eConvDirection.None) convDirection = eConvDirection.toXml;
                        }
                     }
                     else if (arg.ToUpper(ci).EndsWith(".DG1"))
                     {
                        if (string.IsNullOrEmpty(infile))
                        {
                           infile = arg;
                           if (convDirection == eConvDirection.None) convDirection = eConvDirection.toXml;
                        }
                        else
                        {
                           outfile = arg;
                           if (convDirection == eConvDirection.None) convDirection = eConvDirection.toDg1;
                        }
                     }
                     else if (string.IsNullOrEmpty(infile))
                     {
                        infile = arg;
                     }
                     else if (string.IsNullOrEmpty(outfile))
                     {
                        outfile = arg;
                     }
                     break;
               }
            }
         }

         // This fallback runs after all arguments are parsed, so even argument errors get logged.
         // The folder is Temp\Convlog on the system drive.
         if (Global.ConvLogger == null)
         {
            string convLogDir = Path.Combine(Global.SystemRoot, "Temp", "Convlog");
            if (!Directory.Exists(convLogDir))
               Directory.CreateDirectory(convLogDir);
            Global.ConvLogger = new Logger(convLogDir);
         }

         // All collected messages go into one log entry. If several argument errors occurred,
         // exitCode holds the code of the last one.
         if (bExitNow)
         {
            Global.ConvLogger.writeToLogFile(logMessage);
            Global.ConvLogger.logSave();
            Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
            Environment.Exit((Int32)exitCode);
         }

         // Reached when only options without an input name were given, for example just "-o
         // out.xml".
         if (string.IsNullOrEmpty(infile))
         {
            Global.ConvLogger.writeToLogFile(usage + "\n*** input filename not specified!  ***; exiting ...");
            Global.ConvLogger.logSave ();
            exitCode = eRetcode.ErrInputFilenameExpected;
            Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
            Environment.Exit((Int32)exitCode);
         }

         // A relative name is checked against the current directory.
         if (!File.Exists(infile))
         {
            Global.ConvLogger.writeToLogFile(usage + "\n*** input file " + infile + " does not exist!  ***; exiting ...");
            Global.ConvLogger.logSave();
            exitCode = eRetcode.ErrInputFileDoesNotExist;
            Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
            Environment.Exit((Int32)exitCode);
         }
            
         // From here on the input path is absolute, and the output path is made absolute further
         // down.
         infile = Path.GetFullPath(infile);

         if (convDirection == eConvDirection.None)
         {
            // Used only when no extension decided the direction. BinaryReader.ReadString reads a
            // length-prefixed string, so the probe looks for the markers inside that first string;
            // a file too short for that string (or not readable as one) is of unknown format.
            // OpenOrCreate is harmless here, because the file was checked to exist above.
            FileStream fsInfile = new FileStream(infile, FileMode.OpenOrCreate, FileAccess.Read);
            BinaryReader br = new BinaryReader(fsInfile);
            string probe = string.Empty;
            try
            {
               probe = br.ReadString();
            }
            catch
            {
            }
            // The first marker selects toXml and the second selects toDg1. If neither is found,
            // the direction stays None and the run exits with -6, which is printed but not written
            // to the log.
            if (probe.Contains("GETEC-DGM"))
               convDirection = eConvDirection.toXml;
            else if (probe.Contains("xml version"))
               convDirection = eConvDirection.toDg1;
            fsInfile.Close();
         }

         // The default output is the input's base name plus the case's extension, with no folder,
         // so GetFullPath puts it in the current directory: C:\d\a.xml with -c upper gives
         // <cwd>\a.DG1.
         if (string.IsNullOrEmpty(outfile) || convDirection == eConvDirection.None)
         {
            if (convDirection != eConvDirection.None)
            {
               string ext = (convDirection == eConvDirection.toDg1) ? sCaseSetting[convCase].dg1 : sCaseSetting[convCase].xml ;
               outfile = Path.GetFileNameWithoutExtension(infile) + ext;
            }
            else
            {
               exitCode = eRetcode.ErrFileContentFormatUnknown;
               Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
               Environment.Exit((Int32)exitCode);
            }
         }

         outfile = Path.GetFullPath(outfile);

         exitCode = eRetcode.Ok;

         bool ret = false;
         switch (convDirection)
         {
            case eConvDirection.toDg1:
               ret = LandXml2Dg1.Convert(infile, outfile, ref retCodeAldenor);
               break;

            case eConvDirection.toXml:
               ret = Dg12LandXml.Convert(infile, outfile, ref retCodeAldenor);
               break;

            case eConvDirection.None:
               break;
         }

         Global.ConvLogger.writeToLogFile ("Outfile: " + outfile);

         try
         {
            // The exit code comes from the library result passed back by reference, not from the
            // converter's bool. A result missing from the map makes the indexer throw
            // KeyNotFoundException, which is caught as Unknown. Example: a failed load in
            // Dg12LandXml gives eErr_Load_ReadingFile, which maps to exit code 1002.
            exitCode = DgmEnv.ew2ez[retCodeAldenor];
         }
         catch
         {
            exitCode = eRetcode.Unknown;
         }

         // On success the entries remain only in the log file itself, which the next Logger
         // overwrites. On failure a timestamped copy is also kept.
         if (exitCode != eRetcode.Ok)
            Global.ConvLogger.logSave ();
         Console.WriteLine("exit code: " + exitCode + " (int " + (Int32)exitCode + ")");
         Environment.Exit((Int32)exitCode);
      }
   }
}
