namespace BelmeVik
{
    public static class Global
    {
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
