/*
 * Collects build and component information. One method reads a file's PE linker timestamp and
 * turns it into local time. The other walks the entry assembly's references breadth-first through
 * a queue, collecting assembly names with selected prefixes and native library names from
 * DllImport attributes, then filters that list before returning it. The two methods share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ZenlaTo
{
    class Util
    {
        /// <summary>
        /// Zeitstempel des Linker ermitteln
        /// </summary>
        public static DateTime RetrieveLinkerTimestamp(string filePath)
        {
            // Offset 60 of a PE file holds the position of the PE signature; the COFF
            // TimeDateStamp lies 8 bytes after it, counted in seconds since 1970 UTC.
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            // Only the first 2048 bytes are read, so both offsets must fall inside this buffer, or
            // BitConverter throws.
            byte[] b = new byte[2048];
            Stream s = null;
            try
            {
                s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                // The stream is closed even when opening or reading fails; that exception still
                // reaches the caller.
                if (s != null)
                {
                    s.Close();
                }
            }
            int i = BitConverter.ToInt32(b, c_PeHeaderOffset);
            int _SecondsSince1970 = BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(_SecondsSince1970);
            // Only the whole hours of the local UTC offset are added, so a build at 10:00 UTC
            // reads as 12:00 under a +2 h offset.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }
        /// <summary>
        /// Zusammenfassung der Infos zu den Programmkomponenten für die Produktion
        /// </summary>
        /// <returns></returns>
        public static List<string> AssemblyInfo()
        {
            List<string> verwendeteAssemblies = new List<string>();
            Queue<AssemblyName> todo = new Queue<AssemblyName>();

            todo.Enqueue(Assembly.GetEntryAssembly().GetName());

            while (todo.Count > 0)
            {
                AssemblyName aname = todo.Dequeue();
                string name = aname.ToString();
                // An assembly reached through several references is handled once, because its full
                // display name is checked against the collected list.
                if (verwendeteAssemblies.Contains(name))
                    continue;

                // If the entry assembly's name matches none of these prefixes, nothing is added
                // and the list comes back empty.
                if (name.StartsWith("nur") || name.StartsWith("aldenor") || name.StartsWith("OBMENO") || name.ToLower().StartsWith("vd")
                    || name.ToLower().StartsWith("vector"))
                {
                    verwendeteAssemblies.Add(name);
                    try
                    {
                        Assembly la = Assembly.Load(aname);
                        if (la != null)
                        {

                            foreach (AssemblyName referencedAssemblyName in la.GetReferencedAssemblies())
                            {
                                // Only references with these prefixes are queued, so other
                                // assemblies are never loaded or scanned.
                                if (referencedAssemblyName.Name.StartsWith("aldenor") || referencedAssemblyName.Name.StartsWith("OBMENO") || referencedAssemblyName.Name.ToLower().StartsWith("vd")
                                    || referencedAssemblyName.Name.ToLower().StartsWith("vector"))
                                {
                                    todo.Enqueue(referencedAssemblyName);
                                }
                            }
                            foreach (Type t in la.GetTypes())
                            {

                                foreach (MethodInfo method in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                                {
                                    // Native libraries called through P/Invoke are recorded by
                                    // their DllImport value, each name only once.
                                    DllImportAttribute dllAttr = (DllImportAttribute)Attribute.GetCustomAttribute(method, typeof(DllImportAttribute));
                                    if (dllAttr != null && !verwendeteAssemblies.Contains(dllAttr.Value))
                                    {
                                        verwendeteAssemblies.Add(dllAttr.Value);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure in Load or GetTypes skips the rest of this assembly, but its
                        // name stays in the list.
                        Console.Error.WriteLine(ex.Message);
                    }
                }
            }

            List<string> tmp = new List<string>();
            foreach (string name in verwendeteAssemblies)
            {
                // Only names with these four prefixes are kept, so entries added under the nur
                // prefix and DllImport names that don't match are dropped here.
                if (name.StartsWith("aldenor") || name.StartsWith("OBMENO") || name.ToLower().StartsWith("vd")
                    || name.ToLower().StartsWith("vector"))
                {
                    tmp.Add(name);
                }
                
            }
            return tmp;
        }

        
    }
}
