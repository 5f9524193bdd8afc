namespace aldenor.GEO.Properties
{
    /// <summary>The library's resource strings (file dialog titles, extensions and filters), public for 005.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("aldenor.GEO.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string FileDlg_Save_XDB => ResourceManager.GetString("FileDlg_Save_XDB", Culture);
        public static string FileDlg_Load_XDB => ResourceManager.GetString("FileDlg_Load_XDB", Culture);
        public static string FileDlg_Load_MDB => ResourceManager.GetString("FileDlg_Load_MDB", Culture);
        public static string FileExt_xdb => ResourceManager.GetString("FileExt_xdb", Culture);
        public static string FileFilter_xdb => ResourceManager.GetString("FileFilter_xdb", Culture);
        public static string FileExt_mdb => ResourceManager.GetString("FileExt_mdb", Culture);
        public static string FileFilter_mdb => ResourceManager.GetString("FileFilter_mdb", Culture);
    }
}
