using System;
using System.Net;
using System.Reflection;

namespace DorraNix
{
    /// <summary>
    /// Lets HttpWebRequest take a caster's NTRIP 1.0 answer ("SOURCETABLE 200 OK" is no HTTP
    /// status line): switches on the framework's useUnsafeHeaderParsing setting for this process.
    /// </summary>
    public static class CUUHP_CS
    {
        /// <summary>True when the setting is on; otherwise Rueckkehr says why.</summary>
        public static bool UseUnsafeHeaderParsing(ref string Rueckkehr)
        {
            try
            {
                Type typ = typeof(HttpWebRequest).Assembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (typ == null)
                {
                    // Mono has no such setting: its HttpWebRequest reads such a status line as it is.
                    Rueckkehr = "SettingsSectionInternal fehlt";
                    return false;
                }
                object section = typ.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[0]);
                FieldInfo feld = typ.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                if (section == null || feld == null)
                {
                    Rueckkehr = "useUnsafeHeaderParsing fehlt";
                    return false;
                }
                feld.SetValue(section, true);
                Rueckkehr = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                Rueckkehr = ex.Message;
                return false;
            }
        }
    }
}
