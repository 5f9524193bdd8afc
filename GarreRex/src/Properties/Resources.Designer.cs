namespace GarreRex.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx): blank placeholder images and a silent sound.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("GarreRex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>The sound at the end of a measurement (a WAV).</summary>
        internal static System.IO.Stream Bieps_4
        {
            get { return new System.IO.MemoryStream((byte[])ResourceManager.GetObject("Bieps_4", Culture)); }
        }

        internal static System.Drawing.Bitmap Close_Box_Red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Close_Box_Red", Culture); }
        }

        internal static System.Drawing.Bitmap Hauptlogo_RGB_183x45
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Hauptlogo_RGB_183x45", Culture); }
        }

        internal static System.Drawing.Bitmap Home
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Home", Culture); }
        }

        internal static System.Drawing.Bitmap air_signal_black
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("air_signal_black", Culture); }
        }
    }
}
