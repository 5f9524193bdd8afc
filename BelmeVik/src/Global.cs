using System;
using System.IO;

namespace BelmeVik
{
    public static class Global
    {
        /// <summary>
        /// The system drive's root ("C:\" on Windows), under which the default log folder stands.
        /// Runs elsewhere set SystemDrive to a folder of their own.
        /// </summary>
        public static readonly string SystemRoot = Environment.GetEnvironmentVariable("SystemDrive") + Path.DirectorySeparatorChar;

        /// <summary>
        /// Set by the -l option in Main, or to a fixed folder after argument parsing. Until then it
        /// is null, so nothing may log earlier.
        /// </summary>
        public static Logger ConvLogger
        {
            get;
            set;
        }
    }
}
