using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using obmeno.Util;

namespace GarreRex
{
    /// <summary>
    /// Turns launcher options -R:, -P:, -S:, -D:, -K: and -V: into sArgsFromExtern. Option letters
    /// are case-insensitive, and unknown letters are ignored.
    /// </summary>
    public static class ParseArgs
    {
        static CultureInfo cultInfo = CultureInfo.InvariantCulture;

        static string quote = "\"";

        public enum eParamType { portSerial, portIP, verzeichnis, punkte, plan, stablaenge,
                                corrData, baustelle, rover, none };       

        /// <summary>
        /// Result of ParseArguments. paramTypeList records which options were found. A field whose
        /// option is absent keeps its empty or zero default.
        /// </summary>
        public struct sArgsFromExtern
        {
            public List<eParamType> paramTypeList;
            public string punktePath;
            public string verzeichnisPath;
            public string planPath;
            public string comport;
            public string ipAddress;
            public int ipPort;
            public double stabLaenge;
            public bool corrDataSvcOn;
            public string baustelle;
            public string rover;
        }

        /// <summary>
        /// Startup arguments from explorer.exe e.g.
        /// vz,rover,punkte,motorstatal,antennenhoehe,portser,stablaenge,plan,korrektur
        /// Example: "-V:"J:\PROJEKTE\BV-0000-TEST\BAUSTELLE""
        /// </summary>
        /// <param name="args">arguments from explorer.exe</param>
        /// <returns>arguments from explorer.exe; fields stay empty if there are no valid ones</returns>
        public static sArgsFromExtern ParseArguments(string[] args)
        {
            sArgsFromExtern argsFromExtern = new sArgsFromExtern();

            argsFromExtern.paramTypeList = new List<eParamType>();
            argsFromExtern.punktePath = string.Empty;
            argsFromExtern.verzeichnisPath = string.Empty;
            argsFromExtern.baustelle = string.Empty;
            argsFromExtern.planPath = string.Empty;
            argsFromExtern.comport = string.Empty;
            argsFromExtern.ipAddress = string.Empty;
            argsFromExtern.rover = string.Empty;
            argsFromExtern.ipPort = 0;
            argsFromExtern.stabLaenge = 0.0f;
            argsFromExtern.corrDataSvcOn = false;            

            string cs = "";
            List<string> cList = new List<string>();


            /// split the args and get the parameter passed from explorer
            /// or garmin2mts.cs e.g. if EXPLORER with -V -
            /// DOSCommand.Argument.Add("-D:" + pathObject.ArbeitTag + " ");
            int index;
            // Walks backwards so that a token without a leading '-' is held in cs and joined,
            // after a space, to the option token before it: "-D:" followed by "x" becomes "-D: x".
            // If several loose tokens follow one option, only the one directly after it is kept.
            for (index = args.Length - 1; index > 0; index--)
            {
                if (args[index].StartsWith("-"))
                {
                    if (string.IsNullOrEmpty(cs))
                    {
                        cList.Add(args[index]);
                    }
                    else
                    {
                        cList.Add(args[index] + " " + cs);
                        cs = string.Empty;
                    }
                }
                else
                {
                    cs = args[index];
                }
            }

            string csx = string.Empty;
            foreach (string s in cList)
            {
                csx = csx + s + " ";
            }

            // cList is in reverse argument order. When an option appears twice, the occurrence
            // nearer the start of args is applied last and wins.
            foreach (string s in cList)
            {
                // Picks the first '-', single word character and ':' in the entry, e.g. "v" from
                // -V:"...".
                Regex rx = new Regex("(-(?<Intex>[\\w]):)", RegexOptions.None);
                Match mc = rx.Match(s);

                if (mc.Success)
                {
                    Logger.writeToLogFile("Arg: " + s);
                    string v = mc.Result("${Intex}").ToLower();
                    switch (mc.Result("${Intex}").ToLower())
                    {
                        case "r":
                            SetRover(ref argsFromExtern, s);
                            break;
                        case "p":
                            SetPort(ref argsFromExtern, s);
                            break;
                        case "s":
                            SetStab(ref argsFromExtern, s);
                            break;
                        case "d":
                            SetPlan(ref argsFromExtern, s);
                            break;
                        case "k":
                            SetPunkte(ref argsFromExtern, s);
                            break;
                        case "v":
                            SetBaustelle(ref argsFromExtern, s);
                            break;
                        default:
                            break;
                    }
                }
            }

            return argsFromExtern;
        }

        /// <summary>
        /// sets the rover. 
        /// acts upon -R: argument e.g. -R:8 (rover name dependent of pilot.mdb)
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetRover(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // The greedy pattern takes everything after "-R:" to the end of the entry, including a
            // space from a joined token.
            Regex rx = new Regex("(-[rR]:(?<Arg>[\\w\\W]*))", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);

            foreach (Match m in mc)
            {
                string arg = m.Result("${Arg}");

                argsFromExtern.paramTypeList.Add(eParamType.rover);
                argsFromExtern.rover = arg;
            }
        }

        /// <summary>
        /// sets the serial comport and correction data. 
        /// acts upon -P: argument e.g. -P:COM1;false
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetPort(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // Needs both parts separated by ';', e.g. -P:COM1;false. Without ';' nothing is set.
            // bool.Parse accepts only true or false in any case, so -P:COM1;1 throws
            // FormatException out of ParseArguments.
            Regex rx = new Regex("(-[pP]:(?<Arg1>[^;]*);(?<Arg2>[\\w]*))", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);
            foreach (Match m in mc)
            {
                string arg1 = m.Result("${Arg1}");
                string arg2 = m.Result("${Arg2}");

                argsFromExtern.paramTypeList.Add(eParamType.portSerial);
                argsFromExtern.comport = arg1;
                argsFromExtern.paramTypeList.Add(eParamType.corrData);
                argsFromExtern.corrDataSvcOn = bool.Parse(arg2);
            }
        }

        /// <summary>
        /// sets the stab length. 
        /// acts upon -S: argument e.g. -S:2
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetStab(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // The '.' is unescaped and matches any one character. -S:2.5 gives 2.5 and -S:2 gives
            // 2. Parsing uses the invariant culture, so the decimal separator is '.'. A
            // non-numeric value such as -S:ab throws FormatException out of ParseArguments.
            Regex rx = new Regex("(-[sS]:(?<Arg>[\\d]*.[\\d]*))", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);
            foreach (Match m in mc)
            {
                string arg = m.Result("${Arg}");
                argsFromExtern.paramTypeList.Add(eParamType.stablaenge);
                argsFromExtern.stabLaenge = double.Parse(arg, cultInfo);
            }
        }

        /// <summary>
        /// sets the plan path. 
		/// acts upon -D: argument e.g. -D:"D:\Obmeno_Daten\test.plx"
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetPlan(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // The value must be enclosed in double quotes inside the entry. Greedy matching runs
            // to the last quote in the entry. An unquoted value sets nothing.
            Regex rx = new Regex("(-[dD]:"+quote+"(?<Arg>[\\w\\W]*)"+quote+")", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);
            foreach (Match m in mc)
            {
                string arg = m.Result("${Arg}");
                argsFromExtern.paramTypeList.Add(eParamType.plan);
                argsFromExtern.planPath = arg;
            }
        }

        /// <summary>
        /// sets the points path. 
        /// acts upon -K: argument e.g. -K:"D:\Obmeno_Daten\test.kxl"
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetPunkte(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // Same quoted form as -D:. For example, -K:"x.kxl" sets punktePath to x.kxl.
            Regex rx = new Regex("(-[kK]:" + quote + "(?<Arg>[\\w\\W]*)" + quote + ")", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);
            foreach (Match m in mc)
            {
                string arg = m.Result("${Arg}");               
                argsFromExtern.paramTypeList.Add(eParamType.punkte);
                argsFromExtern.punktePath = arg;
            }
        }
        
        /// <summary>
        /// sets the construction site name. 
        /// acts upon -V: argument e.g. NET\PC02.BVName
        /// </summary>
        /// <param name="argsFromExtern">reference to arguments</param>
        /// <param name="cs">tmp string with arguments from explorer</param>
        private static void SetBaustelle(ref sArgsFromExtern argsFromExtern, string cs)
        {
            // Same quoted form as -D:. Only the last path segment is kept as the site name.
            Regex rx = new Regex("(-[vV]:" + quote + "(?<Arg>[\\w\\W]*)" + quote + ")", RegexOptions.None);
            MatchCollection mc = rx.Matches(cs);
            foreach (Match m in mc)
            {
                string arg = m.Result("${Arg}");
                // The trailing backslash must go, because Path.GetFileName returns an empty string
                // for a path ending in '\'. Example: J:\A\B\SITE\ gives SITE.
                arg = arg.Trim(new char[] { '\"', '\\' });
                
                argsFromExtern.paramTypeList.Add(eParamType.baustelle);

                // Path.GetFileName throws ArgumentException on characters that are invalid in
                // paths.
                argsFromExtern.baustelle = Path.GetFileName(arg);


            }
        }
        

    }
}
